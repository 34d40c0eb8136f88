/*
 * Loads WPF bitmap images from file paths or URIs with any embedded color profile ignored. The
 * string overloads return null when the path is null, empty or not an existing file, and otherwise
 * pass a URI to the Uri overload. That overload builds the image, and on any load error it logs
 * the failure and returns null instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace PelviMex.Utilities.Ui.Presentation
{
    /// <summary>
    /// Ingore color profile on loading bitmapimage
    /// </summary>
    public static class BitmapImageIgnoreProfile
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(BitmapImageIgnoreProfile));

        public static BitmapImage GetBitmapImage(string uriString)
        {
            // The path is made absolute first, so a relative path such as "img\a.png" still gives
            // the absolute URI that this Uri constructor needs.
            return FileExist(uriString) ? GetBitmapImage(new Uri(Path.GetFullPath(uriString))) : null;
        }

        public static BitmapImage GetBitmapImageIgnoreProfile(string uriString)
        {
            return FileExist(uriString) ? GetBitmapImage(new Uri(Path.GetFullPath(uriString))) : null;
        }

        public static BitmapImage GetBitmapImage(string uriString, UriKind kind)
        {
            return FileExist(uriString) ? GetBitmapImage(new Uri(uriString, kind)) : null;
        }

        public static BitmapImage GetBitmapImage(Uri uri)
        {
            try
            {
                var bi = new BitmapImage();
                bi.BeginInit();
                // CreateOptions has to be set between BeginInit and EndInit, and so does the
                // source.
                bi.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                bi.UriSource = uri;
                bi.EndInit();
                return bi;
            }
            catch (Exception e)
            {
                Log.Error("Failed to load image: " + uri.OriginalString + "\n" + e);
                return null;
            }
        }

        private static bool FileExist(string path)
        {
            // A null or empty path gives false without touching the file system.
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }
    }
}

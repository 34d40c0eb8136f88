/*
 * Gives the WinForms toast its images. The factory makes a FormsImageManager per path, which loads
 * a System.Drawing.Image from the file on the first GetImage and returns that same object
 * afterwards.
 */
using System.Drawing;
using meldanix.models.properties;

namespace wpfview.views.windows.dialogs
{
    /// <summary>The program's images for the WinForms toast, loaded by name like the WPF ones.</summary>
    public class ImageManagerFactory : IImageManagerFactory<Image>
    {
        public IImageManager<Image> CreateInstance(string imagePath)
        {
            return new FormsImageManager(imagePath);
        }

        public static Image GetImage(string imageName)
        {
            return FormsImageManager.GetImage(imageName);
        }
    }

    public class FormsImageManager : ImageManagerBase<Image, ImageManagerFactory>
    {
        internal FormsImageManager(string path) : base(path) { }

        public override Image GetImage()
        {
            if (image == null)
            {
                LogDebug("Requested uncached image from path " + filePath);
                // The loaded image is cached in the inherited field, so the file is read only on
                // the first call for this manager. Image.FromFile throws when the file is missing
                // or not a valid image.
                image = Image.FromFile(filePath);
            }
            return image;
        }
    }
}

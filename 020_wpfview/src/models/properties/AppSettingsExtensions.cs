/*
 * Extension methods that turn an AppSetting's stored values into WPF types. The color value
 * becomes a System.Windows.Media.Color with the same four channels. The string value is treated as
 * an image name and looked up in the shared image manager at either a default size or a fixed
 * pixel size. Every image method returns null when the setting has no string value.
 */
using System.Windows.Media;
using meldanix.models.properties;

namespace wpfview.models.properties
{
    static class AppSettingsExtensions
    {
        public static Color WpfColorValue(this AppSetting appsetting)
        {
            // Copies alpha, red, green and blue byte for byte. For example, ARGB (255, 0, 128, 0)
            // becomes the same opaque green in WPF.
            System.Drawing.Color color = appsetting.ColorValue;
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static ImageSource WpfImageValue(this AppSetting appsetting)
        {
            // Only null is filtered out. An empty string is still passed to the image lookup.
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage(appsetting.StringValue);
            }
            return null;
        }

        public static ImageSource WpfImage16Value(this AppSetting appsetting)
        {
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage16(appsetting.StringValue);
            }
            return null;
        }

        public static ImageSource WpfImage24Value(this AppSetting appsetting)
        {
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage24(appsetting.StringValue);
            }
            return null;
        }

        public static ImageSource WpfImage32Value(this AppSetting appsetting)
        {
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage32(appsetting.StringValue);
            }
            return null;
        }

        public static ImageSource WpfImage48Value(this AppSetting appsetting)
        {
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage48(appsetting.StringValue);
            }
            return null;
        }

        /// <summary>
        /// The sized variants differ only in which sized lookup of ImageManagerBase they call.
        /// </summary>
        public static ImageSource WpfImage64Value(this AppSetting appsetting)
        {
            if (appsetting.StringValue != null)
            {
                return ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage64(appsetting.StringValue);
            }
            return null;
        }
    }
}

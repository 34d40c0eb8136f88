/*
 * Supplies the WPF side of the generic image manager. The factory creates one ImageManager per
 * image path. Each ImageManager loads its bitmap the first time it is requested and keeps it in
 * the base class's image field. The factory's static helpers forward to ImageManager's inherited
 * static lookups.
 */
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;
using System;
using System.Windows.Media;

namespace wpfview.models.properties
{
    class ImageManagerFactory : IImageManagerFactory<ImageSource>
    {
        public IImageManager<ImageSource> CreateInstance(string imagePath)
        {
            return new ImageManager(imagePath);
        }

        public static ImageSource GetImage(string imageName)
        {
            return ImageManager.GetImage(imageName);
        }

        public static ImageSource GetImage32(string imageName)
        {
            return ImageManager.GetImage32(imageName);
        }

        public static ImageSource GetImage16(string imageName)
        {
            return ImageManager.GetImage16(imageName);
        }
    }

    class ImageManager : ImageManagerBase<ImageSource, ImageManagerFactory>
    {
        /// <summary>
        /// The constructor is internal, so instances are created through the factory's
        /// CreateInstance.
        /// </summary>
        internal ImageManager(string path) : base(path) { }

        public override ImageSource GetImage()
        {
            // Only the first call reads from filePath. Later calls return the same cached
            // ImageSource.
            if (image == null)
            {
                LogDebug("Requested uncached image from path " + filePath);
                image = BitmapImageIgnoreProfile.GetBitmapImageIgnoreProfile(filePath);
                Double loadCheck = image.Width; // cause the bitmap to actually be loaded in now
            }
            return image;
        }
    }
}

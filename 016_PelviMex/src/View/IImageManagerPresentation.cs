/*
 * Callback-based image loading in which callers pass an image name and a delegate that receives
 * the WPF ImageSource, optionally choosing one of five standard square sizes.
 */
using System;
using System.Windows.Media;

namespace PelviMex.View
{
    public enum ImageManagerStandardSizes
    {
        Size16x16, Size24x24, Size32x32, Size48x48, Size64x64
    }

    public delegate void ImageLoadedPresentationDelegate(ImageSource image);

    public interface IImageManagerPresentation
    {
        void GetImage(string imageName, ImageLoadedPresentationDelegate onLoaded);

        /// <summary>
        /// This method's name matches the size enum, and its size argument picks one of the
        /// standard dimensions.
        /// </summary>
        void ImageManagerStandardSizes(ImageManagerStandardSizes imageSize,
            String imageName,
            ImageLoadedPresentationDelegate onLoaded);

        string ImagesFolder { get; }
    }
}

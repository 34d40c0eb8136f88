using System.IO;
using PelviMex.View;

namespace wpfview.models.properties
{
    /// <summary>The framework's view of the program's images (ImageManager): by name, or in a standard size's folder.</summary>
    class ImageManagerPresentation : IImageManagerPresentation
    {
        public void GetImage(string imageName, ImageLoadedPresentationDelegate onLoaded)
        {
            ImageManager.GetImage(imageName, image => onLoaded(image));
        }

        public void ImageManagerStandardSizes(PelviMex.View.ImageManagerStandardSizes imageSize, string imageName, ImageLoadedPresentationDelegate onLoaded)
        {
            string size = imageSize.ToString().Substring("Size".Length);
            GetImage(Path.Combine(size, imageName), onLoaded);
        }

        public string ImagesFolder
        {
            get { return ImageManager.ImagesFolder; }
        }
    }
}

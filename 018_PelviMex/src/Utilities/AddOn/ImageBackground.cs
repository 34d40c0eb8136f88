/*
 * A background image for a view. Its path is fixed at construction, and its opacity starts at 1.
 */
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    public class ImageBackground : IImageBackground
    {
        public ImageBackground(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
        public double Opacity { get; set; } = 1;
    }
}

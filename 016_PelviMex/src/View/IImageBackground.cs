/*
 * Background drawn from an image given by a path string.
 */
namespace PelviMex.View
{
    public interface IImageBackground : PelviMex.AddOn.IBackground
    {
        string Path { get; }
    }
}

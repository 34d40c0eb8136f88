/*
 * UI framework that also exposes an image manager for presentation.
 */
namespace PelviMex.View
{
    public interface IUIFrameworkPresentation : IUIFramework
    {
        IImageManagerPresentation ImageManager { get; }
    }
}

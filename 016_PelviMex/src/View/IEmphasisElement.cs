/*
 * UI element that wraps another UI element as its content.
 */
namespace PelviMex.View
{
    public interface IEmphasisElement : PelviMex.AddOn.IUIElement
    {
        PelviMex.AddOn.IUIElement Content { get; }
    }
}

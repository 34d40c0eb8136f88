/*
 * Separator UI element with a single WPF color.
 */
using System.Windows.Media;

namespace PelviMex.View
{
    public interface ISeparator : PelviMex.AddOn.IUIElement
    {
        Color Color { get; }
    }
}

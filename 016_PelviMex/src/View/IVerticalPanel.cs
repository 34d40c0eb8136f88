/*
 * UI element holding a sequence of row elements.
 */
using PelviMex.AddOn;
using System.Collections.Generic;

namespace PelviMex.View
{
    public interface IVerticalPanel : PelviMex.AddOn.IUIElement
    {
        IEnumerable<IUIElement> Rows { get; }
    }
}

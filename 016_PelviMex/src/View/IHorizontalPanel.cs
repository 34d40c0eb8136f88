/*
 * UI element holding a sequence of panel columns.
 */
using System.Collections.Generic;

namespace PelviMex.View
{
    public interface IHorizontalPanel : PelviMex.AddOn.IUIElement
    {
        IEnumerable<IPanelColumn> Columns { get; }
    }
}

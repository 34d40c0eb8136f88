/*
 * Drop-down UI element with context and process identifiers, exposing its items.
 */
using System.Collections.Generic;

namespace PelviMex.View
{
    public interface IDropDown : AddOn.IUIElement, IContextUniqueIdentification, IProcessUniqueIdentification
    {
        IEnumerable<IDropDownItem> Items { get; }
    }
}

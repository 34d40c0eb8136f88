/*
 * Labeled, identified drop-down entry holding an action and its selection state.
 */
using PelviMex.Actions;

namespace PelviMex.View
{
    public interface IDropDownItem : ILabeled, IContextUniqueIdentification, IProcessUniqueIdentification
    {
        IAction Action { get; }
        bool IsSelected { get; }
    }
}

/*
 * Declares the placement and margin shared by UI elements, and a radio button built on them with
 * checked and unchecked actions, a nullable check state and a group name.
 */
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.AddOn
{
    
    public interface IUIElement
    {
        HorizontalPlacement HorizontalPlacement { get; }
        IMargin Margin {get;}
    }

    public interface IRadioButton : ILabeled, IUIElement, IContextUniqueIdentification
    {
        IAction CheckedAction { get; }
        IAction UnCheckedAction { get; }
        bool? IsChecked { get; }
        string GroupName { get; }
    }
}

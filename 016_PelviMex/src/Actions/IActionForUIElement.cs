/*
 * Extends IAction with a settable ITypeProvider named UIElementInfo.
 */
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex.Actions {
    public interface IActionForUIElement : IAction {
        ITypeProvider UIElementInfo { get; set; }
    }
}

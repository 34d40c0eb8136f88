/*
 * Lets an add-on hand back the action it wants performed.
 */
namespace PelviMex
{
    public interface IActionAddOn
    {
        PelviMex.Actions.IAction GetActionToPerform();
    }
}

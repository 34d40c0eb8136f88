/*
 * Declares parameterless delegates that return an action, a string or a navigation link when
 * invoked.
 */
using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.AddOns.Jaldalix.Common
{
    public delegate IAction IActionDelegate();

    public delegate string StringDelegate();

    public delegate IViewNavigationLink IViewNavigationLinkDelegate();
}

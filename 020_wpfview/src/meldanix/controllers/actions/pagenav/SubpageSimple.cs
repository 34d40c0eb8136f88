using System;
using PelviMex.Actions;

namespace meldanix.controllers.actions.pagenav
{
    /// <summary>
    /// A user's step inside a page (a button, a box, a tab). The view makes the change itself; the action carries the
    /// element's name and the kind of update, so that the action manager records it like any other action.
    /// </summary>
    public class SubpageSimple : ISubpageAction
    {
        public SubpageSimple(string name) : this(name, SubpageUpdates.Simple, "")
        {
        }

        public SubpageSimple(string name, SubpageUpdates update) : this(name, update, "")
        {
        }

        public SubpageSimple(string name, SubpageUpdates update, string detail)
        {
            Name = name;
            Update = update;
            Detail = detail;
        }

        public String Name { get; private set; }
        public SubpageUpdates Update { get; private set; }
        public string Detail { get; private set; }

        public string HeaderString
        {
            get { return Name; }
        }

        public bool CanExecute()
        {
            return true;
        }

        public void Execute()
        {
        }
    }
}

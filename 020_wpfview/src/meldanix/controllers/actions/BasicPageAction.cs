/*
 * Gives page actions their defaults: a shared layout that shows every part, recording in the
 * history unless a subclass turns it off through the protected setter, and no diagnostics test run
 * unless overridden.
 */
using System;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// Base of the actions that show a page: kept in the page history, with the full layout unless the page asks
    /// otherwise.
    /// </summary>
    public abstract class BasicPageAction : ActionForUIElementBase, IPageAction
    {
        /// <summary>
        /// One instance is shared by every action that does not override ActionLayoutRequirement;
        /// its setters are public, so changing it changes that default for all of them.
        /// </summary>
        private static readonly ILayoutRequirement FullLayout = new LayoutRequirement();

        public virtual ILayoutRequirement ActionLayoutRequirement
        {
            get { return FullLayout; }
        }

        /// <summary>
        /// Marked obsolete as an error, so any code that still reads these properties fails to
        /// compile; both only forward to ActionLayoutRequirement.
        /// </summary>
        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        public bool NeedsFooterHidden
        {
            get { return ActionLayoutRequirement.NeedsFooterHidden; }
        }

        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        public bool NeedsLinkPanelHidden
        {
            get { return ActionLayoutRequirement.NeedsLinkPanelHidden; }
        }

        private bool _recordInHistory = true;

        public virtual bool RecordInHistory
        {
            get { return _recordInHistory; }
            protected set { _recordInHistory = value; }
        }

        public virtual bool DiagnosticsTestRun
        {
            get { return false; }
        }
    }
}

/*
 * Describes page actions: the layout regions they need hidden (through ILayoutRequirement),
 * whether the visit is recorded in history, whether it is a diagnostics test run, and the page's
 * ActionItemStatus. The older flags on IPageAction and all of IPageActionEx carry Obsolete with
 * the error flag set, so any code that names them fails to build, while implementers of
 * IPageAction still have to supply those two properties.
 */
using System;
using PelviMex.AddOn;

namespace PelviMex.Actions
{
    public interface ILayoutRequirement
    {
        bool NeedsHeaderHidden { get; }
        bool NeedsSubHeaderHidden { get; }
        bool NeedsLinkPanelHidden { get; }
        bool NeedsSubLinkPanelHidden { get; }
        /// <summary>
        /// NeedsFooterHidden is the only requirement with a setter; the other flags and
        /// SubLinkPanelId are read-only.
        /// </summary>
        bool NeedsFooterHidden { get; set; }
        IProcessUniqueIdentification SubLinkPanelId { get; }
    }
    
    public interface IPageAction : IAction
    {
        ILayoutRequirement ActionLayoutRequirement { get; }

        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        bool NeedsFooterHidden { get; }
        
        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        bool NeedsLinkPanelHidden { get; }
        
        bool RecordInHistory { get; }
        bool DiagnosticsTestRun { get; }
        ActionItemStatus PageStatus { get; }
    }

    #region Deprecated
    [Obsolete("This interface should have not been split", true)]
    public interface IPageActionEx : IPageAction
    {
        bool DiagnosticsTestRun { get; }
    }
    #endregion
}

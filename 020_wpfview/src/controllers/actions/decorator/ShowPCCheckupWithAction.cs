namespace wpfview.controllers.actions.decorator
{
    using System;
    using meldanix.controllers.actions;
    using meldanix.models.properties;
    using PelviMex.Actions;

    /// <summary>
    /// Action decorator to check page action.
    /// </summary>
    internal class ShowPCCheckupWithAction : ActionForUIElementBase, IPageAction, IActionConstructorParametersAsStrings, IAction, ICloneable
    {
        /// <summary>
        /// Page action.
        /// </summary>
        private IPageAction pageAction;

        /// <summary>
        /// [link.pccheckup]
        /// Initializes a new instance of the <see cref="ShowPCCheckupWithAction"/> class.
        /// </summary>
        /// <param name="pageAction">Page action.</param>
        public ShowPCCheckupWithAction(IPageAction pageAction)
        {
            this.pageAction = pageAction;
        }

        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            this.pageAction.Execute();
        }

        /// <summary>
        /// Gets the header string as localized.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                return MeldanixLocalization.GetString("link.pccheckup");
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the item can be executed.
        /// </summary>
        /// <returns>Returns true if the action can be executed.</returns>
        public override bool CanExecute()
        {
            return this.pageAction.CanExecute();
        }

        /// <summary>
        /// Gets the layout requirement for the action.
        /// </summary>
        public ILayoutRequirement ActionLayoutRequirement
        {
            get
            {
                return new meldanix.controllers.actions.LayoutRequirement()
                {
                    NeedsFooterHidden = false,
                    NeedsHeaderHidden = true,
                    NeedsSubHeaderHidden = false,
                    NeedsLinkPanelHidden = false,
                    NeedsSubLinkPanelHidden = false
                };
            }
        }

        /// <summary>
        /// Gets a value indicating whether footer should be hidden.
        /// </summary>
        public bool NeedsFooterHidden
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether link panel should be hidden.
        /// </summary>
        public bool NeedsLinkPanelHidden
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether to record in history.
        /// </summary>
        public bool RecordInHistory
        {
            get
            {
                return this.pageAction.RecordInHistory;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the diagnostics test was run.
        /// </summary>
        public bool DiagnosticsTestRun
        {
            get
            {
                return this.pageAction.DiagnosticsTestRun;
            }
        }

        /// <summary>
        /// Gets the action as a full string.
        /// </summary>
        public string Full
        {
            get
            {
                return "FullFromPartial:" + this.Partial;
            }
        }

        /// <summary>
        /// Gets the action as a partial string.
        /// </summary>
        public string Partial
        {
            get
            {
                if (this.pageAction == null)
                {
                    return string.Empty;
                }

                return new PelviMex.GAPI.GAPIProviderInternal.ActionStrings(this.pageAction) + ",...";
            }
        }

        /// <summary>
        /// Clone object.
        /// </summary>
        /// <returns>Clone object.</returns>
        public object Clone()
        {
            return new ShowPCCheckupWithAction(this.pageAction);
        }
    }
}

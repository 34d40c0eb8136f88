namespace wpfview.controllers.actions.decorator
{
    using meldanix.controllers.actions;
    using PelviMex.Actions;

    /// <summary>
    /// Decorate to show sub header.
    /// </summary>
    internal class ShowSubHeaderWithAction : ActionForUIElementBase, IPageAction, IActionConstructorParametersAsStrings, IAction
    {
        /// <summary>
        /// Page action.
        /// </summary>
        private readonly IPageAction pageAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowSubHeaderWithAction"/> class.
        /// </summary>
        /// <param name="pageAction">Action.</param>
        /// <param name="headerString">Header string.</param>
        public ShowSubHeaderWithAction(IPageAction pageAction, string headerString)
        {
            this.pageAction = pageAction;
            this.HeaderString = headerString;
        }

        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            this.pageAction.Execute();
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
                    NeedsSubLinkPanelHidden = true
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
                return new PelviMex.GAPI.GAPIProviderInternal.ActionStrings(this.pageAction) + ",...";
            }
        }
    }
}

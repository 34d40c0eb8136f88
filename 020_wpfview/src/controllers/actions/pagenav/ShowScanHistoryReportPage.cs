namespace wpfview.controllers.actions.pagenav
{
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.models.properties;
    using PelviMex.Actions;
    using wpfview.views.pages.performanceandhistory;

    /// <summary>
    /// Show scan history report page.
    /// </summary>
    internal class ShowScanHistoryReportPage : BasicPageAction
    {
        /// <summary>
        /// Gets the layout requirement.
        /// </summary>
        public override ILayoutRequirement ActionLayoutRequirement
        {
            get
            {
                return LayoutRequirement.HiddenLinkAndFooterRequirement;
            }
        }

        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(JALDALIXPerformanceAndConfigurationHistoryPage.getPageFactory()));
        }

        /// <summary>
        /// [HistoryPage.title]
        /// Gets the localized header string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                return MeldanixLocalization.GetString("HistoryPage.title");
            }
        }
    }
}

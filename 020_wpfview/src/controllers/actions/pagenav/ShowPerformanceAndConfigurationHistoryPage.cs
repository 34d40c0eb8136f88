/*
 * Shows the performance and configuration history page, obtained from the page manager through the
 * RENBELIX page factory, and can open it on a specific detail. The three constructors choose the
 * detail: none, the most recent hardware scan, or the ShowBsod view for a chosen time. Under the
 * RENBELIX main page style it also marks Checkup and the PnCItem sublink as current, and its
 * layout requirement hides both the link panel and the footer. Other styles hide only the link
 * panel.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using System;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.models.properties;
    using meldanix.views.windows.dialogs;
    using meldanix.interfaces;
    using meldanix.helpers;
    using meldanix.views.custom.utilities;
    using wpfview.views.pages.performanceandhistory.RENBELIX;
    #endregion

    /// <summary>
    ///     Displays the performance and configuration history page.
    /// </summary>
    internal class ShowPerformanceAndConfigurationHistoryPage : BasicPageAction
    {
        private readonly bool goToRecentHardwareScan;
        /// <summary>
        /// The minimum UTC date means no date was chosen. Only the DateTime constructor replaces
        /// it, and Execute tests for it with IsMinDateTime.
        /// </summary>
        private readonly DateTime selectedDate = PelviMex.Utilities.Numeric.DateTimeUtility.GetMinUtcDateTime();

        #region Constructors and Destructors

        /// <summary>
        ///     Construct a ShowPerformanceAndConfigurationHistoryPage action.
        /// </summary>
        public ShowPerformanceAndConfigurationHistoryPage()
        {
        }

        public ShowPerformanceAndConfigurationHistoryPage(bool goToRecentHardwareScan)
        {
            this.goToRecentHardwareScan = goToRecentHardwareScan;
        }

        public ShowPerformanceAndConfigurationHistoryPage(DateTime time)
        {
            selectedDate = time;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the action's layout requirement.
        /// </summary>
        /// <value>
        ///     The action's layout requirement.
        /// </value>
        public override PelviMex.Actions.ILayoutRequirement ActionLayoutRequirement
        {
            get
            {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
                {
                    return LayoutRequirement.HiddenLinkAndFooterRequirement;
                }
                return LayoutRequirement.HiddenLinkPanelRequirement;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Do the action.
        /// </summary>
        public override void Execute()
        {
            // The page comes back untyped, so each page-specific call below first checks for
            // RENBELIXPerformanceAndConfigurationHistoryPage. Any other page is shown in its
            // default view.
            var pages = MainController.Instance.ViewController.PageManager.getPage(RENBELIXPerformanceAndConfigurationHistoryPage.getPageFactory());

            MainController.Instance.SetPage(pages);
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
            {
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");

                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("PnCItem", meldanix.interfaces.NavigationContext.Sublink);
            }

            // The hardware-scan request is checked before the date, and each of the two comes from
            // a different constructor. Example: new
            // ShowPerformanceAndConfigurationHistoryPage(someTime) leaves the flag false and sets
            // selectedDate, so ShowBsod(someTime) runs.
            if (this.goToRecentHardwareScan && pages is RENBELIXPerformanceAndConfigurationHistoryPage)
            {
                (pages as RENBELIXPerformanceAndConfigurationHistoryPage).ShowLastHardwareScan();
            }
            else if (!PelviMex.Utilities.Numeric.DateTimeUtility.IsMinDateTime(selectedDate) && pages is RENBELIXPerformanceAndConfigurationHistoryPage)
            {
                (pages as RENBELIXPerformanceAndConfigurationHistoryPage).ShowBsod(selectedDate);
            }
        }

        public override string HeaderString
        {
            get { return meldanix.models.properties.MeldanixLocalization.GetString("PerformancePage.title"); }
        }
        #endregion
    }
}

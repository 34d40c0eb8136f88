namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using System;
    using meldanix.controllers;
  using meldanix.models.MenuModels.MenuItems;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.precreated;
    using meldanix.controllers.actions.testing;
    using meldanix.models.properties;
    using meldanix.views.pages.systemscans;
    using meldanix.views.pages.systemscans.bsod;
    using meldanix.views.pages.systemscans.Inception.results;
    using meldanix.views.pages.systemscans.Inception.results.echo_driver;
  using meldanix.views.pages.logging;
    using meldanix.models.TestSpecificationsModels.DownloadSpecificationsModels;
    using meldanix.views.framework.contentpane;
    using meldanix.views.windows.dialogs;
    using meldanix.tonopah.util;
    using meldanix.interfaces;
    using meldanix.models.script;
    using meldanix.tonopah.dao;
    using meldanix.views.pages.systemscans.RENBELIX;
    using meldanix.helpers;
    using meldanix.controllers.layout.mainpanel;
    using meldanix.views.layout.progressbar;
    using meldanix.views.localize.labels;
    using meldanix.views.custom.utilities;
    using wpfview.views.pages.performanceandhistory.RENBELIX;
    using wpfview.views.pages.CPU.RENBELIX;
    using wpfview.views.pages.testing.scriptexecution.RENBELIX;
    #endregion

    /// <summary>
    ///     Displays the performance and configuration history page.
    /// </summary>
    internal class ShowPerformanceAndConfigurationHistoryPage : BasicPageAction
    {
        private readonly bool goToRecentHardwareScan;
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
            var pages = MainController.Instance.ViewController.PageManager.getPage(RENBELIXPerformanceAndConfigurationHistoryPage.getPageFactory());

            MainController.Instance.SetPage(pages);
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
            {
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");

                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("PnCItem", meldanix.interfaces.NavigationContext.Sublink);
            }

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

/*
 * Opens the diagnostics add-on page: it asks the page manager for the page built by the factory
 * for the given add-on identifier, makes that page current, and then selects the matching link
 * panel button.
 */
namespace wpfview.controllers.actions.pagenav
{
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using wpfview.views.pages.actionitemview;

    /// <summary>
    /// Show diagnostics page.
    /// </summary>
    internal class ShowDevicePage : BasicPageAction
    {
        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            var page = MainController.Instance.ViewController.PageManager.getPage(ActionItemAddOnView.getPageFactory("PelviMex.AddOns.Jaldalix.Diagnostics"));
            MainController.Instance.SetPage(page);
            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("diagntools");
        }

        /// <summary>
        /// [DevicePage]
        /// Gets the localized header string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                // Returned as a fixed key and not passed through MeldanixLocalization, unlike
                // headers that call it.
                return "DevicePage";
            }
        }
    }
}

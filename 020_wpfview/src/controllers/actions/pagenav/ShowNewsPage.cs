/*
 * Opens the news and information add-on page: it asks the page manager for the page built by the
 * factory for the given add-on identifier, makes that page current, and then selects the matching
 * link panel button.
 */
namespace wpfview.controllers.actions.pagenav
{
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using wpfview.views.pages.actionitemview;

    /// <summary>
    /// Show News page.
    /// </summary>
    internal class ShowNewsPage : BasicPageAction
    {
        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            var page = MainController.Instance.ViewController.PageManager.getPage(ActionItemAddOnView.getPageFactory("PelviMex.AddOns.Jaldalix.NewsAndInformation"));
            MainController.Instance.SetPage(page);
            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("newsandinformation");
        }

        /// <summary>
        /// [NewsInformationPage]
        /// Gets the localized header string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                // Returned as a fixed key and not passed through MeldanixLocalization, unlike
                // headers that call it.
                return "NewsInformationPage";
            }
        }
    }
}

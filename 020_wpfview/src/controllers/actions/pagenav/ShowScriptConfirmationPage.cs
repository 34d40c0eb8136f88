/*
 * Opens the page that confirms a diagnostic script before it runs, chosen by the main page style.
 * RENBELIX fetches its page from the page manager and marks the diagntools link button. Inception
 * fetches its page and resets it to the Landing state. Any other style leaves page null and passes
 * null to SetPage.
 */
using System.Text;
using meldanix.controllers.actions;
using meldanix.controllers;
using wpfview.views.pages.testing.scriptconfirmation.Inception;
using wpfview.views.pages.testing.scriptconfirmation.RENBELIX;
using meldanix.models.properties;
using PelviMex.Actions;
using wpfview.views.pages.testing;

namespace wpfview.controllers.actions.pagenav {
    class ShowScriptConfirmationPage : BasicPageAction {
        public override void Execute() {
            object page = null;

            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()) {
                case PageStyle.RENBELIX:
                    page = MainController.Instance.ViewController.PageManager.getPage(RENBELIXScriptConfirmationPage.getPageFactory());
                    MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("diagntools");
                    break;
                case PageStyle.Inception:
                    var incScreenPage = MainController.Instance.ViewController.PageManager.getPage(IncScriptConfirmationPage.getPageFactory()) as IncScriptConfirmationPage;
                    // Stops without navigating when the page manager returns something other than
                    // this page type.
                    if (incScreenPage == null) {
                        return;
                    }
                    incScreenPage.ChangeState(IncScriptConfirmationPage.State.Landing);
                    page = incScreenPage;
                    break;
            }

            MainController.Instance.SetPage(page);
        }
        public override string HeaderString {
            get {
                return meldanix.models.properties.MeldanixLocalization.GetString("Homebutton.diagntools.title");
            }
        }
    }
}

/*
 * Navigates the main window to the BSOD troubleshooter page, which the page manager gets from the
 * page's factory. It also supplies a localized header and the page status value for this action.
 * Under the modern page style it also selects navigation buttons; other styles only switch the
 * page.
 */
using PelviMex.AddOn;
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;
using wpfview.views.pages.bsod;
using meldanix.interfaces;

namespace wpfview.controllers.actions.pagenav
{
    public class ShowBsodTroubleshooter : BasicPageAction
    {
        public override string HeaderString
        {
            get
            {
                return MeldanixLocalization.GetString("bsod.troubleshooter.title");
            }

        }

        public override ActionItemStatus PageStatus
        {
            get
            {
                return ActionItemStatus.RENBELIX_BSODTroubleshooter;
            }
        }

        public override void Execute()
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PAGE_STYLE_MODERN)
            {
                var page = MainController.Instance.ViewController.PageManager.getPage(BSODTroubleshooterPage.getPageFactory());
                MainController.Instance.SetPage(page);
                // The page is set first, then two buttons are selected: "Checkup" with no context
                // argument and "BSODItem" in the top navigation bar.
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
                MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("BSODItem", NavigationContext.TOP_NAV_BAR);

            }
            else
            {
                MainController.Instance.SetPage(
                MainController.Instance.ViewController.PageManager.getPage(BSODTroubleshooterPage.getPageFactory())
                );
            }
        }
    }
}

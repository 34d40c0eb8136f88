/*
 * Shows the home page for the configured main page style. The CAT style gets its page directly
 * from CatInterop. The RENBELIX and Inception styles ask the add-on loader for a home page add-on
 * and receive it through ShowAddOnHomePage, either at once or when the add-on is added later. Both
 * paths end in SetPage, which reposts itself onto the UI thread when called from another thread
 * and ignores a null page.
 */
using System;
using meldanix.controllers.actions;
using meldanix.controllers;
using wpfview.views.helpers;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex;

namespace wpfview.controllers.actions.pagenav {
    class ShowHomePage : BasicPageAction {

        public override ILayoutRequirement ActionLayoutRequirement {
            get {
                return layout;
            }
        }

        /// <summary>
        /// Built once in the static initializer, so a later change to the main page style does not
        /// alter it. For example, Inception hides the header but keeps the link panel, and RENBELIX
        /// keeps the header but hides the link panel.
        /// </summary>
        private static readonly LayoutRequirement layout = new LayoutRequirement {
            NeedsHeaderHidden = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception,
            NeedsLinkPanelHidden = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX,
            NeedsSubLinkPanelHidden = true,
            NeedsFooterHidden = false,
        };

        public override void Execute() {
            Object page = null;
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()) {
                case PageStyle.CAT:
                    page = CatInterop.GetHomePage();
                    break;
                case PageStyle.RENBELIX:
                    Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(
                                                    new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.Home.HomePage2AddOn"),
                                                    ShowAddOnHomePage);
                    break;
                case PageStyle.Inception:
                    Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(
                                                    new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.HomePageAddOn"),
                                                    ShowAddOnHomePage);
                    break;
            }
            // For the add-on styles the local page is still null at this point, so this SetPage
            // does nothing; the add-on callback sets the page itself.
            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Notifications");
            SetPage(page);
        }

        private static void SetPage(Object page) {
            // A call from another thread re-enters this method through Invoke and returns, so the
            // page is set on the UI thread.
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.Invoke((ExecuteOperationDelegate)delegate() {
                                                                             SetPage(page);
                                                                         });     
                return;
            }

            if (page != null) {
                MainController.Instance.SetPage(page);
            }
        }

        private static void ShowAddOnHomePage(ITypeProvider typeProvider) {
            // A null type provider means there is no add-on page to show, so the current page
            // stays.
            if (typeProvider == null) {
                return;
            }

            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.Invoke((ExecuteOperationDelegate)delegate() {
                                                                             SetPage(typeProvider.ProvideType<PelviMex.AddOn.IViewElement>().UIElement);
                                                                         });     
                return;
            }

            SetPage(typeProvider.ProvideType<PelviMex.AddOn.IViewElement>().UIElement);
        }

        public override string HeaderString {
            get {
                return "HomePage";
            }
        }
    }
}

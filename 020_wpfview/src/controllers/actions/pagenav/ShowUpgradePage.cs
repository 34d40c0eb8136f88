/*
 * Shows the upgrade page by building a new page object on every run instead of getting one from
 * the page manager, then selects the upgrade button.
 */
namespace wpfview.controllers.actions.pagenav
{
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.interfaces;
    using wpfview.views.pages.pccheckup;

    /// <summary>
    /// Show upgrade page.
    /// </summary>
    internal class ShowUpgradePage : BasicPageAction
    {
        /// <summary>
        /// Execute.
        /// </summary>
        public override void Execute()
        {
            MainController.Instance.SetPage(new RENBELIXUpgradePage());
            // Unlike the other navigation actions, this one passes a navigation context along with
            // the button name.
            MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("UpgradeItem", NavigationContext.Promotional);
        }

        /// <summary>
        /// [ShowUpgradePage]
        /// Gets the localized header string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                // Returned as a fixed key and is not localized.
                return "ShowUpgradePage";
            }
        }
    }
}

/*
 * Shows the PC checkup page. It then marks the Checkup link button as current, and marks
 * RunPCCheckupItem as current in the sublink context, so both navigation levels match the page.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using
    using meldanix.controllers.actions;
    #endregion

    #region ShowPCCheckupPage

    /// <summary>
    ///     Displays PCCheckup page.
    /// </summary>
    internal class ShowPCCheckupPage : BasicPageAction
    {
        public override void Execute()
        {
            // A new page instance is created on each Execute instead of being fetched from the
            // page manager.
            var page = new wpfview.views.pages.pccheckup.DSCPCCheckupPage();
            meldanix.controllers.MainController.Instance.SetPage(page);
            meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
            meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("RunPCCheckupItem", meldanix.interfaces.NavigationContext.Sublink);
        }
        public override string HeaderString
        {
            get { return "ShowPCCheckupPage"; }
        }

    } 

    #endregion
}

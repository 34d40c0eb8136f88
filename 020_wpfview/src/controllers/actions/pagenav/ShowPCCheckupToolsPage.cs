/*
 * Shows a new PC checkup tools page. Only under the RENBELIX main page style does it also mark
 * Checkup and the SystemToolsItem sublink as current. The header is looked up in localization each
 * time it is read.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using
    using meldanix.controllers.actions;
    using wpfview.views.pages.pccheckup;
    #endregion

    #region DSCPCCheckupToolsPage

    /// <summary>
    ///     Displays PC checkup tools page.
    /// </summary>
    internal class ShowPCCheckupToolsPage : BasicPageAction
    {
        public override void Execute()
        {
            var page = new DSCPCCheckupToolsPage();

            meldanix.controllers.MainController.Instance.SetPage(page);
            // For any other page style the page is still set, but the navigation buttons are left
            // as they were.
            if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.RENBELIX)
            {
                meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");

                meldanix.controllers.MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("SystemToolsItem", meldanix.interfaces.NavigationContext.Sublink);
            }
        }
        public override string HeaderString
        {
            get { return meldanix.models.properties.MeldanixLocalization.GetString("label.windows-tools"); }
        }

    }

    #endregion
}

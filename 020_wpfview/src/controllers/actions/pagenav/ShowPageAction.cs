/*
 * Holds three page actions, each of which replaces the main page: a script-editor confirmation
 * page, an application settings page and a support page. The settings action chooses between two
 * settings pages depending on whether it was given a pane type. Its OfMainPageStyle factory maps
 * the configured main page style to a settings action.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using wpfview.views.pages.settings;
    using wpfview.views.pages.support;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.utility;
    using meldanix.models.properties;

    #endregion

    #region ShowScriptEditorConfirmationPage

    // a very simple page that will use the new header and layout.
    internal class ShowScriptEditorConfirmationPage : BasicPageAction
    {
        public override void Execute()
        {
            MainController.Instance.SetPage(new views.pages.testing.scriptconfirmation.Inception.IncScriptEditorConfirmationPage());
        }

        public override string HeaderString
        {
            get { return meldanix.models.properties.MeldanixLocalization.GetString("generic");}
        }
    } 

    #endregion

    #region ShowApplicationSettingsActionItem

    internal class ShowSettingsPage : BasicPageAction
    {
        /// <summary>
        /// Null when the parameterless constructor is used, which makes Execute show the
        /// IncApplicationSettingsPage.
        /// </summary>
        private readonly System.Type entryPoint;

        public ShowSettingsPage()
        {
        }

        /// <summary>The JALDALIX settings page, brought to the pane of that type.</summary>
        public ShowSettingsPage(System.Type entryPoint)
        {
            this.entryPoint = entryPoint;
        }

        public override void Execute()
        {
            // Example: new ShowSettingsPage(typeof(SomePane)) opens the JALDALIX page at that
            // pane, while new ShowSettingsPage() falls through to the IncApplicationSettingsPage.
            if (entryPoint != null)
            {
                MainController.Instance.SetPage(new JALDALIXApplicationSettingsPage(entryPoint));
                return;
            }

            var page = new IncApplicationSettingsPage();

            MainController.Instance.SetPage(page);
        }

        public override string HeaderString
        {
            get { return meldanix.models.properties.MeldanixLocalization.GetString("ApplicationSettings.title"); }
        }

        /// <summary>The settings action of the main page style (the action factory's): RENBELIX's settings dialog, this page for PC_DOCTOR and Inception.</summary>
        internal static PelviMex.Actions.IAction OfMainPageStyle()
        {
            // The style setting is read again for each comparison. RENBELIX gets the settings
            // dialog action instead of a page, and a style that matches none of the branches
            // returns an ErrorAction, never null.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
            {
                return new ShowSettingsDialog();
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PC_DOCTOR
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception)
            {
                return new ShowSettingsPage();
            }
            else
            {
                return new ErrorAction("CreateShowApplicationSettingsPage");
            }
        }
    } 

    #endregion

    #region ShowSupportPage

    internal class ShowSupportPage : BasicPageAction
    {
        public override void Execute()
        {
            // A new support page is built on every Execute.
            MainController.Instance.SetPage(new InceptionSupportPage());
        }

        public override string HeaderString
        {
            get { return meldanix.models.properties.MeldanixLocalization.GetString("support"); }
        }
    } 

    #endregion
}

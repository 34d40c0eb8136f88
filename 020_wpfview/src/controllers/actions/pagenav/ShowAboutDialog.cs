namespace wpfview.controllers.actions.pagenav
{
    #region Using
	using System.Windows;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.utility;
    using meldanix.helpers;
    using meldanix.models.properties;
    using meldanix.interfaces;
    using meldanix.views.windows.dialogs;
    using wpfview.views.windows.dialogs;
    using wpfview.views.windows.main;

    #endregion

    /// <summary>
    ///     Displays the About dialog.
    /// </summary>
    internal class ShowAboutDialog : ActionForUIElementBase
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowAboutDialog));

        #region IAction Members

        /// <summary>
        ///     Do the action.
        /// </summary>
        public override void Execute()
        {
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing action to show About dialog because the UI is running in service mode");
                return;
            }
            InceptionWindow crdialog = Application.Current.MainWindow as InceptionWindow;

            if (crdialog != null) crdialog.ApplyDarkLayer();
            
            var aboutDialog = new IncAboutDialog();
            

            // Electing a ShowDialog here so that the dialog is modal always. Since
            // the app should no go until all the children windows (dialogs) are
            // resolved (i.e., OK or Cancel is hit).
            aboutDialog.ShowDialog();

            if (crdialog != null) crdialog.RemoveDarkLayer();
            
        }

        public override string HeaderString
        {
            get { return "ShowAboutDialog"; }
        }

        public override bool CanExecute()
        {
            return true;
        }

        #endregion
    }
}

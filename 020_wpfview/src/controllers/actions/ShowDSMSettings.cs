/*
 * Action that opens the DSM settings dialog modally over a dimmed main window; it does nothing
 * when the UI runs with the service option.
 */
using PelviMex;
using PelviMex.Actions;
using meldanix.interfaces;
using wpfview.views.pages.diskutility;
using wpfview.views.windows.main;

namespace wpfview.controllers.actions
{
    class ShowDSMSettings : meldanix.controllers.actions.ActionForUIElementBase
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowDSMSettings));

        public override void Execute()
        {
            if(Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing action to show DSM settings because the UI is running in service mode");
                return;
            }

            // The dark layer is applied only when the main window is an InceptionWindow.
            // ShowDialog blocks until the dialog closes, so the layer is removed only after that.
            var window = System.Windows.Application.Current.MainWindow as InceptionWindow;
            if (window != null)
                window.ApplyDarkLayer();

            var dialog = new DSMSettingsDialog();
            dialog.ShowDialog();

            if (window != null)
                window.RemoveDarkLayer();
        }

        public override bool CanExecute()
        {
            // Always reports that it can execute; the service-mode check happens inside Execute.
            return true;
        }
    }
}

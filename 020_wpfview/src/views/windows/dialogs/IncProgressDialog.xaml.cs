/*
 * Shows a progress window owned by the main window and dims that window while it is open. A hide
 * request that arrives before the show is remembered, so the later ShowProgress does nothing. The
 * two flags are read and written under a lock on the instance.
 */
using System;
using System.Windows;
using meldanix.interfaces;
using meldanix.controllers;
using wpfview.views.windows.main;
namespace wpfview.views.windows.dialogs {
    /// <summary>
    /// Interaction logic for IncProgressDialog.xaml
    /// </summary>
    public partial class IncProgressDialog: Window {
        /// <summary>
        /// Set when HideProgress runs before ShowProgress has opened the window. Once true,
        /// ShowProgress returns without showing, and nothing here resets it.
        /// </summary>
        private bool askedToClose = false;
        /// <summary>
        /// Set only after Show() succeeds, so HideProgress knows whether there is a window to
        /// close.
        /// </summary>
        private bool isOpen = false;

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(IncProgressDialog));

        public IncProgressDialog() {
            this.InitializeComponent();
            // One customer configuration value swaps in an alternate theme dictionary in place of
            // the XAML resources.
            if (MainController.Instance.Core.Configuration.Customer == "veldarex") {
                Resources = new ResourceDictionary() { Source = new Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", UriKind.Relative) };
            }
            this.Name = "ProgressMessage";
        }

        public IncProgressDialog(string text)
            : this() {
            GatheringText.Text = text;
        }

        public void HideProgress() {
            // Off the UI thread, the method queues itself through MainController and returns, so
            // the Close and dark-layer calls run on the UI thread.
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.QueueAsynchronousProcess(HideProgress);
                return;
            }
            lock (this) {
                if (!isOpen) {
                    askedToClose = true;
                    return;
                }
                Close();
                var w = Application.Current.MainWindow as InceptionWindow;
                if (w != null) {
                    w.RemoveDarkLayer();
                }
            }
        }

        public void ShowProgress() {
            // In service mode no window is shown and isOpen stays false, so a later HideProgress
            // only sets askedToClose.
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service")) {
                LOG.Debug("Suppressing action to show Progress dialog because the UI is running in service mode");
                return;
            }
            lock (this) {
                if (askedToClose) {
                    return;
                }
                var mainWindow = Application.Current.MainWindow;
                Owner = mainWindow;
                // The dark layer is applied only when the main window is an InceptionWindow.
                // HideProgress removes it under the same check.
                var w = mainWindow as InceptionWindow;
                if (w != null) {
                    w.ApplyDarkLayer();
                }
                Show();
                isOpen = true;
            }
        }
    }
}

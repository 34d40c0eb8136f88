/*
 * A dialog window that shows two titles, a content heading, one content element and a
 * caller-supplied action button beside a localized cancel button. Callers fill it through the
 * setters before showing it. Both buttons submit click tracking data when pressed. Only cancel
 * sets ReturnValue and closes the window; the action button just runs its delegate.
 */
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Utilities.Tracking;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex.View;
using meldanix.models.properties;

namespace wpfview.views.pages.systemfixes {
	public partial class ActionCancelDialog : Window, IMessageBox {
        public ActionCancelDialog() {
            InitializeComponent();
            Name = "ActionCancelDialog";
            // Mirrors the whole window layout for right-to-left languages.
            if (MeldanixLocalization.IsRTLLanguage)
                FlowDirection = FlowDirection.RightToLeft;
            CancelButton.Content = Core.Instance.Localization.GetString("MessageBox.CANCEL");
        }

        public void SetTitle(string title1, string title2 = "") {
            Title1.Text = title1;
            Title2.Text = title2;
        }

        public void SetContentTitle(string contentTitle) {
            ContentTitle.Text = contentTitle;
        }

        /// <summary>
        /// Each call adds another Click handler, and earlier handlers stay attached and run too.
        /// </summary>
        public void SetActionButton(string context, ExecuteOperationDelegate action) {
            ActionButton.Content = context;
            ActionButton.Click += (a,b) => {
                // The click is tracked before the action runs, so it is recorded even if the
                // action throws.
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(ActionButton).ToXml("click").ToString()));
                action();
            };
        }

        public void SetContent(StackPanel elem) {
            // Clearing first keeps ContentGrid to a single child.
            ContentGrid.Children.Clear();
            ContentGrid.Children.Add(elem);
        }

        public void SetContent(FlowDocumentScrollViewer elem) {
            ContentGrid.Children.Clear();
            ContentGrid.Children.Add(elem);
        }

        public MELDANIXMessageBoxReturn ReturnValue { get; private set; }
        public string InputValue { get; private set; }

        private void AccessibleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // DragMove lets the user move the window by dragging this border.
            DragMove();
        }

        private void CancelAndCloseDialog(object sender, RoutedEventArgs e) {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(sender as DependencyObject).ToXml("click").ToString()));
            // Set before Close so callers reading ReturnValue afterwards see Cancel.
            ReturnValue = MELDANIXMessageBoxReturn.Cancel;
            Close();
        }
    }
}

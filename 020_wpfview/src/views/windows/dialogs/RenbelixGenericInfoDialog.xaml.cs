/*
 * Shows a caller-supplied UI element in a scrollable area of an info window that belongs to the
 * application's main window, with a localized product title, heading, cancel text and tooltips.
 * The constructor applies the theme, owner and key hooks first, then fills in text and content.
 * The two key handlers share _escapeDown, so only a complete Escape press and release inside the
 * window closes it. The maximize and restore buttons swap visibility through UpdateWindowButtons,
 * which also runs on every window state change.
 */
using PelviMex.CustomControls;
using PelviMex.GAPI;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui.Presentation;
using System;
using System.Windows;
using System.Windows.Input;
using meldanix.models.properties;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.View;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Interaction logic for RenbelixGenericInfoDialog.xaml
    /// </summary>
    public partial class RenbelixGenericInfoDialog
    {
        /// <summary>
        /// Set by KeyDown only when Escape is pressed. KeyUp closes the window only while it is
        /// set, then clears it, so an Escape release whose press went elsewhere does not close the
        /// window.
        /// </summary>
        private bool _escapeDown;

        public RenbelixGenericInfoDialog(bool maximizeButtonVisible, string title, string name, String cancelButtonText, UIElement content)
        {
            InitializeComponent();
            // Runs before the text is assigned because it replaces Resources with the
            // SupportCenter theme and sets FlowDirection and Owner.
            BasicSetUp();
            Product.Text = MeldanixLocalization.GetString("title");
            TitleText.Text = " " + title;
            // The WPF Name setter rejects strings that are not valid element names, so name must
            // keep the result valid, for example no spaces.
            Name = "RenbelixGenericInfoDialog_" + name;
            // A null or empty cancelButtonText falls back to the localized "close" string.
            CancelButton.Content = string.IsNullOrEmpty(cancelButtonText) ? CancelButton.Content = MeldanixLocalization.GetString("close") : cancelButtonText;
            BuildContent(content);

            // Passing false leaves the button's visibility untouched rather than hiding it.
            if (maximizeButtonVisible)
            {
                MaximizeButton.Visibility = Visibility.Visible;
            }
        }

        private void BasicSetUp()
        {
            // Assigning a new dictionary replaces any resources the window already held; it does
            // not merge into them.
            Resources = new ResourceDictionary
                { Source = new Uri("/wpfview;component/views/CustomControls/Themes/SupportCenter.xaml", UriKind.Relative) };

            // A Transparent brush, unlike a null background, lets the grip receive mouse hits
            // across its whole area.
            HeaderGrip.Background = System.Windows.Media.Brushes.Transparent;

            // Check if the flow direction needs to be RightToLeft
            if (MeldanixLocalization.IsRTLLanguage)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }

            // Set up the Owner so we can bring this page to front
            this.Owner = Application.Current.MainWindow;

            // Set up tooltips
            MaximizeButton.ToolTip = new StyledToolTip(MaximizeButton)
                { Content = MeldanixLocalization.GetString("maximize.button.tooltip") };
            RestoreButton.ToolTip = new StyledToolTip(RestoreButton)
                { Content = MeldanixLocalization.GetString("restore.button.tooltip") };
            CloseButton.ToolTip = new StyledToolTip(CloseButton)
                { Content = MeldanixLocalization.GetString("close.button.tooltip") };

            KeyDown += RENBELIXDiagInfoDialog_KeyDown;
            KeyUp += RENBELIXDiagInfoDialog_KeyUp;
        }

        private void BuildContent(UIElement content)
        {
            // Content gets 30 units of clearance on the left through the margin and on the right
            // through the padding; the vertical scroll bar appears only when content overflows.
            var scrollViewer = new TouchCapableScrollViewer
            {
                Margin = new Thickness(30, 10, 0, 0),
                Padding = new Thickness(0, 10, 30, 0),
                VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
                Content = content
            };

            ContentGrid.Children.Add(scrollViewer);
        }

        private void RENBELIXDiagInfoDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && _escapeDown)
            {
                Close();
            }

            _escapeDown = false;
        }

        private void RENBELIXDiagInfoDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Any other key press clears the flag. For example, Escape down, then A down, then
            // Escape up leaves the window open.
            _escapeDown = e.Key == Key.Escape;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The action tagged on the clicked element runs first, and only then does the window
            // close.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Close();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Records the click as XML tracking data and submits it before closing. Unlike the
            // cancel button, no tagged action runs.
            var clickTrack = new ClickTrack(CloseButton);
            var rawTrackingData = new RawTrackingData(clickTrack.ToXml("click").ToString());
            PelviMex.Core.Instance.DataRedistributor.SubmitData(rawTrackingData);
            Close();
        }

        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Button visibility is swapped before the button's tagged action runs.
            WindowState = WindowState.Maximized;
            UpdateWindowButtons();
            ElementTagHelper.ExecuteActionOfTaggedElement(MaximizeButton);
        }

        private void RestoreButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Normal;
            UpdateWindowButtons();
            ElementTagHelper.ExecuteActionOfTaggedElement(RestoreButton);
        }

        private void UpdateWindowButtons()
        {
            if (WindowState == WindowState.Maximized)
            {
                MaximizeButton.Visibility = Visibility.Collapsed;
                RestoreButton.Visibility = Visibility.Visible;
            }
            else
            {
                MaximizeButton.Visibility = Visibility.Visible;
                RestoreButton.Visibility = Visibility.Collapsed;
            }
        }

        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
            // Keeps the buttons in step when the state changes by means other than these buttons.
            UpdateWindowButtons();
        }

        private void AccessibleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove requires the left button to be down, which this event guarantees.
            DragMove();
        }
    }
}

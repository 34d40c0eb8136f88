/*
 * Builds a themed, localized diagnostic info dialog that runs tagged actions for its buttons. The
 * constructor picks a theme from the main page style and configured customer, sets localized
 * labels and tooltips, tags each button with an action, and wires the Escape key handlers. Each
 * button click runs that button's tagged action through ElementTagHelper. Save and Cancel then
 * call virtual hooks that are empty here, so subclasses supply their effect. The Maximize and
 * Restore buttons are kept in step with the window state.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using PelviMex.CustomControls;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers.actions.pagenav;
using PelviMex.GAPI;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.View;
using meldanix.controllers;
namespace wpfview.views.windows.dialogs {
    /// <summary>
    /// Interaction logic for RENBELIXDiagInfoDialog.xaml
    /// </summary>
    public partial class RENBELIXDiagInfoDialog: Window {
        /// <summary>
        /// True only while the most recent KeyDown seen by this window was Escape. This way an
        /// Escape whose press happened elsewhere does not close the dialog when it is released
        /// here.
        /// </summary>
        private bool escapeDown = false;
        public RENBELIXDiagInfoDialog() {
            InitializeComponent();
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Major);

            // The SupportCenter style replaces the XAML resources entirely and makes the header
            // grip transparent.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SupportCenter) {
                Resources = new ResourceDictionary() { Source = new Uri("/wpfview;component/views/CustomControls/Themes/SupportCenter.xaml", UriKind.Relative) };
                HeaderGrip.Background = Brushes.Transparent;

            }
            // The Inception style picks one of two theme dictionaries depending on the configured
            // customer.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception) {
                if (MainController.Instance.Core.Configuration.Customer == "veldarex") {
                    Resources = new ResourceDictionary() { Source = new Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", UriKind.Relative) };
                } else {
                    Resources = new ResourceDictionary() { Source = new Uri("/wpfview;component/views/CustomControls/Themes/Inception.xaml", UriKind.Relative) };
                }
                //reset injected styles to utilize theming
                SaveButton.ClearValue(FrameworkElement.WidthProperty);
                SaveButton.ClearValue(FrameworkElement.HeightProperty);
                CancelButton.ClearValue(FrameworkElement.WidthProperty);
                CancelButton.ClearValue(FrameworkElement.HeightProperty);
                // With the fixed sizes cleared, the buttons size to their content. A padding of 10
                // left and right and 5 top and bottom sets their spacing.
                var thick = new System.Windows.Thickness(10, 5, 10, 5);
                SaveButton.Padding = thick;
                CancelButton.Padding = thick;

                TitleBlock.Visibility = System.Windows.Visibility.Visible;
                ContentGrid.Margin = new System.Windows.Thickness(5);
                // This second assignment is the margin in effect: 10 left, 0 top, 10 right and 10
                // bottom.
                ContentGrid.Margin = new System.Windows.Thickness(10, 0, 10, 10);
            }

            // For right-to-left languages the whole window layout is mirrored.
            if (MeldanixLocalization.IsRTLLanguage) {
                FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
            this.Owner = Application.Current.MainWindow;
            HelpLink.Inlines.Add(MeldanixLocalization.GetString("Help.title"));
            CancelButton.Content = MeldanixLocalization.GetString("close");
            SaveButton.Content = MeldanixLocalization.GetString("TestResultsPage.save");

            // The Help link carries the show-help-window action. Every other control gets a
            // SubpageSimple action named after it with a Details update. The click handlers run
            // these through ExecuteActionOfTaggedElement.
            HelpLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateShowHelpWindow()), HelpLink);
            CancelButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CancelButton", SubpageUpdates.Details, "")), CancelButton);
            SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("SaveButton", SubpageUpdates.Details, "")), SaveButton);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CloseButton", SubpageUpdates.Details, "")), CloseButton);
            MaximizeButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Maximize", SubpageUpdates.Details, "")), MaximizeButton);
            RestoreButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Restore", SubpageUpdates.Details, "")), RestoreButton);

            CloseButton.ToolTip = new StyledToolTip(CloseButton) { Content = MeldanixLocalization.GetString("close.button.tooltip") };
            MaximizeButton.ToolTip = new StyledToolTip(MaximizeButton) { Content = MeldanixLocalization.GetString("maximize.button.tooltip") };
            RestoreButton.ToolTip = new StyledToolTip(RestoreButton) { Content = MeldanixLocalization.GetString("restore.button.tooltip") };


            // Initial keyboard focus goes to the Save button.
            SaveButton.Focus();
            this.KeyDown += RENBELIXDiagInfoDialog_KeyDown;
            this.KeyUp += RENBELIXDiagInfoDialog_KeyUp;
        }

        /// <summary>
        /// Closes only when the matching press was also seen, then always clears the flag so a
        /// stray key-up cannot close later.
        /// </summary>
        void RENBELIXDiagInfoDialog_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape && escapeDown) {
                Close();
            }

            escapeDown = false;
        }

        void RENBELIXDiagInfoDialog_KeyDown(object sender, KeyEventArgs e) {
            escapeDown = (e.Key == Key.Escape);
        }

        private void HelpLink_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// The tagged action runs before the hook. Saving does not close the window here.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveClicked();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnCancelClicked();
        }

        /// <summary>
        /// Empty extension points for subclasses. Cancel leaves the window open unless an override
        /// closes it.
        /// </summary>
        protected virtual void OnSaveClicked() {
        }

        protected virtual void OnCancelClicked() {

        }
        /// <summary>
        /// Runs the tagged action and then closes.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Close();
        }

        /// <summary>
        /// Unlike Close, Maximize and Restore run their tagged action after the state change and
        /// button update.
        /// </summary>
        private void MaximizeButton_Click(object sender, RoutedEventArgs e) {
            WindowState = WindowState.Maximized;
            UpdateWindowButtons();
            ElementTagHelper.ExecuteActionOfTaggedElement(MaximizeButton);
        }

        private void RestoreButton_Click(object sender, RoutedEventArgs e) {
            WindowState = WindowState.Normal;
            UpdateWindowButtons();
            ElementTagHelper.ExecuteActionOfTaggedElement(RestoreButton);
        }

        /// <summary>
        /// Shows exactly one of Maximize or Restore, matching whether the window is currently
        /// maximized.
        /// </summary>
        private void UpdateWindowButtons() {
            if (WindowState == WindowState.Maximized) {
                MaximizeButton.Visibility = System.Windows.Visibility.Collapsed;
                RestoreButton.Visibility = System.Windows.Visibility.Visible;
            } else {
                MaximizeButton.Visibility = System.Windows.Visibility.Visible;
                RestoreButton.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Keeps the buttons correct when the state changes by other means, such as system
        /// commands.
        /// </summary>
        protected override void OnStateChanged(System.EventArgs e) {
            base.OnStateChanged(e);
            UpdateWindowButtons();
        }

        /// <summary>
        /// Pressing the left mouse button on this border starts a drag, so the border can move the
        /// window.
        /// </summary>
        private void AccessibleBorder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.DragMove();
        }


    }
}

/*
 * An about window that picks its images, colors and layout from the configured variant, fills its
 * text from localization and version helpers, and fades in the license panel two seconds after it
 * loads. It closes on a left press and release that the pointer doesn't interrupt by leaving the
 * grid, on Return or Escape, or when it loses activation. The isClosing flag is shared by all
 * three paths so Close is requested once. Up and Down keys are forwarded to the license panel.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace wpfview.views.windows.dialogs
{
    public partial class AboutDialog : Window
    {
        /// <summary>
        /// Set on left button down and cleared when the pointer leaves the grid, so a release
        /// closes the window only when the press began here and the pointer stayed over the grid.
        /// </summary>
        private bool closeClick = false;
        /// <summary>
        /// Set before each Close so later clicks, keys or deactivation don't call Close a second
        /// time.
        /// </summary>
        private bool isClosing = false;

        public AboutDialog()
        {
            this.InitializeComponent();
            // Owning the dialog to the main window keeps it above that window.
            this.Owner = Application.Current.MainWindow;

            // The "idea" variant swaps in its own images, hides the logo and icon, squares off the
            // borders and uses an orange accent; any other value takes the default branding.
            if (meldanix.controllers.MainController.Instance.Core.Configuration.Variant == "idea")
            {
                this.CenterImage.Source = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("jaldalix\\idea_about_image");
                this.EvritraLogo.Visibility = System.Windows.Visibility.Hidden;
                this.TVTechnologies.Source = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("jaldalix\\idea_about_header");
                this.TVTechnologies.Width = 318;
                this.TVTechnologies.Height = 55;
                this.TVTechnologies.Margin = new Thickness(0);

                this.ApplicationIconEllipse.Visibility = System.Windows.Visibility.Collapsed;
                this.CurvedBorderGray.CornerRadius = new CornerRadius(0);
                this.CurvedBorderBlue.CornerRadius = new CornerRadius(0);
                // The chained assignment gives the blue border and the major version text one
                // shared brush.
                this.CurvedBorderBlue.BorderBrush = this.MajorVersionText.Foreground = new SolidColorBrush(Color.FromArgb(255, 253, 124, 25));
                // Auto height lets the first row size to the 318 by 55 header image instead of a
                // fixed height.
                this.LayoutGrid.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);
                this.ProductTitle.FontSize = 24;
            }
            else
            {
                this.CenterImage.Source = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("jaldalix\\about_image");
                this.EvritraLogo.Source = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("jaldalix\\about_evritra_logo");
                this.TVTechnologies.Source = meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("jaldalix\\zalneria_technologies");
                this.ApplicationIconEllipse.Fill = new ImageBrush(meldanix.models.properties.ImageManagerBase<System.Windows.Media.ImageSource, wpfview.models.properties.ImageManagerFactory>.GetImage("evritra_logo"));
            }

            // Runs after either branch, so both variants get the configured back color on both
            // borders through one shared brush.
            this.CurvedBorderBlue.Background = CurvedBorderGray.Background = new SolidColorBrush(wpfview.models.properties.AppSettingsExtensions.WpfColorValue(meldanix.models.properties.AppSetting.COLOR_BACKCOLOR));
            this.CopyrightText.Content = meldanix.models.properties.MeldanixLocalization.GetString("Enumeration.copyright");
            this.ProductTitle.Content = meldanix.models.properties.MeldanixLocalization.GetString("title");
            string licenseAgreement = meldanix.models.properties.MeldanixLocalization.GetString("AboutPage.minorText");
            this.LicenseAgreement.Text = licenseAgreement;
            this.VersionText.Content = meldanix.models.version.VersionUtility.GetMajorMinorBuildIDRevision();
            this.MajorVersionText.Content = meldanix.models.version.VersionUtility.GetMajorVersionNumberOnly();
        }

        virtual protected meldanix.models.version.VersionUtility GetVersionUtility()
        {
            return new meldanix.models.version.VersionUtility();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // AutoReset is false, so Elapsed fires once, 2000 ms after the window loads.
            System.Timers.Timer closeClickArmer = new System.Timers.Timer();
            closeClickArmer.Interval = 2000;
            closeClickArmer.AutoReset = false;

            closeClickArmer.Elapsed += delegate
            {
                    // Elapsed runs on a thread-pool thread, so the animations are posted to the
                    // window's dispatcher; touching the elements directly from the timer thread
                    // would throw.
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Threading.SendOrPostCallback(delegate
                    {
                        // Duration.Automatic resolves to one second here, so the license text
                        // fades from 0 to 1 while the center image dims to 0.6.
                        this.LicensePanel.BeginAnimation(System.Windows.UIElement.OpacityProperty, new System.Windows.Media.Animation.DoubleAnimation(0, 1, Duration.Automatic));
                        this.CenterImage.BeginAnimation(System.Windows.UIElement.OpacityProperty, new System.Windows.Media.Animation.DoubleAnimation(1, 0.6, Duration.Automatic));
                    }), null);
            };

            closeClickArmer.Start();
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            closeClick = true;
        }

        private void Window_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Needs a press recorded by Window_MouseLeftButtonDown; a release alone, such as one
            // left over from the click that opened the dialog, does nothing.
            if (closeClick && !isClosing)
            {
                isClosing = true;
                this.Close();
            }
        }

        private void Grid_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.closeClick = false;
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return and Escape both dismiss the dialog; other keys besides Up and Down are
            // ignored.
            if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Escape)
            {
                if (!isClosing)
                {
                    isClosing = true;
                    this.Close();
                }
            }
            else if (e.Key == System.Windows.Input.Key.Up || e.Key == System.Windows.Input.Key.Down)
            {
                // Pass up and down keypresses up to the scroll viewer
                this.LicensePanel.RaiseEvent(e);
            }
        }

        /// <summary>
        /// Closes as soon as another window takes activation, so clicking anywhere else dismisses
        /// the dialog.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (!isClosing)
            {
                isClosing = true;
                this.Close();
            }
        }
    }
}

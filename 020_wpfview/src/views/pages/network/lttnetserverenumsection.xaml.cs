/*
 * Shows the workstations found on the network by a NetServerEnum, with an update button and a
 * progress overlay. UpdateNetServerEnum runs from the button or from OnExpanded when the list is
 * empty; it clears the list and starts enumeration, passing the workstation panel as user state.
 * The enumerator then raises AddedWorkstation for each computer and Finished at the end. Both
 * handlers re-invoke themselves on the dispatcher when called off the UI thread before touching
 * controls. The button stays disabled and the overlay visible from a successful start until
 * Finished, and each card's RunPing is re-raised through this section's RunPing.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meldanix.apps.networkapp;
using meldanix.controllers;
using meldanix.models.properties;

namespace wpfview.views.pages.network
{
    /// <summary>
    /// Interaction logic for JALDALIXNetServerEnumSection.xaml
    /// </summary>
    public partial class JALDALIXNetServerEnumSection : UserControl
    {
        public event RunPingEventHandler RunPing;
        private Button updateButton;
        private ProgressBar progressBar;
        private Grid progressGrid;
        private WrapPanel workstationPanel;
        /// <summary>
        /// A single enumerator is created and reused for every refresh; its events are subscribed
        /// once in the constructor.
        /// </summary>
        private NetServerEnum netServerEnum;

        public JALDALIXNetServerEnumSection()
        {
            InitializeComponent();
            this.workstationPanel = new WrapPanel();
            this.netServerEnum = new NetServerEnum();
            this.progressGrid = new Grid();
            StackPanel buttonPanel = new StackPanel();
            buttonPanel.Orientation = Orientation.Horizontal;

            this.netServerEnum.AddedWorkstation += new NetServerEnumEventHandler(nse_AddedWorkstation);
            this.netServerEnum.Finished += new EventHandler(nse_Finished);

            // FindResource throws if the style key cannot be resolved, so construction fails
            // without that resource.
            this.updateButton = new Button() { Content = MeldanixLocalization.GetString("NetworkAppPage.updateButton"), Style = this.FindResource("Common Button Text Button Black") as Style, HorizontalAlignment = HorizontalAlignment.Left, Padding = new Thickness(10, 5, 10, 5), Margin = new Thickness(10, 0, 0, 0), Foreground = new SolidColorBrush(Colors.White), FontSize = 13 };
            this.updateButton.Click += new RoutedEventHandler(
                delegate(object sender, RoutedEventArgs e)
                {
                    MainController.Instance.Core.DataRedistributor.SubmitData("Click,UpdateNetServerEnum:NetworkApp:mainUI"); // UsageTracking
                    this.UpdateNetServerEnum();
                }
                );
            buttonPanel.Children.Add(this.updateButton);

            this.progressBar = new ProgressBar() { Margin = new Thickness(10, 10, 10, 10), HorizontalAlignment = HorizontalAlignment.Stretch, Height = 30 };
            this.progressGrid.Children.Add(this.progressBar);
            // The bar and the text share one grid cell, so the text is centred on top of the bar.
            this.progressGrid.Children.Add(new TextBlock() { Text = "Finding computers on the network", HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center });
            this.contentPanel.Children.Add(this.progressGrid);
            // The overlay stays hidden until an enumeration actually starts.
            this.progressGrid.Visibility = Visibility.Collapsed;


            // Child order gives the layout: progress overlay, then the workstation list, then the
            // update button at the bottom.
            this.contentPanel.Children.Add(this.workstationPanel);
            this.contentPanel.Children.Add(buttonPanel);
        }

        public void OnExpanded()
        {
            // Enumerates only when the list is empty, so re-expanding keeps earlier results; a run
            // that found nothing is retried.
            if (this.workstationPanel.Children.Count == 0)
            {
                this.UpdateNetServerEnum();
            }
        }

        private void UpdateNetServerEnum()
        {
            // A request during a run is ignored, so repeated clicks cannot start an overlapping
            // enumeration.
            if (this.netServerEnum.IsRunning)
            {
                return;
            }
            this.workstationPanel.Children.Clear();

            // The busy state is shown only if EnumerateWorkstations reports that it started; on
            // false the list stays cleared and the button enabled.
            if (this.netServerEnum.EnumerateWorkstations(this.workstationPanel))
            {
                this.updateButton.IsEnabled = false;
                this.progressGrid.Visibility = Visibility.Visible;
                this.progressBar.IsIndeterminate = true;
            }
        }

        private void nse_AddedWorkstation(object sender, NetServerEnumEventArgs e)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                // Invoke at Send priority blocks the calling thread until the handler has run on
                // the UI thread, where the CheckAccess test passes.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send,
                    new NetServerEnumEventHandler(nse_AddedWorkstation), sender, new object[] { e });
                return;
            }
            
            // The target panel comes from the user state handed to EnumerateWorkstations, not from
            // the field; any other state is ignored.
            WrapPanel panel = e.UserState as WrapPanel;
            if (panel == null)
            {
                return;
            }

            JALDALIXExpandableWorkstation workstation = new JALDALIXExpandableWorkstation(e.Workstation);
            // The card is passed on as sender, and subscribers are checked at click time, so
            // handlers added later still receive pings.
            workstation.RunPing += new RunPingEventHandler((ps,pe) => { if(this.RunPing != null)this.RunPing(ps,pe);});


            panel.Children.Add(workstation);
        }

        private void nse_Finished(object sender, EventArgs e)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send,
                    new EventHandler(nse_Finished), sender, new object[] { e });
                return;
            }

            // Undoes the busy state set in UpdateNetServerEnum: stops the animation, re-enables
            // the button and hides the overlay.
            this.progressBar.IsIndeterminate = false;
            this.updateButton.IsEnabled = true;
            this.progressGrid.Visibility = Visibility.Collapsed;
        }
    }
}

/*
 * Builds a collapsible card for one workstation. The header text becomes a link that shows or
 * hides a details grid. The grid is rebuilt in code as a two-column label/value table: an IP row
 * if there are addresses, an always-present Domain row, and a Comment row if the comment is
 * non-empty. Each IP address is its own link, and clicking one records a usage-tracking message
 * and raises RunPing with that address, so whoever owns the card can start the ping.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using meldanix.apps.networkapp.NativeMethods;
using meldanix.controllers;

namespace wpfview.views.pages.network
{
    public class RunPingEventArgs
    {
        /// <summary>
        /// The address whose link was clicked; set only by the constructor.
        /// </summary>
        public string IPAddress; 
        public RunPingEventArgs(string ip)
        {
            this.IPAddress = ip;
        }
    }
    /// <summary>
    /// Interaction logic for JALDALIXExpandableWorkstation.xaml
    /// </summary>
    public partial class JALDALIXExpandableWorkstation : UserControl
    {
        /// <summary>
        /// Raised with this control as sender when an IP link is clicked; nothing happens if there
        /// are no subscribers.
        /// </summary>
        public event RunPingEventHandler RunPing;
        public JALDALIXExpandableWorkstation(NativeNetworkingMethods.Workstation workstation)
        {
            InitializeComponent();
            this.header.Text = workstation.Name;
            // Wrapping the header's existing inlines in a Hyperlink makes the name clickable, and
            // the black foreground with no decorations keeps it looking like plain text.
            Hyperlink link = new Hyperlink(this.header.ContentStart, this.header.ContentEnd);
            link.Foreground = new SolidColorBrush(Colors.Black);
            link.TextDecorations = null;
            

            // Any rows or columns from XAML are discarded so that row indexes here start from
            // zero; both columns auto-size to their content.
            this.grid.RowDefinitions.Clear();
            this.grid.ColumnDefinitions.Clear();
            this.grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            this.grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            // With no addresses this row is skipped, and Domain becomes row 0.
            if (workstation.IPAddresses.Count > 0)
            {
                this.grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                string item = "IP Address";
                // Only the label cell uses the shared helper; the value cell is built by hand
                // below because it holds a stack of links rather than a single string.
                JALDALIXNetworkAppPage.AddGridItemWithBorder(this.grid, item, 0, true, false, false);

                StackPanel panel = new StackPanel();
                foreach (string ipItem in workstation.IPAddresses)
                {
                    TextBlock ip = new TextBlock() { Text = ipItem };
                    // The link wraps the TextBlock's own inlines, so the address text itself is
                    // clickable; the tooltip reads "Ping " plus the address.
                    Hyperlink ipLink = new Hyperlink(ip.ContentStart, ip.ContentEnd) { ToolTip = new ToolTip() { Content = "Ping " + ipItem } };
                    ipLink.Click += new RoutedEventHandler(
                        delegate(object sender, RoutedEventArgs e)
                        {
                            MainController.Instance.Core.DataRedistributor.SubmitData("Click,PingIP:NetworkApp:mainUI"); // UsageTracking
                            this.OnPingIP(ipItem);
                        }
                        );
                    panel.Children.Add(ip);
                }
                Label ipColumn = new Label() { BorderThickness = new Thickness(0, 1, 0, 0), BorderBrush = new SolidColorBrush(Colors.Black), Content = panel, Padding = new Thickness(10, 5, 10, 5) };
                // RowDefinitions.Count - 1 is the IP row just added (row 0), and the value goes in
                // column 1 with only a top border.
                Grid.SetRow(ipColumn, this.grid.RowDefinitions.Count - 1);
                Grid.SetColumn(ipColumn, 1);
                this.grid.Children.Add(ipColumn);
            }

            // The Domain row is added in every case, even when Domain is empty.
            this.grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            JALDALIXNetworkAppPage.AddGridItemWithBorder(this.grid, "Domain", 0, true, false, false);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(this.grid, workstation.Domain, 1, false, true, false);

            if (!String.IsNullOrEmpty(workstation.Comment))
            {
                this.grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                JALDALIXNetworkAppPage.AddGridItemWithBorder(this.grid, "Comment", 0, true, false, false);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(this.grid, workstation.Comment, 1, false, true, false);
            }

            link.Click += new RoutedEventHandler(
                delegate(object sender, RoutedEventArgs e)
                {
                    MainController.Instance.Core.DataRedistributor.SubmitData("Click,ExpandWorkStation:NetworkApp:mainUI"); // UsageTracking
                    // Each header click flips the grid between Collapsed and Visible; the starting
                    // state comes from the XAML.
                    this.grid.Visibility = (this.grid.Visibility == Visibility.Collapsed) ? Visibility.Visible : Visibility.Collapsed;
                }
                );
        }

        private void OnPingIP(string ip)
        {
            // Checking for null avoids invoking an event that has no subscribers.
            if (this.RunPing != null)
            {
                this.RunPing(this, new RunPingEventArgs(ip));
            }
        }
    }
}

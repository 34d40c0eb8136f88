/*
 * Builds a network page out of collapsible sections and tool links: each section is an expander
 * appended to contentPanel, and its content is rebuilt from live data when it is expanded or when
 * its buttons are clicked. Grids are refreshed by clearing them, defining columns and then adding
 * rows one at a time, and the cell helpers always place a cell in the last row defined so far. The
 * TCP table fills asynchronously: UpdateTcpTable disables its controls and starts the query, rows
 * come back through AddedTcpConnection, and Finished re-enables the controls, with both handlers
 * marshalled onto the UI thread. Most user actions first submit a "Click,...:NetworkApp:mainUI"
 * string to the DataRedistributor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using meldanix.controllers;
using System.Reflection;
using meldanix.models.properties;
using System.Data;
using Odyssey.Controls;
using PelviMex.Actions;
using meldanix.apps.networkapp;
using meldanix.models.externaltools;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Web;
using wpfview.views.CustomControls.Expander;
using meldanix.controllers.actions.utility;
using System.Windows.Input;
using System.Windows.Media.Effects;
using meldanix.apps.networkapp.NativeMethods;
using meldanix.controllers.actions;

namespace wpfview.views.pages.network
{
    /// <summary>
    /// Interaction logic for JALDALIXNetworkAppPage.xaml
    /// </summary>
    public partial class JALDALIXNetworkAppPage : UserControl
    {
        /// <summary>
        /// The single Ipconfig instance, shared by the ipconfig section and by the adapter-name
        /// lookups in the routing and TCP tables.
        /// </summary>
        private Ipconfig ipconfig;
        /// <summary>
        /// Assigned only in AddTCPTableSection, but UpdateTcpTable and tcpUdp_Finished dereference
        /// both fields, so that section must be built before either of them runs.
        /// </summary>
        private CheckBox tcpResolveCheckBox;
        private Button tcpUpdateButton;
        
        /// <summary>
        /// Sections appear in contentPanel in the order they are added here: the ipconfig expander
        /// first, then ping and tracert, then the wrap panel of tool links.
        /// </summary>
        public JALDALIXNetworkAppPage()
        {
            InitializeComponent();
            // LocalizeControls writes to elements that InitializeComponent creates from the XAML,
            // so it must run after it.
            LocalizeControls();
            ipconfig = new Ipconfig();
            
            AddIpconfigSection();
            AddTraceRouteSection();

            WrapPanel wp = new WrapPanel();
            // The panel is attached before it is filled, so the tool links sit below every
            // expander added so far.
            contentPanel.Children.Add(wp);
            LoadTools(wp);
        }

        private void LocalizeControls()
        {
            expandAllLabel.Content = MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
            collapseAllLabel.Content = MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
            BackButtonText.Text = MeldanixLocalization.GetString("back");
        }

		/// <summary>
		/// Creates a link for each tool returned by the network tool parser
		/// </summary>
		private void LoadTools(WrapPanel wp)
        {
            // One text-block link is added to the wrap panel for each entry in the parser's list,
            // with its text looked up through the entry's Name as a localization key.
            NetworkToolParser networkToolParser = new NetworkToolParser();

            foreach (NetworkToolData data in networkToolParser.GetToolList())
			{
				TextBlock textBlock = new TextBlock
				{
					Text = MeldanixLocalization.GetString(data.Name),
					Margin = new Thickness(10, 10, 10, 10),
				};

				// Building the Hyperlink from the block's ContentStart and ContentEnd wraps the
				// text already in the block, so the link lives inside the TextBlock and only the
				// TextBlock is added to the panel.
				Hyperlink hyperlink = new Hyperlink(textBlock.ContentStart, textBlock.ContentEnd)
				{
					Foreground = new SolidColorBrush(Colors.White),
				};

				// The action is found by reflection once per link: KeyExternalTool must name a
				// public property of ExternalToolsUtility that is read as static (a null target)
				// and whose value is cast to IAction on click.
				PropertyInfo pi = typeof(ExternalToolsUtility).GetProperty(data.KeyExternalTool);

				hyperlink.Click += (s, e) =>
				{
					// The English string is logged rather than the displayed one, so the submitted
					// text is the same whatever the UI language.
					MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang(data.Name, "en") + ":ExternalTool:NetworkApp:mainUI");
					MainController.Instance.ActionManager.Execute((IAction)pi.GetValue(null, null));
				};

				wp.Children.Add(textBlock);
			}
		}

        /// <summary>
        /// Wraps a net-server-enum section in an expander and forwards each expansion to its
        /// OnExpanded, so the section does its work on demand; the section is returned so a caller
        /// can keep hold of it.
        /// </summary>
        private JALDALIXNetServerEnumSection AddNetServerEnumSection()
        {
            var result = new JALDALIXNetServerEnumSection();
            var expander = AddExpander("NetworkAppPage.netServerEnumSection.title", result);
            expander.Expanded += (sender, e) =>
                {
                    result.OnExpanded();
                };

            return result;
        }

        /// <summary>
        /// Builds the ipconfig section: a grid of adapter details above a row of update, release
        /// and renew buttons.
        /// </summary>
        private void AddIpconfigSection()
        {
            var content = new StackPanel();
            var buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;

            // This one grid is captured by the three click handlers and by the expander handler,
            // and each of them rebuilds it in place.
            var grid = new Grid();
            var ipconfigUpdateButton = CreateLocalizedButton("NetworkAppPage.updateButton");
            var ipconfigReleaseButton = CreateLocalizedButton("NetworkAppPage.releaseButton");
            var ipconfigRenewButton = CreateLocalizedButton("NetworkAppPage.renewButton");

            ipconfigUpdateButton.Click += (s, e) =>
                {
                    MainController.Instance.Core.DataRedistributor.SubmitData("Click,UpdateButton:NetworkApp:mainUI");
                    UpdateIpConfig(ipconfig, grid);
                };

            ipconfigReleaseButton.Click += (s, e) =>
                {
                    MainController.Instance.Core.DataRedistributor.SubmitData("Click,ReleaseButton:NetworkApp:mainUI");
                    // Release and renew run the system ipconfig command through the action manager
                    // and then rebuild the grid from a fresh ipconfig.Update().
                    MainController.Instance.ActionManager.Execute(new RunExternalToolAction("ipconfig", "/release", "", true));
                    UpdateIpConfig(ipconfig, grid);
                };
            ipconfigRenewButton.Click += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click,RenewButton:NetworkApp:mainUI");
                MainController.Instance.ActionManager.Execute(new RunExternalToolAction("ipconfig", "/renew", "", true));
                UpdateIpConfig(ipconfig, grid);
            };

            buttons.Children.Add(ipconfigUpdateButton);
            buttons.Children.Add(ipconfigReleaseButton);
            buttons.Children.Add(ipconfigRenewButton);

            content.Children.Add(grid);
            content.Children.Add(buttons);

            var expander = AddExpander("NetworkAppPage.ipconfigSection.title", content);
            // Expanding refreshes the grid, so the data is current each time the section is
            // opened; spaces are stripped from the English title, so a title such as "Net Info"
            // would be logged as "NetInfoUpdateIpConfig:...".
            expander.Expanded += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.ipconfigSection.title", "en").Replace(" ", "") +
                    "UpdateIpConfig:Expander:NetworkApp:mainUI");
                UpdateIpConfig(ipconfig, grid);
            };
        }

        /// <summary>
        /// Builds the TCP table section: a resolve checkbox, the bordered table grid and an update
        /// button.
        /// </summary>
        private void AddTCPTableSection()
        {
            var content = new StackPanel();
            var options = new StackPanel();
            var buttons = new StackPanel();
            options.Orientation = Orientation.Horizontal;
            buttons.Orientation = Orientation.Horizontal;

            var tcpUdp = new TcpUdpConnections();
            var grid = new Grid();
            // Storing the grid on the TcpUdpConnections object lets tcpUdp_AddedTcpConnection find
            // the target grid through the event sender.
            tcpUdp.TcpGrid = grid;
            tcpUdp.AddedTcpConnection += new TcpConnectionEventHandler(tcpUdp_AddedTcpConnection);

            // The box is created unchecked and not three-state, which UpdateTcpTable relies on
            // when it reads IsChecked.Value.
            tcpResolveCheckBox = new CheckBox
            {
                Content = MeldanixLocalization.GetString("NetworkAppPage.tcpTableSection.resolveCheckBox"),
                IsChecked = false
            };
            options.Children.Add(tcpResolveCheckBox);

            tcpUpdateButton = CreateLocalizedButton("NetworkAppPage.updateButton");
            buttons.Children.Add(tcpUpdateButton);

            tcpUpdateButton.Click += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.tcpTableSection.title", "en").Replace(" ", "") +
                    "UpdateTcpTable:NetworkApp:mainUI");
                UpdateTcpTable(tcpUdp, grid, tcpResolveCheckBox);
            };

            tcpResolveCheckBox.Unchecked += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.tcpTableSection.title", "en").Replace(" ", "") +
                    "UnCheckResolve:NetworkApp:mainUI");
                // The button is disabled here and again in UpdateTcpTable, and only
                // tcpUdp_Finished turns it back on; if a query is still running, UpdateTcpTable
                // returns at once and the button waits for that run's Finished event.
                tcpUpdateButton.IsEnabled = false;
                UpdateTcpTable(tcpUdp, grid, tcpResolveCheckBox);
            };

            tcpResolveCheckBox.Checked += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.tcpTableSection.title", "en").Replace(" ", "") +
                    "CheckResolve:NetworkApp:mainUI");
                UpdateTcpTable(tcpUdp, grid, tcpResolveCheckBox);
            };

            // Finished re-enables the checkbox and the update button that UpdateTcpTable disabled.
            tcpUdp.Finished += new EventHandler(tcpUdp_Finished);

            content.Children.Add(options);
            // The table sits in a left-aligned border, so the border is only as wide as its
            // columns.
            content.Children.Add(CreateBorder(grid, true));
            content.Children.Add(buttons);

            var expander = AddExpander("NetworkAppPage.tcpTableSection.title", content);
            expander.Expanded += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.tcpTableSection.title", "en").Replace(" ", "") +
                    "UpdateTcpTable:Expander:NetworkApp:mainUI");
                UpdateTcpTable(tcpUdp, grid, tcpResolveCheckBox);
            };
        }

        /// <summary>
        /// Expanding the ping and tracert section only logs the click; nothing here refreshes its
        /// content.
        /// </summary>
        private void AddTraceRouteSection()
        {
            var tracerSection = new JALDALIXTracertSection();
            var expander = AddExpander("NetworkAppPage.pingAndTracertSection.title", tracerSection);
            expander.Expanded += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.pingAndTracertSection.title", "en").Replace(" ", "") +
                    "PingAndTracer:Expander:NetworkApp:mainUI");
            };
        }
        
        /// <summary>
        /// Builds the routing table section: the bordered grid and an update button, both of which
        /// rebuild the grid from the native routing table.
        /// </summary>
        private void AddRoutingTableSection()
        {
            var content = new StackPanel();
            var buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;

            var grid = new Grid();
            var routingTableUpdateButton = CreateLocalizedButton("NetworkAppPage.updateButton");

            routingTableUpdateButton.Click += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.updateButton", "en").Replace(" ", "") +
                    "UpdateButton:UpdateRoutingTable:NetworkApp:mainUI");
                UpdateRoutingTable(grid);
            };

            buttons.Children.Add(routingTableUpdateButton);

            content.Children.Add(CreateBorder(grid, true));
            content.Children.Add(buttons);

            var expander = AddExpander("NetworkAppPage.routingTableSection.title", content);
            expander.Expanded += (s, e) =>
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click," + MeldanixLocalization.GetStringInLang("NetworkAppPage.routingTableSection.title", "en").Replace(" ", "") +
                    "Expander:UpdateRoutingTable:NetworkApp:mainUI");
                UpdateRoutingTable(grid);
            };
        }

        /// <summary>
        /// Creates each expander collapsed, so no Expanded handler runs until the user or expandAll
        /// opens it; appending to contentPanel makes the call order the on-page order.
        /// </summary>
        private OdcExpander AddExpander(string localizedString, object content)
        {
            var expander = JALDALIXOdcExpanderDecorator.SetProperties(new OdcExpander(), JALDALIXOdcExpanderDecorator.ExpanderColor.None);
            expander.IsExpanded = false;

            contentPanel.Children.Add(expander);
            expander.Header = MeldanixLocalization.GetString(localizedString);
            expander.Content = content;

            return expander;
        }

        /// <summary>
        /// FindResource throws if the style key is not found, so the "Common Button Text Button
        /// Black" style must be reachable from this control.
        /// </summary>
        private Button CreateLocalizedButton(string localizedString)
        {
            return new Button
            {
                Content = MeldanixLocalization.GetString(localizedString),
                Style = this.FindResource("Common Button Text Button Black") as Style,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Padding = new Thickness(10.0, 5.0, 10.0, 5.0),
                Margin = new Thickness(10, 0, 0, 0),
                Foreground = new SolidColorBrush(Colors.White),
                FontSize = 13.0
            };
        }

        /// <summary>
        /// Same styling as CreateLocalizedButton, but the title is shown as given instead of being
        /// looked up as a localization key.
        /// </summary>
        private Button CreateButton(string title)
        {
            return new Button
            {
                Content = title,
                Style = this.FindResource("Common Button Text Button Black") as Style,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Padding = new Thickness(10.0, 5.0, 10.0, 5.0),
                Margin = new Thickness(10, 0, 0, 0),
                Foreground = new SolidColorBrush(Colors.White),
                FontSize = 13.0
            };
        }

        /// <summary>
        /// With alignLeft true the border shrinks to its child's width; with false it stretches, as
        /// it does for the ipconfig titles that span all three columns.
        /// </summary>
        private Border CreateBorder(UIElement child, bool alignLeft)
        {
            var alignment = alignLeft ? HorizontalAlignment.Left : HorizontalAlignment.Stretch;
           return new Border()
            {
                CornerRadius = new CornerRadius(5.0),
                Effect = new DropShadowEffect { ShadowDepth = 2.0 },
                Background = Brushes.White,
                Child = child,
                HorizontalAlignment = alignment,
                Margin = new Thickness(0, 10, 0, 10)
            };
        }

        private void UpdateIpConfig(Ipconfig ipconfig, Grid grid)
        {
            // The grid is cleared of children, columns and rows, so each refresh fully replaces
            // the previous output instead of appending to it.
            grid.Children.Clear();
            grid.ColumnDefinitions.Clear();
            grid.RowDefinitions.Clear();

            // Column 0 is a fixed 10-pixel indent, column 1 holds keys and column 2 holds values.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            // Each outer key becomes a bold title row spanning all three columns, each inner pair
            // becomes a row, and a 10-pixel spacer row closes the group; two adapters with three
            // entries each give 2 × (1 + 3 + 1) = 10 rows.
            Dictionary<string, Dictionary<string, string>> ipconfigData = ipconfig.Update();
            foreach (var kvp in ipconfigData)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

                var borderTitle = CreateBorder(new Label { FontWeight = FontWeights.Bold, Content = kvp.Key }, false);
                // Count - 1 is the row added just above, so the title lands in its own row.
                Grid.SetRow(borderTitle, grid.RowDefinitions.Count - 1);
                Grid.SetColumnSpan(borderTitle, 3);
                Grid.SetColumn(borderTitle, 0);
                grid.Children.Add(borderTitle);

                foreach (var item in kvp.Value)
                {
                    // The row must be defined before AddGridItem runs, because AddGridItem places
                    // cells in the last defined row.
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

                    AddGridItem(grid, item.Key, 1);
                    AddGridItem(grid, item.Value, 2);
                }

                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10, GridUnitType.Pixel) });
            }
        }

        private void UpdateRoutingTable(Grid grid)
        {
            grid.Children.Clear();
            grid.ColumnDefinitions.Clear();
            grid.RowDefinitions.Clear();

            // Five auto-width columns: destination, netmask, gateway, interface and metric.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.destinationLabel"), 0, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.netmaskLabel"), 1, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.gatewayLabel"), 2, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.interfaceLabel"), 3, true, false, true);
            // Header cells pass bottomBorder true, which leaves out their top line; the last
            // column passes rightBorder true, so no right line is drawn on the grid's outer edge.
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.metricLabel"), 4, true, true, true);

            foreach (var item in NativeNetworkingMethods.GetRoutingTable())
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                AddGridItemWithBorder(grid, item.Destination, 0, false, false, false);
                AddGridItemWithBorder(grid, item.Mask, 1, false, false, false);
                AddGridItemWithBorder(grid, item.NextHop, 2, false, false, false);
                // The interface column shows the name that ipconfig resolves from the route's
                // Index, not the index itself.
                AddGridItemWithBorder(grid, ipconfig.GetAdapterName4(item.Index), 3, false, false, false);
                AddGridItemWithBorder(grid, item.Metric.ToString(), 4, false, true, false);
            }
        }

        private void UpdateTcpTable(TcpUdpConnections tcpUdp, Grid grid, CheckBox checkBox)
        {
            // A query in progress makes the call a no-op, so repeated clicks or checkbox toggles
            // during a run neither clear the grid nor start a second query.
            if (tcpUdp.IsRunning)
            {
                return;
            }

            // These are the fields set in AddTCPTableSection, not the checkBox parameter; both
            // stay disabled until tcpUdp_Finished.
            tcpResolveCheckBox.IsEnabled = false;
            tcpUpdateButton.IsEnabled = false;

            grid.Children.Clear();
            grid.ColumnDefinitions.Clear();
            grid.RowDefinitions.Clear();

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            // Only the header row is built here; the grid's six columns are filled row by row as
            // connections arrive.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.interfaceLabel"), 0, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.portLabel"), 1, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.remoteAddressLabel"), 2, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.stateLabel"), 3, true, false, true);
            AddGridItemWithBorder(grid, MeldanixLocalization.GetString("NetworkAppPage.executableLabel"), 4, true, false, true);
            AddGridItemWithBorder(grid, "PID", 5, true, true, true);

            // The resolve flag is passed to the query; no rows are added in this method, since
            // each connection arrives separately through AddedTcpConnection.
            tcpUdp.GetTcpConnections(checkBox.IsChecked.Value);
        }
        
        private void tcpUdp_AddedTcpConnection(object sender, TcpConnectionEventArgs e)
        {
            // If raised off the UI thread, the handler re-invokes itself synchronously on the
            // dispatcher at Send priority and returns, so the grid is only ever changed on the UI
            // thread.
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new TcpConnectionEventHandler(tcpUdp_AddedTcpConnection), sender, e);
                return;
            }

            // Events whose sender is not a TcpUdpConnections, or whose TcpGrid is not a Grid, are
            // ignored.
            var tcpUdp = sender as TcpUdpConnections;
            if (tcpUdp == null)
            {
                return;
            }

            var grid = tcpUdp.TcpGrid as Grid;
            if (grid == null)
            {
                return;
            }

            // Each connection appends one row after the header row that UpdateTcpTable created.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			string adaptername4 = ipconfig.GetAdapterName4(e.TcpRow.LocalAddr); //will return "" if is not found
			adaptername4 = adaptername4.Length==0 ? e.TcpRow.LocalAddr : adaptername4; // if not found return default value
			AddGridItemWithBorder(grid, adaptername4, 0, false, false, false);
            AddGridItemWithBorder(grid, e.TcpRow.LocalPort.ToString(), 1, false, false, false);
            // Remote address and port are joined with a colon into a single cell.
            AddGridItemWithBorder(grid, e.TcpRow.RemoteAddr + ":" + e.TcpRow.RemotePort.ToString(), 2, false, false, false);
            AddGridItemWithBorder(grid, e.TcpRow.State, 3, false, false, false);
            AddGridItemWithBorder(grid, e.TcpRow.Executable, 4, false, false, false);
            // PID is the last column, so it passes rightBorder true to leave out the outer right
            // line.
            AddGridItemWithBorder(grid, e.TcpRow.Pid.ToString(), 5, false, true, false);
        }

        /// <summary>
        /// Runs once a query ends; it uses the same dispatcher re-invocation as AddedTcpConnection
        /// before touching the controls.
        /// </summary>
        private void tcpUdp_Finished(object sender, EventArgs e)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new EventHandler(tcpUdp_Finished), sender, e);
                return;
            }

            tcpResolveCheckBox.IsEnabled = true;
            tcpUpdateButton.IsEnabled = true;
        }

        /// <summary>
        /// Places an unbordered text cell in the last defined row; a row must already exist, or the
        /// row index would be -1.
        /// </summary>
        private void AddGridItem(Grid grid, string str, int column)
        {
            var textBlock = new TextBlock
            {
                Text = str,
                Margin = new Thickness(10, 5, 10, 0)
            };

            Grid.SetRow(textBlock, grid.RowDefinitions.Count - 1);
            Grid.SetColumn(textBlock, column);
            grid.Children.Add(textBlock);
        }

        /// <summary>
        /// Places a bordered cell in the last defined row at the given column, so the caller must
        /// add the row first.
        /// </summary>
        public static void AddGridItemWithBorder(Grid grid, string str, int column, bool bold = false, bool rightBorder = false, bool bottomBorder = false)
        {
            var textBlock = new TextBlock
            {
                Text = str
            };
            if (bold)
            {
                textBlock.FontWeight = FontWeights.Bold;
            }

            // Top thickness is 0 when bottomBorder is true and right thickness is 0 when
            // rightBorder is true; a data cell in column 0 gets Thickness(0, 1, 1, 0), which draws
            // only the grid's inner lines.
            var label = new Label
            {
                BorderThickness = new Thickness(0, bottomBorder ? 0 : 1, (rightBorder ? 0 : 1), 0),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Content = textBlock,
                Padding = new Thickness(10, 5, 10, 5)
            };

            Grid.SetRow(label, grid.RowDefinitions.Count - 1);
            Grid.SetColumn(label, column);
            grid.Children.Add(label);
        }

        #region Header Button Click Handlers 
        /// <summary>
        /// Logs the click and then returns to the previous page in the action manager's page
        /// history.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            MainController.Instance.Core.DataRedistributor.SubmitData("Click,BackButton:NetworkApp:mainUI");
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }
        #endregion

        /// <summary>
        /// Setting IsExpanded raises each expander's Expanded handlers, so expanding everything
        /// also refreshes each section that rebuilds on expand; the loop runs from the last child
        /// to the first, and the tool WrapPanel is skipped because it is not an OdcExpander.
        /// </summary>
        private void expandAll(object sender, MouseButtonEventArgs e)
        {
            MainController.Instance.Core.DataRedistributor.SubmitData("Click,ExpandAll:NetworkApp:mainUI");
            for (int i = contentPanel.Children.Count - 1; i >= 0; i--)
            {
                var child = contentPanel.Children[i];
                var expander = child as OdcExpander; //get all the odc expanders and expand them
                if (expander != null)
                {
                    expander.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Mirrors expandAll; collapsing rebuilds nothing, because this code attaches only Expanded
        /// handlers.
        /// </summary>
        private void collapseAll(object sender, MouseButtonEventArgs e)
        {
            MainController.Instance.Core.DataRedistributor.SubmitData("Click,CollapseAll:NetworkApp:mainUI");
            for (int i = contentPanel.Children.Count - 1; i >= 0; i--)
            {
                var child = contentPanel.Children[i];
                var expander = child as OdcExpander; //get all the odc expanders and collapse them
                if (expander != null)
                {
                    expander.IsExpanded = false;
                }
            }
        }


    }
}

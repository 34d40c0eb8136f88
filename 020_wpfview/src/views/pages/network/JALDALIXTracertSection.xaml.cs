/*
 * Runs a ping or a traceroute against an address and shows the results in two grids, one per mode.
 * The Go button, or Enter in any wired text box, dispatches on the checked radio button to RunPing
 * or RunTracert, which read the numeric options through GetTextBoxIntValue. The two helper objects
 * then raise completion, reply and error events, and each handler re-enters itself on the UI
 * thread through the Dispatcher before appending grid rows and restoring the buttons. The
 * useComboBoxAddress flag is shared by the key, selection and GetAddress code and decides which
 * address control is read.
 */
#pragma warning disable 612,618
#pragma warning disable 0028
using meldanix.apps.networkapp;
using meldanix.controllers;
using meldanix.models.properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
namespace wpfview.views.pages.network
{
    /// <summary>
    /// Code-behind for a page section; the named controls are filled in by
    /// IComponentConnector.Connect while InitializeComponent loads the markup.
    /// </summary>
    public class JALDALIXTracertSection : UserControl, IComponentConnector
    {
        /// <summary>
        /// One traceroute helper for the control's lifetime; its IsRunning flag is the only guard
        /// against starting a second trace.
        /// </summary>
        private Tracert tracert;
        /// <summary>
        /// One ping helper for the control's lifetime; its PingCompleted event re-enables the Go
        /// button.
        /// </summary>
        private PingHelper ping;
        /// <summary>
        /// True while the combo box is the address source; set false by any key press in
        /// addressTextBox and back to true by a combo selection change.
        /// </summary>
        private bool useComboBoxAddress;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal StackPanel contentPanel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal StackPanel pingTracertPanel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal RadioButton pingRadioButton;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal RadioButton tracertRadioButton;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label addressLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBox addressTextBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ComboBox addressComboBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Button goButton;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Button cancelButton;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label optionsLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label timeoutLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBox timeoutBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label numBytesLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBox numBytesBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label ttlLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBox ttlBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Label maxHopsLabel;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBox maxHopsBox;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Grid progressGrid;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ProgressBar progressBar;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal TextBlock progressText;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Grid pingGrid;
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal Grid tracertGrid;
        /// <summary>
        /// Set once the markup has been loaded, so InitializeComponent loads it at most once.
        /// </summary>
        private bool _contentLoaded;
        /// <summary>
        /// InitializeComponent must run first because it assigns the control fields that
        /// AddLocalizations and the combo box setup use.
        /// </summary>
        public JALDALIXTracertSection()
        {
            InitializeComponent();
            useComboBoxAddress = true;
            tracert = new Tracert();
            tracert.Reply += tracert_Reply;
            tracert.Error += tracert_Error;
            ping = new PingHelper();
            ping.PingCompleted += ping_PingCompleted;
            AddLocalizations();
            // The setting is a comma-separated list, so "a,b" yields two combo items; empty
            // entries from adjacent commas are kept as empty items.
            string pingUrls = AppSetting.NETWORK_PING_URLS.StringValue;
            string[] pingAddresses = pingUrls.Split(',');
            foreach (string content in pingAddresses)
            {
                ComboBoxItem item = new ComboBoxItem { Content = content };
                addressComboBox.Items.Add(item);
            }
            // Split always returns at least one element, so Items[0] exists as long as the setting
            // string itself can be read.
            Selector.SetIsSelected((DependencyObject)(addressComboBox.Items[0] as ComboBoxItem), true);
        }
        /// <summary>
        /// Sets the localized captions and attaches the paste filter to the four numeric boxes; the
        /// address text box gets no filter.
        /// </summary>
        private void AddLocalizations()
        {
            pingRadioButton.Content = MeldanixLocalization.GetString("NetworkAppPage.pingSection.title");
            tracertRadioButton.Content = MeldanixLocalization.GetString("NetworkAppPage.tracertSection.title");
            addressLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.enterAddressLabel");
            goButton.Content = MeldanixLocalization.GetString("NetworkAppPage.goButton");
            cancelButton.Content = MeldanixLocalization.GetString("MessageBox.CANCEL");
            optionsLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.optionsLabel");
            timeoutLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.timeoutLabel");
            numBytesLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.numBytesLabel");
            ttlLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.ttlLabel");
            maxHopsLabel.Content = MeldanixLocalization.GetString("NetworkAppPage.maxHopsLabel");
            DataObject.AddPastingHandler(ttlBox, textPasteHandler);
            DataObject.AddPastingHandler(numBytesBox, textPasteHandler);
            DataObject.AddPastingHandler(timeoutBox, textPasteHandler);
            DataObject.AddPastingHandler(maxHopsBox, textPasteHandler);
        }
        /// <summary>
        /// Also called directly from textBox_KeyDown on Enter, which does not consult
        /// goButton.IsEnabled; for a trace, RunTracert's IsRunning check is the guard.
        /// </summary>
        private void goButton_Click(object sender, RoutedEventArgs e)
        {
            if (pingRadioButton.IsChecked == true)
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click,GoButton:Ping:NetworkApp:mainUI");
                RunPing();
            }
            else
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click,GoButton:TraceRoute:NetworkApp:mainUI");
                RunTracert();
            }
        }
        /// <summary>
        /// Starts a ping with the current options; the Go button stays disabled until
        /// ping_PingCompleted re-enables it.
        /// </summary>
        private void RunPing()
        {
            string address = GetAddress();
            // Empty input and the all-zero address are ignored without any feedback.
            if (address.Length == 0 || address == "0.0.0.0")
            {
                return;
            }
            // Each option comes from GetTextBoxIntValue, so an empty or unparsable box is reset to
            // its default before the call.
            bool pingStarted = ping.DoPing(address, GetTextBoxIntValue(timeoutBox), GetTextBoxIntValue(numBytesBox), GetTextBoxIntValue(ttlBox), null);
            if (pingStarted)
            {
                goButton.IsEnabled = false;
            }
        }
        /// <summary>
        /// Starts a trace, swaps Go for Cancel and shows an indeterminate progress bar with a
        /// localized message naming the target.
        /// </summary>
        private void RunTracert()
        {
            if (tracert.IsRunning)
            {
                return;
            }
            // Clearing the grid makes tracert_Reply see zero children and rebuild the header row
            // and columns; this happens even if Run then fails to start.
            tracertGrid.Children.Clear();
            tracertGrid.RowDefinitions.Clear();
            tracertGrid.ColumnDefinitions.Clear();
            string address = GetAddress();
            // The UI switches to the running state only when Run reports that it started;
            // otherwise the controls stay as they were.
            if (tracert.Run(address, GetTextBoxIntValue(maxHopsBox), GetTextBoxIntValue(timeoutBox), resolveDns: true, null))
            {
                progressGrid.Visibility = Visibility.Visible;
                progressBar.IsIndeterminate = true;
                // Supplies the target address under the key "server" to the localized progress
                // message.
                Dictionary<string, string> conversions = new Dictionary<string, string>
				{
					{
						"server",
						address
					}
				};
                progressText.Text = MeldanixLocalization.GetString("NetworkAppPage.tracertSection.tracingRoute", conversions);
                goButton.IsEnabled = false;
                goButton.Visibility = Visibility.Hidden;
                cancelButton.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// The text box wins only when the user has typed into it since the last combo selection
        /// and it is non-empty; otherwise the combo box text is used, including any text edited
        /// into it.
        /// </summary>
        private string GetAddress()
        {
            if (!useComboBoxAddress && addressTextBox.Text.Length > 0)
            {
                return addressTextBox.Text;
            }
            return addressComboBox.Text;
        }
        /// <summary>
        /// Appends one history row per completed ping; nothing in this class clears pingGrid, so
        /// rows build up across pings and mode switches.
        /// </summary>
        private void ping_PingCompleted(object sender, PingReplyEventArgs e)
        {
            // The event may arrive on another thread; Invoke with Send priority runs this method
            // again synchronously on the UI thread, and the return keeps the off-thread call from
            // touching controls.
            if (!base.Dispatcher.CheckAccess())
            {
                base.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new PingReplyHandler(ping_PingCompleted), sender, new object[]
				{
					e
				});
                return;
            }
            goButton.IsEnabled = true;
            // The first result builds the table: four auto-sized columns, row 0 with the history
            // title and row 1 with the four column headings.
            if (pingGrid.Children.Count == 0)
            {
                pingGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1.0, GridUnitType.Auto)
                });
                pingGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                pingGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                pingGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                pingGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, MeldanixLocalization.GetString("NetworkAppPage.pingSection.historyLabel"), 0, bold: true, rightBorder: true, bottomBorder: true);
                pingGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1.0, GridUnitType.Auto)
                });
                JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, MeldanixLocalization.GetString("NetworkAppPage.pingSection.timeLabel"), 0, bold: true);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, MeldanixLocalization.GetString("NetworkAppPage.addressLabel"), 1, bold: true);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, MeldanixLocalization.GetString("NetworkAppPage.pingSection.resultLabel"), 2, bold: true);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, MeldanixLocalization.GetString("roundTripLabel"), 3, bold: true, rightBorder: true);
            }
            // Each result adds its row before passing its four cells, in columns 0 to 3, to the
            // shared border helper; only the last cell gets a right border.
            pingGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });
            JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, DateTime.Now.ToLongTimeString(), 0);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, e.Address, 1);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, e.Status, 2);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(pingGrid, e.RoundTripString, 3, bold: false, rightBorder: true);
        }
        /// <summary>
        /// Shows the trace error as a row and returns the controls to the idle state, undoing what
        /// RunTracert set.
        /// </summary>
        private void tracert_Error(object sender, TracertErrorEventArgs e)
        {
            if (!base.Dispatcher.CheckAccess())
            {
                base.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new TracertErrorEventHandler(tracert_Error), sender, new object[]
				{
					e
				});
                return;
            }
            // Unlike tracert_Reply, no header row is added here, so a trace that fails at once
            // shows only the message row.
            tracertGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1.0, GridUnitType.Auto)
            });
            // Columns are created only if RunTracert's clear left none, so a later error never
            // duplicates them.
            if (tracertGrid.ColumnDefinitions.Count == 0)
            {
                tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
                tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1.0, GridUnitType.Auto)
                });
            }
            // The message goes in column 0 and the other two cells are blank, so the bordered row
            // spans the table width.
            JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, e.ErrorMessage, 0, bold: true, rightBorder: true);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, "", 1, bold: true, rightBorder: true);
            JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, "", 2, bold: true, rightBorder: true);
            // Resets the same controls in the same way as the completion branch of tracert_Reply
            // and the trace branch of cancelButton_Click.
            goButton.IsEnabled = true;
            cancelButton.Visibility = Visibility.Hidden;
            goButton.Visibility = Visibility.Visible;
            progressGrid.Visibility = Visibility.Hidden;
            progressBar.IsIndeterminate = false;
        }
        /// <summary>
        /// Adds one row per hop and, on the final hop, a trailer row, then returns the controls to
        /// idle.
        /// </summary>
        private void tracert_Reply(object sender, TracertEventArgs e)
        {
            // Same thread marshaling as ping_PingCompleted, written as if/else instead of an early
            // return.
            if (!base.Dispatcher.CheckAccess())
            {
                base.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new TracertEventHandler(tracert_Reply), sender, new object[]
				{
					e
				});
            }
            else
            {
                // Zero children means RunTracert has just cleared the grid, so the header and the
                // three columns are created once per trace.
                if (tracertGrid.Children.Count == 0)
                {
                    tracertGrid.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1.0, GridUnitType.Auto)
                    });
                    tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1.0, GridUnitType.Auto)
                    });
                    tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1.0, GridUnitType.Auto)
                    });
                    tracertGrid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1.0, GridUnitType.Auto)
                    });
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, MeldanixLocalization.GetString("NetworkAppPage.hopNumberLabel"), 0, bold: true, rightBorder: false, bottomBorder: true);
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, MeldanixLocalization.GetString("roundTripLabel"), 1, bold: true, rightBorder: false, bottomBorder: true);
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, MeldanixLocalization.GetString("NetworkAppPage.addressLabel"), 2, bold: true, rightBorder: true, bottomBorder: true);
                }
                string addressText = string.IsNullOrEmpty(e.Address) ? e.IPAddress : (e.Address + " [" + e.IPAddress + "]");
                // A time of 0 is shown as "<1 ms"; 12 is shown as "12 ms".
                string roundTripText = (e.Time == 0L) ? "<1 ms" : (e.Time + " ms");
                tracertGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1.0, GridUnitType.Auto)
                });
                JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, e.HopNumber.ToString(), 0);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, roundTripText, 1);
                JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, addressText, 2, bold: false, rightBorder: true);
                // Complete is the only reply path that ends the running state; until it arrives,
                // Cancel remains the way out.
                if (e.Complete)
                {
                    tracertGrid.RowDefinitions.Add(new RowDefinition
                    {
                        Height = new GridLength(1.0, GridUnitType.Auto)
                    });
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, MeldanixLocalization.GetString("traceCompleteLabel"), 0, bold: true, rightBorder: true);
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, "", 1, bold: true, rightBorder: true);
                    JALDALIXNetworkAppPage.AddGridItemWithBorder(tracertGrid, "", 2, bold: true, rightBorder: true);
                    goButton.IsEnabled = true;
                    cancelButton.Visibility = Visibility.Hidden;
                    goButton.Visibility = Visibility.Visible;
                    progressGrid.Visibility = Visibility.Hidden;
                    progressBar.IsIndeterminate = false;
                }
            }
        }
        /// <summary>
        /// Wired to the address box and all four numeric boxes; any key, including navigation keys,
        /// in the address box switches the address source to it.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == addressTextBox)
            {
                useComboBoxAddress = false;
            }
            // Enter starts the selected operation with whatever address and options are currently
            // shown.
            if (e.Key == Key.Return)
            {
                goButton_Click(sender, new RoutedEventArgs());
            }
        }
        /// <summary>
        /// Reports the click, then handles it according to the mode and whether a trace is running.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (pingRadioButton.IsChecked == true && !tracert.IsRunning)
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click,CancelButton:Ping:NetworkApp:mainUI");
                RunPing();
            }
            else
            {
                MainController.Instance.Core.DataRedistributor.SubmitData("Click,CancelButton:TraceRoute:NetworkApp:mainUI");
                tracert.Cancel();
                cancelButton.Visibility = Visibility.Hidden;
                progressGrid.Visibility = Visibility.Hidden;
                progressBar.IsIndeterminate = false;
            }
            // Both branches end with the Go button enabled and visible.
            goButton.IsEnabled = true;
            goButton.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Shows the option boxes and result grid for the checked mode; the timeout box is used by
        /// both modes and is never hidden.
        /// </summary>
        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the markup is still being applied, before later controls such
            // as the grids are connected, so nothing is touched until initialization finishes.
            if (IsInitialized)
            {
                if (pingRadioButton.IsChecked == true)
                {
                    tracertGrid.Visibility = Visibility.Hidden;
                    maxHopsBox.Visibility = Visibility.Hidden;
                    maxHopsLabel.Visibility = Visibility.Hidden;
                    pingGrid.Visibility = Visibility.Visible;
                    ttlBox.Visibility = Visibility.Visible;
                    ttlLabel.Visibility = Visibility.Visible;
                    numBytesBox.Visibility = Visibility.Visible;
                    numBytesLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    ttlBox.Visibility = Visibility.Hidden;
                    ttlLabel.Visibility = Visibility.Hidden;
                    numBytesBox.Visibility = Visibility.Hidden;
                    numBytesLabel.Visibility = Visibility.Hidden;
                    pingGrid.Visibility = Visibility.Hidden;
                    tracertGrid.Visibility = Visibility.Visible;
                    maxHopsBox.Visibility = Visibility.Visible;
                    maxHopsLabel.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Rejects typed input that contains anything but digits, so a minus sign or decimal point
        /// never reaches the numeric boxes.
        /// </summary>
        private void previewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        /// <summary>
        /// Applies the same digits-only rule to pasted text in the four numeric boxes.
        /// </summary>
        private void textPasteHandler(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                string text = (string)e.DataObject.GetData(typeof(string));
                if (!IsTextAllowed(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                // Pastes with no string form, such as images or files, are always cancelled.
                e.CancelCommand();
            }
        }
        /// <summary>
        /// Returns true for an empty string, because TrueForAll holds over an empty array.
        /// </summary>
        private bool IsTextAllowed(string text)
        {
            return Array.TrueForAll(text.ToCharArray(), (char c) => char.IsDigit(c) && c != ' ');
        }
        /// <summary>
        /// Parses a numeric option box; an empty or unparsable value is replaced by the box's Tag,
        /// both in the box and in the returned number.
        /// </summary>
        private int GetTextBoxIntValue(TextBox textBox)
        {
            // Digit-only input can still overflow, e.g. "3000000000" exceeds int.MaxValue
            // (2147483647), so TryParse fails and the default is used.
            if (textBox.Text.Length > 0 && int.TryParse(textBox.Text, out int result))
            {
                return result;
            }
            // The cast requires Tag to hold a boxed int; any other type throws
            // InvalidCastException.
            textBox.Text = textBox.Tag.ToString();
            return (int)textBox.Tag;
        }
        /// <summary>
        /// Reports the selected value and makes the combo box the address source again, overriding
        /// earlier typing in the text box.
        /// </summary>
        private void addressComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MainController.Instance.Core.DataRedistributor.SubmitData("Click," + addressComboBox.SelectedValue + "AddressCombo:Ping:NetworkApp:mainUI");
            useComboBoxAddress = true;
        }
        /// <summary>
        /// Loads the markup from the relative resource URI; loading calls Connect once for each
        /// connection id.
        /// </summary>
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (!_contentLoaded)
            {
                _contentLoaded = true;
                Uri resourceLocator = new Uri("/wpfview;component/views/pages/network/ltttracertsection.xaml", UriKind.Relative);
                Application.LoadComponent(this, resourceLocator);
            }
        }
        /// <summary>
        /// Maps each connection id from the markup to its field and attaches that control's event
        /// handlers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            // Ids 1 to 23 match the field order; the mapping must stay in step with the markup or
            // the casts throw InvalidCastException.
            switch (connectionId)
            {
                case 1:
                    contentPanel = (StackPanel)target;
                    break;
                case 2:
                    pingTracertPanel = (StackPanel)target;
                    break;
                case 3:
                    pingRadioButton = (RadioButton)target;
                    pingRadioButton.Checked += radioButton_Checked;
                    break;
                case 4:
                    tracertRadioButton = (RadioButton)target;
                    tracertRadioButton.Checked += radioButton_Checked;
                    break;
                case 5:
                    addressLabel = (Label)target;
                    break;
                case 6:
                    addressTextBox = (TextBox)target;
                    addressTextBox.KeyDown += textBox_KeyDown;
                    break;
                case 7:
                    addressComboBox = (ComboBox)target;
                    addressComboBox.SelectionChanged += addressComboBox_SelectionChanged;
                    break;
                case 8:
                    goButton = (Button)target;
                    goButton.Click += goButton_Click;
                    break;
                case 9:
                    cancelButton = (Button)target;
                    cancelButton.Click += cancelButton_Click;
                    break;
                case 10:
                    optionsLabel = (Label)target;
                    break;
                case 11:
                    timeoutLabel = (Label)target;
                    break;
                case 12:
                    timeoutBox = (TextBox)target;
                    timeoutBox.PreviewTextInput += previewTextInput;
                    timeoutBox.KeyDown += textBox_KeyDown;
                    break;
                case 13:
                    numBytesLabel = (Label)target;
                    break;
                case 14:
                    numBytesBox = (TextBox)target;
                    numBytesBox.PreviewTextInput += previewTextInput;
                    numBytesBox.KeyDown += textBox_KeyDown;
                    break;
                case 15:
                    ttlLabel = (Label)target;
                    break;
                case 16:
                    ttlBox = (TextBox)target;
                    ttlBox.PreviewTextInput += previewTextInput;
                    ttlBox.KeyDown += textBox_KeyDown;
                    break;
                case 17:
                    maxHopsLabel = (Label)target;
                    break;
                case 18:
                    maxHopsBox = (TextBox)target;
                    maxHopsBox.PreviewTextInput += previewTextInput;
                    maxHopsBox.KeyDown += textBox_KeyDown;
                    break;
                case 19:
                    progressGrid = (Grid)target;
                    break;
                case 20:
                    progressBar = (ProgressBar)target;
                    break;
                case 21:
                    progressText = (TextBlock)target;
                    break;
                case 22:
                    pingGrid = (Grid)target;
                    break;
                case 23:
                    tracertGrid = (Grid)target;
                    break;
                // An unknown id marks the content as loaded and is otherwise ignored.
                default:
                    _contentLoaded = true;
                    break;
            }
        }
    }
}

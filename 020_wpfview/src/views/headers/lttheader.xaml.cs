/*
 * A WPF header showing the product name, the product, serial and BIOS values, the warranty status,
 * and links to settings, help and a warranty add-on. Values first come from registry settings
 * cached on earlier runs. Once machine enumeration finishes, or at once if it already has, they
 * are reread from system information and written back. After UpdateValues registers an observer,
 * property updates and internet-access changes call GetWarrantyInfo, which fetches the warranty
 * string on the main controller thread and hands end dates to DisplayWarrantyStatus. Settings and
 * help are disabled during diagnostics test runs and the header fades, and the help menu is placed
 * to stay within the screen's working area.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using meldanix.helpers.Utilities;
using zalnono;
using meldanix.controllers;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;
using wpfview.models.properties;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Windows.Media.Animation;
using PelviMex;
using meldanix.interfaces;
using Key = System.Windows.Input.Key;
using PelviMex.SystemInformation;
using meldanix.controllers.actions.pagenav;
using PelviMex.Utilities.Numeric;
using SWF = System.Windows.Forms;
using SD = System.Drawing;
using DateTime = System.DateTime;

namespace wpfview.views.headers
{
    public partial class JALDALIXHeader : UserControl
    {
        /// <summary>
        /// Used only to log the day count computed in DisplayWarrantyStatus.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(JALDALIXHeader));
        /// <summary>
        /// Kept in a field because placePopup reads its ActualWidth and ActualHeight when WPF calls
        /// back; it is replaced on every opening.
        /// </summary>
        private ContextMenu helpMenu;

        public JALDALIXHeader()
        {
            InitializeComponent();
            // If enumeration is already done the values are read now; otherwise UpdateValues waits
            // for the enumeration-finished event.
            if (meldanix.controllers.MainController.Instance.EnumerationManager.MachineEnumeratedState == EnumerationState.Enumerated)
            {
                UpdateValues();
            }
            else
            {
                MainController.Instance.EnumerationManager.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;
            }

            Background = new SolidColorBrush(AppSetting.COLOR_BACKCOLOR.WpfColorValue());

            // set up the Name of Product display values
            productNameLabel.Content = MeldanixLocalization.GetString("title");
            poweredbypcdLabel.Content = " -  " + MeldanixLocalization.GetString("footer.logo");

            // set up the warranty display values (static, they do not change after enumeration)
            productHeaderLabel.Content = MeldanixLocalization.GetString("SystemSummaryTable.warranty.product");
            // Registry values cached by an earlier UpdateValues fill the fields before
            // enumeration; an empty value leaves the XAML text in place.
            if (!string.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue)) productValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue;
            serialHeaderLabel.Content = MeldanixLocalization.GetString("SystemSummaryTable.warranty.serial");
            if (!string.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue)) serialValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue;
            biosHeaderLabel.Content = MeldanixLocalization.GetString("SystemSummaryTable.warranty.bios");
            if (!string.IsNullOrEmpty(RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue)) biosValue.Text = RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue;

            // set up the headers and footers (dynamic, do not show up until all are loaded)
            warrantyHeaderLabel.Content = MeldanixLocalization.GetString("SystemSummaryTable.warranty.label");
            // Shows the status for the last known end date right away; a later GetWarrantyInfo may
            // overwrite it.
            if (WarrantyUtil.WarrantyInformationAvailable() &&
                !string.IsNullOrEmpty(WarrantyUtil.EndDate))
            {
                DisplayWarrantyStatus(WarrantyUtil.EndDate);
            }

            settingsLink.Inlines.Clear();
            settingsLink.Inlines.Add(MeldanixLocalization.GetString("CUIWindow.tablink.settings"));
            // Only the settings link's enabled change drives the opacity fade; the help button is
            // switched together with it in ActionManager_OnPageActionExecuted.
            settingsLink.IsEnabledChanged += JALDALIXHeader_IsEnabledChanged;
            settingsLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowSettingsPage(), "CUIWindow.tablink.settings"), settingsLink);

            helpButton.Content = MeldanixLocalization.GetString("Help.title");
            helpButton.ToolTip = MeldanixLocalization.GetString("Help.title");
            // DisplayHelpMenu runs this tag's action before opening the menu.
            helpButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("HelpButton", SubpageUpdates.Tab, "")), helpButton);

            // Set up the watch for DiagnosticsTestRun state changes (LinkPanel)
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
            // Without warranty information the learn-more link is set up only after enumeration
            // finishes.
            if (WarrantyUtil.WarrantyInformationAvailable())
            {
                SetWarrantyLinkToLearnMore();
            }
            else
            {
                MainController.Instance.EnumerationManager.OnEnumerationFinished += OnEnumerationFinished_ShowLearnMore;
            }

            MainController.Instance.Core.Internet.Access.RegisterIsAllowedObserver(OnInternetAccessAllowedChanged);
        }

        private void OnInternetAccessAllowedChanged()
        {
            // A refresh of WarrantyEndDate is requested only when a System device exists and
            // warranty requests are allowed; GetWarrantyInfo runs either way and checks the
            // allowance itself.
            var enumedMachine = asapicsharp.firstDevice(DeviceCapability.System());
            if (enumedMachine != null && WarrantyUtil.WarrantyRequestAllowed())
            {
                asapicsharp.requestSystemInformationRefresh(enumedMachine, "WarrantyEndDate");
            }
            //When internet access changes, check if we are allowed to run the warranty request or not
            GetWarrantyInfo();
        }

        private void OnEnumerationFinished_ShowLearnMore(object source, EnumerationFinishedEventArgs args)
        {
            // Enumeration events are marshalled to this control's dispatcher at Background
            // priority, so the controls are touched on their own thread.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Threading.SendOrPostCallback(state => SetWarrantyLinkToLearnMore()), null);
        }

        private void SetWarrantyLinkToLearnMore()
        {
            learnMoreHyperlink.Inlines.Clear();
            learnMoreHyperlink.Inlines.Add(MeldanixLocalization.GetString("PrivacyNotice.learnmore"));

            learnMoreTextBlock.Visibility = Visibility.Visible;

            learnMoreHyperlink.Focusable = true;

            TagWarrantyLink();
        }

        private void TagWarrantyLink()
        {
            IActionFactory factory = MainController.Instance.ViewController.ActionFactory;
            // The tag carries an action that shows the named add-on item, which warranty_Click
            // runs.
            IAction act = factory.CreateShowActionItemAddOn("PelviMex.AddOns.Jaldalix.NewsAndInformation", "_PelviMex_AddOns_Jaldalix_Categories_Information_WarrantyAddOn");

            learnMoreHyperlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(act), learnMoreHyperlink);
        }

        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            // Both controls stay disabled while an executed page action reports a diagnostics test
            // run, and come back with the next action that does not.
            settingsLink.IsEnabled = helpButton.IsEnabled = !e.PageAction.DiagnosticsTestRun;
        }

        private void JALDALIXHeader_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fades the whole header to full or half opacity, following the settings link's state.
            double sourceOpacityValue = (settingsLink.IsEnabled) ? 1d : .5;
            DoubleAnimation anim = new DoubleAnimation(sourceOpacityValue, Duration.Automatic);
            BeginAnimation(OpacityProperty, anim);
        }

        /// <summary>
        /// Enumeration Finished MELDANIX Event Handler
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Threading.SendOrPostCallback(state => UpdateValues()), null);
        }

        /// <summary>
        /// Updates the product, serial, and bios string values.
        /// </summary>
        private void UpdateValues()
        {
            productValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.System(), "t1_product");
            serialValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.OEMInfo(), "OEMSerial");
            biosValue.Text = UtilSysinfoProperty.GetProperty(DeviceCapability.SMBIOS_Struct(), "t0_ver");

            // Only non-empty values are cached, so an empty read never wipes a value stored
            // earlier.
            if (!string.IsNullOrEmpty(productValue.Text)) RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT.StringValue = productValue.Text;
            if (!string.IsNullOrEmpty(serialValue.Text)) RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL.StringValue = serialValue.Text;
            if (!string.IsNullOrEmpty(biosValue.Text)) RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS.StringValue = biosValue.Text;
            // From here on, updates to the System WarrantyRequestStatus property call
            // GetWarrantyInfo.
            RegisterWarrantyObservers("System", "WarrantyRequestStatus");
        }

        private void help_Click(object sender, RoutedEventArgs e)
        {
            DisplayHelpMenu();
        }

        private void DisplayHelpMenu()
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(helpButton);
            // A fresh menu is fetched on every opening and placed by placePopup instead of WPF's
            // default placement.
            helpMenu = HelpDropDown.GetHelpContextMenuStrip();
            helpMenu.Placement = PlacementMode.Custom;
            helpMenu.PlacementTarget = helpButton;
            helpMenu.CustomPopupPlacementCallback = placePopup;

            helpMenu.IsOpen = true;
        }

        /// <summary>
        /// Ignores WPF's sizes and uses the button's and menu's actual sizes; offsets are relative
        /// to the button. By default the menu sits just below the button with right edges aligned:
        /// a 80x30 button and a 200x300 menu give (-120, 30). With the button at y 900 and the
        /// working area bottom at 1040, 900+30+300 overflows, so X becomes -200 and Y becomes
        /// 1040-300-900 = -160. If that also crosses the left edge, the menu aligns to it and sits
        /// above the button, with Y at -300.
        /// </summary>
        public CustomPopupPlacement[] placePopup(Size popupSize, Size targetSize, Point offset)
        {
            Point helpButtonLocation = GetHelpButtonPosition();
            double placementOffsetY = helpButton.ActualHeight;
            double placementOffsetX = helpButton.ActualWidth - helpMenu.ActualWidth;
            SD.Point cursorPosition = SWF.Cursor.Position;
            SD.Rectangle helpButtonRect = new SD.Rectangle((int) helpButtonLocation.X,
                                                          (int) helpButtonLocation.Y,
                                                          (int) helpButton.ActualWidth,
                                                          (int) helpButton.ActualHeight);

            SWF.Screen screenHelpButton;
            // The screen is taken from the cursor when the cursor is over the button, otherwise
            // from the button's top-left corner.
            if (helpButtonRect.Contains(cursorPosition))
                screenHelpButton = SWF.Screen.FromPoint(cursorPosition);
            else
                screenHelpButton = SWF.Screen.FromPoint(new SD.Point((int) helpButtonLocation.X, (int) helpButtonLocation.Y));
            double helpMenuBottomEdge = helpButtonLocation.Y + placementOffsetY + helpMenu.ActualHeight;

            //Check if Menu overflows the bottom
            if (helpMenuBottomEdge > screenHelpButton.WorkingArea.Bottom)
            {
                placementOffsetX = (-helpMenu.ActualWidth);
                placementOffsetY = screenHelpButton.WorkingArea.Bottom - helpMenu.ActualHeight - helpButtonLocation.Y;

                //If helpMenu overflows the left edge also, just set it to align with leftmost edge
                if (helpButtonLocation.X + placementOffsetX < screenHelpButton.WorkingArea.Left)
                {
                    placementOffsetX = screenHelpButton.WorkingArea.Left - helpButtonLocation.X;
                    placementOffsetY = -helpMenu.ActualHeight;
                }
            }
            // Both candidates share one offset and differ only in the primary axis WPF uses when
            // it must shift the popup back onto the screen.
            var palcement1 = new CustomPopupPlacement(new Point(placementOffsetX, placementOffsetY), PopupPrimaryAxis.Vertical);
            var palcement2 = new CustomPopupPlacement(new Point(placementOffsetX, placementOffsetY), PopupPrimaryAxis.Horizontal);
            var placements = new [] {palcement1, palcement2};
            return placements;
        }

        private void help_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                DisplayHelpMenu();
            }
        }

        private void settings_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(settingsLink);
        }

        private void warranty_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(learnMoreHyperlink);
        }

        private void GetWarrantyInfo()
        {
            if (MainController.Instance.Core.Configuration.Variant.ToLowerInvariant() == "idea")
                WarrantyUtil.UpdateWarrantyInfoIdea(GetWarrantyInfoInMainThread);
            else
                GetWarrantyInfoInMainThread();
        }

        private void GetWarrantyInfoInMainThread()
        {
            // Requeues itself through the main controller and returns, so the rest runs only when
            // no invoke is required.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(GetWarrantyInfoInMainThread);
                return;
            }

            string warranty = WarrantyUtil.GetWarranty();
            // if the request is not allowed (internet connection turned off) then don't process the result - we'll get an update when the connection signal changes
            if (!WarrantyUtil.WarrantyRequestAllowed()) return;

            // After an error, the undefined text is shown only if no end date is known; otherwise
            // the previous status text stays.
            if (warranty == "ERROR" || warranty == "COMMUNICATION_ERROR" || String.IsNullOrEmpty(warranty))
            {
                if (String.IsNullOrEmpty(WarrantyUtil.EndDate))
                {
                    warrantyValueTextBlock.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.undefined");
                }
                return;
            }
            else if (warranty == "NO_INTERNET")
            {
                return;
            }

            DisplayWarrantyStatus(warranty);
        }

        private void DisplayWarrantyStatus(string warranty)
        {
            DateTime endDate;

            // Falls back to splitting on '-' as year, month, day; input with fewer than three
            // parts or non-numeric parts throws here.
            if (!DateTimeParser.TryParseDateWithUSCulture(warranty, out endDate))
            {
                string[] enddatearray = warranty.Trim().Split(new char[] { '-' });
                endDate = new DateTime(int.Parse(enddatearray[0]), int.Parse(enddatearray[1]), int.Parse(enddatearray[2]));
            }
            // Days counts whole days from today's midnight, truncated: an end date one day ahead
            // gives 1 and the singular text, while today or earlier gives 0 or less and the
            // expired message.
            TimeSpan diff = endDate - DateTime.Today;
            LOG.Debug("days = " + diff.Days);
            if (diff.Days > 0)
            {
                string warrantyDaysRemaining = MeldanixLocalization.GetString("SystemSummaryTable.warranty.expiry" + (diff.Days == 1 ? ".single" : ""), new Params("NumberOfDays", diff.Days.ToString()));
                warrantyValueTextBlock.Text = warrantyDaysRemaining;
            }
            else
            {
                warrantyValueTextBlock.Text = MeldanixLocalization.GetString("SystemSummaryTable.warranty.expiry.message");
            }
        }

        private void RegisterWarrantyObservers(string capabilities, string propertyKey)
        {
            // Registers GetWarrantyInfo for updates to the one property under the given
            // capability, identified by this type's name.
            MainController.Instance.Core.SystemInformation.Devices.RegisterForUpdatesToProperties(capabilities, new[] { propertyKey }, GetWarrantyInfo, GetType().ToString());
        }

        private Point GetHelpButtonPosition()
        {
            // PointToScreen returns device pixels, which the composition target's transform turns
            // into device-independent units; at 150% scaling, (1500, 75) becomes (1000, 50).
            Point helpButtonPosition = helpButton.PointToScreen(new Point(0, 0));

            // Use the presentation source to get the monitor scaling
            PresentationSource source = PresentationSource.FromVisual(this);
            Point screenPosition = source.CompositionTarget.TransformFromDevice.Transform(helpButtonPosition);
            return screenPosition;
        }
    }
}

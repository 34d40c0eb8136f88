/*
 * Builds one row of the RENBELIX test list, either for a single device or for a whole category,
 * with an icon, type and name texts, and a run-test link. Both public constructors chain to the
 * private one for the shared layout. Each then names the link and stores a navigation action in
 * its Tag, which linkAction_Click later reads and runs. For devices whose properties may be shown,
 * the name becomes a hyperlink that opens RENBELIXDeviceInfoDialog modally. A removal observer
 * forwards device removal to the DeviceRemoved event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.GAPI;
using PelviMex.Utilities;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using wpfview.controllers.actions;
using wpfview.models.properties;
using wpfview.views.helpers;
using System.Windows.Markup;
using System.ComponentModel;
namespace wpfview.views.pages.testing.scriptconfirmation.RENBELIX
{
    /// <summary>
    /// This component displays a device on the RENBELIX test page that when
    /// clicked, will provide hardware info about the device.
    /// </summary>
    public partial class RENBELIXDeviceRow
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXDeviceRow));

        private readonly Device device;
        private readonly Script script;
        private readonly Image deviceImage;
        private readonly DeviceRemovalObserver deviceObserver;

        private readonly ScriptSpecificationHelper scriptspecificationhelper;

        private RENBELIXDeviceRow(string imageName, string deviceType, string deviceName)
        {
            InitializeComponent();
            deviceImage = new Image
                {
                    Source = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage32(imageName),
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(3, 3, 8, 3),
                    Height = 32,
                    Width = 32
                };
            // Only the run_script icon is mirrored for right-to-left languages; other icons keep
            // their orientation.
            if (imageName == "run_script" && MeldanixLocalization.IsRTLLanguage)
            {
                deviceImage.FlowDirection = FlowDirection.RightToLeft;
            }
            Grid.SetRow(deviceImage, 0);
            Grid.SetColumn(deviceImage, 0);
            layoutGrid.Children.Add(deviceImage);

            ((TextBlock)this.deviceType).Text = deviceType;
            ((TextBlock)this.deviceName).Text = deviceName;
            ((Span)linkAction).Inlines.Clear();
            ((Span)linkAction).Inlines.Add(MeldanixLocalization.GetString("AbstractDevicePage.runTest"));
            // Tooltips appear only when the text is cut off, and are rechecked when the text
            // changes.
            TextBlockUtility.AddTooltipIfTrimmedOnChanged((TextBlock)this.deviceName);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged((TextBlock)this.deviceType);
            // The type column's width is capped after layout in RENBELIXDeviceRow_Loaded.
            Loaded += RENBELIXDeviceRow_Loaded;
        }

        public event EventHandler DeviceRemoved;

        public RENBELIXDeviceRow(Device device, Script defaultScript) : this(device.deviceType().iconName(), device.deviceType().localizedDescription(), device.name())
        {
            this.device = device;
            script = defaultScript;
            // The observer calls OnDeviceRemoved, which raises DeviceRemoved to subscribers of
            // this row.
            deviceObserver = new DeviceRemovalObserver(device, OnDeviceRemoved);

            // Control names are built from the device's unique identifier passed through
            // NameUtility, so each device gets its own link name.
            linkAction.Name = "RunTest_" + NameUtility.GetValidName(DeviceUtility.GetUniqueGAPIDeviceIdentifier(device));

            // Only devices accepted by the property filter get a clickable name; others keep the
            // plain name text.
            if (new meldanix.models.device.DevicePropFilterHelper(device).DisplayDevice())
            {
                var deviceLink = new AccessibleHyperlink
                    {
                        Name = "Details_" + NameUtility.GetValidName(DeviceUtility.GetUniqueGAPIDeviceIdentifier(device)),
                    };
                deviceLink.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new SubpageSimple(deviceLink.Name, SubpageUpdates.PostTitleChange, "")), deviceLink);
                deviceLink.Inlines.Add(device.name());
                deviceLink.Click += deviceLink_Click;
                ((TextBlock)deviceName).Inlines.Clear();
                ((TextBlock)deviceName).Inlines.Add(deviceLink);
            }

            // The run link takes one of three outcomes: disabled text when tests cannot run, a
            // specification-based action, or the default script.
            var specification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);

            // The link is removed from linkBlock and replaced by the DISABLED text, and no action
            // Tag is set.
            if (!DeviceUtility.CanRunTests(device))
            {
                ((TextBlock)linkBlock).Inlines.Clear();
                ((TextBlock)linkBlock).Inlines.Add(MeldanixLocalization.GetString("DISABLED"));
            }
            else if (specification != null)
            {
                scriptspecificationhelper = new ScriptSpecificationHelper(specification, device);
                // With a single resolved script the running page opens on it directly; otherwise
                // the page is built from the device guid.
                linkAction.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(scriptspecificationhelper.SingleScriptResult != null
                                                      ? new PelviMex.View.ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(scriptspecificationhelper.SingleScriptResult, device)))
                                                      : new PelviMex.View.ElementTagWithAction(PelviMex.Core.Instance.ActionFactory.CreateShowScriptRunningPageFromDeviceGuid(device.guid())), linkAction);
            }
            else
            {
                linkAction.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script, device))), linkAction);
            }

            // The tooltip joins type and name, for example Printer - Office Printer, and is set in
            // all three cases above.
            linkAction.ToolTip = new StyledToolTip(linkBlock) {Content = ((TextBlock) deviceType).Text + " - " + ((TextBlock) deviceName).Text};
        }

        // individual category row (eg storage or printers)
        public RENBELIXDeviceRow(ICategoryNode categoryNode)
            : this(categoryNode.icon(), categoryNode.title(), "")
        {
            // device stays null for category rows, and the details hyperlink is never created
            // here.
            script = categoryNode.script();
            device = null;

            deviceName.Visibility = seperator.Visibility = Visibility.Collapsed;
            Grid.SetColumnSpan(deviceType, 3);

            // OK it's possible for a multi-script category (eg Extensive PC Analysis) to have no description for the user to review
            if (string.IsNullOrEmpty(ScriptUtility.GetDescription(script)))
            {
                // Fills an empty script description from the category node so the script has text
                // to display.
                script.setDescription(categoryNode.description());
            }

            linkAction.Name = "RunTest_" + NameUtility.GetValidName(categoryNode.name());
            linkAction.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script))), linkAction);

            linkAction.ToolTip = new StyledToolTip(linkBlock) { Content = ((TextBlock)deviceType).Text };
        }

        private void RENBELIXDeviceRow_Loaded(object sender, RoutedEventArgs e)
        {
            // DesiredSize gives the measured text width at load, so the type column never grows
            // wider than its text did then.
            typeColumn.MaxWidth = deviceType.DesiredSize.Width;
        }

        private void deviceLink_Click(object sender, RoutedEventArgs e)
        {
            // In service mode the click does nothing, not even the navigation action below.
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing click of device link because the UI is running in service mode");
                return;
            }

            // Runs the SubpageSimple navigation stored in the link's Tag before the dialog opens.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            // The dark overlay is applied only when the main window is a RENBELIXWindow, and it is
            // removed after the dialog closes.
            var window = Application.Current.MainWindow as wpfview.views.windows.main.RENBELIXWindow;
            if (window != null)
            {
                window.ApplyDarkLayer();
            }
            RENBELIXDeviceInfoDialog ddi = new RENBELIXDeviceInfoDialog(device);
            // Tracking is submitted with the dialog's Name, DeviceInfoDialog, which its
            // constructor sets.
            PelviMex.Core.Instance.DataRedistributor.SubmitData(new PelviMex.RawTrackingData(wpfview.views.helpers.TrackingInfoProvider.ProvideViewTrackingString(ddi.Name)));
            // ShowDialog blocks until the dialog closes, so the overlay stays up for the dialog's
            // whole lifetime.
            ddi.ShowDialog();
            if (window != null)
            {
                window.RemoveDarkLayer();
            }

        }

        private void linkAction_Click(object sender, RoutedEventArgs e)
        {
            // Nothing runs when no action is found in the Tag.
            var action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null)
            {
                MainController.Instance.ActionManager.Execute(action);
            }
        }

        private void OnDeviceRemoved()
        {
            // The event is raised only when a subscriber is attached, with the row itself as
            // sender.
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this, new EventArgs());
            }
        }
    }
}

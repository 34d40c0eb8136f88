/*
 * Shows a device or category entry as a link made of an icon and a type name, plus an optional
 * details link that carries the device name. Each public constructor stores an action in the run
 * link's Tag, and linkAction_Click reads it back and runs it through the main controller's
 * ActionManager. The details link runs its own tagged subpage action and then opens a device info
 * dialog while the main window is dimmed. For device cells, a DeviceRemovalObserver calls
 * OnDeviceRemoved, which raises DeviceRemoved.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meldanix.interfaces;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using PelviMex;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.Utilities.Ui;
using System.Collections.Generic;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using wpfview.controllers.actions;
using wpfview.models.properties;
using wpfview.views.helpers;
using wpfview.views.windows.main;

namespace wpfview.views.pages.testing.scriptconfirmation.RENBELIX
{
    /// <summary>
    /// Interaction logic for RENBELIXDeviceCell.xaml
    /// </summary>
    public partial class RENBELIXDeviceCell
    {
        /// <summary>
        /// Raised only for device cells, when the removal observer reports that the device is gone.
        /// </summary>
        public event System.EventHandler DeviceRemoved;
        /// <summary>
        /// Null for cells built from a category node.
        /// </summary>
        private readonly zalnono.Device device;
        private readonly zalnono.Script script;
        private readonly Image deviceImage;
        private readonly DeviceRemovalObserver deviceObserver;
        /// <summary>
        /// Set only when the device can run tests and a script specification exists for it.
        /// </summary>
        private readonly ScriptSpecificationHelper scriptspecificationhelper;
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXDeviceCell));

        /// <summary>
        /// Shared by both public constructors: it loads a 32-pixel icon, fills the run link with
        /// the icon followed by the type text, and sets the tooltip to the device name, which is
        /// empty for category nodes.
        /// </summary>
        private RENBELIXDeviceCell(string imageName, string deviceType, string deviceName)
        {
            InitializeComponent();
            
            deviceImage = new Image
            {
                Source = ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage32(imageName),  
                VerticalAlignment = VerticalAlignment.Top,             
                Margin = new Thickness(3, 3, 8, 3),     
                Height = 32,           
                Width = 32,
            };               
           
            // The run_script icon is mirrored in right-to-left languages.
            if (imageName == "run_script" && MeldanixLocalization.IsRTLLanguage)
            {
                deviceImage.FlowDirection = FlowDirection.RightToLeft;
            }

            // Clears any inline content the link already had before adding the icon and text.
            linkAction.Inlines.Clear();            
            linkAction.Inlines.Add(deviceImage);
            linkAction.Inlines.Add(deviceType);
            linkAction.BaselineAlignment = BaselineAlignment.Center;
            linkBlock.ToolTip = new StyledToolTip(linkBlock) { Content = deviceName };
            this.Loaded += RENBELIXDeviceRow_Loaded;
        }

        public void Clickable(bool clickable)
        {
            linkAction.IsEnabled = clickable;
        }

        public RENBELIXDeviceCell(zalnono.Device device, zalnono.Script defaultScript)
            : this(device.deviceType().iconName(), device.deviceType().localizedDescription(), device.name())
        {
            this.device = device;
            script = defaultScript;
            deviceObserver = new DeviceRemovalObserver(device, OnDeviceRemoved);
            // The automation name is built from the device's unique identifier, passed through
            // GetValidName.
            linkAction.Name = "RunTest_" + NameUtility.GetValidName(DeviceUtility.GetUniqueGAPIDeviceIdentifier(device));

            // The details link appears only when the property filter says to display the device;
            // its Tag holds a subpage action that deviceLink_Click runs.
            if (new DevicePropFilterHelper(device).DisplayDevice())
            {
                AccessibleHyperlink details = new AccessibleHyperlink();
                details.Name = "Details_" + NameUtility.GetValidName(DeviceUtility.GetUniqueGAPIDeviceIdentifier(device));
                details.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(details.Name, SubpageUpdates.AddAndRemoveSubpage, "")), details);
                details.Inlines.Add(device.name());
                details.Click += deviceLink_Click;                
                linkBlock.Inlines.Add(details);
            }

            var specification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            // Three cases follow: a device that cannot run tests gets a disabled link and a
            // DISABLED tooltip and no action; a device with a specification gets an action built
            // from the helper; any other device runs its default script.
            if (!DeviceUtility.CanRunTests(device))
            {
                Clickable(false);
                linkBlock.ToolTip = new StyledToolTip(linkBlock) { Content = MeldanixLocalization.GetString("DISABLED") };
            }
            else if (specification != null)
            {
                scriptspecificationhelper = new ScriptSpecificationHelper(specification, device);
                // Both branches turn off software scans and name this cell as the source page.
                var formattingMap = new System.Collections.Generic.Dictionary<string, object> { { "runSoftwareScans", false }, { "scriptSourcePage", "RENBELIXDeviceCell" } };
                // When the helper resolves to a single script, the page receives a container for
                // it; otherwise only the device guid is passed, through a different factory
                // method.
                if (scriptspecificationhelper.SingleScriptResult != null)
                {
                    formattingMap.Add("container", new UIScriptContainer(scriptspecificationhelper.SingleScriptResult, device));
                    linkAction.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(formattingMap)), linkAction);
                }
                else
                {
                    formattingMap.Add("deviceGuid", device.guid());
                    linkAction.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPageFromDeviceGuid(formattingMap)), linkAction);
                }
            }
            else
            {
                // A default script with no name is changed in place, taking a name from the device
                // guid and a description from the device type.
                if (string.IsNullOrEmpty(script.name()))
                {
                    script.setName(NameUtility.GetValidName(device.guid()));
                    script.setDescription(device.deviceType().localizedDescription());
                }
                var formattingMap = new System.Collections.Generic.Dictionary<string, object> { { "container", new UIScriptContainer(script, device) }, { "runSoftwareScans", false }, { "scriptSourcePage", "RENBELIXDeviceCell" } };
                linkAction.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(formattingMap)), linkAction);
            }
        }

        /// <summary>
        /// A category cell has no device, observer or details link, and its run link is never
        /// disabled.
        /// </summary>
        public RENBELIXDeviceCell(ICategoryNode categoryNode)
            : this(categoryNode.icon(), categoryNode.title(), "")
        {
            script = categoryNode.script();
            device = null;

            if (string.IsNullOrEmpty(ScriptUtility.GetDescription(script)))
            {
                script.setDescription(categoryNode.description());
            }

            // For the motherboard entry, the tooltip shows the manufacturer from the first SMBIOS
            // device that has a t1_manufacturer property; if none has it, the placeholder is
            // replaced with an empty string.
            if (categoryNode.script().name() == "SystemInformation.motherboardTitle")
            {
                var devices = zalnono.asapicsharp.getDevices(DeviceCapability.SMBIOS_Struct());
                string manfucturerName = "";
                // This loop variable hides the device field inside the loop.
                foreach (Device device in devices)
                {
                    if (device != null)
                    {
                        var manufacturerProperty = device.property("t1_manufacturer");
                        if (manufacturerProperty != null)
                        {
                            manfucturerName = manufacturerProperty.value().toString();
                            break;
                        }
                    }
                }
                linkBlock.ToolTip = new StyledToolTip(linkBlock) { Content = MeldanixLocalization.GetString("manufacturer.motherboard.tooltip.label").Replace("{Manufacturer}", manfucturerName) };
            }

            linkAction.Name = "RunTest_" + NameUtility.GetValidName(categoryNode.name());
            linkAction.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script))), linkAction);
        }

        private static void RENBELIXDeviceRow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void deviceLink_Click(object sender, RoutedEventArgs e)
        {
            // In service mode the details click is ignored before any action or dialog runs.
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing click of device link because the UI is running in service mode");
                return;
            }

            // Runs the subpage action stored in the details link's Tag before the dialog opens.
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            var mainWindow = Application.Current.MainWindow as RENBELIXWindow;
            if (mainWindow != null)
            {
                mainWindow.ApplyDarkLayer();
            }

            var window = new RENBELIXDeviceInfoDialog(device);
            PelviMex.Core.Instance.DataRedistributor.SubmitData(new PelviMex.RawTrackingData(wpfview.views.helpers.TrackingInfoProvider.ProvideViewTrackingString(window.Name)));
            // ShowDialog blocks until the dialog closes, so the dark layer is removed only
            // afterwards.
            window.ShowDialog();

            if (mainWindow != null)
            {
                mainWindow.RemoveDarkLayer();
            }
        }

        private void linkAction_Click(object sender, RoutedEventArgs e)
        {
            // If the Tag holds no action, the click does nothing.
            IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null)
            {
                MainController.Instance.ActionManager.Execute(action);
            }
        }

        /// <summary>
        /// Invoked by the DeviceRemovalObserver created in the device constructor.
        /// </summary>
        private void OnDeviceRemoved()
        {
            if (DeviceRemoved != null)
            {
                DeviceRemoved(this, new System.EventArgs());
            }
        }
    }
}

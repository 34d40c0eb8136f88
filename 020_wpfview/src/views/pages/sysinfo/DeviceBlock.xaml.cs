/*
 * Shows one device on a system information page: a title, an optional run-test link, a status
 * image and a notification label for the device's most urgent visible message, and detail rows
 * that a button shows or hides together. The two-argument constructor sets the device, its type
 * string, the title, the run-test link and any insert for that type. UpdateElements then picks a
 * message and either updates or hides the notification area. Methods that touch controls re-queue
 * themselves through MainController when InvokeRequired is true, and the static constructor loads
 * three status images shared by every block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.device;
using meldanix.models.properties;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using AccessibleButton = PelviMex.Utilities.Ui.Presentation.AccessibleButton;
using AccessibleHyperlink = PelviMex.Utilities.Ui.Presentation.AccessibleHyperlink;
using AccessibleTextBlock = PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock;
using MessageManager = PelviMex.Utilities.AddOn.Messages.MessageManager;
using NameUtility = PelviMex.Utilities.Ui.NameUtility;
using Framework = PelviMex.Utilities.Ui.Presentation.Framework;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for DeviceBlock.xaml
    /// </summary>
    public partial class DeviceBlock
    {
        /// <summary>
        /// Set only by the two-argument constructor; UpdateElements matches device messages on its
        /// Id.
        /// </summary>
        public IDevice Device { get; private set; }

        /// <summary>
        /// Set by UpdateElements from the chosen message and reset to Unknown when there is none;
        /// it selects the status image.
        /// </summary>
        public ActionItemStatus Status { get; private set; }

        /// <summary>
        /// String form of the device type, compared with IDeviceTypeActionItem.DeviceType and with
        /// the insert names in AddInsert.
        /// </summary>
        public string DeviceType { get; private set; }

        /// <summary>
        /// Starts false, so details registered through MarkAsDetail stay hidden until the button is
        /// first clicked.
        /// </summary>
        private bool detailsAreVisible;

        /// <summary>
        /// Static, so all blocks share one manager; UpdateElements treats a null manager as having
        /// no messages.
        /// </summary>
        static readonly IMessageManager messageManager = MessageManager.Get;

        /// <summary>
        /// Rows registered through MarkAsDetail and toggled together; SetEnabled hides the details
        /// button when this list is empty.
        /// </summary>
        private readonly List<UIElement> details = new List<UIElement>();

        /// <summary>
        /// Stays null unless the device has a first test; both SetEnabled and the IsEnabledChanged
        /// handler check for that.
        /// </summary>
        private readonly AccessibleHyperlink runTestlink;

        public DeviceBlock()
        {
            this.InitializeComponent();

            // The tag holds a subpage action, which ShowDetailsButton_Click runs on every click
            // before it toggles the rows.
            this.ShowDetailsButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("DeviceDetails", SubpageUpdates.TopPanel, "DeviceDetails")), this.ShowDetailsButton);
            this.ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.showdetails");

            this.ViewNotificationButton.Content = MeldanixLocalization.GetString("sysinfo.view.notification");

            // Makes the run-test link follow the block's own IsEnabled.
            this.IsEnabledChanged += DeviceBlock_IsEnabledChanged;
        }

        void DeviceBlock_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.runTestlink != null)
                this.runTestlink.IsEnabled = Convert.ToBoolean( e.NewValue );
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and button texts exist before
        /// the title and link are added.
        /// </summary>
        public DeviceBlock( string title, zalnono.Device device):this()
        {
            this.DeviceType = device.deviceType().toString();
            this.Device = DeviceUtility.GetDeviceFromZalnonoDevice( device );

            this.TitleBlock.Text = title;

            if( device.firstTest() != null )
            {
                // This text block hosts the hyperlink and is placed inline in the title.
                var link = new AccessibleTextBlock { Margin = new Thickness(0,0,20,0), VerticalAlignment = VerticalAlignment.Center };

                // The name joins the type, name and guid of the device and passes the result
                // through NameUtility.GetValidName.
                this.runTestlink = new AccessibleHyperlink {Name = NameUtility.GetValidName("RunTest_" + device.deviceType().toString() + "_" + device.name() + "_" + device.guid())};
                link.Inlines.Add(this.runTestlink);
                this.runTestlink.Inlines.Add(Core.Instance.Localization.GetString("AbstractDevicePage.runTest"));
                this.runTestlink.Click += this.Button_Click;

                // When tests cannot run, the hyperlink is removed from the text block and replaced
                // by the DISABLED text. The field still refers to it, so enabling calls still
                // reach it.
                if( !DeviceUtility.CanRunTests( device ) )
                {
                    link.Inlines.Clear();
                    link.Inlines.Add(MeldanixLocalization.GetString("DISABLED")); 
                }
            
                // Button_Click runs this tag's action, which shows the script running page for the
                // device's guid.
                this.runTestlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowScriptRunningPageFromDeviceGuid(device.guid())), this.runTestlink);

                this.TitleBlock.Inlines.Add("    ");
                this.TitleBlock.Inlines.Add(new InlineUIContainer(link));
            }
            
            // Comes last because AddInsert reads both Device and DeviceType.
            this.AddInsert();
        }

        public void UpdateElements()
        {
            IMessageWrapper mostImportant = null;

            if (messageManager != null)
            {
                // && binds tighter than ||. A message matches if its add-on gives a device action
                // item with the same Device.Id, or a device-type action item with the same type
                // string.
                var deviceMessages = from message in messageManager.VisibleMessages
                                     where message.AddOn.ProvideType<IDeviceActionItem>() != null && message.AddOn.ProvideType<IDeviceActionItem>().Device.Id == this.Device.Id || message.AddOn.ProvideType<IDeviceTypeActionItem>() != null && this.DeviceType.Equals(message.AddOn.ProvideType<IDeviceTypeActionItem>().DeviceType)
                                     select message;
                // Count() runs the query once and the foreach runs it again.
                if (deviceMessages.Count() > 0)
                {
                    foreach (var message in deviceMessages)
                    {
                        var status = ActionItemStatus.Unknown;
                        var actionItem = message.AddOn.ProvideType<IActionItem>();
                        if (actionItem != null) status = actionItem.Status;
                        // Dismissed messages are skipped even though their status has already been
                        // read.
                        if (message.IsDismissed())
                            continue;
                        // Only these three statuses compete, so a device whose messages all have
                        // other statuses ends up Unknown.
                        if (status == ActionItemStatus.Recommended ||
                            status == ActionItemStatus.Critical ||
                            status == ActionItemStatus.Suspected)
                        {
                            if (mostImportant == null)
                            {
                                mostImportant = message;
                            }else
                            {
                                // Critical and Suspected form one tier above Recommended, and a
                                // higher IPriority wins within a tier, with ties keeping the
                                // earlier message. Example: a Recommended message with priority 9
                                // is taken first. A Suspected message with priority 1 replaces it
                                // on tier, and a later Critical message with priority 5 replaces
                                // that one because 5 > 1.
                                var currentStatus = mostImportant.AddOn.ProvideType<IActionItem>().Status;

                                if( status == ActionItemStatus.Critical || status == ActionItemStatus.Suspected )
                                {
                                    if( currentStatus != ActionItemStatus.Critical && currentStatus != ActionItemStatus.Suspected )
                                    {
                                        mostImportant = message;
                                    } else if( message.AddOn.ProvideType<IPriority>().Priority > mostImportant.AddOn.ProvideType<IPriority>().Priority )
                                    {
                                        mostImportant = message;
                                    }
                                }
                                else if( currentStatus != ActionItemStatus.Critical && currentStatus != ActionItemStatus.Suspected && message.AddOn.ProvideType<IPriority>().Priority > mostImportant.AddOn.ProvideType<IPriority>().Priority)
                                {
                                    mostImportant = message;
                                }
                            }
                                
                        }
                    }
                }
            }
            
            if (mostImportant != null)
            {
                // Status is assigned before UpdateNotification, which reads this.Status to choose
                // the image.
                if (mostImportant.AddOn.ProvideType<IActionItem>() != null)
                    this.Status = mostImportant.AddOn.ProvideType<IActionItem>().Status;
                this.UpdateNotification(mostImportant);
            }

            // Clears any earlier status and notification when nothing qualifies.
            if(messageManager == null || mostImportant == null)
            {
                this.Status = ActionItemStatus.Unknown;
                this.HideNotificationBlock();
            }
        }

        private void UpdateNotification( IMessageWrapper importantMessage )
        {
            // When called off the UI thread, it queues itself with the same message and returns,
            // so the control updates happen only in the queued call.
            if( MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess( delegate
                    {
                        this.UpdateNotification(importantMessage);
                    } );
                    return;
            }

            // Without a label, NotificationBlock keeps whatever text and visibility it had before.
            if (importantMessage.AddOn.ProvideType<INotificationLabeled>() != null)
            {
                this.NotificationBlock.Text = importantMessage.AddOn.ProvideType<INotificationLabeled>().NotificationLabel;
                this.NotificationBlock.Visibility = Visibility.Visible;
            }
            
            // Reads this.Status when this line runs, which for a queued call can be after
            // UpdateElements has changed it.
            SetImageFromStatus(this.Status, this.StatusImage);

            // Opens the Notifications subpage with its link panel. The message's context name,
            // with dots replaced by underscores, is passed as the target.
            this.ViewNotificationButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowSubPageWithLinkPanel(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.Notifications.NotificationsPageAddOn"), new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.LinkPanels.NotificationsSubLinkPanelAddOn"), "Notifications", importantMessage.AddOn.ProvideType<IContextUniqueIdentification>().Name.Replace(".", "_"), null)), this.ViewNotificationButton);
            this.ViewNotificationButton.IsEnabled = true;
            this.ViewNotificationButton.Visibility = Visibility.Visible;
        }

        private void HideNotificationBlock()
        {
            if( MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess( HideNotificationBlock );
                return;
            }

            // Hidden, not Collapsed, so the block keeps its layout space.
            this.NotificationBlock.Visibility = Visibility.Hidden;
            this.StatusImage.Visibility = Visibility.Hidden;
            this.ViewNotificationButton.IsEnabled = false;
            this.ViewNotificationButton.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Filled by image manager callbacks; they stay null until those callbacks run.
        /// </summary>
        internal static ImageSource warningImage;
        internal static ImageSource criticalImage;
        private static ImageSource passImage;

        static DeviceBlock()
        {
            // Each callback stores its image in the matching static field.
            Framework.Get.ImageManager.GetImage("renbelix\\recommended", delegate(ImageSource source) { warningImage = source; });
            Framework.Get.ImageManager.GetImage("renbelix\\critical", delegate(ImageSource source) { criticalImage = source; });
            Framework.Get.ImageManager.GetImage("renbelix\\pass", delegate(ImageSource source) { passImage = source; });
        }

        private static void SetImageFromStatus(ActionItemStatus status, Image image)
        {
            if( MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess( delegate
                    {
                        SetImageFromStatus( status, image);
                    });
                    return;
            }

            // The default case covers Unknown and any other status with the pass image. Every
            // branch makes the image visible again after HideNotificationBlock.
            switch (status)
            {
                case ActionItemStatus.Recommended:
                    image.Visibility = Visibility.Visible;
                    image.Source = warningImage;
                    break;
                case ActionItemStatus.Critical:
                case ActionItemStatus.Suspected:
                    image.Visibility = Visibility.Visible;
                    image.Source = criticalImage;
                    break;
                default:
                    image.Visibility = Visibility.Visible;
                    image.Source = passImage;
                    break;
            }
        }
        
        private void ShowDetailsButton_Click( object sender, RoutedEventArgs e )
        {
            // The tagged action runs on both show and hide clicks.
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            if( this.detailsAreVisible )
            {
                foreach( var element in this.details )
                {
                    element.Visibility = Visibility.Hidden;
                }
                this.detailsAreVisible = false;
                this.ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.showdetails");
            }else
            {
                foreach( var element in this.details )
                {
                    element.Visibility = Visibility.Visible;
                }
                this.detailsAreVisible = true;
                this.ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.hidedetails");
            }
        }

        internal void SetEnabled( bool enabled )
        {
            // The button is re-enabled only while it is visible, so a hidden notification button
            // stays disabled.
            this.ViewNotificationButton.IsEnabled = enabled && this.ViewNotificationButton.Visibility == Visibility.Visible;
            // With no registered details, the button is disabled and hidden whatever the enabled
            // argument is.
            if( this.details.Count > 0 )
                this.ShowDetailsButton.IsEnabled = enabled;
            else
            {
                this.ShowDetailsButton.IsEnabled = false;
                this.ShowDetailsButton.Visibility = Visibility.Hidden;
            }

            if(this.runTestlink != null )
                 this.runTestlink.IsEnabled = enabled;       
        }

        internal void MarkAsDetail( UIElement detail )
        {
            this.details.Add( detail );
            // New rows follow the current toggle state, so a row added while details are shown
            // stays visible.
            if( this.detailsAreVisible==false )
                detail.Visibility = Visibility.Hidden;
        }

        private void Button_Click( object sender, RoutedEventArgs e )
        {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );
        }

        private void AddInsert()
        {
            // string.Equals is ordinal and case-sensitive, so only these exact type names get an
            // insert.
            if (this.DeviceType.Equals("DrivePartition") )
            {
                this.InsertGrid.Children.Add(new inserts.DrivePartitionInsert(this.Device));
            }

            if (this.DeviceType.Equals("Battery"))
            {
                this.InsertGrid.Children.Add(new inserts.BatteryStatusInsert(this.Device));
            }
        }
    }
}

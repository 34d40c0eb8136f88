namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Timers;
    using PelviMex.AddOn;
    using PelviMex.AddOn.Text;
    using PelviMex.AddOns.Categories;
    using PelviMex.AddOns.Jaldalix.Common;
    using PelviMex.SystemInformation;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.AddOn.Navigation;
    using PelviMex.Utilities.AddOn.Text;
    using PelviMex.Utilities.SystemInformation;
    using PelviMex.View;
    using SystemInformation = PelviMex.Utilities.SystemInformation;

    /// <summary>
    /// The DefragmentHardDriveAddOn is a SystemTools action item that changes severity
    /// if there is low free space on the system drive or predictive drive failures.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    public class DefragmentHardDriveAddOn : SystemToolsActionItemBase
    {
        /// <summary>
        /// Created in the constructor but only started by RegisterForUpdates; Dispose sets it to
        /// null, which is why later uses check for null first.
        /// </summary>
        private Timer HDDFreeSpaceTimer;

        /// <summary>
        /// Lazily loaded copy of the HDDFailures custom property; null means it has not been read
        /// yet, so a null result from GetCustomProperty is fetched again on the next call.
        /// </summary>
        private string hddFailures;

        /// <summary>
        /// Last free-space text that was shown; it stays null until the first HardDriveFreeSpace
        /// call, so that method can tell a first read apart from a real change.
        /// </summary>
        private string VolumeFreeSpace;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefragmentHardDriveAddOn"/> class.
        /// </summary>
        public DefragmentHardDriveAddOn()
        {
            this.Priority = 9.00865327657587;
            this.Label = this.GetLocalizedString("HardDriveStatus.title");
            this.OmitFromLayout = false;
            // Interval is in milliseconds, so 30 * 1000 = 30000 ms, which is 30 seconds.
            this.HDDFreeSpaceTimer = new Timer(30 * 1000);
            // Without a SynchronizingObject, System.Timers.Timer raises Elapsed on a thread-pool
            // thread, so HardDriveFreeSpace and any OnUpdates it triggers run off the caller's
            // thread.
            this.HDDFreeSpaceTimer.Elapsed += (e, r) =>
                {
                    // The returned string is discarded; the call is made only to refresh
                    // VolumeFreeSpace and raise OnUpdates on a change.
                    this.HardDriveFreeSpace();
                };            
        }

        /// <summary>
        /// Calculates the proposed status of the action item status.
        /// </summary>
        /// <returns>
        /// A calculated item severity; 4 = news (green), 5=tip (orange) 6=todo (red) 7=disabled (gray)
        /// </returns>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            if (SystemInformation.SystemDrive.PercentFreeSpace() < 9.5
                || SmartFailuresExist()
                || HDDFailuresExist())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.ToDo, "LessThan9_5PercentFree");
            }
            else if (SystemInformation.SystemDrive.PercentFreeSpace() < 15)
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Tip, "LessThan15PercentFree");
            }
            else
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.News, "Pass");
            }
        }

        /// <summary>
        /// Sets the data about the graphic of the action Item
        /// Used by the View to display the action item main page
        /// </summary>
        /// <param name="viewContainer">The view container.</param>
        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }

        /// <summary>
        /// Sets the template data.
        /// </summary>
        /// <param name="templateData">The template data.</param>
        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            templateData.Background = new ImageBackground("scriptlets\\backgrounds\\HardDriveStatus");
            // Swaps the {driveLetter} placeholder in the localized text for the system drive's
            // letter.
            templateData.AddElement(new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.graph1").Replace("{driveLetter}", Utilities.SystemInformation.SystemDrive.DriveLetter())));
            List<IParagraph2> items = new List<IParagraph2>();
            // SMART alerts take precedence: the HDDFailures list is shown only when no SMART
            // failure alert exists, so at most one of the two lists appears.
            if (SmartFailuresExist())
            {
                items.AddRange(this.SmartFailuresList());
            }
            else if (this.HDDFailuresExist())
            {
                items.AddRange(this.HDDFailuresList());
            }

            // The low-space message is separate from the failure lists, so items can hold both a
            // failure list and one space warning.
            if (SystemInformation.SystemDrive.PercentFreeSpace() < 9.5)
            {
                items.Add(new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.error.vlowspace"), new Color(255, 0, 0)));
            }
            else if (SystemInformation.SystemDrive.PercentFreeSpace() < 15)
            {
                items.Add(new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.error.lowspace"), new Color(255, 0, 0)));
            }

            // Added even when items is empty, so the page layout stays the same whether or not
            // there are warnings.
            templateData.AddElement(new List2 { Items = items });

            // Calling HardDriveFreeSpace while building this row also updates the cached value; if
            // the value changed since the last read, OnUpdates is raised during rendering.
            List<IUIElement[]> data = new List<IUIElement[]>
                                          {
                                              new SimpleParagraph[]
                                                  {
                                                      new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.label.capacity"), FontStyle.Bold),
                                                      new SimpleParagraph(SystemInformation.DeviceDetails.HardDriveInfo("VolumeCapacity"))
                                                  },
                                              new IUIElement[]
                                                  {
                                                       new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.label.space"), FontStyle.Bold),
                                                       new InlineLinkParagraph(
                                                           string.Format("{0} <a>{1}</a>", this.HardDriveFreeSpace(), this.GetLocalizedString("HardDriveStatus.button.diskclean")),
                                                           Core.Instance.ActionFactory.CreateDiskCleanup(), "FreeUpSpace")
                                                  },
                                              new SimpleParagraph[]
                                                  {
                                                      new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.label.percfull"), FontStyle.Bold),
                                                       new SimpleParagraph(SystemInformation.SystemDrive.UsedSpace())
                                                  }
                                          };

            ////if we need to add active protection info
            if (SystemInformation.SystemDrive.ActiveProtectionInstalled() || !SystemInformation.DeviceDetails.IsDesktop)
            {
                // This row appears when active protection is installed or the machine is not a
                // desktop. Installed systems get a link to its control panel, and others get a
                // link offering to install it.
                SimpleParagraph info;
                if (SystemInformation.SystemDrive.ActiveProtectionInstalled())
                {
                    info = new SimpleParagraph(
                            this.GetLocalizedString("HardDriveStatus.button.ActiveProtection"), Core.Instance.ActionFactory.CreateShowActiveProtectionControlPanel(), "LaunchActiveProtection");
                }
                else
                {
                    info = new SimpleParagraph(
                            this.GetLocalizedString("HardDriveStatus.button.GetActiveProtection"), Core.Instance.ActionFactory.CreateLaunchWebPage("http://support.example/pc/support/site.wss/MIGR-61432.html#airbag"), "InstallActiveProtection");
                }

                data.Add(
                    new SimpleParagraph[]
                                              {
                                                  new SimpleParagraph(this.GetLocalizedString("HardDriveStatus.label.ActiveProtection"), FontStyle.Bold),
                                                   info
                                              });
            }

            templateData.AddElement(new UIElementTable { Rows = data });
        }

        private bool HDDFailuresExist()
        {
            if (this.hddFailures == null)
            {
                // Cached after the first non-null read; an empty string counts as no failures and
                // is never read again.
                this.hddFailures = Core.Instance.SystemInformation.GetCustomProperty("HDDFailures", null);
            }
            
            return !string.IsNullOrEmpty(this.hddFailures);
        }

        private IEnumerable<IParagraph2> HDDFailuresList()
        {
            List<IParagraph2> paragraphlist = new List<IParagraph2>();
            if (this.hddFailures == null)
            {
                this.hddFailures = Core.Instance.SystemInformation.GetCustomProperty("HDDFailures", null);
            }

            // Entries are separated by "::::" and fields inside an entry by "||||", with the pipes
            // escaped for Regex. Field 0 is the device GUID and field 2 the timestamp. For
            // example, "G1||||x||||T1::::G2||||y||||T2" gives two entries.
            string[] allFailingDrives = Regex.Split(this.hddFailures, "::::");

            foreach (string singleFailingDrive in allFailingDrives)
            {
                string[] deviceInfo = Regex.Split(singleFailingDrive, "\\|\\|\\|\\|");

                string deviceGuid = deviceInfo[0];
                string timestampInfo = deviceInfo[2];
                
                string driveLetters = string.Empty;
                string driveName = string.Empty;

                // Called once for each HardDrive device; if several match, the last one wins, and
                // if none match, the name and letters stay empty.
                DeviceAccumulatorCallback properties2GUIDDelegate = delegate(IProperties properties)
                {
                    if (properties.GetStringValue("{GUID}") == deviceGuid)
                    {
                        driveName = properties.GetStringValue("{DeviceName}");
                        driveLetters = properties.GetStringValue("DriveLetters");
                    }
                };

                Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new List<string> { "DriveLetters", "{DeviceName}", "{GUID}" }, properties2GUIDDelegate, new List<string>());

                // Turns the letters into a path list. For example, "CD" becomes "(C:\D:\) " and
                // "C,D" becomes "(C:\,D:\) ", because characters that are not letters are copied
                // unchanged.
                StringBuilder sb = new StringBuilder("(");
                foreach (char character in driveLetters)
                {
                    sb.Append(character);
                    if (char.IsLetter(character))
                    {
                        sb.Append(":\\");
                    }
                }

                sb.Append(") ");

                // Only this list fills in {timestamp}; SMART entries have no timestamp.
                string paraText = this.GetLocalizedString("hddfailures.backup.data").Replace("{timestamp}", timestampInfo);
                paragraphlist.Add(new SimpleParagraph(driveName + " " + sb + paraText, new Color(255, 0, 0)));
            }

            return paragraphlist;
        }

        private static bool SmartFailuresExist()
        {
            // True when at least one cached alert is a Failure keyed SMART_Status; it is static
            // because it uses only Core state.
            return SmartStatusAlerts().Count() > 0;
        }

        private static IEnumerable<IAlert> SmartStatusAlerts()
        {
            // The query is lazy, so each enumeration, including the count in SmartFailuresExist
            // and the loop in SmartFailuresList, reads CachedAlerts again.
            return Core.Instance.SystemInformation.Alerts.CachedAlerts().Where(alert => alert.Type == AlertType.Failure && alert.Key == "SMART_Status");
        }

        private IEnumerable<IParagraph2> SmartFailuresList()
        {
            List<IParagraph2> paragraphlist = new List<IParagraph2>();

            foreach (IAlert failing in SmartStatusAlerts())
            {
                string driveName = string.Empty;
                string driveLetters = string.Empty;

                // Copied into a local so the delegate below captures this alert's GUID.
                var thisFailingDriveGuid = failing.DeviceGuid;

                DeviceAccumulatorCallback properties2GUIDDelegate = delegate(IProperties properties)
                {
                    if (properties.GetStringValue("{GUID}") == thisFailingDriveGuid)
                    {
                        driveName = properties.GetStringValue("{DeviceName}");
                        driveLetters = properties.GetStringValue("DriveLetters");
                    }
                };

                Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new List<string> { "DriveLetters", "{DeviceName}", "{GUID}" }, properties2GUIDDelegate, new List<string>());

                StringBuilder sb = new StringBuilder("(");
                foreach (char character in driveLetters)
                {
                    sb.Append(character);
                    if (char.IsLetter(character))
                    {
                        sb.Append(":\\");
                    }
                }

                sb.Append(") ");

                // Each failing drive becomes one red paragraph: name, letter list, then the
                // localized backup advice.
                paragraphlist.Add(new SimpleParagraph(driveName + " " + sb + this.GetLocalizedString("smart.backup.data"), new Color(255, 0, 0)));
            }

            return paragraphlist;
        }

        /// <summary>
        /// Registers for change notification when dependent properties change.
        /// </summary>
        /// <param name="redrawTemplateDelegate">The redraw template delegate.</param>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // Registered under the type name, the same key Dispose uses to unregister.
            Core.Instance.SystemInformation.Alerts.RegisterForUpdates(this.GetType().ToString(), redrawTemplateDelegate);

            if (this.HDDFreeSpaceTimer != null)
            {
                // Calling Stop then Start restarts the interval, so repeated registration leaves
                // one running timer that counts from now.
                this.HDDFreeSpaceTimer.Stop();
                this.HDDFreeSpaceTimer.Start();
            }
        }

        /// <summary>
        /// Disposes of the action item
        /// unregisters alerts and releases memory.
        /// </summary>
        public override void Dispose()
        {
            // Unregisters first, then stops, disposes and clears the timer, so a later
            // RegisterForUpdates call skips it.
            Core.Instance.SystemInformation.Alerts.UnregisterForUpdates(this.GetType().ToString());
            if (this.HDDFreeSpaceTimer != null)
            {
                this.HDDFreeSpaceTimer.Stop();
                this.HDDFreeSpaceTimer.Dispose();
                this.HDDFreeSpaceTimer = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Returns a list of buttons to be added to the page
        /// Disk Defrag button appears if there are no SSDs, there is enough free space and it is enabled in the settings.
        /// Disk Utility button always appears.
        /// </summary>
        /// <returns>The list of action item navigation links</returns>
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> buttons = new List<IViewNavigationLink>();
            // The disk utility button is always added first.
            buttons.Add(new Button(this.GetFormatedEnglishString("HardDriveStatus.button.dsmanager"))
            {
                Label = this.GetLocalizedString("HardDriveStatus.button.dsmanager"),
                Action = Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage()
            });

            if (!HasSSD)
            {
                // A missing setting becomes an empty string; the defrag button needs the value
                // "true", compared case-insensitively.
                string disableDiskDefrag = (Core.Instance.Configuration.GetSetting("HardDriveStatus.setting.enableDiskDefrag") ?? string.Empty).ToLowerInvariant();
                // 5 * 2^30 = 5,368,709,120, which is 5 GiB if TotalFreeSpace is counted in bytes;
                // the free space must exceed it.
                if (SystemInformation.SystemDrive.GetInfo().TotalFreeSpace > 5 * Math.Pow(2, 30) && disableDiskDefrag == "true")
                {
                    buttons.Add(new Button(this.GetFormatedEnglishString("HardDriveStatus.button.defrag"))
                    {
                        Label = this.GetLocalizedString("HardDriveStatus.button.defrag"),
                        Action = Core.Instance.ActionFactory.CreateDiskDefragmentationGui()
                    });
                }
            }

            return buttons;
        }

        /// <summary>
        /// Each access runs a fresh device accumulation; the callback sets the flag for any SSD
        /// device reported, and with no SSDs it stays false.
        /// </summary>
        private static bool HasSSD
        {
            get
            {
                bool hasSSD = false;

                Core.Instance.SystemInformation.Devices.Accumulate(
                   "SSD",
                   new List<string>() { "{GUID}" },
                   properties => { hasSSD = true; },
                   new List<string>());

                return hasSSD;
            }
        }

        /// <summary>
        /// Compares the fresh value with the cached one. For example, null to "20 GB" only stores
        /// the value with no redraw, "20 GB" to "19 GB" stores it and raises OnUpdates, and an
        /// unchanged value does nothing.
        /// </summary>
        private string HardDriveFreeSpace()
        {
            string newValue = SystemInformation.SystemDrive.FreeSpace();

            if (!newValue.Equals(this.VolumeFreeSpace))
            {
                bool redraw = false;
                if (this.VolumeFreeSpace != null)
                {
                    redraw = true;
                }

                this.VolumeFreeSpace = newValue;

                if (redraw)
                {
                    this.OnUpdates();
                }
            }

            return this.VolumeFreeSpace;
        }
    }
}

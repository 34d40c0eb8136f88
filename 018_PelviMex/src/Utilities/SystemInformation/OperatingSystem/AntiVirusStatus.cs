/*
 * Keeps a list of the antivirus products reported as VirusScanner devices and reduces it to one
 * health status. Each property update from the base handler rebuilds the list through the device
 * accumulator. It then picks a status by checking, in order, for no product installed, no product
 * enabled, more than one enabled, and no enabled product up to date, and raises StatusUpdated.
 * GetProposedStatus turns that status into an action-item level and a text key. The list is
 * guarded by locking on itself, while the AVGuid lookups go straight to one device by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    public sealed class AntiVirusStatus : AddOn.ActionItemHandlerBase
    {
        internal const string AntivirusDevice = "VirusScanner";

        public string AVGuid { get; private set; }
        /// <summary>
        /// Starts with an empty handler, so the Invoke at the end of OnPropertyUpdates has a target
        /// even when nothing has subscribed.
        /// </summary>
        public event System.Action StatusUpdated = () => { };
        /// <summary>
        /// Set at the end of each OnPropertyUpdates; before the first one it holds the enum's
        /// default value.
        /// </summary>
        public Antivirus.Statuses Status;

        private readonly List<AntiVirusDevice> installedPrograms = new List<AntiVirusDevice>();

        /// <summary>
        /// The chained constructor runs first, so AVGuid is still unset while the base constructor
        /// runs; the refresh path does not read it.
        /// </summary>
        public AntiVirusStatus(IProcessUniqueIdentification device) : this(true) 
        {
            AVGuid = device.Id;
        }

        public AntiVirusStatus(bool performUpdateUponRegister)
            : base(performUpdateUponRegister, AntivirusDevice, new[] { "DisplayName", "ProgramUpToDate", "OnAccessScanningEnabled", "ProgramExePath" }) {}

        protected override void OnPropertyUpdates()
        {
            GetAllInstalledAV();
            // Order decides overlaps: two enabled products where one is out of date give
            // MultipleAntivirus, because that check comes before the up-to-date check.
            if (!HasAntiVirus())
                Status = Antivirus.Statuses.NotInstalled;
            else if (!IsEnabled())
                Status = Antivirus.Statuses.NotEnabled;
            else if (AreMultipleAVInUse())
                Status = Antivirus.Statuses.MultipleAntivirus;
            else if (!IsUsedAVUpToDate())
                Status = Antivirus.Statuses.NotUpToDate;
            else
                Status = Antivirus.Statuses.Pass;
            StatusUpdated.Invoke();
        }
        public KeyValuePair<PelviMex.AddOn.ActionItemStatus, string> GetProposedStatus()
        {
            switch (Status)
            {
                case Antivirus.Statuses.NotInstalled:
                    return new KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(PelviMex.AddOn.ActionItemStatus.ImmediateActionRequired, "AntivirusNotInstalled");
                case Antivirus.Statuses.NotEnabled:
                    return new KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(PelviMex.AddOn.ActionItemStatus.ImmediateActionRequired, "AntivirusNotEnabled");
                case Antivirus.Statuses.MultipleAntivirus:
                    return new KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(PelviMex.AddOn.ActionItemStatus.ActionRecommended, "MultipleAntivirus");
                case Antivirus.Statuses.NotUpToDate:
                    return new KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(PelviMex.AddOn.ActionItemStatus.ActionRecommended, "AntivirusNotUpToDate");
            }
            // Pass and any other status value fall through to the Pass entry.
            return new KeyValuePair<PelviMex.AddOn.ActionItemStatus, string>(PelviMex.AddOn.ActionItemStatus.Pass, "Pass");
        }


        private static void Accumulator(PelviMex.SystemInformation.IProperties properties, ICollection<AntiVirusDevice> installedPrograms)
        {
            if (properties == null) return;
            // Missing flags become false, so a product reported without OnAccessScanningEnabled
            // counts as disabled, and one without ProgramUpToDate counts as out of date.
            installedPrograms.Add(new AntiVirusDevice(
                        properties.GetStringValue("DisplayName"),
                        properties.GetBoolValue("OnAccessScanningEnabled") ?? false,
                        properties.GetBoolValue("ProgramUpToDate") ?? false,
                        properties.GetStringValue("ProgramExePath")));
        }
        
        private void GetAllInstalledAV()
        {
            lock (installedPrograms)
            {
                // Cleared and refilled under the lock, so the locked readers below see either the
                // old list or the finished new one.
                installedPrograms.Clear();
                PelviMex.SystemInformation.DeviceAccumulatorCallback accumulator = (properties =>
                                                                              {
                                                                                  Accumulator(properties, installedPrograms);
                                                                                  
                                                                              });
                Core.Instance.SystemInformation.Devices.Accumulate(AntivirusDevice, new[] { "DisplayName" }, accumulator, new[] { "ProgramUpToDate", "OnAccessScanningEnabled", "ProgramExePath" });
                // Ordering comes from AntiVirusDevice's own comparison, which GetInstalledAV
                // callers then see.
                installedPrograms.Sort();
            }
        }
        public bool HasAntiVirus()
        {
            return installedPrograms.Count > 0;
        }
        public bool IsEnabled()
        {
            return GetNumberOfEnabledAV() > 0;
        }
        public int NumberOfInstalledAVs()
        {
            return installedPrograms.Count;
        }
        /// <summary>
        /// Reads OnAccessScanningEnabled live from the device whose id is AVGuid rather than from
        /// the cached list; a missing device or property gives false.
        /// </summary>
        public bool IsSpecificAVEnabled()
        {
            PelviMex.SystemInformation.IDevice device = Core.Instance.SystemInformation.Devices.GetDeviceByGuid(AVGuid);
            PelviMex.SystemInformation.IProperty property = device == null ? null : device.GetProperty("OnAccessScanningEnabled");
            return property != null && property.Value.ToBool();
        }
        public string ProductName()
        {
            // Takes the first VirusScanner DisplayName, falling back to the localized no-product
            // text when it is null or empty.
            string deviceName = Core.Instance.SystemInformation.Devices.GetFirstProperty(AntivirusDevice, "DisplayName");
            if (!string.IsNullOrEmpty(deviceName)) return deviceName;
            return Core.Instance.Localization.GetAlternateString("scriptlets", "AntiVirus.text.noproduct");
        }
        public string GetSpecificProductName()
        {
            // The fallback is loaded up front and returned at each step where the device,
            // property, value or name is missing or empty.
            string productName = Core.Instance.Localization.GetAlternateString("scriptlets", "AntiVirus.text.noproduct");
            PelviMex.SystemInformation.IDevice device = Core.Instance.SystemInformation.Devices.GetDeviceByGuid(AVGuid);
            if (device == null) return productName;
            PelviMex.SystemInformation.IProperty property = device.GetProperty("DisplayName");
            if (property == null) return productName;
            PelviMex.SystemInformation.IValue propertyValue = property.Value;
            if (propertyValue == null) return productName;
            string avName = propertyValue.ToString();

            if (!string.IsNullOrEmpty(avName)) return avName;
            
            return productName;
        }
       
        public bool AreMultipleAVInUse()
        {
            return GetNumberOfEnabledAV() > 1;
        }
        private int GetNumberOfEnabledAV()
        {
            lock (installedPrograms)
            {
                return installedPrograms.Count(program => program.IsEnabled);
            }

        }
        public bool IsUsedAVUpToDate()
        {
            lock (installedPrograms)
            {
                // True when at least one enabled product is up to date; installed but disabled
                // products are ignored, and with none enabled the result is false.
                return installedPrograms.Where(program => program.IsEnabled).Any(program => program.IsUpToDate);
            }
        }
        public AntiVirusDevice[] GetInstalledAV()
        {
            lock (installedPrograms)
            {
                // Returns a copy taken under the lock, so callers can iterate while a refresh
                // clears and refills the list.
                return installedPrograms.ToArray();
            }
        }
    }
}

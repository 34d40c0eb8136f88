/*
 * Builds battery objects from the "Battery" property sets that the device collection hands to an
 * accumulator callback. Each instance is tied to one device and refreshes by re-running the
 * accumulation, keeping only the property set whose GUID matches. UpdateProperties then derives
 * charge, wear, dates, warranty, a localized condition string and a health color from the raw
 * strings. Static helpers pick the primary or secondary battery, list every battery, and map a
 * capacity to a status through thresholds read from configuration and cached in a shared sorted
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.Numeric;

namespace PelviMex.Utilities.SystemInformation
{
    public class BatteryInfo : ActionItemHandlerBase
    {
        /// <summary>
        /// Bits are parsed from the condition property, and several may be set at once; Normal is
        /// zero, so it passes none of the bit tests.
        /// </summary>
        [Flags]
        private enum BatteryCondition
        {
            Normal = 0x00000000,
            HighTemperatureWarning = 0x00000002,
            UnsupportedBattery = 0x00000004,
            TrickleCharge = 0x00000008,
            Overheated = 0x00000010,
            PermanentError = 0x00000020,
            WrongACAdapterAttached = 0x00000080,
            Unknown = 0x00000400
        }

        public enum Color
        {
            Green,
            Yellow,
            Red,
            Unknown
        }

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(BatteryInfo));
        /// <summary>
        /// These names are requested from the device collection on every scan; "{GUID}" is what
        /// ties a property set to one device.
        /// </summary>
        private static readonly List<string> Properties = new List<string>
        {
            "{GUID}", "BatteryName", "BatteryManufacturerName", "BatteryBarCodingNumber", "BatteryCurrentChargePercentage", "BatteryDesignedCapacityPercentage",
            "BatteryTemperature", "BatteryConditionInternal", "BatteryChemistry", "BatteryHealthInternal", "BatteryAPILocation", "BatteryAPIType", "BatteryWarrantyPeriod",
            "BatteryManufactureDate", "BatteryFirstUsedDate", "BatteryNonReplaceable"
        };
        /// <summary>
        /// Keyed by capacity threshold in ascending order, filled on the first call to
        /// GetStatusFromCapacity and shared by all callers afterwards.
        /// </summary>
        private static readonly SortedList<int, ActionItemStatus> CapacityStatuses = new SortedList<int, ActionItemStatus>();
        
        private readonly IDevice _device;

        /// <summary>
        /// Loads the initial values by scanning every battery and applying only the property set
        /// whose GUID equals the device's id.
        /// </summary>
        public BatteryInfo(IDevice device) :
            base(false, "Battery", Properties.ToArray())
        {
            _device = device;
            AccumulateBatteries(
                properties => UpdatePropertiesByGuid(device, properties));
        }

        /// <summary>
        /// Leaves this instance unchanged unless the device, the properties and a non-empty device
        /// id are all present and the set's "{GUID}" equals that id.
        /// </summary>
        private void UpdatePropertiesByGuid(IDevice device, IProperties properties)
        {
            if (device == null)
            {
                return;
            }
            if (properties == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(device.Id))
            {
                return;
            }
            if (!device.Id.Equals(properties.GetStringValue("{GUID}")))
            {
                return;
            }

            UpdateProperties(properties);
        }

        /// <summary>
        /// Resolves the device from the set's GUID and then chains to the device constructor, which
        /// scans all batteries once more.
        /// </summary>
        public BatteryInfo(IProperties properties) : 
            this(Core.Instance.SystemInformation.Devices.GetDeviceByGuid(properties.GetValue("{GUID}").ToString()))
        {
        }

        /// <summary>
        /// Returns null when no property set qualifies. For the primary battery, a set with
        /// location "1" always replaces the current pick, and an unlocated set is taken only while
        /// nothing is picked, so two unlocated batteries give the first. For the secondary battery,
        /// the second unlocated set is picked, then any later set with location "2" or no location
        /// replaces it, so three unlocated batteries give the third.
        /// </summary>
        public static BatteryInfo Get(bool primary)
        {
            BatteryInfo battery = null;
            var unlocatedCount = 0;
            AccumulateBatteries(
                properties =>
                {
                    // Because of short-circuiting, the counter only advances for unlocated sets
                    // seen while the secondary battery is requested and nothing has been picked
                    // yet.
                    if (!primary && battery == null && string.IsNullOrEmpty(properties.GetStringValue("BatteryAPILocation")) && ++unlocatedCount == 2)
                    {
                        battery = new BatteryInfo(properties);
                        return;
                    }
                    battery = GenerateBatteryInfoByApiLocation(primary, properties, battery);
                });
            return battery;
        }

        /// <summary>
        /// Returns the given battery unchanged unless this property set qualifies, in which case a
        /// new instance built from the set replaces it.
        /// </summary>
        private static BatteryInfo GenerateBatteryInfoByApiLocation(bool primary, IProperties properties, BatteryInfo battery)
        {
            var apiLocation = properties.GetStringValue("BatteryAPILocation");
            // 1 = primary, 2 = secondary
            if ((primary && apiLocation == "1") ||
                (!primary && apiLocation == "2") ||
                (string.IsNullOrEmpty(apiLocation) && primary && battery == null) ||
                (string.IsNullOrEmpty(apiLocation) && !primary && battery != null))
            {
                battery = new BatteryInfo(properties);
            }
            return battery;
        }

        /// <summary>
        /// Refresh hook of the base class: rescans every battery and reapplies only the set that
        /// matches the stored device.
        /// </summary>
        protected override void OnPropertyUpdates()
        {
            AccumulateBatteries(
                properties => UpdatePropertiesByGuid(_device, properties));
        }

        /// <summary>
        /// Passes a new empty skip list and the shared property names; the callback receives the
        /// battery property sets that the device collection produces.
        /// </summary>
        private static void AccumulateBatteries(DeviceAccumulatorCallback accumulator)
        {
            var skipDetection = new List<string>();
            Core.Instance.SystemInformation.Devices
                .Accumulate(
                    "Battery",
                    skipDetection,
                    accumulator,
                    Properties);
        }

        /// <summary>
        /// Each new instance resolves its device and rescans every battery in its constructor, so
        /// listing n batteries causes n further scans.
        /// </summary>
        public static List<BatteryInfo> GetBatteries()
        {
            var batteries = new List<BatteryInfo>();
            AccumulateBatteries(
                (properties) => batteries.Add(new BatteryInfo(properties)));

            Log.Debug("The battery devices collection has " + batteries.Count + " members");
            return batteries;
        }

        [Obsolete("Just use GetBatteries()")]
        public static int GetBatteryCount()
        {
            return GetBatteries().Count;
        }

        /// <summary>
        /// Thresholds are ';'-separated "capacity,status" pairs. The result is the status of the
        /// smallest threshold at or above the given capacity, or the largest threshold's status
        /// when none is. For example, with "20,A;100,B", a capacity of 15 gives A, 60 gives B and
        /// 120 gives B.
        /// </summary>
        public static ActionItemStatus GetStatusFromCapacity(int capacity)
        {
            // The cache is only read while empty, so when the setting is missing or yields no
            // valid pairs, configuration is read again on every call.
            if(CapacityStatuses.Count == 0)
            {
                var thresholdsStr = Core.Instance.Configuration.GetAlternateSetting("cui", "alerts.battery.status.thresholds");
                if(!String.IsNullOrEmpty(thresholdsStr))
                {
                    Log.Debug("alerts.battery.status.thresholds value is " + thresholdsStr);
                    var thresholds = thresholdsStr.Split(new [] {';'}, StringSplitOptions.RemoveEmptyEntries);
                    foreach(var threshold in thresholds)
                    {
                        // An entry that does not split into exactly two non-empty parts is
                        // skipped.
                        var keyValue = threshold.Split(new [] {','}, StringSplitOptions.RemoveEmptyEntries);
                        if(keyValue.Length == 2)
                        {
                            int keyNum;
                            // A non-numeric key becomes 0, and a repeated key overwrites the
                            // earlier status after both values are logged.
                            var key = int.TryParse(keyValue[0], out keyNum) ? keyNum : 0;
                            if(CapacityStatuses.ContainsKey(key))
                            {
                                Log.Warn("CapacityStatuses already contains the key we are setting:  " + key);
                                Log.Warn("Current value is " + CapacityStatuses[key]);
                                Log.Warn("Updated value is " + keyValue[1]);
                            }
                            // The status name is matched ignoring case; a name that is not an
                            // ActionItemStatus member makes Enum.Parse throw.
                            CapacityStatuses[key] = (ActionItemStatus)Enum.Parse(typeof(ActionItemStatus), keyValue[1], true);
                        }
                    }
                }
            }

            // With no thresholds configured, every capacity maps to Failed.
            if (CapacityStatuses.Count == 0)
            {
                return ActionItemStatus.Failed;
            }

            // get the first status where the capacity is <= to the current capacity
            var status = CapacityStatuses
                .Where(kvp => capacity <= kvp.Key)
                .Select(kvp => kvp.Value)
                .DefaultIfEmpty(CapacityStatuses.Values[CapacityStatuses.Count - 1])
                .First();

            foreach (var kvp in CapacityStatuses)
            {
                Log.Debug("CapacityStatus [" + kvp.Key + "]=" + kvp.Value);
            }
            Log.Debug("GetStatusFromCapacity(" + capacity + ") returned: " + status);
            return status;
        }

        public string Guid { get; private set; }
        /// <summary>
        /// True when the API location is missing or equals 1, so any other location marks a
        /// secondary battery.
        /// </summary>
        public bool Primary { get; private set; }
        public String Name { get; private set; }
        public String Manufacturer { get; private set; }
        public String BarCode { get; private set; }
        /// <summary>
        /// Stays null until a charge value parses; a later failed parse keeps the previous value,
        /// and the same holds for WearPercent.
        /// </summary>
        public int? CurrentCharge { get; private set; }
        public int? WearPercent { get; private set; }
        public String Temperature { get; private set; }
        public bool IntegratedBattery { get; private set; }
        public bool InternalError { get; private set; }
        public String Condition { get; private set; }
        public Color Health { get; private set; }
        public DateTime ManufactureDate { get; private set; }
        public DateTime FirstUseDate { get; private set; }
        public DateTime WarrantyExpirationDate { get; private set; }
        /// <summary>
        /// Keeps its previous value, or the default DateTime at first, when either source date is
        /// unset.
        /// </summary>
        public DateTime WarrantyStartDate { get; private set; }
        public String Type { get; private set; }
        public WarrantyState WarrantyStatus { get; private set; }

        /// <summary>The battery may be returned for a replacement: it is under warranty.</summary>
        public bool IsRMAable
        {
            get { return WarrantyStatus == WarrantyState.UnderWarranty; }
        }

        /// <summary>
        /// Each read rebuilds the whole battery list.
        /// </summary>
        public static int CountOfNonIntegratedBatteries
        {
            get { return GetBatteries().Count(battery => !battery.IntegratedBattery);}
        }

        /// <summary>
        /// Rescans all batteries and applies the set whose GUID equals the Guid already stored on
        /// this instance.
        /// </summary>
        public void UpdateProperties()
        {
            DeviceAccumulatorCallback methodAccumulator = prop =>
                                                          {
                                                              if (prop.GetStringValue("{GUID}") == Guid)
                                                              {
                                                                  UpdateProperties(prop);
                                                              }
                                                          };
            Core.Instance.SystemInformation.Devices.Accumulate("Battery",
                                                                          new List<string>(),
                                                                          methodAccumulator,
                                                                          Properties);
        }

        /// <summary>
        /// Order matters here: the two dates must be set before the warranty dates are derived from
        /// them, and name, manufacturer, bar code, wear and charge must be set before
        /// DetectPublicError reads them.
        /// </summary>
        private void UpdateProperties(IProperties properties)
        {
            Guid = properties.GetStringValue("{GUID}");
            Name = properties.GetStringValue("BatteryName");
            
            Manufacturer = properties.GetStringValue("BatteryManufacturerName");
            var apiLocation = properties.GetIntValue("BatteryAPILocation");
            // For example, a missing location or 1 makes this battery primary, while 2 makes it
            // secondary.
            Primary = apiLocation == null || apiLocation == 1;
            BarCode = properties.GetStringValue("BatteryBarCodingNumber");
            int currentCharge;
            if (int.TryParse(properties.GetStringValue("BatteryCurrentChargePercentage"),
                             out currentCharge))
            {
                CurrentCharge = currentCharge;
                Log.Debug("CurrentCharge value is:" + CurrentCharge);
            }
            else
            {
                Log.Debug("Could not parse BatteryCurrentChargePercentage");
            }

            int wear;
            if (int.TryParse(properties.GetStringValue("BatteryDesignedCapacityPercentage"), out wear))
            {
                WearPercent = wear;
                Log.Debug("WearPercent value is " + WearPercent);
            }
            else
            {
                Log.Debug("Could not parse BatteryDesignedCapacityPercentage");
            }

            Temperature = properties.GetStringValue("BatteryTemperature");
            // A missing non-replaceable flag counts as a replaceable battery, which is what
            // CountOfNonIntegratedBatteries counts.
            IntegratedBattery = properties.GetBoolValue("BatteryNonReplaceable").GetValueOrDefault(false);

            CalculateManufactureDate(properties.GetStringValue("BatteryManufactureDate"));
            CalculateFirstUseDate(properties.GetStringValue("BatteryFirstUsedDate"));
            CalculateWarrantyStartDate();
            CalculateWarrantyExpirationDate(properties.GetStringValue("BatteryWarrantyPeriod"));
            
            Log.Debug("Manufacture date: " + ManufactureDate.ToLongDateString() + " First Use date: " + FirstUseDate.ToLongDateString());

            InternalError = DetectPublicError();

            BatteryCondition condition = GetBatteryCondition(properties.GetStringValue("BatteryConditionInternal"));
            BatteryHealthStatus health = CalculateBatteryHealthStatus(properties.GetStringValue("BatteryHealthInternal"));

            Condition = CreateConditionString(condition, health);
            Health = CreateHealthColor(condition, health);
            Type = properties.GetStringValue("BatteryChemistry");
        }

        /// <summary>
        /// Unparsable text maps to Health_Unknown, and any number above Health_Caution is clamped
        /// down to Health_Caution.
        /// </summary>
        private static BatteryHealthStatus CalculateBatteryHealthStatus(string healthProp)
        {
            int health;
            var tmpStatus = int.TryParse(healthProp, out health) ? health : (int)BatteryHealthStatus.Health_Unknown;

            if (tmpStatus > (int)BatteryHealthStatus.Health_Caution)
            {
                tmpStatus = (int)BatteryHealthStatus.Health_Caution;
            }
            return (BatteryHealthStatus)tmpStatus;
        }

        /// <summary>
        /// An empty string gives GetMinUtcDateTime(); otherwise the result is whatever
        /// TryParseDateWithUSCulture writes to its out argument.
        /// </summary>
        private static DateTime ParseDateProperty(String dateProperty)
        {
            var dateTime = Numeric.DateTimeUtility.GetMinUtcDateTime();
            if (!string.IsNullOrEmpty(dateProperty))
            {
                DateTimeParser.TryParseDateWithUSCulture(dateProperty, out dateTime);
            }
            return dateTime;
        }

        void CalculateManufactureDate(String manufactureDate)
        {
            ManufactureDate = ParseDateProperty(manufactureDate);
            if(ManufactureDate == Numeric.DateTimeUtility.GetMinUtcDateTime())
            {
                Log.Debug("Could not parse battery manufacture date: " + manufactureDate);
            }
        }

        void CalculateFirstUseDate(String firstUseDate)
        {
            FirstUseDate = ParseDateProperty(firstUseDate);
            if (FirstUseDate == Numeric.DateTimeUtility.GetMinUtcDateTime())           
            {
                Log.Debug("Could not parse battery manufacture date: " + firstUseDate);
            }
        }

        /// <summary>
        /// The start is the first-use date, capped at three months after manufacture. For example,
        /// made at month 0 and first used at month 5 gives month 3, while first used at month 1
        /// gives month 1. Both dates must be later than the min sentinel.
        /// </summary>
        void CalculateWarrantyStartDate()
        {
            var neverSet = Numeric.DateTimeUtility.GetMinUtcDateTime();
            if(FirstUseDate > neverSet && ManufactureDate > neverSet)
            {
                var threeMonthsAfterManufacture = ManufactureDate.AddMonths(3);
                WarrantyStartDate = FirstUseDate > threeMonthsAfterManufacture ? threeMonthsAfterManufacture : FirstUseDate;
                Log.Debug("Warranty start date " + WarrantyStartDate.ToLongDateString());
            }
            else
            {
                Log.Debug("Could not calculate warranty start date");
            }
        }

        /// <summary>
        /// Unparsable text yields Unknown; any parsed integer is cast as is, so bits outside the
        /// declared flags are kept but no check tests them.
        /// </summary>
        private static BatteryCondition GetBatteryCondition(String conditionStr)
        {
            int conditionFlags;
            if (int.TryParse(conditionStr, out conditionFlags))
            {
                return (BatteryCondition) conditionFlags;
            }
            return BatteryCondition.Unknown;
        }

        /// <summary>
        /// Flags take precedence over health: any of the four error bits gives Red even when health
        /// is normal, and a wrong adapter then gives Yellow. For example, 0x88 (trickle charge plus
        /// wrong adapter) gives Red. Unknown (0x400) matches none of the tested bits, so health
        /// alone decides.
        /// </summary>
        private static Color CreateHealthColor(BatteryCondition condition, BatteryHealthStatus health)
        {
            Log.Debug("Battery condition reported:" + condition);           
            if ((condition & BatteryCondition.HighTemperatureWarning) != 0 ||
                (condition & BatteryCondition.TrickleCharge) != 0 ||
                (condition & BatteryCondition.Overheated) != 0 ||
                (condition & BatteryCondition.PermanentError) != 0)
            {
                return Color.Red;
            }
            
            if ((condition & BatteryCondition.WrongACAdapterAttached) != 0)
            {
                return Color.Yellow;
            }

            switch (health)
            {
                case BatteryHealthStatus.Health_Normal:
                    return Color.Green;
                case BatteryHealthStatus.Health_Warning:
                    return Color.Yellow;
                case BatteryHealthStatus.Health_Caution:
                    return Color.Red;
                default:
                    return Color.Unknown;
            }
        }

        /// <summary>
        /// The warranty length defaults to one year and is never below one. If first use is more
        /// than a year after manufacture, expiration is the manufacture date itself. Between three
        /// months and a year, it is manufacture plus three months plus the length. Otherwise it is
        /// first use plus the length. For example, made at month 0 with a two-year period: used at
        /// month 6 expires at month 27, used at month 14 expires at month 0, and used at month 1
        /// expires at month 25.
        /// </summary>
        private void CalculateWarrantyExpirationDate(String warrantyPeriod)
        {
            var lengthOfWarrantyYears = 1;
            if (!String.IsNullOrEmpty(warrantyPeriod))
            {
                // On a failed parse the value becomes 0, which the Max below raises to 1.
                lengthOfWarrantyYears = int.TryParse(warrantyPeriod, out lengthOfWarrantyYears) ? lengthOfWarrantyYears : 0;
                lengthOfWarrantyYears = Math.Max(lengthOfWarrantyYears, 1); // 1 year is the minimum warranty length
            }

            if (FirstUseDate > ManufactureDate.AddYears(1))
            {
                WarrantyExpirationDate = ManufactureDate; // battery older than 1 year doesnt get a warranty
            }
            else if (FirstUseDate > ManufactureDate.AddMonths(3))
            {
                // The manufactured date is post manufacturer's "ready to ship to system build" intervals 
                // The user has chosen not to take the battery off the shelf and install it within the manufacturer date +3months validity window. 
                // The warranty expiration date would be "Manufacture Date" + 3 months + x years. 
                WarrantyExpirationDate = ManufactureDate.AddMonths(3).AddYears(lengthOfWarrantyYears);
            }
            else
            {
                WarrantyExpirationDate = FirstUseDate.AddYears(lengthOfWarrantyYears);
            }

            // An expiration equal to or earlier than the current local time counts as out of
            // warranty.
            WarrantyStatus = WarrantyExpirationDate > DateTime.Now ? WarrantyState.UnderWarranty : WarrantyState.OutOfWarranty;
        }

        /// <summary>
        /// Uses the same precedence as CreateHealthColor and turns the outcome into a localization
        /// key suffix; a health outside the three handled values keeps "unknown", which selects the
        /// ".condition.unknown" string.
        /// </summary>
        private static string CreateConditionString(BatteryCondition condition, BatteryHealthStatus health)
        {
            String colorString = "unknown";
            if ((condition & BatteryCondition.HighTemperatureWarning) != 0 || 
                (condition & BatteryCondition.TrickleCharge) != 0 || 
                (condition & BatteryCondition.Overheated) != 0 ||
                (condition & BatteryCondition.PermanentError) != 0)
            {
                Log.Debug("Battery condition reported error: " + condition);
                colorString = "red";
            }
            else if((condition & BatteryCondition.WrongACAdapterAttached) != 0)
            {
                Log.Debug("Battery condition reported WrongACAdapterAttached " + condition);
                colorString = "yellow";
            }
            else
            {
                switch (health)
                {
                    case BatteryHealthStatus.Health_Normal:
                        Log.Debug("Battery health reported normal: " + health);
                        colorString = "green";
                        break;
                    case BatteryHealthStatus.Health_Warning:
                        Log.Debug("Battery health reported warning: " + health);
                        colorString = "yellow";
                        break;
                    case BatteryHealthStatus.Health_Caution:
                        Log.Debug("Battery health reported caution: " + health);
                        colorString = "red";
                        break;
                }
            }

            return Core.Instance.Localization.GetAlternateString("scriptlets", "BatteryStatus.text.condition." + colorString);
        }

        /// <summary>
        /// True only when all five fields are null, so a single populated value clears the error.
        /// </summary>
        private bool DetectPublicError()
        {
            return Name == null && Manufacturer == null && BarCode == null && WearPercent == null &&
                   CurrentCharge == null;
        }
    }
}

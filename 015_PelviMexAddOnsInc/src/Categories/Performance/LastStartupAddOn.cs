/*
 * Shows when the machine last started, next to a restart link that asks for confirmation before
 * rebooting. The start time is the current local time minus the system uptime. Uptime comes from
 * the "System Up Time" performance counter, or from Environment.TickCount if reading the counter
 * throws. A zero uptime becomes the minimum UTC date, and the information view then shows nothing.
 */
using System;
using System.Diagnostics;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.Numeric;

namespace PelviMex.AddOns.Inc.Categories.Performance {
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<PerformanceCategoryType>))]
    public class LastStartupAddOn : SingletonMiniActionItemBase {
        public LastStartupAddOn() {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (PerformanceAddOn));
            Priority = 150;
        }

        protected override void SetTemplateDataForAttention(PelviMex.AddOn.ActionItemStatus proposedStatus,
                                                            ViewTemplateData templateData) {
        }

        protected override void SetTemplateDataForInformation(PelviMex.AddOn.ActionItemStatus propopsedStatus, ViewTemplateData templateData) {
            DateTime lastStartup = LastStartupDateTime();
            // The minimum UTC date is the value LastStartupDateTime returns for a zero uptime.
            if (lastStartup == DateTimeUtility.GetMinUtcDateTime())
            {
                return;
            }
            InformationTable table = new InformationTable();
            table.Margin = new Margin(10);
            // The "g" format prints the short date and short time in the current culture.
            table.AddRow(GetLocalizedString("performance.last.start.label"), lastStartup.ToString("g"), GetLocalizedString("label.restart-computer"), Core.Instance.ActionFactory.CreateShowConfirmationForAction(GetLocalizedString("label.restart-computer"), GetLocalizedString("performance.restart.warning"), Core.Instance.ActionFactory.CreateRebootComputer()), "Reboot");
            templateData.AddElement(table);
        }

        private DateTime LastStartupDateTime() {
            TimeSpan uptime = GetUpTime();
            Core.Instance.GetLogger(typeof (LastStartupAddOn)).Info("System Uptime: " + uptime);
            if (uptime == TimeSpan.Zero) {
                return DateTimeUtility.GetMinUtcDateTime();
            }
            // DateTime.Now makes the result local time. For example, an uptime of 2 hours read at
            // 14:30 gives 12:30 on the same day.
            return DateTime.Now - uptime;
        }

        private static TimeSpan GetUpTime() {
            try {
                float seconds = 0;
                using(PerformanceCounter performanceCounter = new PerformanceCounter("System", "System Up Time")) {
                    performanceCounter.NextValue();//First value is always 0
                    seconds = performanceCounter.NextValue();
                }
                Core.Instance.GetLogger(typeof (LastStartupAddOn)).Info("System uptime: " + TimeSpan.FromSeconds(seconds));
                return TimeSpan.FromSeconds(seconds);
            } catch(Exception e) {
                Core.Instance.GetLogger(typeof (LastStartupAddOn)).Info("Exception accessing performance counter: " + e);
                Core.Instance.GetLogger(typeof (LastStartupAddOn)).Info(
                    "Getting last startup info from Environment.TickCount");
                // Environment.TickCount is a signed int counting milliseconds, so it rolls over
                // after about 24.9 days of uptime.
                int tickCount = Environment.TickCount;
                // A positive tick count has not wrapped, so it is the uptime in milliseconds as it
                // stands.
                if(tickCount > 0) {
                    return TimeSpan.FromMilliseconds(tickCount);
                }
                // A count of exactly zero is taken as having just wrapped, which gives
                // Int32.MaxValue milliseconds, about 24.9 days.
                if(tickCount == 0) {
                    return TimeSpan.FromMilliseconds(Int32.MaxValue);
                }
                // A negative count has passed Int32.MaxValue, and tickCount - Int32.MinValue
                // measures how far into the negative range it has gone. For tickCount = -1 that is
                // 2147483647, so the total is 2 × 2147483647 ms, about 49.7 days.
                return TimeSpan.FromMilliseconds(Int32.MaxValue).Add(TimeSpan.FromMilliseconds(tickCount - Int32.MinValue));
            }
        }
    }
}

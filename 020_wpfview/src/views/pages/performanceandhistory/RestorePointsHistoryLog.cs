/*
 * Tracks system restore points day by day across the history range, with one list per day in
 * restoreLogs, indexed by whole days since StartDate. UpdateLogsImp fills the lists in bulk from
 * every device that has the restore-point capability. Later arrivals and removals come from a
 * nested observer registered with the enumeration manager; this class checks them against the date
 * range and applies them on the UI thread through MainController.Invoke. Each change it applies
 * updates the day's state and tooltip, then is raised again through the public events with the day
 * index and a flag saying whether the day's state flipped. Day lists are kept newest first, and
 * GetHistoryEntries turns one of them into display entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using zalnono;
using meldanix.controllers;
using meldanix.models.datetime;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using wpfview.views.pages.performanceandhistory.RENBELIX;
using DateTime = System.DateTime;
using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

namespace wpfview.views.pages.performanceandhistory
{
    class RestorePointsHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// One inner list per day, added by AddEmptyLogsForDay and emptied by ClearLogs, so index N
        /// holds points created N days after StartDate, ordered by descending Time.
        /// </summary>
        private readonly List<List<SystemRestorePoint>> restoreLogs;
        /// <summary>
        /// Created and subscribed in the constructor; its events feed restorePointAdded and
        /// restorePointRemoved.
        /// </summary>
        private readonly RestorePointDeviceObserver observer;

        public RestorePointsHistoryLog(string localizedName) : base(localizedName)
        {
            restoreLogs = new List<List<SystemRestorePoint>>();
            observer = new RestorePointDeviceObserver();
            observer.RestorePointAdded += restorePointAdded;
            observer.RestorePointRemoved += restorePointRemoved;
            // The refresh is requested after both handlers are attached, so any notifications it
            // produces reach them.
            PelviMex.Core.Instance.SystemInformation.RequestRefreshOfDevices("SystemRestorePoints");
        }

        /// <summary>
        /// Shared by this class's public events and by the nested observer's events.
        /// </summary>
        public delegate void RestorePointEventHandler(object sender, RestorePointEventArgs e);
        public event RestorePointEventHandler RestorePointAdded;
        public event RestorePointEventHandler RestorePointRemoved;

        /// <summary>
        /// Immutable pair of creation time and description. Instances with equal values count as
        /// equal, and the Contains and Remove calls rely on this to match a freshly built point
        /// against the stored one.
        /// </summary>
        public class SystemRestorePoint
        {
            public readonly DateTime Time;
            public readonly string Description;

            public SystemRestorePoint(DateTime time, string description)
            {
                Time = time;
                Description = description;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                // Objects of any other type fall back to object.Equals, which compares references.
                if (!(obj is SystemRestorePoint))
                    return base.Equals(obj);

                var srp = obj as SystemRestorePoint;
                return srp.Time == Time && srp.Description == Description;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// The observer uses the one-argument constructor, which leaves UpdatedDayState false and
        /// DayIndex 0; this class's public events always carry the three-argument form.
        /// </summary>
        public class RestorePointEventArgs : EventArgs
        {
            public readonly SystemRestorePoint RestorePoint;
            /// <summary>
            /// True when the change moved the day between empty and non-empty, meaning its first
            /// point was added or its last point was removed.
            /// </summary>
            public readonly bool UpdatedDayState;
            public readonly int DayIndex;

            public RestorePointEventArgs(SystemRestorePoint restorePoint)
            {
                RestorePoint = restorePoint;
            }

            public RestorePointEventArgs(SystemRestorePoint restorePoint, bool updatedDayState, int dayIndex)
            {
                RestorePoint = restorePoint;
                UpdatedDayState = updatedDayState;
                DayIndex = dayIndex;
            }
        }

        /// <summary>
        /// This object handles notifications about restore points added or removed and then
        /// relays the information to the restore point history object so it can be displayed
        /// </summary>
        private class RestorePointDeviceObserver : EnumerationObserver
        {
            /// <summary>
            /// Registering here means notifications can start as soon as the owning log constructs
            /// the observer.
            /// </summary>
            public RestorePointDeviceObserver()
            {
                MainController.Instance.EnumerationManager.RegisterEnumerationObserver(this);
            }

            public event RestorePointEventHandler RestorePointAdded;
            public event RestorePointEventHandler RestorePointRemoved;

            private void OnRestorePointRemoved(DeviceProperty creationTime, DeviceProperty description)
            {
                // Nothing is raised if either property is missing or if no one has subscribed.
                if (creationTime == null || description == null || RestorePointRemoved == null)
                    return;

                DateTime dT;
                PelviMex.Utilities.Numeric.DateTimeParser.TryParseDateWithUSCulture(creationTime.value().toString(), out dT);
                // The event carries a new SystemRestorePoint rather than a stored one, and only
                // value equality links it to the entry in restoreLogs.
                RestorePointRemoved(this, new RestorePointEventArgs(new SystemRestorePoint(dT, description.value().toString())));
            }

            private void OnRestorePointAdded(DeviceProperty creationTime, DeviceProperty description)
            {
                if (creationTime == null || description == null || RestorePointAdded == null)
                    return;

                DateTime dT;
                PelviMex.Utilities.Numeric.DateTimeParser.TryParseDateWithUSCulture(creationTime.value().toString(), out dT);
                RestorePointAdded(this, new RestorePointEventArgs(new SystemRestorePoint(dT, description.value().toString())));
            }

            public override void handleDeviceAboutToBeRemoved(Device device)
            {
                // Only devices with the restore-point capability are reported, and only once
                // system information gathering reports complete.
                if (PelviMex.SystemInformationGathered.Instance.IsComplete && device.capabilities().isCapable(DeviceCapability.SystemRestorePoint()))
                {
                    OnRestorePointRemoved(device.property("SystemRestorePoint_CreationTime"), device.property("SystemRestorePoint_Description"));
                }
            }

            public override void handleNewDevice(Device device)
            {
                if (PelviMex.SystemInformationGathered.Instance.IsComplete && device.capabilities().isCapable(DeviceCapability.SystemRestorePoint()))
                {
                    OnRestorePointAdded(device.property("SystemRestorePoint_CreationTime"), device.property("SystemRestorePoint_Description"));
                }
            }
        }

        private void restorePointRemoved(object sender, RestorePointEventArgs e)
        {
            // The points are compared by calendar date, so a point late on EndDate still counts,
            // while points outside the range are dropped before any thread switch.
            if (e.RestorePoint.Time.Date < StartDate || e.RestorePoint.Time.Date > EndDate)
            {
                return;
            }

            // For example, with StartDate at 00:00 on the 1st, a point at 14:00 on the 3rd is 2
            // days and 14 hours later, which truncates to index 2.
            int dayIndex = (e.RestorePoint.Time - StartDate).Days;

            // RemoveRestorePoint checks the index again against the list count at the moment the
            // call actually runs.
            MainController.Instance.Invoke(() => RemoveRestorePoint(e, dayIndex));
        }

        // removes restore point on the UI thread
        private void RemoveRestorePoint(RestorePointEventArgs e, int dayIndex)
        {
            // We may not know about this restore point, so...
            if (dayIndex < 0 || dayIndex >= restoreLogs.Count || !restoreLogs[dayIndex].Contains(e.RestorePoint))
            {
                // Points that are unknown or fall outside the current lists are ignored, and no
                // event is raised for them.
                return;
            }

            // Remove matches by Equals, so it deletes the stored point that has the same time and
            // description.
            restoreLogs[dayIndex].Remove(e.RestorePoint);

            var dayStateUpdated = false;
            if (restoreLogs[dayIndex].Count == 0)
            {
                // The last point of the day is gone, so the day returns to Clear and its tooltip
                // is dropped; otherwise the tooltip is rebuilt from the points that remain.
                dayStates[dayIndex] = DayState.Clear;
                toolTips[dayIndex] = null;
                dayStateUpdated = true;
            }
            else
            {
                toolTips[dayIndex] = GetHistoryToolTip(dayIndex);
            }

            OnRestorePointRemoved(e.RestorePoint, dayStateUpdated, dayIndex);
        }

        private void restorePointAdded(object sender, RestorePointEventArgs e)
        {
            if (e.RestorePoint.Time.Date < StartDate || e.RestorePoint.Time.Date > EndDate)
            {
                return;
            }

            int dayIndex = (e.RestorePoint.Time - StartDate).Days;

            MainController.Instance.Invoke(() => AddRestorePoint(e, dayIndex));
        }

        // Adds restore point on the UI thread
        private void AddRestorePoint(RestorePointEventArgs e, int dayIndex)
        {
            // The Contains test stops a point that UpdateLogsImp already loaded from being
            // inserted a second time when the observer reports it too.
            if (dayIndex < 0 || dayIndex >= restoreLogs.Count || restoreLogs[dayIndex].Contains(e.RestorePoint))
            {
                return;
            }

            dayStates[dayIndex] = DayState.Information;
            InsertRestorePoint(e.RestorePoint.Time, dayIndex, e.RestorePoint);
            toolTips[dayIndex] = GetHistoryToolTip(dayIndex);

            // A count of 1 after the insert means the day was empty before, so its state has just
            // changed to Information.
            OnRestorePointAdded(e.RestorePoint, restoreLogs[dayIndex].Count == 1, dayIndex);
        }

        /// <summary>
        /// Passes the applied change, with its day index, on to subscribers of this log; nothing is
        /// raised when there are none.
        /// </summary>
        private void OnRestorePointRemoved(SystemRestorePoint restorePoint, bool dayStateUpdated, int dayIndex)
        {
            if (RestorePointRemoved == null)
            {
                return;
            }

            RestorePointRemoved(this, new RestorePointEventArgs(restorePoint, dayStateUpdated, dayIndex));
        }

        private void OnRestorePointAdded(SystemRestorePoint restorePoint, bool dayStateUpdated, int dayIndex)
        {
            if (RestorePointAdded == null)
            {
                return;
            }

            RestorePointAdded(this, new RestorePointEventArgs(restorePoint, dayStateUpdated, dayIndex));
        }

        protected override void ClearLogs()
        {
            restoreLogs.Clear();
        }

        /// <summary>
        /// Appends an empty day, so restoreLogs is indexed by the same dayIndex as dayStates and
        /// toolTips.
        /// </summary>
        protected override void AddEmptyLogsForDay()
        {
            restoreLogs.Add(new List<SystemRestorePoint>());
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            var isHistoryUpdated = false;
            // Scans every current restore-point device on each update, not only new ones.
            var rpDevices = asapicsharp.getDevices(DeviceCapability.SystemRestorePoint());
            foreach (var device in rpDevices)
            {
                if (device == null)
                    continue;

                var creationTime = device.property("SystemRestorePoint_CreationTime");
                var description = device.property("SystemRestorePoint_Description");
                DateTime dT;

                if (creationTime == null || description == null)
                    continue;

                PelviMex.Utilities.Numeric.DateTimeParser.TryParseDateWithUSCulture(creationTime.value().toString(), out dT);

                if (dT < StartDate || dT > EndDate)
                    continue;

                // Same truncating day arithmetic as in the event handlers.
                var dayIndex = (dT - StartDate).Days;

                var srp = new SystemRestorePoint(dT, description.value().toString());

                // Points already present are skipped, so only new points make this method return
                // true; the day is marked Information in both cases.
                if (!restoreLogs[dayIndex].Contains(srp))
                {
                    InsertRestorePoint(dT, dayIndex, srp);
                    isHistoryUpdated = true;
                }
                dayStates[dayIndex] = DayState.Information;
            }

            return isHistoryUpdated;
        }

        /// <summary>
        /// Keeps each day's list newest first by inserting before the first entry that is strictly
        /// older, or at the end if there is none. With 18:00, 12:00, 09:00, a new 12:00 passes
        /// 18:00 and the existing 12:00 (both &gt;=) and lands at index 2. A 20:00 point lands at
        /// index 0, and 08:00 is appended.
        /// </summary>
        private void InsertRestorePoint(DateTime eventDate, int dayIndex, SystemRestorePoint srp)
        {
            int insertIndex = -1;
            for (int i = 0; i < restoreLogs[dayIndex].Count; ++i)
            {
                if (restoreLogs[dayIndex][i].Time >= eventDate)
                    continue;

                insertIndex = i;
                break;
            }

            if (insertIndex >= 0)
            {
                restoreLogs[dayIndex].Insert(insertIndex, srp);
            }
            else
            {
                restoreLogs[dayIndex].Add(srp);
            }
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            // Days outside the range, and days with no points, fall back to the base class.
            if (day < StartDate || day > EndDate)
                return base.GetHistoryEntries(day);

            int dayIndex = (day - StartDate).Days;
            if (restoreLogs[dayIndex].Count <= 0)
                return base.GetHistoryEntries(day);

            var entries = new List<IHistoryEntry>();
            // The RENBELIX style adds a title entry first. Because of the HistoryEntry alias
            // above, both branches of the loop construct RENBELIXHistoryEntry, one per point,
            // newest first.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
            { entries.Add(new TitleHistoryEntry(MeldanixLocalization.GetString("Category.restore.points"))); }
            foreach (var restorePointDevice in restoreLogs[dayIndex])
            {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
                {
                    entries.Add(new RENBELIXHistoryEntry(Category.RestorePoints, restorePointDevice));
                }
                else
                {
                    entries.Add(new HistoryEntry(Category.RestorePoints, restorePointDevice));
                }
            }
            return entries;
        }

        /// <summary>
        /// Entries come straight from the in-memory lists, so there is nothing to prepare in the
        /// background.
        /// </summary>
        public override void PreCacheDay(DateTime day, BackgroundWorker bgw) { }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // The tooltip is given the day's live list, which the add and remove paths rebuild it
            // from after each change.
            return new HistoryToolTip(Category.RestorePoints, restoreLogs[dayIndex]);
        }
    }
}

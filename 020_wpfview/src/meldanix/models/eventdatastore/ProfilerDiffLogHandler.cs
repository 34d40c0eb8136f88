using System.Collections.Generic;
using System.ComponentModel;
using meldanix.models.systemhistory;

namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// Collects the changes of profiler diff logs by change type. With no capabilities, every change goes to Changes;
    /// with capabilities (the operating system's), only changes of devices under those capabilities count, and they
    /// are split into services (devices with a service description) and startup programs. In a history, the same
    /// device is listed once per change type: the latest log stands.
    /// </summary>
    public class ProfilerDiffLogHandler
    {
        private readonly bool isHistory;
        private readonly List<string> capabilities;
        private readonly BackgroundWorker bgw;

        public ProfilerDiffLogHandler(bool isHistory, List<string> capabilities, BackgroundWorker bgw)
        {
            this.isHistory = isHistory;
            this.capabilities = capabilities;
            this.bgw = bgw;
        }

        public Dictionary<ChangeType, List<Change>> Changes { get; } = NewChanges();
        public Dictionary<ChangeType, List<Change>> ServicesChanges { get; } = NewChanges();
        public Dictionary<ChangeType, List<Change>> StartupProcessChanges { get; } = NewChanges();

        public bool Cancelled
        {
            get { return bgw != null && bgw.CancellationPending; }
        }

        public void HandleChange(Change change, string capability)
        {
            if (capabilities.Count == 0)
            {
                Add(Changes, change);
            }
            else if (capabilities.Contains(capability))
            {
                Add(change.Properties.ContainsKey("ServiceDescription") ? ServicesChanges : StartupProcessChanges, change);
            }
        }

        private void Add(Dictionary<ChangeType, List<Change>> changes, Change change)
        {
            var list = changes[change.ChangeType];
            if (isHistory)
            {
                list.RemoveAll(c => c.DeviceName == change.DeviceName && c.DeviceType == change.DeviceType);
            }
            list.Add(change);
        }

        private static Dictionary<ChangeType, List<Change>> NewChanges()
        {
            return new Dictionary<ChangeType, List<Change>>
            {
                { ChangeType.Added, new List<Change>() },
                { ChangeType.Removed, new List<Change>() },
                { ChangeType.Changed, new List<Change>() }
            };
        }
    }
}

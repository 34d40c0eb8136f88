/*
 * Iterate walks the logs in list order, or sorted by timestamp when inTimeOrder is set, and passes
 * one shared ChangeVisitor to each log's accept. The visitor builds a Change for each device
 * callback. It sends added and removed devices to the handler at once. It holds a changed device
 * in its fields until the matching exit callback, so the property changes visited in between are
 * attached before the handler sees it. Cancellation is checked before each log and again before
 * each device.
 */
using System.Collections.Generic;
using System.Linq;
using zalnono;
using meldanix.models.datetime;
using meldanix.models.systemhistory;

namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// Walks profiler diff logs (oldest first when asked to keep time order) and hands each device change the engine
    /// reports to a ProfilerDiffLogHandler, until the handler's worker is cancelled.
    /// </summary>
    public class ProfilerDiffLogIterator
    {
        private readonly List<ProfilerDiffLog> logs;
        private readonly ProfilerDiffLogHandler handler;
        private readonly bool inTimeOrder;

        public ProfilerDiffLogIterator(List<ProfilerDiffLog> logs, ProfilerDiffLogHandler handler, bool inTimeOrder)
        {
            this.logs = logs;
            this.handler = handler;
            this.inTimeOrder = inTimeOrder;
        }

        public void Iterate()
        {
            // One visitor serves every log, so its pending-change fields carry over from one log
            // to the next.
            var visitor = new ChangeVisitor(handler);
            // OrderBy is stable, so logs with equal timestamps keep their list order, and the
            // caller's list itself is not reordered.
            foreach (var log in inTimeOrder ? logs.OrderBy(l => l.timeStamp().ToSystemDateTime()).ToList() : logs)
            {
                // Checked only between logs; inside a log, Handle checks it again for each device,
                // so cancellation takes effect at the next device.
                if (handler.Cancelled)
                {
                    return;
                }
                log.accept(visitor);
            }
        }

        private class ChangeVisitor : IProfilingChangeVisitor
        {
            private readonly ProfilerDiffLogHandler handler;
            /// <summary>
            /// The changed device's Change, kept from its visit to its exit; while it is null,
            /// visitPropertyChanged adds nothing.
            /// </summary>
            private Change changed;
            private string changedCapability;

            public ChangeVisitor(ProfilerDiffLogHandler handler)
            {
                this.handler = handler;
            }

            public override void visitDeviceAdded(DeviceAdded change) { Handle(ChangeType.Added, change.device()); }
            public override void visitGenericDeviceAdded(GenericDeviceAdded change) { Handle(ChangeType.Added, change.device()); }
            public override void visitGenericDeviceRemoved(GenericDeviceRemoved change) { Handle(ChangeType.Removed, change.device()); }
            public override void visitDeviceChanged(DeviceChanged change) { Handle(ChangeType.Changed, change.newDevice()); }
            public override void visitGenericDeviceChanged(GenericDeviceChanged change) { Handle(ChangeType.Changed, change.newDevice()); }
            public override void exitDeviceChanged(DeviceChanged change) { ExitChanged(); }
            public override void exitGenericDeviceChanged(GenericDeviceChanged change) { ExitChanged(); }

            // The property changes of a changed device come between its visit and its exit.
            public override void visitPropertyChanged(PropertyChanged change)
            {
                changed?.PropertyChanges.Add(new PropertyValueChange(change.newProperty().localizedName(), change.oldProperty().value(), change.newProperty().value()));
            }

            private void ExitChanged()
            {
                if (changed != null)
                {
                    handler.HandleChange(changed, changedCapability);
                }
                // Cleared in every case, so later property changes cannot attach to a change that
                // was already handled.
                changed = null;
            }

            private void Handle(ChangeType type, Device device)
            {
                if (device == null || handler.Cancelled)
                {
                    return;
                }
                var properties = new Dictionary<string, PropertyNameValuePair>();
                var all = device.getProperties();
                foreach (DeviceProperty property in all)
                {
                    // Keyed by property key, so a duplicate key keeps the last property; the flag
                    // is true only for the Internal category.
                    properties[property.key()] = new PropertyNameValuePair(property.localizedName(), property.value().toString(),
                        property.category().operatorEquals(PropertyCategory.Internal()));
                }
                var deviceType = device.deviceType().localizedDescription();
                var parent = device.parent();
                var change = new Change(type, device.name(), deviceType, properties);
                // A device with a parent is reported under the parent's type description, and one
                // without a parent under its own.
                var capability = parent != null ? parent.deviceType().localizedDescription() : deviceType;
                // Changed is deferred until ExitChanged so its property changes can be added;
                // other types go out now.
                if (type == ChangeType.Changed)
                {
                    changed = change;
                    changedCapability = capability;
                }
                else
                {
                    handler.HandleChange(change, capability);
                }
            }
        }
    }
}

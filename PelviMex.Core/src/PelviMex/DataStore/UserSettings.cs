/*
 * Reads and writes the user's settings through the shared meta data store and tells registered
 * delegates when some of them change. Each setting lives under "settings." plus its name, and list
 * settings are kept as one joined string: categories are joined by newlines, alert levels by
 * commas. A setter compares the new value with what its getter returns now, and it writes and
 * notifies only when they differ, so setting the same value twice notifies at most once. The
 * constructor also builds the proxy, drive space manager and scheduled-task helpers over the same
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelviMex.AddOn;

namespace PelviMex.DataStore
{
    /// <summary>
    /// The user's settings, each kept in the data store under "settings.&lt;name&gt;" (group "settings"); a setting the user
    /// has not changed reads as its default.
    /// </summary>
    public class UserSettings : ISettings
    {
        private readonly MetaDataStore _store;
        /// <summary>
        /// Raised by Set only after the joined category list has actually changed and been written.
        /// </summary>
        private event ExecuteOperationDelegate DisabledCategoriesChanged;
        private event ExecuteOperationDelegate DriveSpaceManagerViewChanged;
        private event ExecuteOperationDelegate TrackUsageDataChanged;

        public UserSettings(MetaDataStore store)
        {
            _store = store;
            ProxyInfo = new ProxyInfo(store);
            DriveSpaceManagerInfo = new DriveSpaceManagerInfo(store);
            // When GetEntryAssembly returns null, the task gets an empty program path instead of
            // failing on Location.
            string program = Assembly.GetEntryAssembly() == null ? "" : Assembly.GetEntryAssembly().Location;
            ScheduledTask = new MeldanixTask(store, "BackgroundScan", program, "-backgroundmon");
        }

        public IProxyInfo ProxyInfo { get; private set; }
        public IDriveSpaceManagerInfo DriveSpaceManagerInfo { get; private set; }
        public IMeldanixTask ScheduledTask { get; private set; }

        private bool Get(string name, bool fallback)
        {
            // When GetBool returns null, the given default applies; for example, a
            // SystemTrayEnabled the user never changed reads true.
            return _store.GetBool("settings." + name) ?? fallback;
        }

        /// <summary>Stores the value; when it differs from the current one, tells those registered.</summary>
        private void Set(string name, object value, object current, ExecuteOperationDelegate changed)
        {
            // This is the static object.Equals, so boxed bools compare by value and null equals
            // null; storing the current value again writes nothing and raises no event.
            if (Equals(value, current)) return;
            // Values are stored as text: bools through ToString, lists already joined by the
            // caller, and null as an empty string.
            _store.WriteValue("settings." + name, value == null ? "" : value.ToString(), "settings");
            // The delegate runs after the write, so a subscriber that reads the property back sees
            // the new value.
            if (changed != null) changed();
        }

        /// <summary>The categories the user has turned off, by name.</summary>
        public List<string> DisabledCategories
        {
            // Empty entries are dropped, so a stored "a\n\nb" gives [a, b].
            get { return _store.GetValue("settings.DisabledCategories").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList(); }
            // The comparison is on the joined text, so the same names in the same order are no
            // change, while a reordered list counts as a change and notifies.
            set { Set("DisabledCategories", string.Join("\n", value), string.Join("\n", DisabledCategories), DisabledCategoriesChanged); }
        }

        public void RegisterForDisabledCategoriesChanged(ExecuteOperationDelegate onChanged)
        {
            DisabledCategoriesChanged += onChanged;
        }

        /// <summary>The drive space manager shows the file types (pie) rather than the folders.</summary>
        public bool DriveSpaceManagerPieView
        {
            // Defaults to true, the file-type (pie) view.
            get { return Get("DriveSpaceManagerPieView", true); }
            set { Set("DriveSpaceManagerPieView", value, DriveSpaceManagerPieView, DriveSpaceManagerViewChanged); }
        }

        public void RegisterForDriveSpaceManagerViewChanged(ExecuteOperationDelegate onChanged)
        {
            DriveSpaceManagerViewChanged += onChanged;
        }

        public void UnregisterForDriveSpaceManagerViewChanged(ExecuteOperationDelegate onChanged)
        {
            DriveSpaceManagerViewChanged -= onChanged;
        }

        public List<ActionItemStatus> EnabledNotificationAlertLevels
        {
            get
            {
                var levels = new List<ActionItemStatus>();
                // Entries that Enum.TryParse rejects are skipped without a warning; an empty
                // stored value gives an empty list, because "" does not parse.
                foreach (string name in _store.GetValue("settings.EnabledNotificationAlertLevels").Split(','))
                {
                    ActionItemStatus level;
                    if (Enum.TryParse(name, out level)) levels.Add(level);
                }
                return levels;
            }
            // The current list is rebuilt from the store before it is joined, so unparsable stored
            // names cannot make an equal list look changed; no event is raised for this setting.
            set { Set("EnabledNotificationAlertLevels", string.Join(",", value), string.Join(",", EnabledNotificationAlertLevels), null); }
        }

        public bool SystemTrayEnabled
        {
            // Like the other switches below, this reads true until the user has stored a value.
            get { return Get("SystemTrayEnabled", true); }
            set { Set("SystemTrayEnabled", value, SystemTrayEnabled, null); }
        }

        public bool PlaySoundOnNewContent
        {
            get { return Get("PlaySoundOnNewContent", true); }
            set { Set("PlaySoundOnNewContent", value, PlaySoundOnNewContent, null); }
        }

        public bool ShowToolbarOnLaunch
        {
            get { return Get("ShowToolbarOnLaunch", true); }
            set { Set("ShowToolbarOnLaunch", value, ShowToolbarOnLaunch, null); }
        }

        public bool ToolbarEnabled
        {
            get { return Get("ToolbarEnabled", true); }
            set { Set("ToolbarEnabled", value, ToolbarEnabled, null); }
        }

        /// <summary>Whether the user lets usage data be tracked; null until the user has chosen.</summary>
        public bool? TrackUsageData
        {
            // There is no default here, so a missing value stays null, meaning the user has not
            // chosen yet.
            get { return _store.GetBool("settings.TrackUsageData"); }
            // Going from null to false counts as a change under Equals and notifies the
            // TrackUsageData subscribers.
            set { Set("TrackUsageData", value, TrackUsageData, TrackUsageDataChanged); }
        }

        public void RegisterForTrackUsageDataChanged(ExecuteOperationDelegate onChanged)
        {
            TrackUsageDataChanged += onChanged;
        }
    }
}

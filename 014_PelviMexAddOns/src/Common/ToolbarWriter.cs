/*
 * Tracks the action-item statuses of the child add-ons in one view category and writes a toolbar
 * summary of them into the registry. Subscribe waits for add-on metadata and loads the category's
 * add-ons; for each parent view it records the children in childAddOns and listens to their
 * StatusChanged events, and any new child or changed status raises DataUpdated. Write then counts
 * statuses from childAddOns to pick a badge and tooltip, creates fixed menu subkeys and writes the
 * values under a writable machine-wide key. Registry writes pass through a per-key cache that
 * skips values whose text has not changed since the last write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using PelviMex.AddOn;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Messages;


namespace PelviMex.AddOns.Common
{
    public class ToolbarWriter
    {
        /// <summary>
        /// Kept current by the message manager's NewMessageCountChanged event and used only for the
        /// tooltip text.
        /// </summary>
        private int newMessageCount;

        /// <summary>
        /// Per-child record, keyed by the child's id string; Status is overwritten whenever the
        /// child reports a different status.
        /// </summary>
        private class ChildAddOnInfo
        {
            public IParent<ITypeProvider> Parent { get; set; }
            public IProcessUniqueIdentification ParentId { get; set; }
            public IProcessUniqueIdentification Id { get; set; }
            public ActionItemStatus Status { get; set; }
        }

        /// <summary>
        /// Written to the registry by name through ToString, for example "RED".
        /// </summary>
        protected enum Badges
        {
            NONE,
            RED,
            YELLOW,
            GREEN
        }

        public string ViewCategory
        {
            get;
            private set;
        }
        /// <summary>
        /// Sorted by child id, so GetDebugString lists children in id order; every access locks on
        /// this list.
        /// </summary>
        private readonly SortedList<string, ChildAddOnInfo> childAddOns = new SortedList<string, ChildAddOnInfo>();
        /// <summary>
        /// Maps a key's full name to value names and the last text written for each, so repeated
        /// writes of unchanged text are skipped.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> registryValuesCache = new Dictionary<string, Dictionary<string, string>>();
        protected string subKeyName = "Toolbar";

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(ToolbarWriter));
        /// <summary>
        /// Null until the setting is first read, after which the cached answer is reused for the
        /// lifetime of this writer.
        /// </summary>
        private bool? writeDebugString;
        private bool? writeHideToolbar;

        public ToolbarWriter(string viewCategory)
        {
            ViewCategory = viewCategory;
        }

        /// <summary>
        /// A true result from IfNotCompleteSubscribe makes the handler run right away on this
        /// thread.
        /// </summary>
        public void Subscribe()
        {
            // Recheck data when metadata loaded
            if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(OnAddOnMetaDataLoaded))
            {
                OnAddOnMetaDataLoaded(AddOnMetaDataLoaded.Instance);
            }

            // Once the manager is available, hooks count changes and seeds the current count so
            // the tooltip is correct before the first change event.
            MessageManager.GetAsync(messageManager =>
            {
                messageManager.NewMessageCountChanged += messageManager_NewMessageCountChanged;
                newMessageCount = messageManager.NewMessageCount;
            });
        }

        void messageManager_NewMessageCountChanged()
        {
            newMessageCount = MessageManager.Get.NewMessageCount;
        }

        /// <summary>
        /// Converts a value to the text used for cache comparison and logging, while the registry
        /// receives the original object; {"a","b"} becomes "a b " with a trailing space.
        /// </summary>
        private static string StringValueFromObjectForRegistry(object value)
        {
            if (value is string[])
            {
                var sb = new StringBuilder();
                foreach (var s in (value as string[]))
                {
                    sb.Append(s + " ");
                }
                return sb.ToString();
            }
            return value.ToString();
        }

        protected void WriteValueToKey(RegistryKey regKey, string key, object value)
        {
            // The full key name is the cache key, so equal value names under different subkeys are
            // cached separately.
            string regKeyString = regKey.ToString();
            string valueString = StringValueFromObjectForRegistry(value);
            if (Log.IsDebugEnabled)
            {
                Log.Debug(string.Format("Writing {0}\\{1} to {2}.", valueString, key, regKeyString));

            }
            // The check and the write happen under one lock, so concurrent callers cannot both see
            // a stale cache entry. Errors are logged and never rethrown.
            lock (registryValuesCache)
            {
                if (registryValuesCache.ContainsKey(regKeyString))
                {
                    if (registryValuesCache[regKeyString].ContainsKey(key))
                    {
                        if (registryValuesCache[regKeyString][key] == valueString)
                        {
                            Log.Debug("Not writing because it is already cached.");
                            return;
                        }
                    }
                }
                else
                {
                    registryValuesCache[regKeyString] = new Dictionary<string, string>();
                }

                try
                {
                    registryValuesCache[regKeyString][key] = valueString;
                    regKey.SetValue(key, value);
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to write {0} to {1}", valueString, regKeyString) + ": " + e);
                }
            }
        }

        /// <summary>
        /// Reads the setting only while previous has no value. A missing setting gives false;
        /// otherwise the comparison ignores case, so "True" gives true and "yes" gives false.
        /// </summary>
        private static bool? ShouldWriteString(bool? previous, string setting)
        {
            if (!previous.HasValue)
            {
                string debugValue = Core.Instance.Configuration.GetSetting(setting);
                if (debugValue == null)
                {
                    previous = false;
                }
                else
                {
                    previous = (debugValue.ToLower() == "true");
                }
            }
            return previous;
        }

        private bool ShouldWriteDebugString()
        {
            writeDebugString = ShouldWriteString(writeDebugString, "debug.write.toolbar.string");
            return (bool)writeDebugString;
        }

        private bool ShouldWriteHideToolbar()
        {
            writeHideToolbar = ShouldWriteString(writeHideToolbar, "toolbar.show.hide.option");
            return (bool) writeHideToolbar;
        }

        /// <summary>
        /// Returns silently when the configured base key is missing. Example: one
        /// CriticalFixAvailable child and no others gives criticalIssueCount 1, so the badge is
        /// RED; because no child is CriticalProblemsFound, the tooltip takes the issues line with
        /// number 1 + 0 = 1.
        /// </summary>
        public void Write(bool updateAvailable)
        {
            var regBaseDir = Core.Instance.Configuration.GetSetting("registry.baseDirectory");
            RegistryKey baseKey = null;
            RegistryKey resultsKey = null;
            try
            {
                baseKey = Registry.LocalMachine.OpenSubKey(regBaseDir, true);
                if (baseKey == null)
                {
                    return;
                }
                resultsKey = OpenSubKey(baseKey, subKeyName);
                if (resultsKey == null)
                {
                    return;
                }

                // Collects the subkey names in the order they are written; the list is then stored
                // as the Categories value.
                var launchCategories = new List<string>();
                WriteOtsCategories(resultsKey, launchCategories);

                // CriticalFixAvailable is counted both here and in fixAvailableCount, so it
                // affects the badge and the issues tooltip line.
                var criticalIssueCount = NumberWithStatus(ActionItemStatus.CriticalProblemsFound) + NumberWithStatus(ActionItemStatus.CriticalFixAvailable);
                var issueCount = NumberWithStatus(ActionItemStatus.IssuesFound);
                var fixAvailableCount = NumberWithStatus(ActionItemStatus.CriticalFixAvailable);

                Badges badges =
                    criticalIssueCount > 0 ? Badges.RED :
                        issueCount > 0 ? Badges.YELLOW :
                            Badges.GREEN;

                var sb = new StringBuilder(Core.Instance.Localization.GetString("title"));
                if (NumberWithStatus(ActionItemStatus.CriticalProblemsFound) > 0)
                {
                    sb.Append("\n" + Core.Instance.Localization.GetString("toolbar.critical.problem"));
                }
                else if (fixAvailableCount > 0 || issueCount > 0)
                {
                    sb.Append("\n" + Core.Instance.Localization.GetString("toolbar.issues.discovered").Replace("{number}", "" + (fixAvailableCount + issueCount)));
                }
                else if (newMessageCount > 0)
                {
                    sb.Append("\n" + Core.Instance.Localization.GetString("toolbar.new.messages").Replace("{number}", "" + +newMessageCount));
                }
                // An available update forces YELLOW even when the counts chose RED or GREEN.
                if (updateAvailable)
                {
                    badges = Badges.YELLOW;
                    Log.Debug("Update is available, so setting yellow badge");
                    sb.Append("\n" + Core.Instance.Localization.GetString("toolbar.update.available"));
                }

                // Appends the current date in short format; the date and the Modified value change
                // over time, so the cache does not suppress those writes indefinitely.
                sb.Append("\n\n" + DateTime.Now.ToShortDateString());


                WriteValueToKey(resultsKey, "Version", 2);
                WriteValueToKey(resultsKey, "Categories", launchCategories.ToArray());
                WriteValueToKey(resultsKey, "LaunchLabel", Core.Instance.Localization.GetString("launch.product"));
                WriteValueToKey(resultsKey, "HideLabel", Core.Instance.Localization.GetString("hide.toolbar"));
                WriteValueToKey(resultsKey, "Modified", DateTime.Now);
                WriteValueToKey(resultsKey, "Badge", badges.ToString());
                WriteValueToKey(resultsKey, "Tooltip", sb.ToString());

                if (ShouldWriteHideToolbar())
                {
                    WriteValueToKey(resultsKey, "HideToolbar", Core.Instance.Localization.GetString("hide.toolbar"));
                }
                if (ShouldWriteDebugString())
                {
                    WriteValueToKey(resultsKey, "DebugString", GetDebugString());
                }
                Log.Debug("BADGE(" + badges + ") found for command line: " + Environment.CommandLine + "\r\n" + GetDebugString());
            }
            finally
            {
                // Both keys are closed in reverse order of opening, including on the early
                // returns.
                if (resultsKey != null)
                {
                    resultsKey.Close();
                }
                if (baseKey != null)
                {
                    baseKey.Close();
                }
            }
        }

        /// <summary>
        /// Raised when a child is newly tracked or a tracked child's status changes; Write is not
        /// called from here.
        /// </summary>
        public event ExecuteOperationDelegate DataUpdated;

        private void OnDataUpdated()
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance even if a handler unsubscribes in between.
            var handler = DataUpdated;
            if (handler != null)
            {
                handler();
            }
        }
        private void WriteMenuLaunchSeparator(RegistryKey resultsKey, List<string> launchCategories)
        {
            RegistryKey subKey = null;
            try
            {
                // Named from the current list length, so after one command the separator becomes
                // Separator1.
                var subKeyName = "Separator" + launchCategories.Count;
                subKey = OpenSubKey(resultsKey, subKeyName);
                if (subKey == null)
                {
                    return;
                }
                WriteValueToKey(subKey, "Type", "Separator");
                launchCategories.Add(subKeyName);
            }
            finally
            {
                if (subKey != null)
                {
                    subKey.Close();
                }
            }
        }

        /// <summary>
        /// Extension point for subclasses; the default writes the category name as the launch
        /// argument.
        /// </summary>
        protected virtual void WriteMenuLaunchCommandEx(RegistryKey categoryKey, String launchCategory, String title, Badges badge)
        {
            WriteValueToKey(categoryKey, "LaunchArgument", launchCategory);
        }

        private void WriteMenuLaunchCommand(RegistryKey resultsKey, String launchCategory, String title,
            Badges badge, List<string> launchCategories)
        {
            RegistryKey subKey = null;
            try
            {
                subKey = OpenSubKey(resultsKey, launchCategory);
                if (subKey == null)
                {
                    return;
                }
                WriteValueToKey(subKey, "Type", "LaunchCommand");
                // Doubling & keeps it literal in a Windows menu, where a single & marks an access
                // key; "A & B" becomes "A && B".
                WriteValueToKey(subKey, "Title", title.Replace("&", "&&"));
                WriteValueToKey(subKey, "Badge", badge.ToString());
                WriteMenuLaunchCommandEx(subKey, launchCategory, title, badge);
                // Added only after the subkey opened and its values were written, so Categories
                // never names a subkey that could not be opened.
                launchCategories.Add(launchCategory);
            }
            finally
            {
                if (subKey != null)
                {
                    subKey.Close();
                }
            }
        }

        private static RegistryKey OpenSubKey(RegistryKey parent, String name)
        {
            // Opens the subkey writable, creating it when it does not exist.
            return parent.OpenSubKey(name, true) ?? parent.CreateSubKey(name);
        }

        private void OnAddOnMetaDataLoaded(IGoal goal)
        {
            // Loads the add-ons of ViewCategory and passes each loaded add-on to
            // NotifyChildrenChanged.
            GoalEventHandler newAddOnHandler = g =>
                ViewCategoryLoader.LoadAddOnsInCategory(ViewCategory, NotifyChildrenChanged, true);

            if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(newAddOnHandler))
            {
                newAddOnHandler(null);
            }
        }

        private void NotifyChildrenChanged(ITypeProvider addOn)
        {
            // Only view add-ons that also act as parents are tracked; others are ignored.
            if (addOn.ProvideType<IView>() == null)
            {
                return;
            }

            IProcessUniqueIdentification parentId = addOn.ProvideType<IProcessUniqueIdentification>();
            IParent<ITypeProvider> parentAddOn = addOn.ProvideType<IParent<ITypeProvider>>();
            if (parentAddOn == null)
            {
                return;
            }

            // Subscribes before processing the current children so later additions are seen;
            // calling again subscribes again, but duplicate children are ignored by id.
            parentAddOn.ChildrenChanged += () => OnChildrenChanged(parentAddOn, parentId);
            OnChildrenChanged(parentAddOn, parentId);
        }

        private string GetDebugString()
        {
            lock (childAddOns)
            {
                // Produces one line per child, tab-indented as "id = status" and ordered by id.
                var sb = new StringBuilder();
                foreach (var childAddOnInfo in childAddOns.Values)
                {
                    sb.Append("\t"
                        + childAddOnInfo.Id.Id + " = "
                        + childAddOnInfo.Status + "\r\n");
                }
                return sb.ToString();
            }
        }

        private void OnChildrenChanged(IParent<ITypeProvider> parentAddOn, IProcessUniqueIdentification parentId)
        {
            var dataUpdated = false;
            // Iterates a copy of Children, skipping any child without an action item or an id.
            foreach (var child in parentAddOn.Children.ToArray())
            {
                var actionItem = child.ProvideType<IActionItem>();
                if (actionItem == null)
                {
                    continue;
                }
                var childId = child.ProvideType<IProcessUniqueIdentification>();

                if (childId == null)
                {
                    continue;
                }
                var subscribedNow = false;
                lock (childAddOns)
                {
                    // The first sighting of an id wins; a child with the same id seen again, even
                    // under another parent, is not added or subscribed again.
                    if (!childAddOns.ContainsKey(childId.Id))
                    {
                        var info = new ChildAddOnInfo { Id = childId, Parent = parentAddOn, ParentId = parentId, Status = actionItem.Status };
                        childAddOns.Add(childId.Id, info);
                        subscribedNow = true;
                        dataUpdated = true;
                    }
                }
                if (subscribedNow)
                {
                    // Subscribed outside the lock and only on first sighting, so each tracked
                    // child raises OnChildStatusChanged once per change.
                    actionItem.StatusChanged += OnChildStatusChanged;
                }
            }
            if (dataUpdated)
            {
                OnDataUpdated();
            }
        }

        private void OnChildStatusChanged(ITypeProvider addOn, ActionItemStatus status)
        {
            var childId = addOn.ProvideType<IProcessUniqueIdentification>();
            var dataUpdated = false;
            lock (childAddOns)
            {
                // An unchanged status raises no event; a status from an untracked child is only
                // logged.
                if (childAddOns.ContainsKey(childId.Id))
                {
                    if (childAddOns[childId.Id].Status != status)
                    {
                        childAddOns[childId.Id].Status = status;
                        dataUpdated = true;
                    }
                }
                else
                {
                    Log.Debug("ActionItemStatus changed for an unknown child " + childId.Id + ": " + status);
                }
            }
            if (dataUpdated)
            {
                OnDataUpdated();
            }
        }

        public int NumberWithStatus(ActionItemStatus status)
        {
            lock (childAddOns)
            {
                // Counted under the same lock that guards every update, so the count reflects a
                // consistent set of statuses.
                return childAddOns.Values.Count(info => info.Status == status);
            }
        }

        /// <summary>
        /// Writes a fixed menu of five launch commands with a separator after the first; the order
        /// fixes the Categories list and names the separator Separator1. All entries carry
        /// Badges.NONE.
        /// </summary>
        private void WriteOtsCategories(RegistryKey resultsKey, List<string> launchCategories)
        {
            WriteMenuLaunchCommand(resultsKey, "settings", Core.Instance.Localization.GetString("toolbar.manage-program-setings"), Badges.NONE, launchCategories);
            WriteMenuLaunchSeparator(resultsKey, launchCategories);
            WriteMenuLaunchCommand(resultsKey, "support", Core.Instance.Localization.GetString("toolbar.show-support-options"), Badges.NONE, launchCategories);
            WriteMenuLaunchCommand(resultsKey, "detailedsysinfo", Core.Instance.Localization.GetString("toolbar.show-system-information"), Badges.NONE, launchCategories);
            WriteMenuLaunchCommand(resultsKey, "diagntools", Core.Instance.Localization.GetString("toolbar.run-diagnostics"), Badges.NONE, launchCategories);
            WriteMenuLaunchCommand(resultsKey, "mymessages", Core.Instance.Localization.GetString("toolbar.show-message-inbox"), Badges.NONE, launchCategories);
        }
    }
}

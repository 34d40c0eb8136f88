/*
 * Represents a detected issue: its name, description, creation time, a list of fix actions and a
 * lock-guarded set of string parameters. Triggers reports whether the issue applies. Here that is
 * only the configured "show all" flag, read once per instance and cached, and the answer is also
 * recorded as the "Triggered" parameter. Status folds the statuses of all fixes into one value,
 * and GetFixes hands the fixes out by descending priority. The timestamp comes from a static,
 * replaceable dependency provider rather than straight from the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.Utilities.Linq;
using PelviMex.DataStore;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public class Issue : IIssue
    {
        /// <summary>
        /// Internal and static: replacing it changes the timestamp source for every Issue
        /// constructed afterwards.
        /// </summary>
        internal static IIssueDependencyProvider DependencyProvider = new DefaultIssueDependencyProvider();

        /// <summary>
        /// Null until first read, then holds the parsed setting, so the configuration is consulted
        /// at most once per instance.
        /// </summary>
        private bool? _forceTriggerToReturnTrue;

        private readonly ILog Log = Core.Instance.GetLogger(typeof(Issue));
        private readonly List<IFixAction> fixes = new List<IFixAction>();
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public Issue(string name, string description)
        {
            Name = name;
            Description = description;
            TimeStamp = DependencyProvider.DateTimeNow;
        }

        public Issue(string name, string description, string localizedName)
            : this(name, description)
        {
            LocalizedName = localizedName;
        }

        public Issue(string name, string description, DateTime timestamp)
            : this(name, description)
        {
            // Runs after the chained constructor, so it overrides the provider's time.
            TimeStamp = timestamp;
        }

        #region IIssue Members

        public string Name { get; protected set; }

        public string LocalizedName { get; private set; }

        public virtual bool Triggers()
        {
            // Subclasses can override this; the default only returns the show-all setting.
            bool triggered = ForceTriggerToReturnTrue();
            // I don't know if there's an easier way to get this info, but this was the first one I could think of.
            AddParameter(new KeyValuePair<string, string>("Triggered", triggered.ToString()));
            return triggered;
        }

        public string Description { get; protected set; }

        public DateTime TimeStamp { get; protected set; }

        public FixActionStatus Status
        {
            get
            {
                // With no fixes the result is Launched. Any fix not in Launched or
                // Launched_with_errors (for example Not_run or Executing) makes the whole issue
                // Not_run at once. Otherwise a single Launched_with_errors wins. Example:
                // [Launched, Launched_with_errors] gives Launched_with_errors, while
                // [Launched_with_errors, Executing] gives Not_run.
                var result = FixActionStatus.Launched;
                foreach (var fix in fixes)
                {
                    if (fix.Status == FixActionStatus.Launched || fix.Status == FixActionStatus.Launched_with_errors)
                    {
                        if (fix.Status == FixActionStatus.Launched_with_errors)
                        {
                            result = FixActionStatus.Launched_with_errors;
                        }
                    }
                    else
                    {
                        return FixActionStatus.Not_run;
                    }
                }
                return result;
            }
        }

        public void AddFix(IFixAction fix)
        {
            fixes.Add(fix);
        }

        protected void AddFixWrappedTweak(string tweakId, string priority = "0")
        {
            // A missing tweak is only logged, so the issue simply ends up with fewer fixes.
            ISoftwareTweak softwareTweak = Core.Instance.SoftwareTweakLoader.GetSoftwareTweakById(tweakId);
            if (softwareTweak != null)
            {
                Log.Debug(string.Format("Adding fix for tweak '{0}' to issue {1}", tweakId, Name));
                AddFix(new TweakWrapperFixAction(softwareTweak, priority));
            }
            else
            {
                Log.Debug(string.Format("Tweak '{0}' could not be found. Not adding to issue {1}", tweakId, Name));
            }
        }

        public IEnumerable<IFixAction> GetFixes()
        {
            // OrderBy is stable and ascending, so Reverse puts equal priorities in reverse
            // insertion order. For example, A(1), B(5), C(5) added in that order come out C, B, A.
            // The result is a new list, so later AddFix calls do not change it.
            return fixes.OrderBy(i => i.Priority).Reverse().ToList();
        }

        public void AddParameter(KeyValuePair<string, string> parameter)
        {
            lock (parameters)
            {
                parameters.AddOrUpdate(parameter.Key, parameter.Value);
            }
        }

        public IEnumerable<KeyValuePair<string, string>> GetParameters()
        {
            lock (parameters)
            {
                // Copies the parameters under the lock, so callers can enumerate without holding
                // it while other threads add parameters.
                return parameters.ToList();
            }
        }

        #endregion //end IIssue Members

        protected bool ForceTriggerToReturnTrue()
        {
            if (_forceTriggerToReturnTrue.HasValue)
            {
                return _forceTriggerToReturnTrue.Value;
            }
            string showall = Core.Instance.Configuration.GetSetting("software.diagnostics.issues.show.all");
            // A missing or empty setting counts as false, and that answer is cached.
            if (string.IsNullOrEmpty(showall))
            {
                Log.Debug("The setting 'software.diagnostics.issues.show.all' could not be read from the settings database.");
                _forceTriggerToReturnTrue = false;
                return false;
            }

            bool forceReturnTrue;
            // bool.TryParse accepts "true" or "false" in any letter case and ignores surrounding
            // whitespace; anything else is cached as false.
            if (!bool.TryParse(showall, out forceReturnTrue))
            {
                Log.Debug("The setting 'software.diagnostics.issues.show.all' could not be parsed as a bool.");
                _forceTriggerToReturnTrue = false;
                return false;
            }

            Log.Debug("The setting 'software.diagnostics.issues.show.all' is " + forceReturnTrue);
            _forceTriggerToReturnTrue = forceReturnTrue;
            return forceReturnTrue;
        }

        // A default implementation of this. This will improve the testability of the code if ever "DateTime.Now" is used.
        private class DefaultIssueDependencyProvider : IIssueDependencyProvider
        {
            /// <summary>
            /// Returns plain DateTime.Now; another provider can be swapped in through the static
            /// field.
            /// </summary>
            public DateTime DateTimeNow
            {
                get
                {
                    return DateTime.Now;
                }
            }
        }
    }
}

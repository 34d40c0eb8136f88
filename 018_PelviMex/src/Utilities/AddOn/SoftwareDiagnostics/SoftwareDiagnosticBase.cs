/*
 * Runs software checks and saves their results. Scan creates a new result for the session and
 * reports Start. It then stops at once if Abort was requested, runs the subclass's ScanInternal if
 * the check applies, or marks the result not applicable, and reports completion. Subclasses fill
 * the result through AddIssue, AddIssueOnlyIfItHasFixes and SetResult, and get repair actions from
 * CreateFixAction. CreateFixAction builds each action by reflection and caches it by key.
 * GetResultFromSessionState reads the XML that the result writes and rebuilds issues, parameters
 * and fixes through the same cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Numeric;
using ILog = PelviMex.ILog;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    /// <summary>
    /// Subclasses supply LabelKey and ScanInternal. The instance keeps its latest result and its
    /// fix cache between scans, so a second Scan replaces the result but reuses cached fix actions.
    /// </summary>
    public abstract class SoftwareDiagnosticBase : SingletonBase, ISoftwareDiag
    {
        private readonly ILog Log = Core.Instance.GetLogger(typeof(SoftwareDiagnosticBase));

        /// <summary>
        /// Maps a cache key to the fix action built for it. It is read and written only under
        /// LockObject inside CreateFixAction.
        /// </summary>
        protected Dictionary<string, IFixAction> createdActions = new Dictionary<string, IFixAction>();
        public object LockObject = new object();

        /// <summary>
        /// Null until Scan runs, so AddIssue, AddIssueOnlyIfItHasFixes and SetResult work only
        /// during or after a scan.
        /// </summary>
        protected SoftwareDiagnosticResult result;

        /// <summary>
        /// Holds the show-all setting once ForceTargetingToReturnTrue has read it; null means it
        /// has not been read yet.
        /// </summary>
        private bool? _forceTargetingToReturnTrue = null;

        protected SoftwareDiagnosticBase()
        {
        }
        protected abstract string LabelKey { get; }

        /// <summary>
        /// Set by Abort, checked only at the start of Scan, and cleared there after use.
        /// </summary>
        protected bool aborting = false;

        protected abstract void ScanInternal();



        #region IProcessUniqueIdentification Members

        public string ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// The runtime type's full name, e.g. "Namespace.MyDiag", which
        /// GetNameFromSoftwareDiagnosticId shortens to "MyDiag".
        /// </summary>
        public virtual string Id { get { return GetType().ToString(); } }

        #endregion

        #region ILabeled Members

        public virtual string Label { get { return GetLocalizedString(LabelKey); } }
        /// <summary>
        /// Built from the English label whatever the current language, then passed through
        /// NameUtility.GetValidName.
        /// </summary>
        public virtual string Name { get { return NameUtility.GetValidName(GetLocalizedStringInLang(LabelKey, "en")); } }

        #endregion

        #region ISoftwareDiag Members

        public ISoftwareDiagResult Result { get { return result; } }
        /// <summary>
        /// Applies everywhere by default. An override may return null, which Scan treats as false.
        /// </summary>
        public virtual bool? TargetsThisSystem { get { return true; } }

        /// <summary>
        /// Reads the setting only once per instance. A missing, empty or non-boolean value counts
        /// as false and is cached the same way as a parsed value, so later changes to the setting
        /// have no effect.
        /// </summary>
        protected bool ForceTargetingToReturnTrue()
        {
            if (_forceTargetingToReturnTrue.HasValue)
            {
                return _forceTargetingToReturnTrue.Value;
            }

            string showAllSetting = Core.Instance.Configuration.GetSetting("software.diagnostics.show.all");
            if (String.IsNullOrEmpty(showAllSetting))
            {
                Log.Debug("The setting 'software.diagnostics.show.all' could not be read from the settings database.");
                _forceTargetingToReturnTrue = false;
                return false;
            }

            bool forceTargetingToTrue;
            if (!bool.TryParse(showAllSetting, out forceTargetingToTrue))
            {
                Log.Debug("The setting 'software.diagnostics.show.all' could not be parsed as a bool.");
                _forceTargetingToReturnTrue = false;
                return false;
            }

            Log.Debug("The setting 'software.diagnostics.show.all' is " + forceTargetingToTrue);

            _forceTargetingToReturnTrue = forceTargetingToTrue;
            return forceTargetingToTrue;
        }

        /// <summary>
        /// Replaces any earlier result, so issues from a previous scan are dropped. Progress goes
        /// from 0 to 100 here, and any steps in between are left to ScanInternal.
        /// </summary>
        public void Scan(string sessionId)
        {
            result = new SoftwareDiagnosticResult(Id, sessionId);
            Progress = 0;
            OnRunStateChanged(RunEventType.Start);

            // A pending abort skips ScanInternal, sets NotOk and raises Stop instead of
            // FinishSuccess.
            if (aborting)
            {
                SetResult(SoftwareDiagResult.NotOk);
                OnRunStateChanged(RunEventType.Stop);
                aborting = false;

                return;
            }


            bool targetsThisSystem = TargetsThisSystem.HasValue && TargetsThisSystem.Value;


            // IsODERun makes the check scan even on systems it does not target.
            if (Core.Instance.Configuration.IsODERun() || targetsThisSystem)
            {
                // If ScanInternal never calls SetResult, the result keeps the NotApplicable value
                // that the result constructor sets.
                ScanInternal();
            }
            else
            {

                SetResult(SoftwareDiagResult.NotApplicable);
            }
            Progress = 100;
            OnRunStateChanged(RunEventType.FinishSuccess);


        }


        public void Abort()
        {
            aborting = true;
        }

        public int Progress { get; protected set; }
        public event Action<RunEventType> RunStateChanged;
        /// <summary>
        /// Handlers run synchronously on the scanning thread before Scan continues.
        /// </summary>
        protected void OnRunStateChanged(RunEventType type)
        {
            if (RunStateChanged != null)
            {
                RunStateChanged(type);
            }
        }
        #endregion

        /// <summary>
        /// Adds a issue to the result
        /// </summary>
        protected void AddIssue(IIssue issue)
        {
            result.AddIssue(issue);
        }

        /// <summary>
        /// Adds a issue to the result if it has fix actions
        /// </summary>
        protected void AddIssueOnlyIfItHasFixes(IIssue issue)
        {
            // An issue with no fix action is logged and left out, so every issue kept has at least
            // one fix.
            if (issue.GetFixes().Any())
            {
                AddIssue(issue);
            }
            else
            {
                Log.Debug(String.Format("Issue '{0}' has no fixactions! Not adding this issue to Softare Diagnostic {1}", issue.Name, Name));
            }
        }

        /// <summary>
        /// Sets the result
        /// </summary>
        protected void SetResult(SoftwareDiagResult res)
        {
            result.Result = res;
        }

        #region Helper Functions
        public virtual IFixAction CreateFixAction(string type, string arguments)
        {
            // Builds the default cache key from type and arguments, e.g. type "A.Fix" with
            // arguments "x" gives "A.Fix_-_x". Null arguments add nothing after the separator.
            return CreateFixAction(type, type + "_-_" + arguments, arguments);
        }
        public virtual IFixAction CreateFixAction(string type, string key, string arguments)
        {
            try
            {
                // Lookup and creation both run under LockObject, so threads asking for the same
                // key get the same instance.
                lock (LockObject)
                {
                    // A cached action is returned for its key even when a different type is
                    // requested.
                    if (createdActions.ContainsKey(key))
                    {
                        return createdActions[key];
                    }

                    IFixAction fixaction;
                    Type requestedType;
                    // A type name that cannot be found returns null without logging here.
                    if (!TypeUtility.TryFindType(type, out requestedType))
                    {
                        return null;
                    }

                    if (requestedType == null || !typeof(IFixAction).IsAssignableFrom(requestedType) || requestedType.IsAbstract)
                    {
                        Log.Error("Type '" + type + "' is not a fix action.");
                        return null;
                    }

                    if (String.IsNullOrEmpty(arguments))
                    {
                        fixaction = (IFixAction)Activator.CreateInstance(requestedType);
                    }
                    else
                    {
                        // Splits on the same marker that SoftwareDiagnosticResult.GetXML uses to
                        // join arguments. Each piece becomes one string constructor argument, e.g.
                        // "a{MELDANIX_SEPARATOR}b" needs a constructor taking two strings.
                        string[] s = { "{MELDANIX_SEPARATOR}" };
                        string[] argumentArray = arguments.Split(s, StringSplitOptions.None);

                        fixaction = (IFixAction)Activator.CreateInstance(requestedType, argumentArray);
                    }

                    // Only successful creations are cached, so a failed request is tried again the
                    // next time.
                    createdActions.Add(key, fixaction);
                    return fixaction;
                }
            }
            catch (Exception ex)
            {
                // Any reflection or constructor exception is logged and turned into null, so
                // callers must check for null.
                Log.Error("Exception creating fix action: " + ex);
                return null;
            }

        }
        #endregion
        /// <summary>
        /// Rebuilds a result written by SoftwareDiagnosticResult.GetXML, using this check's Id
        /// rather than any stored DiagnosticId. Returns null if SessionId is missing, and
        /// XElement.Parse throws on malformed XML.
        /// </summary>
        public ISoftwareDiagResult GetResultFromSessionState(string xml)
        {
            XElement element = XElement.Parse(xml);

            XElement sessionIdEl = element.Element("SessionId");

            if (sessionIdEl == null)
            {
                return null;
            }
            string sessionId = sessionIdEl.Value;

            SoftwareDiagnosticResult res = new SoftwareDiagnosticResult(Id, sessionId);

            XElement resultEl = element.Element("Result");
            if (resultEl != null)
            {
                // A Result value that cannot be parsed is logged and falls back to NotApplicable.
                var diagnosticsResult = SoftwareDiagResult.NotApplicable;
                try
                {
                    diagnosticsResult = (SoftwareDiagResult)Enum.Parse(typeof(SoftwareDiagResult), resultEl.Value);
                }
                catch (Exception ex)
                {
                    Log.Error(Id + " - Could not parse diagnostic result: " + resultEl.Value + " " + ex);
                }
                res.Result = diagnosticsResult;
            }

            IEnumerable<XElement> issueElements = element.Elements("Issue");

            foreach (XElement issueEl in issueElements)
            {
                // Each issue is parsed again from its own XML string.
                IIssue issue = GetIssueFromSessionXml(issueEl.ToString());
                if (issue != null)
                {
                    res.AddIssue(issue);
                }
            }


            return res;

        }

        private IIssue GetIssueFromSessionXml(string xml)
        {
            var element = XElement.Parse(xml);
            string issueName =  null;
            string issueDescription = null;
            // The minimum UTC time marks that no usable timestamp was read.
            DateTime timeStamp = DateTimeUtility.GetMinUtcDateTime();

            XAttribute nameAttribute = element.Attribute("Name");
            if (nameAttribute != null)
            {
                issueName = nameAttribute.Value;
            }

            XAttribute descriptionAttribute = element.Attribute("Description");
            if (descriptionAttribute != null)
            {
                issueDescription = descriptionAttribute.Value;
            }

            XAttribute timeStampAttribute = element.Attribute("TimeStamp");
            if (timeStampAttribute != null)
            {
                DateTimeParser.TryParseDateWithUSCulture(timeStampAttribute.Value, out timeStamp);
            }

            Issue issue = null;
            // A timestamp is passed to the constructor only when it differs from that marker;
            // otherwise the two-argument constructor is used.
            if (timeStamp != DateTimeUtility.GetMinUtcDateTime())
            {
                issue = new Issue(issueName, issueDescription, timeStamp);
            }
            else
            {
                issue = new Issue(issueName, issueDescription);
            }

            XElement issueDataEl = element.Element("IssueData");

            if (issueDataEl != null)
            {
                XElement parametersEl = issueDataEl.Element("Parameters");
                if (parametersEl != null)
                {
                    IEnumerable<XElement> parameterElements = parametersEl.Elements("Parameter");
                    foreach (XElement parameterEl in parameterElements)
                    {
                        XAttribute nameAtt = parameterEl.Attribute("Name");
                        XAttribute valueAtt = parameterEl.Attribute("Value");
                        // A parameter missing either attribute is skipped.
                        if (nameAtt != null && valueAtt != null)
                        {
                            issue.AddParameter(new KeyValuePair<string, string>(nameAtt.Value, valueAtt.Value));
                        }
                    }
                }
            }


            IEnumerable<XElement> fixElements = element.Elements("Fix");

            foreach (XElement fixEl in fixElements)
            {
                string fixType = null;
                string fixAttributes = null;

                XElement fixTypeEl = fixEl.Element("Type");
                if (fixTypeEl != null)
                {
                    fixType = fixTypeEl.Value;
                }

                XElement fixAttributesEl = fixEl.Element("Attributes");
                if (fixAttributesEl != null)
                {
                    fixAttributes = fixAttributesEl.Value;
                }

                // Fixes go through the cache, so restoring the same type and attributes twice
                // gives one instance. Types that cannot be built are dropped.
                IFixAction fixAction = CreateFixAction(fixType, fixAttributes);
                if (fixAction != null)
                {
                    issue.AddFix(fixAction);
                }
            }


            return issue;
        }


        /// <summary>
        /// Returns the part after the last dot, e.g. "A.B.C" gives "C". An Id with no dots comes
        /// back unchanged.
        /// </summary>
        public static string GetNameFromSoftwareDiagnosticId(string Id)
        {
            var split = Id.Split('.').ToList();
            if (split.Count <= 1)
            {
                return Id;
            }
            return split.Last();
        }
    }
}

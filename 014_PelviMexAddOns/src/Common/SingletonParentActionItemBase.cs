/*
 * Builds a parent action item whose compact home-page view shows the combined mini summaries of
 * its children, and whose status is derived from the children's statuses. Children are added and
 * removed under a lock on children. Each child's StatusChanged and ContentChanged events are wired
 * to a redraw, which renders again through SetTemplateData and SetCompactTemplateData. Rendering
 * calls GetSummaryContent, which aggregates the children's summaries into a candidate string that
 * SetCompactTemplateData then commits, and IsSummaryUpdated compares a fresh aggregate with that
 * committed value. Aggregating also sets Status as a side effect, once enough children are present
 * to cover the counted types of the category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Templates.ActionItem;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using System.IO;

namespace PelviMex.AddOns.Common
{

    public abstract class SingletonParentActionItemBase : SingletonActionItemBaseWithTemplate2, IIcon, IContainer<IAction>
    {
        /// <summary>
        /// Cached count of types in the add-on assembly that belong to this item's child category.
        /// Zero means not counted yet, so counting runs again on every read while it stays zero.
        /// </summary>
        private int _numOfClassesInCategory = 0;
        /// <summary>
        /// Full view category id of the children, used for background loading in OnAfterLoaded and,
        /// through its last dot segment, for the type count. When it is null or empty,
        /// OnAfterLoaded starts no loading.
        /// </summary>
        protected string ChildrenViewCategoryId;
        /// <summary>
        /// Aggregate last committed to a rendered template; IsSummaryUpdated compares fresh
        /// aggregates against it.
        /// </summary>
        private string _aggregatedMiniSummary;
        /// <summary>
        /// Aggregate computed by the latest GetSummaryContent call, committed only once
        /// SetCompactTemplateData has non-null content to add.
        /// </summary>
        private string _aggregatedMiniSummaryCandidate;

        private static readonly ILog Log = Core.Instance.GetLogger(typeof(SingletonParentActionItemBase));

        public abstract string IconPath { get; }

        protected SingletonParentActionItemBase()
        {
            // Runs while the constructor chain is still executing, before any derived constructor
            // body has assigned fields such as ChildrenViewCategoryId.
            GetAndUpdateStatus();
        }

        private int NumOfClassesInCategory
        {
            get
            {
                // Counting is skipped for one configured customer value, which leaves the count at
                // zero; with zero, the children.Count check in GetAggregatedMiniSummary always
                // passes.
                if (_numOfClassesInCategory == 0 && Core.Instance.Configuration.Customer.ToLowerInvariant() != "dell")
                {
                    var listOfDllFiles = new List<String> { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"AddOns\PelviMex.AddOns.Inc.dll") };
                    foreach (
                        var logicalType in
                            listOfDllFiles.SelectMany(
                                fileName => Assembly.LoadFile(fileName).GetTypes()))
                    {
                        // A type counts when the first generic argument of its first
                        // LogicalCategoriesAttribute's first dependency has a short name equal to
                        // the category's last segment plus CategoryType. Example:
                        // PelviMex.AddOns.Inc.Foo gives Foo, so an argument named
                        // x.y.FooCategoryType matches.
                        var logicalCategoryTypeAttributes = logicalType.GetCustomAttributes(typeof(LogicalCategoriesAttribute), true);
                        if (logicalCategoryTypeAttributes.Any() && ((logicalCategoryTypeAttributes.First() as LogicalCategoriesAttribute).Dependencies.First().GetGenericArguments().First().FullName.Split('.').Last() == ChildrenViewCategoryId.Split('.').Last() + "CategoryType"))
                        {
                            _numOfClassesInCategory++;
                        }
                    }
                }
                return _numOfClassesInCategory;
            }
        }

        protected override void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus,
            ViewTemplateData templateData)
        {
            // Only the home summary container gets a template here; for any other container type
            // templateData is left unchanged.
            if (IsCompactViewContainer(viewContainerType))
            {
                templateData.TemplateType = typeof(CompactActionItemTemplate);
                SetCompactTemplateData(templateData);
            }
        }

        protected override bool IsSummaryUpdated
        {
            get
            {
                // Recomputes the aggregate on every read, which also updates Status through
                // GetAggregatedMiniSummary.
                return GetAggregatedMiniSummary() != _aggregatedMiniSummary;
            }
        }

        protected virtual void SetCompactTemplateData(ViewTemplateData templateData)
        {
            var summaryContent = GetSummaryContent();
            if (null != summaryContent)
            {
                // The candidate was set by the GetSummaryContent call just above, so the committed
                // value is the text being rendered.
                _aggregatedMiniSummary = _aggregatedMiniSummaryCandidate;
                templateData.AddElement(summaryContent);
            }
        }

        protected virtual PelviMex.View.Color StatusColor
        {
            get
            {
                // Both critical statuses share one color and IssuesFound has its own; every other
                // status falls back to a default-constructed Color.
                if (Status == ActionItemStatus.CriticalProblemsFound
                    || Status == ActionItemStatus.CriticalFixAvailable)
                {
                    return new PelviMex.View.Color(191, 0, 0);
                }
                if (Status == ActionItemStatus.IssuesFound)
                {
                    return new PelviMex.View.Color(163, 163, 0);
                }
                return new PelviMex.View.Color();
            }
        }

        protected virtual string GetSummaryImage()
        {
            return "";
        }

        /// <summary>
        /// Walks the children under lock, skipping those without a summary provider and those that
        /// are NotStarted. Each non-empty mini summary goes into the critical list or the normal
        /// list, keyed by ascending priority. Only one list is returned, the critical one if it has
        /// any entry, with its entries joined by newlines.
        /// </summary>
        private string GetAggregatedMiniSummary()
        {
            string separator = Environment.NewLine;

            var criticalMiniSummaries = new SortedList<double, string>();
            var miniSummaries = new SortedList<double, string>();

            lock (children)
            {
                var statusList = new List<ActionItemStatus>();
                foreach (var childAddOn in children.Where(child => child.ProvideType<ISummaryProvider>() != null))
                {
                    var statusAddOn = childAddOn.ProvideType<IActionItem>();

                    if (statusAddOn.Status == ActionItemStatus.NotStarted)
                        continue;

                    // Children without IPriority sort last; they all share double.MaxValue and so
                    // are merged into a single entry.
                    double priority = double.MaxValue;
                    IPriority childPriority = childAddOn.ProvideType<IPriority>();
                    if (childPriority != null)
                    {
                        priority = childPriority.Priority;
                    }

                    var childStatus = childAddOn.ProvideType<IActionItem>().Status;
                    // The status is recorded before the empty-summary check, so a child with no
                    // text still influences Status.
                    statusList.Add(childStatus);
                    var childMiniSummary = childAddOn.ProvideType<ISummaryProvider>().MiniSummary;

                    if (string.IsNullOrEmpty(childMiniSummary))
                        continue;

                    SortedList<double, string> dictionaryToUse;

                    switch (childStatus)
                    {
                        case ActionItemStatus.CriticalFixAvailable:
                        case ActionItemStatus.IssuesFound:
                        case ActionItemStatus.CriticalProblemsFound:
                            dictionaryToUse = criticalMiniSummaries;
                            break;
                        case ActionItemStatus.NotStarted:
                        case ActionItemStatus.ChecksPassed:
                        case ActionItemStatus.ProblemsFixed:
                        case ActionItemStatus.IssuesFixed:
                        case ActionItemStatus.Processing:
                        case ActionItemStatus.NoActionNecessary:
                            dictionaryToUse = miniSummaries;
                            break;
                        case ActionItemStatus.CriticalProblemFixed:
                            dictionaryToUse = miniSummaries;
                            break;
                        default:
                            // An unexpected status is logged and that child's summary is dropped,
                            // but its status is already in statusList.
                            Log.Warn(string.Format("Unexpected ActionItemStatus {0}", childStatus));
                            continue;
                    }

                    //If we haven't added it already, build a sorted lsit based on priority and then status
                    if (dictionaryToUse.ContainsKey(priority))
                    {
                        //If two have the same priority add them adjacent to each-other.
                        dictionaryToUse[priority] += separator + childMiniSummary;
                    }
                    else
                    {
                        // Example: priority 2 "B", priority 1 "A", and two children without a
                        // priority, "C" and "D", give A, then B, then C and D joined by a newline.
                        dictionaryToUse.Add(priority, childMiniSummary);
                    }
                }
                // Status is updated only when at least as many children are present as types were
                // counted; for example, 2 children against a count of 3 leaves Status unchanged.
                if (children.Count >= NumOfClassesInCategory)
                {
                    Status = GetMostCriticalStatus(statusList);
                }
            }

            // If any critical summary exists, the normal summaries are hidden entirely.
            SortedList<double, string> miniSummariesToUse = criticalMiniSummaries.Count > 0 ? criticalMiniSummaries : miniSummaries;
            var sb = new StringBuilder();
            foreach (var childMiniSummary in miniSummariesToUse.Values)
            {
                if (sb.Length > 0) sb.Append(separator);
                sb.Append(childMiniSummary);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Precedence: an empty list or any NotStarted or Processing status wins, then either
        /// critical status, then IssuesFound, else ChecksPassed. Example: [IssuesFound, Processing]
        /// gives NotStarted; [CriticalFixAvailable, ChecksPassed] gives CriticalProblemsFound.
        /// </summary>
        private static ActionItemStatus GetMostCriticalStatus(IList<ActionItemStatus> statusList)
        {
            if (statusList.Count == 0 || statusList.Contains(ActionItemStatus.NotStarted) || statusList.Contains(ActionItemStatus.Processing))
            {
                return ActionItemStatus.NotStarted;
            }
            else if (statusList.Contains(ActionItemStatus.CriticalProblemsFound) || statusList.Contains(ActionItemStatus.CriticalFixAvailable))
            {
                return ActionItemStatus.CriticalProblemsFound;
            }
            else if (statusList.Contains(ActionItemStatus.IssuesFound))
            {
                return ActionItemStatus.IssuesFound;
            }
            return ActionItemStatus.ChecksPassed;
        }

        protected virtual IUIElement GetSummaryContent()
        {
            // Stores the aggregate as a candidate rather than committing it, so IsSummaryUpdated
            // keeps reporting a change until SetCompactTemplateData accepts the content.
            _aggregatedMiniSummaryCandidate = GetAggregatedMiniSummary();
            return new SimpleParagraph(_aggregatedMiniSummaryCandidate);
        }

        protected override bool IsValidViewContainer(string viewContainerType)
        {
            return IsCompactViewContainer(viewContainerType);
        }

        /// <summary>
        /// Returns NotStarted until system information gathering is complete. After that, the first
        /// critical child returns at once with its id, IssuesFound replaces any Processing found
        /// earlier, and Processing is taken only while no IssuesFound is recorded. Example:
        /// Processing(a), IssuesFound(b), Processing(c) gives IssuesFound with id b.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, String> GetProposedStatus()
        {
            if (!SystemInformationGathered.Instance.IsComplete)
            {
                return new KeyValuePair<ActionItemStatus, String>(ActionItemStatus.NotStarted, "None");
            }
            KeyValuePair<ActionItemStatus, String> statusFound = new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.ChecksPassed, "Pass");
            foreach (var childAddOn in Children.Where(child => child.ProvideType<IActionItem>() != null))
            {
                var id = childAddOn.ProvideType<IProcessUniqueIdentification>().Id;
                var proposedChildStatus = childAddOn.ProvideType<IActionItem>().Status;

                if (proposedChildStatus == ActionItemStatus.CriticalFixAvailable
                    || proposedChildStatus == ActionItemStatus.CriticalProblemsFound)
                {
                    return new KeyValuePair<ActionItemStatus, string>(proposedChildStatus, id);
                }
                if (proposedChildStatus == ActionItemStatus.IssuesFound)
                {
                    statusFound = new KeyValuePair<ActionItemStatus, string>(proposedChildStatus, id);
                }
                if (proposedChildStatus == ActionItemStatus.Processing && statusFound.Key != ActionItemStatus.IssuesFound)
                {
                    statusFound = new KeyValuePair<ActionItemStatus, string>(proposedChildStatus, id);
                }
            }
            return statusFound;
        }

        public override string Reason
        {
            get { return ""; }
            // Reason is fixed for parent items; any assignment made through the setter is
            // discarded.
            protected set { }
        }

        protected bool IsCompactViewContainer(string viewContainerType)
        {
            // Exact string match against the type name of the home page summary container.
            return viewContainerType == "PelviMex.AddOns.Pages.Home.ActionItemSummaryContainerType";
        }

        /// <summary>
        /// A status change in any child renders this item again, so its aggregated summary and
        /// color follow the child.
        /// </summary>
        private void ChildActionItemStatusChanged(ITypeProvider addOn, ActionItemStatus status)
        {
            UpdateTemplateAndCallRedrawDelegates();
        }

        private void ChildContentChanged()
        {
            // Content changes can alter a child's mini summary, so they trigger the same redraw.
            UpdateTemplateAndCallRedrawDelegates();
        }

        protected string GetViewCategoryId(string categoryId)
        {
            // Example: Foo becomes PelviMex.AddOns.Inc.Foo, whose last segment
            // NumOfClassesInCategory matches against.
            return "PelviMex.AddOns.Inc." + categoryId;
        }

        public override void AddChild(ITypeProvider child)
        {
            // The lock matches GetAggregatedMiniSummary, which iterates children under the same
            // lock; event subscriptions happen outside it. Adding the same child twice subscribes
            // its handlers twice.
            lock (children)
            {
                children.Add(child);
            }

            var actionItem = child.ProvideType<IActionItem>();
            if (actionItem != null)
            {
                actionItem.StatusChanged += ChildActionItemStatusChanged;
            }

            var mutableContent = child.ProvideType<IMutableContent>();
            if (mutableContent != null)
            {
                mutableContent.ContentChanged += ChildContentChanged;
            }

            OnChildrenChanged();
        }

        protected override void OnChildrenChanged()
        {
            // Redraws before the base handlers run, so this item's view is updated first.
            UpdateTemplateAndCallRedrawDelegates();
            base.OnChildrenChanged();
        }

        public override void RemoveChild(ITypeProvider child)
        {
            // Mirrors AddChild, unsubscribing the same handlers so a removed child no longer
            // triggers redraws.
            lock (children)
            {
                children.Remove(child);
            }

            var actionItem = child.ProvideType<IActionItem>();
            if (actionItem != null)
            {
                actionItem.StatusChanged -= ChildActionItemStatusChanged;
            }

            var mutableContent = child.ProvideType<IMutableContent>();
            if (mutableContent != null)
            {
                mutableContent.ContentChanged -= ChildContentChanged;
            }

            OnChildrenChanged();
        }

        public override void OnAfterLoaded()
        {
            if (!string.IsNullOrEmpty(ChildrenViewCategoryId))
            {
                // Category loading starts on a thread-pool thread, so OnAfterLoaded returns
                // without waiting for it.
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                    Core.Instance.ViewCategories.BeginLoading(
                        new StringToIProcessUniqueIdentification(
                        ChildrenViewCategoryId)));
            }
        }

        public IAction Content
        {
            // Each read creates a new action that opens this item's category page; assigning a
            // different action is rejected.
            get { return Core.Instance.ActionFactory.CreateShowCategoryAddOnPage(MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(this)); }
            set { throw new NotSupportedException(); }
        }
    }

}

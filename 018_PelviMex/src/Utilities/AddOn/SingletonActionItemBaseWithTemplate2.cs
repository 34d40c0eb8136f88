/*
 * Base for action items shown in view containers. AddBodyToContainer fills template data for the
 * container's type, passes it to the container, and keeps the redraw action the container returns,
 * grouped by container type. UpdateTemplateAndCallRedrawDelegates later refills the data for each
 * type and calls every kept action. Status changes flow through UpdateStatus: GetProposedStatus
 * supplies a status and reason, UpdateStatus(status, key) stores them, and a redraw follows when
 * the status or summary changed. The ignored flag is stored as text in the add-on data found by
 * this type's process id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Utilities.Extensions;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// The base of action items: a status with its reason (from <see cref="GetProposedStatus"/>), the ignored flag
    /// kept in the add-on's data, children, and the template data it fills for each view container it is shown in,
    /// drawn again whenever the status or content changes.
    /// </summary>
    public abstract class SingletonActionItemBaseWithTemplate2 : SingletonViewPriorityBase, IActionItem, ILabeled,
        IMutableContent, IParent<ITypeProvider>
    {
        /// <summary>
        /// Key under which the ignored flag is stored as the text "true" or "false".
        /// </summary>
        private const string IsIgnoredKey = "IsIgnored";

        protected readonly List<ITypeProvider> children = new List<ITypeProvider>();
        /// <summary>
        /// Redraw actions returned by containers, grouped by container type id. Guarded by locking
        /// itself, and entries are only ever added.
        /// </summary>
        private readonly Dictionary<string, List<Action<IViewTemplateData>>> redrawActionsByContainer =
            new Dictionary<string, List<Action<IViewTemplateData>>>();
        /// <summary>
        /// Every item starts as NotStarted until a proposed status replaces it.
        /// </summary>
        private ActionItemStatus status = ActionItemStatus.NotStarted;
        /// <summary>
        /// Left null until AddOnData first fetches and caches it.
        /// </summary>
        private IAddOnData addOnData;

        protected SingletonActionItemBaseWithTemplate2()
        {
        }

        protected SingletonActionItemBaseWithTemplate2(IActionItemHandler handler)
        {
            Handler = handler;
        }

        /// <summary>
        /// Null when the parameterless constructor is used; RegisterForUpdates then registers
        /// nothing.
        /// </summary>
        protected IActionItemHandler Handler { get; private set; }

        public event ActionItemStatusChangedEventHandler StatusChanged;
        public event ExecuteOperationDelegate IsDeletedChanged;
        public event IsIgnoredChangedEventHandler IsIgnoredChanged;
        public event Action ContentChanged;
        public event ExecuteOperationDelegate ChildrenChanged;

        public virtual string Label { get; protected set; }

        public virtual string Reason { get; protected set; }

        public ActionItemStatus Status
        {
            get { return status; }
            protected set
            {
                // Setting the same value does nothing, so StatusChanged fires only on a real
                // change.
                if (status == value)
                    return;
                status = value;
                var handler = StatusChanged;
                if (handler != null)
                    handler(Self, value);
            }
        }

        public bool IsDeleted { get; set; }

        public bool IsDeletable { get; set; }

        public bool IsContentReady { get; protected set; }

        public bool IsContentEmpty { get; protected set; }

        protected IAddOnData AddOnData
        {
            // Fetched on first use and then reused, keyed by the runtime type's process unique id.
            get { return addOnData ?? (addOnData = Core.Instance.DataStore.GetAddOnData(GetType().GetProcessUniqueIdentification())); }
        }

        public virtual bool IsIgnored
        {
            // Any stored text other than exactly "true" reads as not ignored.
            get { return AddOnData.GetValue(IsIgnoredKey) == "true"; }
            set
            {
                // Writes and notifies even when the value has not changed.
                AddOnData.WriteValue(IsIgnoredKey, value ? "true" : "false");
                TriggerIgnoreChanged();
            }
        }

        /// <summary>
        /// Raises IsIgnoredChanged with the freshly read flag, then redraws every container the
        /// item is shown in.
        /// </summary>
        protected void TriggerIgnoreChanged()
        {
            var handler = IsIgnoredChanged;
            if (handler != null)
                handler(Self, IsIgnored);
            UpdateTemplateAndCallRedrawDelegates();
        }

        private ITypeProvider Self
        {
            // Null while host is null, and that null is what StatusChanged handlers,
            // IsIgnoredChanged handlers and new template data receive.
            get { return host == null ? null : host.InstanceExternal; }
        }

        /// <summary>
        /// Called for one container type with the status to show, and fills templateData in place.
        /// </summary>
        protected abstract void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus, ViewTemplateData templateData);

        protected virtual bool IsValidViewContainer(string viewContainerType)
        {
            // The base accepts every container type. For a type this rejects, AddBodyToContainer
            // draws nothing and keeps no redraw action.
            return true;
        }

        /// <summary>The status the item has now and its reason; the base keeps the current one.</summary>
        protected virtual KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return new KeyValuePair<ActionItemStatus, string>(Status, Reason);
        }

        /// <summary>Whether the summary shown has changed though the status has not.</summary>
        protected virtual bool IsSummaryUpdated
        {
            get { return false; }
        }

        protected ActionItemStatus GetAndUpdateStatus()
        {
            var proposed = GetProposedStatus();
            UpdateStatus(proposed.Key, proposed.Value);
            return Status;
        }

        /// <summary>Takes the proposed status and its reason (key); an item may show another status for it.</summary>
        protected virtual void UpdateStatus(ActionItemStatus proposedStatus, string key)
        {
            // Reason is set before Status, so StatusChanged handlers already see the new reason.
            Reason = key;
            Status = proposedStatus;
        }

        protected virtual void RegisterForUpdates(ExecuteOperationDelegate onUpdate)
        {
            // The add-on name passed to the handler is this item's runtime type's full name.
            if (Handler != null)
                Handler.RegisterForUpdates(GetType().FullName, onUpdate);
        }

        protected virtual void OnUpdates()
        {
            UpdateStatus();
        }

        protected virtual void UpdateStatus()
        {
            // A change from NotStarted to any other proposed status redraws every container. An
            // unchanged status redraws only when IsSummaryUpdated is true.
            var old = Status;
            GetAndUpdateStatus();
            if (old != Status || IsSummaryUpdated)
                UpdateTemplateAndCallRedrawDelegates();
        }

        public void ReEvaluateStatus()
        {
            UpdateStatus();
        }

        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            var viewContainerType = viewContainer.ViewContainerType.GetProcessUniqueId();
            if (!IsValidViewContainer(viewContainerType))
                return;

            // This snapshot is the status the container is drawn with, and it is compared again
            // after the action is kept.
            var status = Status;
            var templateData = new ViewTemplateData(Self);
            SetTemplateData(viewContainerType, status, templateData);
            // The action returned here redraws this container later. A null action is kept but
            // skipped when redrawing.
            var redraw = viewContainer.SetTemplate(templateData);
            lock (redrawActionsByContainer)
            {
                if (!redrawActionsByContainer.ContainsKey(viewContainerType))
                    redrawActionsByContainer[viewContainerType] = new List<Action<IViewTemplateData>>();
                // Every call adds an action, so showing the item twice in containers of the same
                // type keeps two.
                redrawActionsByContainer[viewContainerType].Add(redraw);
            }
            // A change while the container was filled is drawn through the redraw action now kept.
            if (status != Status || IsSummaryUpdated)
                UpdateTemplateAndCallRedrawDelegates();
        }

        /// <summary>Fills new template data for each container the item is shown in and hands it to its redraw actions.</summary>
        protected void UpdateTemplateAndCallRedrawDelegates()
        {
            List<KeyValuePair<string, List<Action<IViewTemplateData>>>> containers;
            lock (redrawActionsByContainer)
                containers = redrawActionsByContainer.Select(pair => new KeyValuePair<string, List<Action<IViewTemplateData>>>(pair.Key, pair.Value.ToList())).ToList();

            foreach (var container in containers)
            {
                // One template data per container type is filled and shared by all that type's
                // redraw actions.
                var templateData = new ViewTemplateData(Self);
                // Uses the current Status, not a snapshot.
                SetTemplateData(container.Key, Status, templateData);
                foreach (var redraw in container.Value)
                {
                    if (redraw != null)
                        redraw(templateData);
                }
            }
        }

        protected void OnContentChanged()
        {
            var handler = ContentChanged;
            if (handler != null)
                handler();
        }

        protected void OnIsDeletedChanged()
        {
            var handler = IsDeletedChanged;
            if (handler != null)
                handler();
        }

        public IEnumerable<ITypeProvider> Children
        {
            // Returns a copy taken under the lock.
            get { lock (children) return children.ToList(); }
        }

        public virtual void AddChild(ITypeProvider child)
        {
            // Duplicates are allowed, so adding the same child twice lists it twice.
            // ChildrenChanged is raised after the lock is released.
            lock (children)
                children.Add(child);
            OnChildrenChanged();
        }

        public virtual void RemoveChild(ITypeProvider child)
        {
            // Removing a child that is not in the list still raises ChildrenChanged.
            lock (children)
                children.Remove(child);
            OnChildrenChanged();
        }

        protected virtual void OnChildrenChanged()
        {
            var handler = ChildrenChanged;
            if (handler != null)
                handler();
        }
    }
}

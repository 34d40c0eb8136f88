/*
 * Builds the page body for one category add-on. Each child that provides both a view and an action
 * item gets an attention container and an info container, kept in two sorted lists. Attention
 * containers are ordered by action item status, then priority, then id; info containers by
 * priority, then id. Changes to the parent's children and to any attention container's content are
 * moved onto the UI thread, where the lists are re-sorted and the panels rebuilt. Attention items
 * with valid content are split between the attention panel and an ignored expander, with a
 * background colour chosen by status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PelviMex.AddOn;
using PelviMex.AddOns.Common.Controls;
using PelviMex.AddOns.Inc.Common;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using Color = System.Windows.Media.Color;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    internal class CategoryAddOnContainerType : IViewContainerType, ITypeIsIdentity
    {
        /// <summary>
        /// Shared identity instance for this kind of container.
        /// </summary>
        public static CategoryAddOnContainerType Instance = new CategoryAddOnContainerType();
    }

    public partial class CategoryAddOnContainer : UserControl, IViewContainer
    {
        private readonly IParent<ITypeProvider> addOnAsParent;

        /// <summary>
        /// Keyed by child and ordered by ActionItemComparer; statuses can change after insertion,
        /// so ResortAttentionContainers rebuilds the list before each use.
        /// </summary>
        private readonly SortedList<ITypeProvider, AttentionSubItemContainer> attentionSubItemContainers =
            new SortedList<ITypeProvider, AttentionSubItemContainer>(new ActionItemComparer());

        /// <summary>
        /// Ordered by priority then id; this order is used to refill InformationItemsPanel after
        /// each change to the children.
        /// </summary>
        private readonly SortedList<ITypeProvider, UserControl> infoSubItemContainers =
            new SortedList<ITypeProvider, UserControl>(new TypeProviderPriorityComparer());

        public readonly CategoryAddOnHeader Header;

        public CategoryAddOnContainer(ITypeProvider addOn)
        {
            this.InitializeComponent();
            this.IgnoredExpander.Header = Core.Instance.Localization.GetString("CategoryAddOnContainer.ignored.warnings.header");

            addOnAsParent = addOn.ProvideType<IParent<ITypeProvider>>();

            Header = new CategoryAddOnHeader(addOn);

            // Subscribing first and then calling once covers children that are already present as
            // well as later changes.
            addOnAsParent.ChildrenChanged += new ExecuteOperationDelegate(this.OnChildrenChanged);
            if (addOnAsParent.Children.Count() > 0)
            {
                OnChildrenChanged();
            }

            // The container takes the add-on's context name, and its tag marks it as an important
            // element.
            this.Name = addOn.ProvideType<IContextUniqueIdentification>().Name;
            this.Tag = ElementTagHelper.CreateFromElement(
                    this,
                    UIElementSignificance.Important);

            // Expanding or collapsing the ignored section runs the sub-page action stored in this
            // tag, which is named after the expander.
            this.IgnoredExpander.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(this.IgnoredExpander.Name, PelviMex.Actions.SubpageUpdates.Simple, "")),
                this.IgnoredExpander);


            this.IgnoredExpander.Expanded += OnExpandedOrCollaped;
            this.IgnoredExpander.Collapsed += OnExpandedOrCollaped;
        }

        private static void OnExpandedOrCollaped(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void OnChildrenChanged()
        {
            // The event may arrive on another thread, so the work is queued to the UI thread,
            // which owns the WPF panels.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(OnChildrenChanged);
                return;
            }

            ResortAttentionContainers();

            IEnumerable<ITypeProvider> children;
            // The children are copied while a lock on the collection object is held, and the loop
            // then works on the copy.
            lock (addOnAsParent.Children)
            {
                children = new List<ITypeProvider>(addOnAsParent.Children);
            }

            foreach (var child in children)
            {
                var view = child.ProvideType<IView>();
                var actionItem = child.ProvideType<IActionItem>();

                // Children missing either a view or an action item get no containers.
                if (view == null || actionItem == null)
                {
                    continue;
                }

                // Containers are created once per child; entries are only ever added here, never
                // removed.
                if (!attentionSubItemContainers.ContainsKey(child))
                {
                    var asub = new AttentionSubItemContainer(child);
                    // Any content change in this child container triggers a full reorder of the
                    // attention panels.
                    asub.ContentChanged += new ExecuteOperationDelegate(this.ReOrderAttentionItems);

                    // The child and its new container are handed to the add-on loader before the
                    // container is stored.
                    Core.Instance.AddOnLoader.AddAddOnToContainer(child, asub);

                    asub.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

                    attentionSubItemContainers.Add(child, asub);

                }

                if (!infoSubItemContainers.ContainsKey(child))
                {
                    var isub = new InfoSubItemContainer(child);

                    Core.Instance.AddOnLoader.AddAddOnToContainer(child, isub);

                    isub.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

                    infoSubItemContainers.Add(child, isub);

                    // Only mutable-content children can hide the gathering cue, once their info
                    // container reports non-empty content.
                    if (child.ProvideType<IMutableContent>() != null)
                    {
                        isub.OnNonEmptyChildLoaded += HideGatheringCue;
                    }
                }

            }

            // The attention panels are reordered once, after all new containers exist; then the
            // info panel is rebuilt in sorted-list order.
            ReOrderAttentionItems();

            InformationItemsPanel.Children.Clear();

            foreach (var infoSubItem in this.infoSubItemContainers)
            {
                InformationItemsPanel.Children.Add(infoSubItem.Value);
            }

        }

        /// <summary>
        /// SortedList does not re-sort when a key's status or priority changes, so removing and
        /// re-adding every entry applies the comparer to current values; an item that went from
        /// Warning to Ignored, for example, moves to its new place.
        /// </summary>
        private void ResortAttentionContainers()
        {
            var entries = attentionSubItemContainers.ToList();
            attentionSubItemContainers.Clear();
            foreach (var entry in entries)
            {
                attentionSubItemContainers.Add(entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the cue keeps its layout space.
        /// </summary>
        private void HideGatheringCue()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(HideGatheringCue);
                return;
            }
            Gathering.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Only containers with valid content are shown, and each one's status picks its panel and
        /// background.
        /// </summary>
        private void ReOrderAttentionItems()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(ReOrderAttentionItems);
                return;
            }

            ResortAttentionContainers();

            AttentionItemsPanel.Children.Clear();
            this.IgnoredItemsPanel.Children.Clear();

            var containersWithValidContent = from kvp in this.attentionSubItemContainers
                                             where kvp.Value.ContainsValidContent
                                             select kvp;

            foreach (var container in containersWithValidContent)
            {
                // Ignored items go into the expander with RGB 255,245,230; NotInstalled and
                // NotConfigured get 251,227,227; Warning gets 255,245,230; any other status gets
                // 230,255,230.
                if (container.Key.ProvideType<IActionItem>().Status == ActionItemStatus.Ignored)
                {
                    AddToPanel(container.Value, IgnoredItemsPanel, new SolidColorBrush(Color.FromRgb(255, 245, 230)));
                }
                else if (container.Key.ProvideType<IActionItem>().Status == ActionItemStatus.NotInstalled
                    || container.Key.ProvideType<IActionItem>().Status == ActionItemStatus.NotConfigured)
                {
                    AddToPanel(container.Value, AttentionItemsPanel, new SolidColorBrush(Color.FromRgb(251, 227, 227)));
                }
                else if (container.Key.ProvideType<IActionItem>().Status == ActionItemStatus.Warning)
                {
                    AddToPanel(container.Value, AttentionItemsPanel, new SolidColorBrush(Color.FromRgb(255, 245, 230)));
                }
                else
                {
                    AddToPanel(container.Value, AttentionItemsPanel, new SolidColorBrush(Color.FromRgb(230, 255, 230)));
                }
            }

            // The expander is hidden when nothing is ignored, and the attention grid when no
            // attention items remain.
            IgnoredExpander.Visibility = IgnoredItemsPanel.Children.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
            AttentionGrid.Visibility = AttentionItemsPanel.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A separator is added before each container except the first in a panel, so three items
        /// give two separators.
        /// </summary>
        private static void AddToPanel(
            AttentionSubItemContainer container,
            Panel panel,
            SolidColorBrush color)
        {
            if (panel.Children.Count > 0)
            {
                panel.Children.Add(new AccessibleBorder { Style = UIElementHelper.FindResource("RowSeparator") as Style });
            }
            container.Background = color;
            panel.Children.Add(container);
        }

        /// <summary>
        /// Template data is not used; SetTemplate calls this empty method and also returns it as
        /// the redraw callback.
        /// </summary>
        private static void RedrawTemplate(IViewTemplateData templateData)
        {
        }

        #region IViewContainer implementation

        /// <summary>
        /// An action item is handled the same way as a view.
        /// </summary>
        public void SetActionItem(IActionItem actionItem)
        {
            SetView(actionItem);
        }

        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            RedrawTemplate(templateData);
            return RedrawTemplate;
        }

        /// <summary>
        /// Off the UI thread the call is queued onto it; on the UI thread nothing further is done.
        /// </summary>
        public void SetView(IView view)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(
                    () => SetView(view));
            }
        }

        public IViewContainerType ViewContainerType
        {
            get { return CategoryAddOnContainerType.Instance; }
        }
        
        #endregion
    }

    /// <summary>
    /// Orders by IPriority ascending, falls back to an ordinal comparison of the ids' strings when
    /// priorities are equal, and returns 0 for equal ids.
    /// </summary>
    internal class TypeProviderPriorityComparer : IComparer<ITypeProvider>
    {
        public int Compare(ITypeProvider x, ITypeProvider y)
        {
            return ComparePriority(x, y);
        }

        /// <summary>
        /// For example, priorities 1.0 and 2.0 give -1; two items both at 1.0 whose ids print as
        /// "a" and "b" give a negative value from CompareOrdinal.
        /// </summary>
        public static int ComparePriority(ITypeProvider x, ITypeProvider y)
        {
            var xId = x.ProvideType<IProcessUniqueIdentification>().Id;
            var yId = y.ProvideType<IProcessUniqueIdentification>().Id;
            // Equal ids return 0 before any priority is read, and SortedList treats such keys as
            // the same key.
            if (xId == yId)
            {
                return 0;
            }

            double xPriority = x.ProvideType<IPriority>().Priority;
            double yPriority = y.ProvideType<IPriority>().Priority;

            // Equal priorities are ordered by id so the sorted list accepts both items.
            if (xPriority == yPriority)
            {
                return string.CompareOrdinal(xId.ToString(), yId.ToString());
            }

            return xPriority < yPriority ? -1 : 1;
        }
    }

    /// <summary>
    /// Sorts by the underlying value of ActionItemStatus, and ties go to the priority-then-id
    /// ordering.
    /// </summary>
    internal class ActionItemComparer : IComparer<ITypeProvider>
    {
        public int Compare(ITypeProvider x, ITypeProvider y)
        {
            ActionItemStatus xStatus = x.ProvideType<IActionItem>().Status;
            ActionItemStatus yStatus = y.ProvideType<IActionItem>().Status;

            if (xStatus == yStatus)
            {
                return TypeProviderPriorityComparer.ComparePriority(x, y);
            }

            return xStatus.CompareTo(yStatus);
        }
    }
}

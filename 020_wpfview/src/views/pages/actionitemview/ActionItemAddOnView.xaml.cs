/*
 * Builds a scrollable page with one AddOnExpander for each action-item add-on in a view category,
 * ordered by priority. Loading waits for the add-on metadata goal. ViewCategoryLoader then calls
 * LoadAddOns(ITypeProvider) for each add-on, and that method runs InsertAddOn directly or queues
 * it on MainController's view controller. InsertAddon places each expander in contentPanel under a
 * lock, with higher priorities first. The expanders dictionary, keyed by expander name, serves
 * ExpandAddOn and the Loaded/Unloaded viewability notices. When benchmarking is enabled, Loaded
 * handlers wait until every expander is loaded and has a header, then note a timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using meldanix.controllers;
using meldanix.interfaces;
using wpfview.views.CustomControls.Expander;
using wpfview.views.helpers;
using Odyssey.Controls;

namespace wpfview.views.pages.actionitemview
{
    /// <summary>
    /// Interaction logic for ActionItemAddOnView.xaml
    /// </summary>
    public partial class ActionItemAddOnView : UserControl, ICachedPage
    {
        /// <summary>
        /// Placed in row 1 of layoutGrid, with contentPanel as its content.
        /// </summary>
        private readonly TouchCapableScrollViewer scrollViewer = new TouchCapableScrollViewer();
        private readonly object contentLock_ = new object();

        /// <summary>
        /// Also used, with dots replaced, as the control's Name and in the benchmark note key.
        /// </summary>
        private readonly string viewCategoryId;

        /// <summary>
        /// Keyed by AddOnExpander.Name; Dictionary.Add in InsertAddOn throws on a duplicate name.
        /// </summary>
        private readonly Dictionary<string, AddOnExpander> expanders = new Dictionary<string, AddOnExpander>();
        /// <summary>
        /// Priority recorded for each inserted expander; InsertAddon reads it to find the insertion
        /// point.
        /// </summary>
        private readonly Dictionary<AddOnExpander, double> addOnPriority = new Dictionary<AddOnExpander, double>();

        private readonly StackPanel contentPanel = new StackPanel();

        private bool loadWasPrecededByShow = false;

        public ActionItemAddOnView(string viewCategoryId)
        {
            InitializeComponent();

            // Merged into scrollViewer's resources so the expander theme applies to the expanders
            // inside it.
            var expanderResource = new ResourceDictionary { Source = new Uri("pack://application:,,,/wpfview;Component/views/CustomControls/Expander/Themes/Expander/meldanix.xaml") };
            scrollViewer.Resources.MergedDictionaries.Add(expanderResource);

            this.viewCategoryId = viewCategoryId;
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scrollViewer.Name = "ActionItemAddOnView_TopLevelScrollView";
            contentPanel.Name = "ActionItemAddOnView_TopLevelPanel";

            // WPF rejects a Name containing dots, so a category like "a.b.c" becomes "a_b_c".
            this.Name = viewCategoryId.Replace('.', '_');
            layoutGrid.Name = "ActionItemAddOnView_LayoutGrid_" + this.Name;
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);

            layoutGrid.Children.Add(scrollViewer);
            Grid.SetRow(scrollViewer, 1);
            scrollViewer.Content = contentPanel;

            LoadAddOns();
            if (meldanix.controllers.StopWatchLogger.IsBenchmarkingEnabled)
            {
                // Attached before OnLoaded; the handler swaps itself out on the first load.
                this.Loaded += ActionItemAddOnView_Loaded;
            }
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            SetAddOnsViewable(true);
        }

        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            SetAddOnsViewable(false);
        }

        private void SetAddOnsViewable(bool isViewable)
        {
            // Only expanded expanders are notified; ToList takes a snapshot before ForEach runs.
            expanders.Values.Where(addOn => addOn.IsExpanded).ToList().ForEach(x => x.OnViewableChanged(isViewable));
        }

        private void LoadAddOns()
        {
            GoalEventHandler onMetaDataLoaded = delegate
            {//This is used to delay load the page until the addon metadata is loaded
                // LoadAddOns(ITypeProvider) is passed as the callback for each add-on in the
                // category.
                ViewCategoryLoader.LoadAddOnsInCategory(viewCategoryId, LoadAddOns, true);
            };
            // When IfNotCompleteSubscribe returns true, loading starts at once; otherwise
            // onMetaDataLoaded stays subscribed to the goal.
            if (GoalBase<AddOnMetaDataLoaded, AddOnMetaDataLoadedInitializer>.Instance.IfNotCompleteSubscribe(onMetaDataLoaded))
                onMetaDataLoaded(null);
        }

        private void LoadAddOns(ITypeProvider addOnTypeProvider)
        {
            IActionItem addOn = addOnTypeProvider.ProvideType<IActionItem>();
            IPriority addOnPriorityInterface = addOnTypeProvider.ProvideType<IPriority>();

            // Add-ons without IActionItem are skipped; IPriority is optional, and InsertAddOn uses
            // priority 0 without it.
            if (addOn == null)
                return;
            ExecuteOperationDelegate callback = delegate { InsertAddOn(addOn, addOnTypeProvider, addOnPriorityInterface); };
            if (MainController.Instance.InvokeRequired)
                MainController.Instance.ViewController.QueueAsynchronousProcess(callback);
            else
                callback();
        }

        private void InsertAddOn(IActionItem addOn, ITypeProvider addOnTypeProvider, IPriority addOnPriorityInterface)
        {
            // Omitted add-ons get no expander and are not registered with the loader or in
            // expanders.
            if (addOn.OmitFromLayout)
                return;

            var newItem = new AddOnExpander(addOnTypeProvider);

            double priority = 0;
            if (addOnPriorityInterface != null)
            {
                priority = addOnPriorityInterface.Priority;
            }

            InsertAddon(newItem, priority);

            MainController.Instance.Core.AddOnLoader.AddAddOnToContainer(addOnTypeProvider, newItem);
            expanders.Add(newItem.Name, newItem);
        }

        private void ActionItemAddOnView_Loaded(object sender, RoutedEventArgs e)
        {
            int childCount = 0;
            // Finds expanders that are not yet loaded or have no header and waits on each one's
            // Loaded event.
            var enumerableChildren = contentPanel.Children.OfType<OdcExpander>().Select(elem => elem).Where(expander => !expander.IsLoaded || expander.Header == null);
            foreach (var odcExpander in enumerableChildren)
            {
                childCount++;
                odcExpander.Loaded += UnloadedExpander_Loaded;
            }

            // With nothing pending and at least one child, the timing is noted right away; an
            // empty panel notes nothing here.
            if(childCount == 0 && contentPanel.Children.Count>0)
            {
                ActionItemAddOnView_ExpandersAllLoaded_Loaded(sender, e);
            }

            // Later Loaded events of this page go straight to the timing method instead of
            // re-scanning.
            Loaded -= ActionItemAddOnView_Loaded;
            Loaded += ActionItemAddOnView_ExpandersAllLoaded_Loaded;
        }

        private void UnloadedExpander_Loaded(object sender, RoutedEventArgs e)
        {
            // Counts the expanders still pending, despite the variable's name; only the last one
            // to load goes on.
            int loadedExpanderCount = contentPanel.Children.OfType<OdcExpander>().Count(expander => !expander.IsLoaded || expander.Header == null);
            
            if (loadedExpanderCount > 0)
                return;

            ActionItemAddOnView_ExpandersAllLoaded_Loaded(sender, e);
            Loaded -= ActionItemAddOnView_Loaded;
            Loaded += ActionItemAddOnView_ExpandersAllLoaded_Loaded;
        }

        private void ActionItemAddOnView_ExpandersAllLoaded_Loaded(object sender, RoutedEventArgs e)
        {
            // A timestamp is noted only when this flag is set, and clearing it allows one note per
            // set.
            if (!loadWasPrecededByShow)
                return;
            loadWasPrecededByShow = false;
            double timestamp = StopWatchLogger.Clock();
            StopWatchLogger.NoteClock(StopWatchLogger.noteAIVPageLoadedForCat + Name, timestamp);
        }

        private void InsertAddon(AddOnExpander addOn, double priority)
        {
            // Stays -1 when no lower-priority expander exists, which means the new one is
            // appended.
            int insertIndex = -1;
            // Guards contentPanel and addOnPriority while the insertion point is found and used.
            lock (contentLock_)
            {
                for (int i = 0; i < contentPanel.Children.Count; i++)
                {
                    UIElement child = contentPanel.Children[i];
                    if (!(child is AddOnExpander))
                        continue;

                    var expander = child as AddOnExpander;

                    if (!addOnPriority.ContainsKey(expander))
                        continue;

                    var comparePriority = addOnPriority[expander];
                    // Stops at the first expander with a lower priority: with 5, 3, 1 present, 4
                    // lands at index 1, and 3 lands after the existing 3 at index 2.
                    if (!(priority <= comparePriority))
                    {
                        insertIndex = i;
                        break;
                    }
                }

                addOnPriority.Add(addOn, priority);
                if (insertIndex >= 0)
                {
                    contentPanel.Children.Insert(insertIndex, addOn);
                }
                else
                {
                    contentPanel.Children.Add(addOn);
                }
            }

            // Each FinishedWaiting event constructs an ExpanderAnimatedHelper for this expander.
            addOn.FinishedWaiting += (a, b) => new ExpanderAnimatedHelper(addOn);
        }

        #region ICachedPage

        public static IPageFactory getPageFactory(string viewCategoryId)
        {
            return new ActionItemViewAddOnFactory(viewCategoryId);
        }

        public void ExpandAddOn(string name)
        {//This is expander all addon that has the same id
            // Matches by substring, so "Foo" also hits "MyFoo.Bar"; setting false first makes the
            // true assignment a real change even for an already expanded expander.
            foreach (var kvp in expanders.Where(kvp => kvp.Key.Contains(name)))
            {
                kvp.Value.IsExpanded = false;
                kvp.Value.IsExpanded = true;
            }
        }

        public void HidePage()
        {
        }

        public void ShowPage()
        {
        }

        #endregion ICachedPage
    }
}

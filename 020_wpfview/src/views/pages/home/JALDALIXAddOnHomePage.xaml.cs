/*
 * A WPF home page that shows add-on panels in a 3D flow control, one list of panels per category
 * tab, with modal alert panels on top. Once the page loads, it gets the message manager
 * asynchronously and subscribes to it. Added and removed messages are moved onto the controller's
 * thread and become normal panels, alert panels or removals. The selected category's list is
 * copied into the flow's children in the same order, so a list index and a flow index point to the
 * same panel. Tab changes rebuild the flow, finished animations show the centered panel, and hover
 * changes redraw the dimming overlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using FluidKit.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.Messages;
using meldanix.controllers;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.messages;
using meldanix.models.properties;
using wpfview.models.properties;
using wpfview.views.CustomControls;
using UtilSplashKiller = velvavel.Utilities.SplashKiller;

namespace wpfview.views.pages.home
{
    public partial class JALDALIXAddOnHomePage : UserControl, ICachedPage, IDisposable
    {
        /// <summary>
        /// Shared logger; used here only for the fatal case where no message manager is returned.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(JALDALIXAddOnHomePage));
        /// <summary>
        /// Static, so the splash screens are closed only on the first flow animation of any
        /// instance of this page in the process.
        /// </summary>
        private static bool killedSplashScreens = false;
        /// <summary>
        /// Per instance: the start-page-shown notification is sent after this page's first
        /// completed flow animation only.
        /// </summary>
        private bool firstRender = true;
        /// <summary>
        /// Semi-transparent black (alpha 160 of 255) that dims the whole flow evenly; used when no
        /// panel is new or hovered, and at the start of every animation.
        /// </summary>
        private SolidColorBrush defaultOverlayBrush = new SolidColorBrush(Color.FromArgb(160, 0, 0, 0));
        /// <summary>
        /// A pending flow index to select on the next tab change; -1 means none. ShowPanel sets it,
        /// and OnTabChanged sets it for the welcome panel on the value tab, then uses it once and
        /// clears it.
        /// </summary>
        private int firstRunIndex = -1;
        /// <summary>
        /// Starts empty so the first tab selection always counts as a change and builds the flow.
        /// </summary>
        private string lastSelectedCategory = "";
        /// <summary>
        /// One bucket per category id, created in the constructor. While a category is selected,
        /// its list order must match elementFlow.Children, because insertions, removals, selection
        /// and overlay indices all assume the two line up.
        /// </summary>
        private Dictionary<string, List<AddOnPanel>> addOnPanels;
        /// <summary>
        /// Open alert panels. Every access is inside a lock on this list. While it is non-empty,
        /// the category bar and the welcome panel are disabled.
        /// </summary>
        private List<AddOnAlertPanel> alertPanels;
        private AddOnPanel selectedPanel;
        private HomePageWelcomePanel welcomePanel;
        private AddOnPanel welcomePanelControl;
        /// <summary>
        /// Category ids for which ShowPanel(category, addOn) looks up and force-shows an alert
        /// panel; any other category is ignored there.
        /// </summary>
        private List<string> alertCategories = new List<string> { "PelviMex.AddOns.Jaldalix.CriticalAlert", "PelviMex.AddOns.Jaldalix.NonCriticalAlert" };

        /// <summary>
        /// Constructor
        /// </summary>
        public JALDALIXAddOnHomePage()
        {
            addOnPanels = new Dictionary<string, List<AddOnPanel>>();
            alertPanels = new List<AddOnAlertPanel>();

            InitializeComponent();

            this.Name = "HomePage";
            Tag = PelviMex.View.ElementTagHelper.CreateFromElement(this, PelviMex.View.UIElementSignificance.Major);

            elementFlow.ElementHeight = HomePageConstants.ElementHeight;
            elementFlow.ElementWidth = HomePageConstants.ElementWidth;
            elementFlow.PopoutDistance = HomePageConstants.PopoutDistance;
            elementFlow.ItemGap = HomePageConstants.ItemGap;
            elementFlow.FrontItemGap = HomePageConstants.FrontItemGap;
            elementFlow.TiltAngle = HomePageConstants.TiltAngle;

            // The camera field of view is recomputed from the flow's width on each resize.
            SizeChanged += delegate
            {
                elementFlow.Camera.FieldOfView = HomePageConstants.GetCameraFOV(elementFlow.ActualWidth);
            };

            // The "idea" configuration variant chooses different border styles and a different
            // disabled-grid tint. The same check below chooses the arrow images.
            if (MainController.Instance.Core.Configuration.Variant == "idea")
            {
                TabOutline.Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("HomePageIdeaBorderStyle") as Style;
                OverlayBorder.Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("OverlayIdeaBorderStyle") as Style;
                DisabledGrid.Background = new SolidColorBrush(Color.FromArgb(112, 50, 50, 50));
            }
            else
            {
                TabOutline.Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("HomePageBorderStyle") as Style;
                OverlayBorder.Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("OverlayBorderStyle") as Style;
            }

            // Categories must be initialized before the buckets are made. Later code indexes
            // addOnPanels directly by a message's or tab's category, so each category it meets
            // needs a bucket created here.
            categoryBar.InitalizeCategories();
            foreach (JALDALIXCategory category in categoryBar.Categories)
            {
                addOnPanels.Add(category.CategoryId, new List<AddOnPanel>());
            }

            if (MainController.Instance.Core.Configuration.Variant == "idea")
            {
                LeftArrow.Source       = ImageManager.GetImage("jaldalix\\idea_arrow_left");
                LeftArrowHover.Source  = ImageManager.GetImage("jaldalix\\idea_arrow_left_hover");
                RightArrow.Source      = ImageManager.GetImage("jaldalix\\idea_arrow_right");
                RightArrowHover.Source = ImageManager.GetImage("jaldalix\\idea_arrow_right_hover");
            }
            else
            {
                LeftArrow.Source       = ImageManager.GetImage("jaldalix\\arrow_left");
                LeftArrowHover.Source  = ImageManager.GetImage("jaldalix\\arrow_left_hover");
                RightArrow.Source      = ImageManager.GetImage("jaldalix\\arrow_right");
                RightArrowHover.Source = ImageManager.GetImage("jaldalix\\arrow_right_hover");
            }
            // Each arrow's tag carries a subpage action. ArrowClick runs it after moving the flow.
            LeftArrow.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("LeftArrow", PelviMex.Actions.SubpageUpdates.EmitDiagnosticSummarySummary, "")), LeftArrow);
            RightArrow.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("RightArrow", PelviMex.Actions.SubpageUpdates.EmitDiagnosticSummarySummary, "")), RightArrow);
            categoryBar.SelectionChanged += OnTabChanged;
            elementFlow.AnimationStarted += elementFlow_AnimationStarted;
            elementFlow.AnimationCompleted += elementFlow_AnimationCompleted;
            elementFlow.HoverItemChanged += delegate
            {
                OnHoverItemChanged();
            };

            // The welcome content is wrapped in an AddOnPanel so it can be shown, hidden and
            // enabled like any add-on panel. It sits in grid row 1 with the flow's margin, over
            // the flow.
            welcomePanel = new HomePageWelcomePanel();
            welcomePanel.ParentPage = this;
            welcomePanelControl = new AddOnPanel(welcomePanel);
            welcomePanelControl.PreviewKeyDown += OnPanelPreviewKeyDown;
            welcomePanelControl.Swipe += OnPanelSwipe;
            welcomePanelControl.Margin = elementFlow.Margin;
            grid.Children.Add(welcomePanelControl);
            Grid.SetRow(welcomePanelControl, 1);
            // Panels are built only once the control is loaded. InitializePanels then unsubscribes
            // itself.
            Loaded += InitializePanels;
            // Links in the welcome panel switch tabs by category id.
            WelcomePanelLink.RegisterForTabNavigation(delegate(string categoryId) { categoryBar.SelectCategory(categoryId);  });
        }

        public void ShowMessageTab()
        {
            categoryBar.SelectCategory("messages");
        }

        /// <summary>
        /// Records the index of the panel with the given name as the pending selection and selects
        /// its category, so OnTabChanged centers that panel. If the category or name is not found,
        /// no tab change happens. The loop does not stop at a match: with duplicate names the last
        /// one wins, and SelectCategory runs once per match.
        /// </summary>
        public void ShowPanel(string category, string name)
        {
            if (addOnPanels.ContainsKey(category))
            {
                List<AddOnPanel> panels = addOnPanels[category];
                // Clears any earlier pending index so a failed lookup leaves none behind.
                firstRunIndex = -1;
                for(int i = 0; i < panels.Count; i++)
                {
                    if(panels[i].Name == name)
                    {
                        firstRunIndex = i;
                        categoryBar.SelectCategory(category);
                    }
                }
            }
        }

        /// <summary>
        /// Only acts on alert categories. It finds the visible message whose add-on id matches the
        /// given add-on and adds its alert panel with forceAdd set, which skips the remind-me-later
        /// check. If no message matches, nothing happens.
        /// </summary>
        public void ShowPanel(string category, PelviMex.ITypeProvider addOn)
        {
            if (alertCategories.Contains(category))
            {
                String key = addOn.ProvideType<PelviMex.IProcessUniqueIdentification>().Id;
                IMessageWrapper alertMessage = MessageManager.Get.VisibleMessages.FirstOrDefault(m => ((PelviMex.IProcessUniqueIdentification)m.AddOnId).Id == key);
                if (alertMessage != null)
                {
                    AddAlertPanelMessage(alertMessage, true);
                }
            }
        }

        /// <summary>
        /// Ensures the panels are loaded after the MessageManager is loaded
        /// </summary>
        private void InitializePanels(object sender, RoutedEventArgs e)
        {
            // Removing the handler first keeps the setup from running again if Loaded fires a
            // second time.
            Loaded -= InitializePanels;
         
            // The callback may run off the UI thread. That is why the default tab is selected
            // through Invoke below.
            MessageManager.GetAsync((messageManager) =>
            {
                if (messageManager != null)
                {                    
                    messageManager.MessagesAdded += OnMessagesAdded;
                    messageManager.MessagesRemoved += OnMessagesRemoved;
                    messageManager.NewMessageCountChanged += OnNewMessageCountChanged;
                    // Counts and the already-visible messages are handled before loading begins,
                    // so panels exist for messages that were visible before this page subscribed.
                    OnNewMessageCountChanged();
                    OnMessagesAdded(messageManager.VisibleMessages);
                    messageManager.BeginLoadingMessages();

                    // The welcome panel goes near the middle of the value bucket: count/2, plus
                    // one when the count is odd. For example 0 gives 0, 3 gives 2 and 4 gives 2.
                    List<AddOnPanel> summaryPanels = addOnPanels[HomePageConstants.ValueCategoryId];
                    int index = summaryPanels.Count;
                    summaryPanels.Insert((index / 2) + (index % 2 == 1 ? 1 : 0), welcomePanelControl);
                    StopWatchLogger.NoteClock("Coverflow initialial category selection begin", StopWatchLogger.Clock());

                    // Selecting the default tab raises OnTabChanged, which builds the flow from
                    // the buckets filled above.
                    if(MainController.Instance.InvokeRequired)
                    {
                        MainController.Instance.Invoke(delegate
                        {
                            categoryBar.SelectCategory(AppSetting.HOMEPAGE_DEFAULT_TAB.StringValue);
                        });
                    }
                    else
                    {
                        categoryBar.SelectCategory(AppSetting.HOMEPAGE_DEFAULT_TAB.StringValue);
                    }
                }
                else
                {
                    // Without a message manager no panels are ever built. The controller's
                    // deferred start is still run, and the failure is logged as fatal.
                    MainController.Instance.StartDeferred();
                    LOG.Fatal("No MessageManager returned by this client");
                }
            });
        }

        /// <summary>
        /// Adds panels for the added messages.
        /// </summary>
        /// <param name="messages"></param>
        private void OnMessagesAdded(IEnumerable<IMessageWrapper> messages)
        {
            // Calls from other threads are queued to the controller thread and this call returns.
            // The queued call runs the same method again with the same messages.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(delegate
                {
                    OnMessagesAdded(messages);
                });
                return;
            }

            // Only messages whose add-on provides a view are shown. Any positive severity makes an
            // alert panel. A zero or negative severity makes a normal panel, unless the category
            // id contains "Support", in which case nothing is shown.
            foreach (IMessageWrapper message in messages.Where(m => m.AddOn.ProvideType<PelviMex.AddOn.IView>() != null))
            {
                if (message.Severity > 0.0)
                {
                    AddAlertPanelMessage(message, false);
                }
                else
                {
                    if (!message.ViewCategoryId.Contains("Support"))
                    {
                        AddPanelMessage(message);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a message to its correct category bucket.
        /// </summary>
        /// <param name="message"></param>
        private void AddPanelMessage(IMessageWrapper message)
        {
            String category = message.ViewCategoryId;

            // Panels are matched by Name against the add-on's process id, so a second message for
            // an add-on already in this bucket is ignored.
            if (addOnPanels[category].Any(otherAop => otherAop.Name == ((PelviMex.IProcessUniqueIdentification)message.AddOnId).Id))
            {
                return;
            }

            AddOnPanel aop = new AddOnPanel(message);
            aop.Swipe += OnPanelSwipe;
            aop.PreviewKeyDown += OnPanelPreviewKeyDown;
            // The panel joins its bucket and the flow only when its content is set, so a panel
            // whose content never arrives stays out of the flow. The index is computed at that
            // moment: count/2, plus one when the count is even. For example 0 gives 0, 2 gives 2,
            // 3 gives 1 and 4 gives 3.
            aop.ContentSet += delegate(object a, EventArgs b)
            {
                int panelCount = addOnPanels[category].Count;
                int index = 0;
                if (panelCount > 0)
                {
                    index = (panelCount / 2) + (panelCount % 2 == 0 ? 1 : 0);
                }
                addOnPanels[category].Insert(index, aop);
                // The rectangle is inserted into the flow at the same index only when this
                // category is showing, which keeps the two lists aligned.
                if (categoryBar.SelectedCategory == category)
                {
                    elementFlow.Children.Insert(index, aop.Rectangle);
                    ShowWelcomePanelIfNoMessages();
                    // With an odd previous count, the insertion lands before the middle. For 3
                    // panels it goes at index 1, so a selection at the middle (3/2 = 1) is moved
                    // to 2, where the item that was centered now sits.
                    if (panelCount % 2 == 1)
                    {
                        elementFlow.SelectedIndex += 1;
                    }
                }                    
            };
            // The panel sits in grid row 1 with the flow's margin, over the flow. The add-on
            // loader then places the add-on into it.
            grid.Children.Add(aop);
            aop.Margin = elementFlow.Margin;
            Grid.SetRow(aop, 1);
            
            MainController.Instance.Core.AddOnLoader.AddAddOnToContainer(message.AddOn, aop);
        }

        /// <summary>
        /// Removes messages from the UI
        /// </summary>
        /// <param name="messages"></param>
        private void OnMessagesRemoved(IEnumerable<IMessageWrapper> messages)
        {
            // Same thread handling as OnMessagesAdded: calls from other threads are queued and
            // this call returns.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(delegate
                {
                    OnMessagesRemoved(messages);
                });
                return;
            }

            foreach (IMessageWrapper message in messages.Where(m => m.AddOn.ProvideType<PelviMex.AddOn.IView>() != null))
            {
                RemovePanelMessage(message);
            }
        }

        /// <summary>
        /// Removes a panel by its message id.
        /// </summary>
        /// <param name="message"></param>
        private void RemovePanelMessage(IMessageWrapper message)
        {
            List<AddOnPanel> aops;
            // Categories with no bucket are ignored. Only the first panel whose Name matches the
            // add-on's process id is removed. Its flow child at the same index is removed only
            // while its category is showing.
            if (addOnPanels.TryGetValue(message.ViewCategoryId, out aops))
            {
                for (int i = 0; i < aops.Count; i++)
                {
                    AddOnPanel aop = aops[i];
                    if (aop.Name == ((PelviMex.IProcessUniqueIdentification)message.AddOnId).Id)
                    {
                        aops.RemoveAt(i);
                        if (categoryBar.SelectedCategory == message.ViewCategoryId)
                        {
                            elementFlow.Children.RemoveAt(i);
                        }
                        ShowWelcomePanelIfNoMessages();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a message to its correct category bucket.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="forceAdd">If set to true, ignores the RemindMeLater flag.</param>
        private void AddAlertPanelMessage(IMessageWrapper message, bool forceAdd)
        {
            // A message flagged remind-me-later is skipped unless forceAdd is set.
            if (!forceAdd && DismissFlag.IsRemindMeLater(((PelviMex.IProcessUniqueIdentification)message.AddOnId).Id))
            {
                return;
            }

            // Only a severity of exactly 1.0 is critical. Any other positive severity makes a
            // non-critical alert.
            bool critical = (message.Severity == 1.0);
            AddOnAlertPanel aop = new AddOnAlertPanel(critical, message);
            grid.Children.Add(aop);
            aop.Margin = elementFlow.Margin;
            Grid.SetRow(aop, 1);

            /*
             * Give IPriority addons a 2000 to 3000 boost depending on whether or not they are critical.
             * This way they take the z ordering hit, in favor of alerts on most notification addons.
             */
            double zIndex = critical ? 3000 : 2000;
            // An add-on's priority is added to its base z-index. For example, a non-critical alert
            // with priority 150 gets 2150. The sum is cut to an int when it is set.
            PelviMex.IPriority priority = message.AddOn.ProvideType<PelviMex.IPriority>();
            if (priority != null)
            {
                zIndex += priority.Priority;
            }               
            
            Panel.SetZIndex(aop, (int)zIndex);
            MainController.Instance.Core.AddOnLoader.AddAddOnToContainer(message.AddOn, aop);

            // Under the lock, the new alert makes the page modal: the disabled grid shows, and the
            // welcome panel and category bar turn off until OnAlertPanelClosed empties the list.
            lock (alertPanels)
            {
                alertPanels.Add(aop);
                DisabledGrid.Visibility = Visibility.Visible;
                welcomePanelControl.IsEnabled = false;
                categoryBar.IsEnabled = false;
            }

            aop.Close += OnAlertPanelClosed;
            // Every new alert switches to the value tab and updates the overall alert status.
            categoryBar.SelectCategory(HomePageConstants.ValueCategoryId);
            OnAlertStatusChange();
        }

        /// <summary>
        /// Removes the panel from the page when it is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAlertPanelClosed(object sender, EventArgs e)
        {
            // Closes from senders that are not alert panels are ignored. The page is re-enabled
            // only when the last open alert is removed.
            AddOnAlertPanel aop = sender as AddOnAlertPanel;
            if (aop != null)
            {
                grid.Children.Remove(aop);
                lock (alertPanels)
                {
                    alertPanels.Remove(aop);
                    if (alertPanels.Count == 0)
                    {
                        DisabledGrid.Visibility = Visibility.Hidden;
                        welcomePanelControl.IsEnabled = true;
                        categoryBar.IsEnabled = true;
                    }
                }
                OnAlertStatusChange();
            }
        }

        private void OnAlertStatusChange()
        {
            // Stays None with no open alerts. It becomes Critical if any open panel has the
            // critical container type, and Normal otherwise.
            MessageAlertType alertType = MessageAlertType.None;
            lock (alertPanels)
            {
                foreach (AddOnAlertPanel panel in alertPanels)
                {
                    if (panel.ViewContainerType == AddOnCriticalAlertPanelContainerType.Instance)
                    {
                        alertType = MessageAlertType.Critical;
                        break;
                    }
                    alertType = MessageAlertType.Normal;
                }
            }
            AlertStatus.Set(alertType);
        }
        
        /// <summary>
        /// Sets up the new message count for each tab of JALDALIXCategoryBar
        /// </summary>
        private void OnNewMessageCountChanged()
        {
            // Each category other than messages and value shows the count of new visible messages
            // in that category. The messages tab shows the total. First throws if no messages
            // category exists.
            List<IMessageWrapper> newMessages = MessageManager.Get.VisibleMessages.Where(m => m.IsNew()).ToList();
            foreach (JALDALIXCategory category in categoryBar.Categories.Where(c => c.CategoryId != HomePageConstants.MessagesCategoryId && c.CategoryId != HomePageConstants.ValueCategoryId))
            {
                category.SetNumberOfNew(newMessages.Count(m => m.ViewCategoryId == category.CategoryId));
            }
            categoryBar.Categories.First(c => c.CategoryId == HomePageConstants.MessagesCategoryId).SetNumberOfNew(newMessages.Count);
        }

        /// <summary>
        /// Swaps between panels and my messages depending on which tab is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTabChanged(object sender, JALDALIXCategoryEventArgs e)
        {
            // Unlike the message handlers, this runs synchronously on the controller thread
            // through Invoke, then returns.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.Invoke(delegate
                {
                    OnTabChanged(sender, e);
                });
                return;
            }

            String category = e.CategoryId;
            
            // The panels are rebuilt only when the category actually changes. Selecting the same
            // tab again still re-centers the selection, resets which panels are enabled and
            // refreshes the welcome panel.
            if (lastSelectedCategory != category)
            {
                if (selectedPanel != null)
                {
                    selectedPanel.Hide();
                }

                // The messages tab swaps the flow and arrows for the message list. Its bucket is
                // not shown.
                if (category == HomePageConstants.MessagesCategoryId)
                {
                    lastSelectedCategory = e.CategoryId;
                    elementFlow.Visibility = Visibility.Hidden;
                    MyMessages.Visibility = Visibility.Visible;
                    LeftArrow.Visibility = Visibility.Hidden;
                    LeftArrowHover.Visibility = Visibility.Hidden;
                    RightArrow.Visibility = Visibility.Hidden;
                    RightArrowHover.Visibility = Visibility.Hidden;
                }
                else
                {
                    lastSelectedCategory = e.CategoryId;
                    elementFlow.Visibility = Visibility.Visible;
                    // The flow is cleared and refilled from categoryBar.SelectedCategory, in
                    // bucket order. This relies on that category matching e.CategoryId.
                    elementFlow.Children.Clear();
                    MyMessages.Visibility = Visibility.Collapsed;
                    LeftArrow.Visibility = Visibility.Visible;
                    LeftArrowHover.Visibility = Visibility.Visible;
                    RightArrow.Visibility = Visibility.Visible;
                    RightArrowHover.Visibility = Visibility.Visible;

                    foreach (AddOnPanel panel in addOnPanels[categoryBar.SelectedCategory])
                    {
                        elementFlow.Children.Add(panel.Rectangle);
                    }

                    // On the value tab, with no pending request, the flow starts at the welcome
                    // panel.
                    if (category == HomePageConstants.ValueCategoryId && firstRunIndex < 0)
                    {
                        firstRunIndex = addOnPanels[category].IndexOf(welcomePanelControl);
                    }
                }

                // On the value tab, the welcome panel stays disabled while any alert is open.
                if (category == HomePageConstants.ValueCategoryId)
                {
                    lock (alertPanels)
                    {
                        welcomePanelControl.IsEnabled = (alertPanels.Count == 0);
                    }
                }
            }

            if (category != HomePageConstants.MessagesCategoryId)
            {
                // The pending index is used once and cleared, so later tab changes go back to the
                // middle. For example, 5 visible children select index 2.
                if (firstRunIndex >= 0)
                {
                    elementFlow.SelectedIndex = (elementFlow.VisibleChildrenCount / 2);
                    elementFlow.SelectedIndex = firstRunIndex;
                    firstRunIndex = -1;
                }
                else
                {
                    elementFlow.SelectedIndex = (elementFlow.VisibleChildrenCount / 2);
                }
            }

            // Only panels in the newly selected category stay enabled. Panels in every other
            // bucket are disabled.
            foreach (KeyValuePair<string, List<AddOnPanel>> kvp in addOnPanels)
            {
                if (kvp.Key != e.CategoryId)
                {
                    foreach (AddOnPanel panel in kvp.Value)
                    {
                        panel.IsEnabled = false;
                    }
                }
                else
                {
                    foreach (AddOnPanel panel in kvp.Value)
                    {
                        panel.IsEnabled = true;
                    }
                }
            }

            ShowWelcomePanelIfNoMessages();          
        }

        /// <summary>
        /// Applies only to categories other than messages and value, whose buckets never hold the
        /// welcome panel. An empty bucket shows the welcome rectangle as the flow's only child, and
        /// a non-empty one removes it. The welcome panel is not added to the bucket itself.
        /// </summary>
        private void ShowWelcomePanelIfNoMessages()
        {
            String category = categoryBar.SelectedCategory;
            if (category != HomePageConstants.MessagesCategoryId && category != HomePageConstants.ValueCategoryId)
            {
                if (addOnPanels[category].Count == 0)
                {
                    welcomePanelControl.IsEnabled = true;
                    if (!elementFlow.Children.Contains(welcomePanelControl.Rectangle))
                    {
                        elementFlow.Children.Add(welcomePanelControl.Rectangle);
                    }
                }
                else
                {
                    welcomePanelControl.IsEnabled = false;
                    if (elementFlow.Children.Contains(welcomePanelControl.Rectangle))
                    {
                        elementFlow.Children.Remove(welcomePanelControl.Rectangle);
                    }
                }
            }
        }

        private void elementFlow_AnimationStarted(object sender, EventArgs e)
        {
            if (!killedSplashScreens)
            {
                UtilSplashKiller.KillSplashScreens();
                killedSplashScreens = true;
            }

            // During motion, the flow is dimmed evenly. The hovered or selected panel is hidden
            // until the animation completes.
            OverlayBorder.OpacityMask = defaultOverlayBrush;

            if (selectedPanel != null && grid.Children.Contains(selectedPanel))
            {
                selectedPanel.Hide();
            }
            selectedPanel = null;
        }

        private void elementFlow_AnimationCompleted(object sender, AnimationEventArgs e)
        {
            // An empty bucket is replaced by a list holding just the welcome panel, which matches
            // the single welcome rectangle that ShowWelcomePanelIfNoMessages put in the flow.
            List<AddOnPanel> panels = addOnPanels[categoryBar.SelectedCategory];
            if (panels.Count == 0)
            {
                panels = new List<AddOnPanel> { welcomePanelControl };
            }

            // An out-of-range index shows no panel, and selectedPanel keeps the null set when the
            // animation started.
            if (elementFlow.SelectedIndex >= 0 && elementFlow.SelectedIndex < panels.Count)
            {
                selectedPanel = panels[elementFlow.SelectedIndex];
                if (selectedPanel != null)
                {
                    selectedPanel.Show();
                }
            }

            // When the mouse is not over the flow, the overlay is redrawn from the current hover
            // item once the motion ends.
            if (!elementFlow.IsMouseOver)
            {
                OnHoverItemChanged();
            }

            if (firstRender)
            {
                firstRender = false;
                MainController.Instance.ViewController.OnStartPageShown();
            }
        }

        private void OnPanelPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right move the flow one item. Marking the event handled stops the key from
            // reaching the panel's content.
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                elementFlow.SelectAdjacentItem(e.Key == Key.Right);
                e.Handled = true;
            }
        }

        private void OnPanelSwipe(object sender, SwipeEventArgs e)
        {
            // The new index is clamped to the visible range. For example, index 2 with a swipe of
            // 5 and 4 children gives min(7, 3) = 3, and 1 - 3 gives 0. With no children the
            // minimum is -1, so the maximum turns it into 0.
            int index = Math.Min(elementFlow.SelectedIndex + e.Number, elementFlow.VisibleChildrenCount - 1);
            index = Math.Max(index, 0);
            elementFlow.SelectedIndex = index;
        }

        private void OnHoverItemChanged()
        {
            if (elementFlow.HoverItem == null)
            {
                // -1 matches no panel index, so only new panels are left undimmed.
                OverlayBorder.OpacityMask = GetOverlayBrush(-1);
            }
            else
            {
                OverlayBorder.OpacityMask = GetOverlayBrush(elementFlow.GetIndexOfModel(elementFlow.HoverItem));
            }
        }

        /*
         * Dims everything that is not new.  The panel that has its target pointer on it is not dimmed.  
         * Also, all things that are new are dimmed,  only if it is not next to a non-new item.  
         */
        private Brush GetOverlayBrush(int hoverIndex)
        {
            // The result is a horizontal gradient (angle 0) across the flow's width, with offsets
            // as fractions of ActualWidth. Each run of consecutive indices gets a dark-to-clear
            // pair at its left edge and a clear-to-dark pair at its right edge. Each pair shares
            // one offset, which makes hard edges. For example, indices 2 and 3 give one clear band
            // from item 2's left edge to item 3's right edge.
            List<int> newIndices = GetNewMessageIndices(hoverIndex);

            if (newIndices.Count == 0)
            {
                return defaultOverlayBrush;
            }
            
            GradientStopCollection stops = new GradientStopCollection();
            foreach (int index in newIndices)
            {
                Rect coords = elementFlow.GetItemCoordinates(index);
                if (!newIndices.Contains(index - 1))
                {
                    double left = coords.Left / elementFlow.ActualWidth;
                    stops.Add(new GradientStop(Color.FromArgb(160, 0, 0, 0), left));
                    stops.Add(new GradientStop(Colors.Transparent, left));
                }
                if (!newIndices.Contains(index + 1))
                {
                    double right = coords.Right / elementFlow.ActualWidth;
                    stops.Add(new GradientStop(Colors.Transparent, right));
                    stops.Add(new GradientStop(Color.FromArgb(160, 0, 0, 0), right));
                }
            }
            return new LinearGradientBrush(stops, 0.0);
        }

        private List<int> GetNewMessageIndices(int hoverIndex)
        {
            // Indices come from the selected bucket, which works because bucket order matches the
            // flow's children. A panel counts if it is new or if it is the hovered index.
            List<int> newIndices = new List<int>();
            List<AddOnPanel> panels = addOnPanels[categoryBar.SelectedCategory];
            for (int i = 0; i < panels.Count; i++)
            {
                if (panels[i].IsNew || i == hoverIndex)
                {
                    newIndices.Add(i);
                }
            }
            return newIndices;
        }

        /// <summary>
        /// Only the two arrows start a hover storyboard. FindResource throws if the keyed
        /// storyboard is missing.
        /// </summary>
        private void MouseEnterArrow(object sender, MouseEventArgs e)
        {
            Storyboard storyboard = null;
            if (sender == LeftArrow)
            {
                storyboard = this.FindResource("LeftHover") as Storyboard;
            }
            // we have two elementFlow selected index changers, left and right. 
            // if there is no expression here for using elementflow's right index changer to move the curser forward,
            // then its like only there's a "go-back-button"
            else if (sender == RightArrow) 
            {
                storyboard = this.FindResource("RightHover") as Storyboard;
            }
            
            if (storyboard != null) 
            {
                storyboard.Begin();
            }
        }

        private void MouseLeaveArrow(object sender, MouseEventArgs e)
        {
            Storyboard storyboard = null;
            if (sender == LeftArrow)
            {
                storyboard = this.FindResource("LeftLeave") as Storyboard;
            }
            else if (sender == RightArrow)
            {
                storyboard = this.FindResource("RightLeave") as Storyboard;
            }
            
            if (storyboard != null)
            {
                storyboard.Begin();
            }
        }

        /// <summary>
        /// The flow moves first, then the action stored in the arrow's tag by the constructor runs.
        /// </summary>
        private void ArrowClick(object sender, MouseEventArgs e)
        {
            if (sender == LeftArrow)
            {
                elementFlow.SelectAdjacentItem(false);
            }
            else if (sender == RightArrow)
            {
                elementFlow.SelectAdjacentItem(true);
            }
            // this causes a diagnostic summary page action
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
        #region ICachedPage Members
        
        /// <summary>
        /// Both cached-page hooks are empty, so hiding or showing a cached page keeps its flow,
        /// tabs and panels as they are.
        /// </summary>
        public void HidePage()
        {}
        
        public void ShowPage()
        {}

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Unsubscribes the three message-manager handlers added in InitializePanels, then disposes
        /// every panel in every bucket. That includes the welcome panel, which sits in the value
        /// bucket.
        /// </summary>
        public void Dispose()
        {
            var messageManager = MessageManager.Get;
            if (messageManager != null)
            {
                messageManager.MessagesAdded -= OnMessagesAdded;
                messageManager.MessagesRemoved -= OnMessagesRemoved;
                messageManager.NewMessageCountChanged -= OnNewMessageCountChanged;
            }
            foreach (KeyValuePair<string, List<AddOnPanel>> kvp in addOnPanels)
            {
                if (kvp.Value != null)
                {
                    foreach (AddOnPanel panel in kvp.Value)
                    {
                        panel.Dispose();
                    }
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Gives callers a factory for creating this page.
        /// </summary>
        public static IPageFactory getPageFactory()
        {
            return new JALDALIXAddOnHomePageFactory();
        }
    }
}

/*
 * Shows a grid of summary rows built from two sources: messages from the message manager, and
 * action items from add-on categories named in the HOMEPAGE_SUMMARY_CATEGORIES setting. The
 * constructor wires observers for country changes, internet access level, enumeration start,
 * add-on download state and message manager loading. Message events add rows keyed by add-on id.
 * Action item status changes are recorded per category and reconciled into rows by
 * UpdateActionItems, and DismissFlag decides whether a row is hidden. Handlers that may run off
 * the UI thread re-queue themselves, so list and grid changes happen on it; `items` order mirrors
 * the grid rows.
 */
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.GAPI;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.Messages;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.tonopah;
using meldanix.models.messages;
using meldanix.models.properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using wpfview.controllers.actions.pagenav;
using wpfview.views.pages.settings;

namespace wpfview.views.pages.home
{
    /// <summary>
    /// Interaction logic for HomePageSummaryPanel.xaml
    /// </summary>
    public partial class HomePageSummaryPanel : UserControl
    {
        /// <summary>
        /// Rows sorted by descending Priority; the item at index i sits in grid row i + 1, and
        /// RemoveItem and AddItem keep that mapping.
        /// </summary>
        private List<HomePageSummaryItem> items = new List<HomePageSummaryItem>();
        /// <summary>
        /// Rows created from action items, keyed by name, so UpdateActionItems does not add a
        /// second row for the same item; RemoveItem drops the entry.
        /// </summary>
        private Dictionary<string, HomePageSummaryItem> actionItems = new Dictionary<string, HomePageSummaryItem>();
        /// <summary>
        /// Per category id, the last known status of each action item's provider; every access
        /// locks the inner dictionary because status events and loader callbacks write to it.
        /// </summary>
        private Dictionary<string, Dictionary<ITypeProvider, ActionItemStatus>> categories = new Dictionary<string, Dictionary<ITypeProvider, ActionItemStatus>>();

        public HomePageSummaryPanel()
        {
            InitializeComponent();
            AddLocalizations();

            // OnAllowTonopah runs once here so the source line starts with the right visibility,
            // then again whenever the access level observer fires.
            if (TonopahSettings.Get.GlobalDisplayContent)
            {
                TonopahSettings.Get.RegisterCountryChangedObserver(OnUpdateMessageSource);
                OnAllowTonopah();
                MainController.Instance.Core.Internet.Access.RegisterIsAllowedObserver(OnAllowTonopah);
            }
            else
            {
                MessageSourceTextBlock.Visibility = Visibility.Collapsed;
            }

            SetShowDismissedVisibility();

            // If pre-enumeration has already finished, the handler runs immediately instead of
            // being subscribed.
            if (MainController.Instance.EnumerationManager.HasPreEnumerationFinished)
            {
                OnPreStartEnumeration(null, null);
            }
            else
            {
                MainController.Instance.EnumerationManager.OnPreStartEnumeration += OnPreStartEnumeration;
            }
            // The callback loops over `items` when invoked, so rows added later are included.
            HomePageSummaryItem.SetSystemHealthImage(() => { foreach (HomePageSummaryItem item in items) item.UpdateSystemHealthImage(); });

            Name = "MyMessages";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Summary);

            // Stores the ShowDismissed subpage action in the tag so ElementTagHelper can execute
            // it from the tagged element.
            ShowDismissedHyperlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("ShowDismissed", SubpageUpdates.SubpageOnly, "")), ShowDismissedHyperlink);

            // Both events go to the same handler, which only switches the empty-state text.
            MainController.Instance.AddOnDownloadManager.Loaded += AddOnsUpdate;
            MainController.Instance.AddOnDownloadManager.StateChanged += AddOnsUpdate;

            // The manager arrives through a callback, which may pass null.
            MessageManager.GetAsync(OnMessageManagerLoaded);
        }

        /// <summary>
        /// Subscribes first, then replays the currently visible messages through the same add path
        /// so existing messages also get rows.
        /// </summary>
        private void OnMessageManagerLoaded(IMessageManager messageManager)
        {
            if (messageManager != null)
            {
                messageManager.MessagesAdded += OnMessagesAdded;
                messageManager.MessagesRemoved += OnMessagesRemoved;

                OnMessagesAdded(messageManager.VisibleMessages);
            }
        }

        /// <summary>
        /// True only when global content display is on and the download level is below All; used to
        /// pick the initial empty-state text.
        /// </summary>
        private bool IsIMSDisabled
        {
            get
            {
                return TonopahSettings.Get.GlobalDisplayContent && MainController.Instance.Core.Internet.Access.DownloadLevelAllowed != InternetAccessDownloadLevel.All;
            }
        }

        /// <summary>
        /// Only the NoMessagesTextBlock text changes here, always through QueueAsynchronousProcess;
        /// its visibility is handled by AddItem and RemoveItem.
        /// </summary>
        private void AddOnsUpdate(Object sender, EventArgs e)
        {
            if (MainController.Instance.AddOnDownloadManager.IsDownloadComplete)
            {
                MainController.Instance.QueueAsynchronousProcess(() => NoMessagesTextBlock.Text = MeldanixLocalization.GetString("homepage.messages.no.important"));
            }
            else
            {
                MainController.Instance.QueueAsynchronousProcess(() => NoMessagesTextBlock.Text = MeldanixLocalization.GetString("homepage.summary.loading.messages"));
            }
        }

        /// <summary>
        /// The setting is comma separated, for example "a, b,,c" gives "a", " b", "c" after
        /// RemoveEmptyEntries, then trimmed to a, b, c. Ids must be distinct, because each is added
        /// with Dictionary.Add, which throws on a repeated key. An empty setting registers nothing.
        /// </summary>
        private void OnPreStartEnumeration(object source, EventArgs args)
        {
            GoalEventHandler discoverProperisoleMessages = (a) =>
            {
                String messageCategories = AppSetting.HOMEPAGE_SUMMARY_CATEGORIES.StringValue;
                if (!String.IsNullOrEmpty(messageCategories))
                {
                    foreach (string id in messageCategories.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        RegisterForCategoryChange(id.Trim());
                    }
                }
            };

            // When the call returns true, the handler is run here with null; otherwise nothing
            // runs in this method.
            if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(discoverProperisoleMessages))
            {
                discoverProperisoleMessages(null);
            }
        }

        /// <summary>
        /// Maps a message to its add-on id, the same value OnMessagesAdded uses as the row name, so
        /// removal finds the matching row.
        /// </summary>
        private static  Func<IMessageWrapper, string> MessageToIdentifier = (IMessageWrapper m) => m.AddOnId.Id;

        /// <summary>
        /// Creates the category's status map, then loads its add-ons. Each add-on that provides
        /// IActionItem gets the status handler and its current status recorded on the UI thread.
        /// Rows for the category are reconciled only when some item raises StatusChanged, because
        /// recording the initial status does not call UpdateActionItems.
        /// </summary>
        private void RegisterForCategoryChange(string category)
        {
            categories.Add(category, new Dictionary<ITypeProvider, ActionItemStatus>());
            ActionItemStatusChangedEventHandler actionItemStatusChangedHandler = (typeProvider, status) =>
            {
                // The handler's status argument is not used; the status is read again from the
                // item itself.
                IActionItem changedItem = typeProvider.ProvideType<IActionItem>();

                lock (categories[category])
                {
                    categories[category][typeProvider] = changedItem.Status;
                }

                UpdateActionItems(category);
            };

            ViewCategoryLoader.LoadAddOnsInCategory(category, (addOnTypeProvider) =>
            {
                ExecuteOperationDelegate addToCategory = () =>
                {
                    IActionItem actionItem = addOnTypeProvider.ProvideType<IActionItem>();

                    // Add-ons without IActionItem are never tracked in the category.
                    if (actionItem != null)
                    {
                        actionItem.StatusChanged += actionItemStatusChangedHandler;
                        lock (categories[category])
                        {
                            categories[category][addOnTypeProvider] = actionItem.Status;
                        }
                    }
                };

                if (MainController.Instance.InvokeRequired)
                {
                    MainController.Instance.QueueAsynchronousProcess(addToCategory);
                }
                else
                {
                    addToCategory();
                }
            });
        }

        /// <summary>
        /// Off the UI thread, the whole batch is re-queued on the view controller. Only messages
        /// whose add-on provides ILabeled get a row, named by AddOnId.Id. Unlike AddOrRemoveItem,
        /// this path does not check for an existing row.
        /// </summary>
        private void OnMessagesAdded(IEnumerable<IMessageWrapper> messages)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() => OnMessagesAdded(messages));
            }
            else
            {
                foreach(IMessageWrapper message in messages)
                {
                    if (message.AddOn.ProvideType<ILabeled>() != null)
                    {
                        AddItem(message.ViewCategoryId, message.AddOnId.Id, message.AddOn);
                    }
                }
            }
        }

        /// <summary>
        /// Rows are removed by add-on id, using the same key under which OnMessagesAdded created
        /// them.
        /// </summary>
        private void OnMessagesRemoved(IEnumerable<IMessageWrapper> messages)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() => OnMessagesRemoved(messages));
            }
            else
            {
                foreach (string msgId in messages.Select(MessageToIdentifier))
                {
                    RemoveItem(msgId);
                }
            }
        }

        /// <summary>
        /// DismissFlag.Get receives a callback that reruns this method. A dismissed id removes its
        /// row; otherwise a row is added only if none with that id exists.
        /// </summary>
        private void AddOrRemoveItem(String category, ITypeProvider addOn)
        {
            IProcessUniqueIdentification nameProvider = addOn.ProvideType<IProcessUniqueIdentification>();

            if (DismissFlag.Get(nameProvider.Id, () => AddOrRemoveItem(category, addOn)))
            {
                RemoveItem(nameProvider.Id);
            }
            else if (!Contains(nameProvider.Id))
            {
                AddItem(category, nameProvider.Id, addOn);
            }
        }

        /// <summary>
        /// Linear scan comparing each row's Name with the given name.
        /// </summary>
        private bool Contains(String name)
        {
            foreach (HomePageSummaryItem item in items)
            {
                if (item.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Statuses Update, Done and Snoozing qualify for a row, and any other status removes it.
        /// For a qualifying item, a dismissed name removes a tracked row, and an undismissed
        /// untracked name queues an add.
        /// </summary>
        private void UpdateActionItems(String category)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() => UpdateActionItems(category));
                return;
            }
            lock (categories[category])
            {
                foreach (KeyValuePair<ITypeProvider, ActionItemStatus> i in categories[category])
                {
                    // This Name is both the row name and the actionItems key.
                    string name = i.Key.ProvideType<IContextUniqueIdentification>().Name;

                    if (i.Value == ActionItemStatus.Update || i.Value == ActionItemStatus.Done || i.Value == ActionItemStatus.Snoozing)
                    {
                        String auxName = name;
                        // Dismissed state for this name; the callback reruns reconciliation for
                        // the whole category.
                        Boolean checkAgain = DismissFlag.Get(auxName, () => UpdateActionItems(category));

                        if (actionItems.ContainsKey(name))
                        {
                            if (checkAgain)
                            {
                                RemoveItem(name);
                            }
                        }
                        else if (!checkAgain)
                        {
                            // Copies the loop entry so the queued delegate uses this item's
                            // provider.
                            KeyValuePair<ITypeProvider, ActionItemStatus> auxItem = i;
                            // The add runs later, outside the lock. The key is checked again there
                            // because two status changes in a row can queue two adds for one name;
                            // the second finds the key and skips.
                            MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                            {
                                if (!actionItems.ContainsKey(name))
                                {
                                    HomePageSummaryItem item = AddItem(category, name, auxItem.Key);
                                    actionItems.Add(name, item);
                                }
                            });
                        }
                    }
                    else
                    {
                        // RemoveItem on a name with no row changes no rows, but still shows the
                        // empty text if the list is empty.
                        RemoveItem(name);
                    }
                }
            }
        }

        /// <summary>
        /// Off the UI thread the call re-queues itself. Only the first row with the name is
        /// removed. Example: rows [A, B, C] in grid rows 1–3; removing B (i = 1) focuses C, moves C
        /// to row 2 and removes row definition 2.
        /// </summary>
        private void RemoveItem(String name)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() => RemoveItem(name));
            }
            else
            {
                if (actionItems.ContainsKey(name))
                {
                    actionItems.Remove(name);
                }
                for (int i = 0; i < items.Count; i++ )
                {
                    HomePageSummaryItem item = items[i];
                    if (item.Name == name)
                    {
                        //remove item
                        items.RemoveAt(i);
                        //select new item
                        if (items.Count > 0)
                        {
                            // Focus goes to the row that took the removed one's index, or to the
                            // first row when the last row was removed, or to the hyperlink when
                            // none remain.
                            if (i < items.Count)
                            {
                                items[i].Focus();
                            }
                            else
                            {
                                items[0].Focus();
                            }
                        }
                        else
                        {
                            ShowDismissedHyperlink.Focus();
                        }
                        //remove widgets
                        item.RemoveFromGrid(ContentGrid);
                        //move widgets
                        for (int j = i; j < items.Count; j++)
                        {
                            items[j].MoveToRow(j + 1);
                        }
                        //remove row
                        ContentGrid.RowDefinitions.RemoveAt(i + 1);
                        break;
                    }
                }
                if (items.Count == 0)
                {
                    NoMessagesTextBlock.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// The empty-state text chosen here is later overwritten by AddOnsUpdate when the download
        /// manager raises its events.
        /// </summary>
        private void AddLocalizations()
        {
            ShowDismissedLink.Text = MeldanixLocalization.GetString("homepage.messages.show.dismissed");
            MessageTextBlock.Text = MeldanixLocalization.GetString("homepage.messages.message");
            DateTextBlock.Text = MeldanixLocalization.GetString("homepage.messages.date");

            if (IsIMSDisabled)
            {
                NoMessagesTextBlock.Text = MeldanixLocalization.GetString("homepage.messages.no.important");
            }
            else
            {
                NoMessagesTextBlock.Text = MeldanixLocalization.GetString("homepage.summary.loading.messages");
            }

            OnUpdateMessageSource();
        }

        /// <summary>
        /// Splits the localized template at "{country}" and inserts a hyperlink with the country
        /// name. Example: "Messages for {country} region" gives countryPos 13, a Run "Messages for
        /// ", the link, then " region". If the placeholder is missing (−1) or at 0, the link comes
        /// first and the whole text follows.
        /// </summary>
        private void OnUpdateMessageSource()
        {
            // Cleared first because this runs again on every country change.
            MessageSourceTextBlock.Inlines.Clear();
            string localized = MeldanixLocalization.GetString("homepage.messages.country");
            var countryPos = localized.IndexOf("{country}");
            localized = localized.Replace("{country}", "");

            if (countryPos > 0)
            {
                MessageSourceTextBlock.Inlines.Add(new Run(localized.Substring(0, countryPos)));
                localized = localized.Substring(countryPos);
            }

            var hl = new AccessibleHyperlink(new Run(TonopahSettings.Get.LocalizedCountryString));
            // The tag carries an action that opens the settings pane, and the click handler
            // executes it.
            hl.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowSettingsPage(typeof(JALDALIXTonopahSettingsPane))), MessageSourceTextBlock);
            hl.Click += (a, b) => ElementTagHelper.ExecuteActionOfTaggedElement(hl);

            MessageSourceTextBlock.Inlines.Add(hl);

            if (localized.Length > 0)
            {
                MessageSourceTextBlock.Inlines.Add(new Run(localized));
            }
        }

        /// <summary>
        /// At download level All the line is Visible; otherwise it is Hidden and keeps its layout
        /// space, unlike the Collapsed state used when global content is off.
        /// </summary>
        private void OnAllowTonopah()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(OnAllowTonopah);
                return;
            }
            MessageSourceTextBlock.Visibility = MainController.Instance.Core.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.All ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// Makes no thread check; callers reach it on the UI thread. The row goes before the first
        /// item with a lower Priority, or before an equal one when the new item IsNew. Example:
        /// priorities [5,3,3,1] and a new priority-3 item give pos 3, or pos 1 if IsNew. Later rows
        /// then shift down one grid row.
        /// </summary>
        private HomePageSummaryItem AddItem(String category, String name, ITypeProvider addOn)
        {
            ContentGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(30, GridUnitType.Pixel) });

            HomePageSummaryItem item = new HomePageSummaryItem(category, name, addOn);

            MainController.Instance.Core.AddOnLoader.AddAddOnToContainer(addOn, item);

            int pos = 0;
            for (; pos < items.Count; pos++)
            {
                if (items[pos].Priority < item.Priority || (items[pos].Priority == item.Priority && item.IsNew))
                {
                    break;
                }
            }
            item.AddToGrid(ContentGrid, pos + 1);
            items.Insert(pos, item);

            for (int i = pos + 1; i < items.Count; i++)
            {
                items[i].MoveToRow(i + 1);
            }            

            NoMessagesTextBlock.Visibility = Visibility.Collapsed;

            return item;
        }

        /// <summary>
        /// Runs the tagged navigation first, then clears every dismiss flag.
        /// </summary>
        private void OnDismissedLinkClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            DismissFlag.ResetAllDismissedFlags();
        }

        /// <summary>
        /// Off the dispatcher thread it re-posts itself with BeginInvoke. On the UI thread it
        /// passes itself to AreAnyDismissed as the callback.
        /// </summary>
        private void SetShowDismissedVisibility()
        {
            if (Dispatcher.CheckAccess())
            {
                var dismissed = DismissFlag.AreAnyDismissed(SetShowDismissedVisibility);
                ShowDismissedLink.Visibility = dismissed ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                Dispatcher.BeginInvoke(new ExecuteOperationDelegate(SetShowDismissedVisibility));
            }
        }
    }
}

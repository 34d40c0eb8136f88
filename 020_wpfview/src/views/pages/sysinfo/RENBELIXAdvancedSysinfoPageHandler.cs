/*
 * Builds a two-column WPF system information view and fills it from a series of Handle and End
 * calls. Each HandleSection adds a navigation button to the left list and a SectionBlock to the
 * right content stack. HandleDevice and EndDevice nest DeviceBlocks on a stack, and HandleProperty
 * and HandleTool add rows to whichever section or device is current. The depth counters and device
 * stack that set indentation and the target grid are shared across the whole run and never reset
 * between sections, so Handle and End calls must be balanced. ShowSection makes one section
 * visible and syncs the buttons, title and scroll position, while after IterationCompleted, status
 * changes from visible add-on messages refresh matching device blocks until Dispose detaches them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex;
using PelviMex.CustomControls;
using PelviMex.Utilities.AddOn.Messages;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using meldanix.models.sysinfo.observer;
using meldanix.models.sysinfo.page;
using wpfview.views.linkpanels;
using wpfview.views.pages.testing.scriptconfirmation;
using PelviMex.Utilities.Ui;
using PelviMex.Actions;
using System.Windows;
using System.Linq;
using System.Windows.Input;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Receives the sysinfo page-handler callbacks; the owner must call Dispose to release the
    /// property observer and the message-manager subscriptions.
    /// </summary>
    class RENBELIXAdvancedSysinfoPageHandler : ISysinfoPageHandler, IDisposable
    {
        public readonly Grid ContentPanel;
        private readonly TextBlock sectionTitle;
        /// <summary>
        /// Sections keyed by title; only the first section with a given title is stored, and
        /// ShowSection and UpdateBlocks reach sections only through this map.
        /// </summary>
        public readonly Dictionary<string, SectionBlock> Sections = new Dictionary<string, SectionBlock>();
        private readonly TouchCapableScrollViewer SysinfoCategoryList;
        private readonly TouchCapableScrollViewer SysinfoViewer;

        public readonly StackPanel SysinfoContent;
        public readonly StackPanel SysinfoSectionStack;
        /// <summary>
        /// Section that receives devices, properties and tools until the next HandleSection; it is
        /// null before the first one, so those calls need HandleSection to have run first.
        /// </summary>
        private SectionBlock CurrentCategory;
        /// <summary>
        /// Nesting depth of open properties; a property row is indented by 20 * (1 + depth), so a
        /// top-level property sits at 20 and one inside another property at 40.
        /// </summary>
        private int propertyMargin = 0;
        /// <summary>
        /// Nesting depth of open devices; a device is indented by 20 * depth, so a top-level device
        /// gets 0 and a device nested in one gets 20.
        /// </summary>
        private int deviceMargin = 0;
        /// <summary>
        /// Set once the current section has received a device or property, so the next device is
        /// preceded by an empty spacer row; EndSection clears it.
        /// </summary>
        private bool subsectionMargin = false;

        /// <summary>
        /// Open devices with the innermost on top; property rows go into the top device's grid, or
        /// into the section's grid when the stack is empty.
        /// </summary>
        private readonly Stack<DeviceBlock> devicesInOrder = new Stack<DeviceBlock>();

        public EventHandler OnSectionSelected;
        public EventHandler OnLoad;

        private readonly SysinfoPropertyObserver observer;
        private readonly IMessageManager messageManager = MessageManager.Get;
        private readonly RENBELIXHub hub;
        private Button saveButton;
        private readonly Grid sectionHeaderGrid;
        /// <summary>
        /// Last navigation button chosen, by click or by ShowSection; used to ignore repeated
        /// clicks on it and to restore the list's scroll position on load.
        /// </summary>
        private object lastSection;

        public RENBELIXAdvancedSysinfoPageHandler()
        {
            observer = new SysinfoPropertyObserver();

            ContentPanel = new Grid();
            // Column 0 is a fixed 300-pixel navigation column and column 1 takes the rest; of the
            // rows, the hub sits in row 1 (capped at 75), the navigation list spans rows 2 and 3,
            // and the content spans rows 1 to 3.
            ContentPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(300, GridUnitType.Pixel), MaxWidth = 300 });
            ContentPanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ContentPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(56, GridUnitType.Pixel) });
            ContentPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto), MaxHeight = 75 });
            ContentPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            ContentPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            hub = new RENBELIXHub();
            // Turns off arrow-key focus movement inside the hub.
            KeyboardNavigation.SetDirectionalNavigation(hub, KeyboardNavigationMode.None);
            
            ContentPanel.Children.Add(hub);
            Grid.SetRow(hub, 1);
            // Each time the hub becomes visible its navigation is forced back to SystemInfo.
            hub.IsVisibleChanged += hub_IsVisibleChanged;
            hub.CurrentNavigation = "SystemInfo";
            

            SysinfoCategoryList = new TouchCapableScrollViewer
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Focusable = true
            };
            // On load the list either scrolls back to the last selected button or raises OnLoad.
            SysinfoCategoryList.Loaded += SysinfoCategoryList_Loaded;
            Border background = new AccessibleBorder
            {
                Style = UIElementHelper.FindResource("NavigationBackground") as Style
            };
            SysinfoCategoryList.Content = background;

            var color = System.Windows.Media.ColorConverter.ConvertFromString("#F5F5F5");
            Grid grayGrid;
            // A null conversion result leaves the navigation area without a background instead of
            // failing the cast to Color.
            if (color == null)
            {
                grayGrid = new Grid();//sholdn't be reached
            }
            else
            {
                grayGrid = new Grid
                             {
                                 Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color) color)
                             };
            }
            grayGrid.Children.Add(SysinfoCategoryList);

            SysinfoSectionStack = new StackPanel();
            background.Child = SysinfoSectionStack;

            ContentPanel.Children.Add(grayGrid);
            Grid.SetRow(grayGrid, 2);
            Grid.SetRowSpan(grayGrid, 2);

            // The content column stacks the title bar in an auto row above the scrolling viewer in
            // a star row.
            Grid content = new Grid {Name = "ContentHolder"};
            content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            ContentPanel.Children.Add(content);
            Grid.SetColumn(content, 1);
            Grid.SetRow(content, 1);
            Grid.SetRowSpan(content, 3);

            sectionTitle = new AccessibleTextBlock
                               {
                                   Style = UIElementHelper.FindResource("AddOnHeaderText") as Style,
                                   FontWeight = FontWeights.Regular,
                                   TextTrimming = TextTrimming.CharacterEllipsis
                               };

            // Title text fills column 0; the auto column 1 is kept for the button that
            // AddSaveButton places later.
            Grid titleSection = new Grid {Margin = new Thickness(50, 24, 20, 5), VerticalAlignment = VerticalAlignment.Bottom};
            content.Children.Add(titleSection);
            titleSection.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            titleSection.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            titleSection.Children.Add(sectionTitle);
            sectionHeaderGrid = titleSection;
          
            Grid viewer = new Grid();
            viewer.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            // The second, 25-pixel row holds the footer text beneath the scroller.
            viewer.RowDefinitions.Add(new RowDefinition {Height = new GridLength(25, GridUnitType.Pixel)});

            SysinfoViewer = new TouchCapableScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                Margin = new Thickness(50,0,0,0)
            };
            var footerTextBlock = new AccessibleTextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(5, 5, 10, 7),
                Style = UIElementHelper.FindResource("PoweredByText") as Style,
                Text = Core.Instance.Localization.GetString("footer.logo"),
            };
            viewer.Children.Add(SysinfoViewer);
            viewer.Children.Add(footerTextBlock);
            Grid.SetRow(footerTextBlock, 1);
            content.Children.Add(viewer);
            Grid.SetRow(viewer, 1);

            // Content has a fixed width of 655 and is right-aligned inside the viewer, which can
            // scroll horizontally when the view is narrower.
            this.SysinfoContent = new StackPanel()
            {
                Margin = new System.Windows.Thickness(0,0,50,15), //Larger bottom margin to ensure enough scroll room
                Width = 655,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            SysinfoViewer.Content = SysinfoContent;
        }

        private void hub_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (hub.IsVisible)
            {
                hub.CurrentNavigation = "SystemInfo";
            }
        }

        /// <summary>
        /// Detaches from each removed message's action item and refreshes the blocks it matched one
        /// last time.
        /// </summary>
        private void messageManager_MessagesRemoved(IEnumerable<IMessageWrapper> obj)
        {
            foreach (IMessageWrapper message in obj)
            {
                message.AddOn.ProvideType<IActionItem>().StatusChanged -= RENBELIXAdvancedSysinfoPageHandler_StatusChanged;
                UpdateBlocks(message.AddOn);
            }
        }

        /// <summary>
        /// Subscribes to status changes of each newly visible message's action item and refreshes
        /// the blocks it matches right away.
        /// </summary>
        private void OnVisibleMessageAdded(IEnumerable<IMessageWrapper> obj)
        {
            foreach (IMessageWrapper message in obj)
            {
                message.AddOn.ProvideType<IActionItem>().StatusChanged += RENBELIXAdvancedSysinfoPageHandler_StatusChanged;
                UpdateBlocks(message.AddOn);
            }
        }

        void RENBELIXAdvancedSysinfoPageHandler_StatusChanged(ITypeProvider addOn, ActionItemStatus status)
        {
            UpdateBlocks(addOn);
        }

        /// <summary>
        /// Refreshes each DeviceBlock whose device matches the add-on: either its IDeviceActionItem
        /// has the same device Id, or its IDeviceTypeActionItem has an equal DeviceType. The null
        /// checks let an add-on that offers only one of the two types match on that one alone. Each
        /// section's status is recomputed even when none of its devices matched.
        /// </summary>
        private void UpdateBlocks(ITypeProvider addOn)
        {
            foreach (SectionBlock category in Sections.Values)
            {
                foreach (DeviceBlock deviceBlock in category.deviceBlocks
                                                            .Select(x => new {deviceBlock = x, dActionItem = addOn.ProvideType<IDeviceActionItem>()})
                                                            .Select(x => new {x, dTypeActionItem = addOn.ProvideType<IDeviceTypeActionItem>()})
                                                            .Where(a => (a.x.dActionItem != null && a.x.dActionItem.Device.Id == a.x.deviceBlock.Device.Id)
                                                                     || (a.dTypeActionItem != null && a.x.deviceBlock.DeviceType.Equals(a.dTypeActionItem.DeviceType)))
                                                            .Select(a => a.x.deviceBlock))
                {
                    deviceBlock.UpdateElements();
                }
                category.UpdateStatus();
            }
        }

        /// <summary>
        /// OnLoad fires only while no navigation button is recorded as last selected; once one is,
        /// loading just scrolls the list so that button's top is at the top of the view.
        /// </summary>
        private void SysinfoCategoryList_Loaded(object sender, RoutedEventArgs e)
        {
            NavigationButton btn = this.lastSection as NavigationButton;
            if (btn == null)
            {
                if (OnLoad != null)
                {
                    OnLoad(this, new EventArgs());
                }
                return;
            }
            var location = btn.TransformToVisual(SysinfoSectionStack).TransformBounds( new Rect(new Point(btn.Margin.Left, btn.Margin.Top), btn.RenderSize));
            double scrollPosition = location.Top;
            SysinfoCategoryList.ScrollToVerticalOffset(scrollPosition);
        }

        /// <summary>
        /// Places the given button in column 1 of the title bar, to the right of the section title.
        /// </summary>
        public void AddSaveButton(Button save) 
        {
            saveButton = save;
            sectionHeaderGrid.Children.Add(saveButton);
            Grid.SetColumn(saveButton, 1);
        }

        /// <summary>
        /// Shows one section and hides all others, checks the matching navigation button, scrolls
        /// it into the list, sets the title and raises OnSectionSelected with that button.
        /// </summary>
        public void ShowSection(string text)
        {
            hub.CurrentNavigation = "SystemInfo";
            SysinfoViewer.ScrollToTop();

            // A null, empty or unknown title becomes empty, which then selects whichever key the
            // loop below enumerates first.
            if (!string.IsNullOrEmpty(text))
            {
                // Make sure the item exists
                if (!Sections.Keys.Contains(text))
                {
                    text = "";
                }
            }

            foreach (KeyValuePair<string, SectionBlock> kvp in Sections)
            {
                if (string.IsNullOrEmpty(text))
                {
                    // Show first section if specified section could not be found
                    text = kvp.Key;
                }
                var c = kvp.Value;

                if (kvp.Key == text)
                {
                    c.Visibility = Visibility.Visible;
                    c.SetEnabled(true);
                    // Only the section being shown submits a view tracking record.
                    Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(c).ToXml("view").ToString()));
                }
                else
                {
                    c.Visibility = Visibility.Collapsed;
                    c.SetEnabled(false);
                }
            }

            // Each child of the section stack is cast to NavigationButton; a button whose Title
            // equals the chosen key is checked and raises OnSectionSelected, all others are
            // unchecked.
            foreach (NavigationButton nb in SysinfoSectionStack.Children)
            {
                if (nb.Title == text)
                {
                    nb.IsChecked = true;
                    nb.BringIntoView();
                    double scrollPosition;
                    var location = nb.TransformToVisual(SysinfoSectionStack).TransformBounds( new Rect(new Point(nb.Margin.Left, nb.Margin.Top), nb.RenderSize));
                    // Places the button about three button heights below the top of the list: a
                    // button at 400 with height 40 and stack offset 0 scrolls the list to 400 -
                    // 120 = 280.
                    scrollPosition = location.Top + SysinfoSectionStack.VerticalOffset - nb.ActualHeight * 3;
                    SysinfoCategoryList.ScrollToVerticalOffset(scrollPosition);
                    // Recorded so a later click on the same button is ignored and the list can
                    // return here when it loads again.
                    lastSection = nb;
                    sectionTitle.Text = nb.Title;
                    if (OnSectionSelected != null)
                    {
                        OnSectionSelected(nb, new EventArgs());
                    }
                }
                else
                {
                    nb.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Must run after the iteration that built the sections, because UpdateBlocks only reaches
        /// devices already added; it subscribes to future message changes and applies the messages
        /// visible now.
        /// </summary>
        public void IterationCompleted()
        {
            messageManager.VisibleMessagesAdded += OnVisibleMessageAdded;
            messageManager.MessagesRemoved += messageManager_MessagesRemoved;

            //because the vault lock checker test init before the message widget is loaded, iterate over the current visiable messages, adding the UpdateBlocks method to the unlockingUpdated event
            foreach (IMessageWrapper message in messageManager.VisibleMessages)
            {
                message.AddOn.ProvideType<IActionItem>().StatusChanged += RENBELIXAdvancedSysinfoPageHandler_StatusChanged;
                UpdateBlocks(message.AddOn);
            }
        }

        /// <summary>
        /// Creates the section and makes it current for later devices, properties and tools. A
        /// duplicate title still adds its button and block to the view, but only the first block
        /// stays in Sections, so ShowSection and UpdateBlocks act on that one, and the duplicate is
        /// logged.
        /// </summary>
        public void HandleSection(string title, string description, string imageName, string trackName)
        {
            SectionBlock s = new SectionBlock(title, description, trackName);
            var b = s.GetNavigationItem();
            b.Click += sectionItem_Selected;
            CurrentCategory = s;

            SysinfoSectionStack.Children.Add(b);
            this.SysinfoContent.Children.Add(CurrentCategory);
            if (!Sections.ContainsKey(title))
            {
                Sections.Add(title, CurrentCategory);
            }
            else
            {
                Core.Instance.GetLogger(typeof(RENBELIXAdvancedSysinfoPageHandler)).Error("Found duplicate sysinfo section: " + title);
            }
        }

        /// <summary>
        /// Clicking the already-selected button does nothing; otherwise the action stored in the
        /// button's tag runs and the button becomes the last section.
        /// </summary>
        public void sectionItem_Selected(object sender, RoutedEventArgs e)
        {
            if (sender == this.lastSection)
            {
                return;
            }
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            this.lastSection = sender;
        }

        public void HandleSection(string title, string description, string imageName)
        {
            //removed any non alphanumeric chars so it is safe to combine in a url
            HandleSection(title, description, imageName, NameUtility.GetValidName(title));
        }

        /// <summary>
        /// Clears the spacer flag so the first device of the next section is not preceded by an
        /// empty row.
        /// </summary>
        public void EndSection()
        {
            subsectionMargin = false;
        }

        /// <summary>
        /// Opens a device under the current section; it stays the target for property rows until
        /// the matching EndDevice.
        /// </summary>
        public void HandleDevice(string title, zalnono.Device device)
        {
            // Spacer row before any device that follows earlier content in the same section.
            if (subsectionMargin)
            {
                DeviceInfoTable.AddChild(new TextBlock() { Text = "" }, CurrentCategory.ContentGrid);
            }
            var deviceBlock = new DeviceBlock(title, device);
            deviceBlock.Margin = new Thickness(20 * deviceMargin, 0, 0, 0);
            // Updated once at creation so the block shows its state before any message status
            // change arrives.
            deviceBlock.UpdateElements();
            CurrentCategory.AddDeviceBlock(deviceBlock);
            devicesInOrder.Push(deviceBlock);
            deviceMargin++;
            subsectionMargin = true;
        }

        /// <summary>
        /// Closes the innermost device; each call must match an earlier HandleDevice, since popping
        /// an empty Stack throws InvalidOperationException.
        /// </summary>
        public void EndDevice()
        {
            devicesInOrder.Pop();
            deviceMargin--;
        }

        /// <summary>
        /// Adds a title and value row to the innermost open device, or to the section when none is
        /// open, and registers the value element with the observer under guid and key so later
        /// changes to that property update it through DeviceInfoTable.UpdatePropertyValue. The
        /// property stays open and indents rows added before its EndProperty one level deeper.
        /// </summary>
        public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo)
        {
            Grid g = CurrentCategory.PropertiesGrid;
            if (devicesInOrder.Count > 0)
            {
                g = devicesInOrder.Peek().PropertiesGrid;
            }

            TextBlock titleBlock;
            var p = DeviceInfoTable.AddPropertyRow(20 * (1 + propertyMargin), title, value, g, out titleBlock, null, "");
            observer.RegisterForChangesToProperty(guid, key, DeviceInfoTable.UpdatePropertyValue, p);

            // Detailed rows mark both the title and the value element on their owner block.
            if (isDetailedInfo)
            {
                if (devicesInOrder.Count > 0)
                {
                    devicesInOrder.Peek().MarkAsDetail(titleBlock);
                    devicesInOrder.Peek().MarkAsDetail(p);
                }
                else
                {
                    CurrentCategory.MarkAsDetail(titleBlock);
                    CurrentCategory.MarkAsDetail(p);
                }
            }

            subsectionMargin = true;
            propertyMargin++;
        }

        /// <summary>
        /// Same as the string overload, except the value is a table built by AddTablePropertyRow.
        /// </summary>
        public void HandleProperty(string key, string title, zalnono.Table value, string guid, bool isDetailedInfo)
        {
            subsectionMargin = true;
            Grid g = CurrentCategory.PropertiesGrid;
            if (devicesInOrder.Count > 0)
            {
                g = devicesInOrder.Peek().PropertiesGrid;
            }
            TextBlock titleBlock;
            var tbl = DeviceInfoTable.AddTablePropertyRow(20 * (1 + propertyMargin), title, value, g, out titleBlock);
            observer.RegisterForChangesToProperty(guid, key, DeviceInfoTable.UpdatePropertyValue, tbl);

            if (isDetailedInfo)
            {
                if (devicesInOrder.Count > 0)
                {
                    devicesInOrder.Peek().MarkAsDetail(titleBlock);
                    devicesInOrder.Peek().MarkAsDetail(tbl);
                }
                else
                {
                    CurrentCategory.MarkAsDetail(titleBlock);
                    CurrentCategory.MarkAsDetail(tbl);
                }
            }

            propertyMargin++;
        }

        /// <summary>
        /// Closes the innermost property; an unmatched call shrinks the indent of later rows, for
        /// example to 20 * (1 - 1) = 0 at depth -1.
        /// </summary>
        public void EndProperty()
        {
            propertyMargin--;
        }

        /// <summary>
        /// Sets a 20-pixel top gap on the tools grid each time a tool is added, then appends the
        /// tool there.
        /// </summary>
        public void HandleTool(string title, string description, string trackingId, IAction action)
        {
            CurrentCategory.ToolsGrid.Margin = new Thickness(0, 20, 0, 0);
            SectionBlock.AddToolBlock(title, description, trackingId, action, CurrentCategory.ToolsGrid);
        }

        public bool CanHandleNonUISection
        {
            get { return false; }
        }

        /// <summary>
        /// Disposes the property observer and removes the message handlers; status handlers are
        /// removed only from messages that are still visible now.
        /// </summary>
        public void Dispose()
        {
            observer.Dispose();
            messageManager.VisibleMessagesAdded -= OnVisibleMessageAdded;
            messageManager.MessagesRemoved -= messageManager_MessagesRemoved;
            foreach (IMessageWrapper message in messageManager.VisibleMessages)
            {
                message.AddOn.ProvideType<IActionItem>().StatusChanged -= RENBELIXAdvancedSysinfoPageHandler_StatusChanged;
            }
        }
    }
}

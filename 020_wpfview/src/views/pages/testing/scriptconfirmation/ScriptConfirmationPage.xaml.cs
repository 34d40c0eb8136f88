/*
 * Builds a test-confirmation page with one collapsible section per top-level category. Each
 * section holds a table with a header row, one row per child device or subcategory, and an empty
 * footer row. A toolbar above the sections offers a back button and expand-all and collapse-all
 * links. When the multipass setting is on, a final section moves the pass-count combo box into a
 * small grid. One PassCountHolder instance is handed to every DeviceRow, and selection changes in
 * that combo box write into it, so all rows share a single pass count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using zalnono;
using Odyssey.Controls;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.GAPI.Presentation;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.views.CustomControls.Expander;
using Timer = System.Timers.Timer;

namespace wpfview.views.pages.testing.scriptconfirmation
{
    public partial class ScriptConfirmationPage : UserControl, meldanix.interfaces.ICachedPage
    {
        /// <summary>
        /// Delay for the one-shot timer started when a section expands; each Expanded event
        /// restarts it.
        /// </summary>
        private const double expandCompleteWaitPeriodMilliseconds = 500;
        /// <summary>
        /// Delay for the one-shot timer started when a section collapses, mirroring the expand
        /// timer.
        /// </summary>
        private const double collapseCompleteWaitPeriodMilliseconds = 500;

        /// <summary>
        /// The only PassCountHolder on the page. Every DeviceRow built below gets this same
        /// reference, and passesDropDown_SelectionChanged updates its Passes value.
        /// </summary>
        PassCountHolder passes = new PassCountHolder();
        public ScriptConfirmationPage()
        {
            InitializeComponent();

            this.Name = "DiagnosticsPage";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Primary);

            AddExpandCollapseLabels();

            // The combo box comes from the markup inside contentPanel. It must be detached here
            // because a WPF element can have only one logical parent, and it is re-added to the
            // pass-count grid further down. When the multipass setting is off, it stays out of the
            // visual tree.
            contentPanel.Children.Remove(NumbersComboBox);
            int index = -1;
            // Each top-level node that is a CategoryNode becomes one expander. Nodes of any other
            // type are skipped.
            foreach (ICategoryNode categoryNode in CategorizerUtility.GetListOfTopLevelNodes())
            {
                index++;
                CategoryNode cn = categoryNode as CategoryNode;
                if (cn != null)
                {
                    OdcExpander odcExpander = JALDALIXOdcExpanderDecorator.SetProperties(new OdcExpander(), JALDALIXOdcExpanderDecorator.ExpanderColor.None);
                    odcExpander.IsExpanded = false;
                    // The key is passed through NameUtility because WPF element names must be
                    // valid identifiers. SetHeaderText assigns the same name again.
                    odcExpander.Name = NameUtility.GetValidName(cn.key());
                    this.contentPanel.Children.Add(odcExpander);

                    Grid grid = new Grid();
                    odcExpander.Content = grid;
                    // The header text is computed from the same children that
                    // AddDevicesToTableBody turns into rows, using the same DisplayDevice filter.
                    SetHeaderText(odcExpander, cn);

                    // The order matters. The header clears the grid's definitions and claims row
                    // 0, the body appends rows after it, and the footer adds the last row.
                    AddDeviceTableHeader(grid, cn);
                    AddDevicesToTableBody(grid, cn);
                    AddDeviceTableFooter(grid);

                    // AutoReset is false, so each timer fires once per Start. A Stop followed by
                    // Start restarts the wait, which means rapid toggling yields at most one
                    // completion per direction.
                    Timer expandCompleteTimer = new Timer(expandCompleteWaitPeriodMilliseconds) { AutoReset = false };
                    Timer collapseCompleteTimer = new Timer(collapseCompleteWaitPeriodMilliseconds) { AutoReset = false };
                    // The helper receives a converter that adapts a parameterless callback into an
                    // ElapsedEventHandler, plus two delegates that subscribe or unsubscribe a
                    // handler on the expand or collapse timer's Elapsed event.
                    new ExpanderAnimatedHelper<System.Timers.ElapsedEventHandler>(
                        odcExpander,
                        (toWrap) => (s, e) => toWrap(),
                        (subscribe, handler) => { if (subscribe) expandCompleteTimer.Elapsed += handler; else expandCompleteTimer.Elapsed -= handler; },
                        (subscribe, handler) => { if (subscribe) collapseCompleteTimer.Elapsed += handler; else collapseCompleteTimer.Elapsed -= handler; }
                        );
                    // Expanding cancels any pending collapse timer before starting the expand
                    // timer, so a collapse that is interrupted by a re-expand never reports
                    // completion.
                    odcExpander.Expanded += (a, b) =>
                        {
                            collapseCompleteTimer.Stop();
                            expandCompleteTimer.Start();
                        };
                    // This is the mirror of the Expanded handler: a pending expand completion is
                    // cancelled when the section collapses.
                    odcExpander.Collapsed += (a, b) =>
                        {
                            expandCompleteTimer.Stop();
                            collapseCompleteTimer.Start();
                        };
                }

            }

            // The pass-count section is built only when this setting is true. Otherwise the page
            // has no way to change the shared pass count.
            if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
            {
                OdcExpander expanderPasses = JALDALIXOdcExpanderDecorator.SetProperties(new OdcExpander(), JALDALIXOdcExpanderDecorator.ExpanderColor.None);
                expanderPasses.IsExpanded = false;
                this.contentPanel.Children.Add(expanderPasses);

                Grid grid = new Grid();
                expanderPasses.Content = grid;
                expanderPasses.Header = MeldanixLocalization.GetString("TestConfirmationPage.passcount.scriptlet.header");

                // Two columns (label and combo box) and three rows: description, warning, and the
                // label/combo pair in the last, star-sized row.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition());

                grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition() { });

                TextBlock textBlk = new TextBlock()
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = MeldanixLocalization.GetString("TestConfirmationPage.passcount.description"),
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(5)
                };
                grid.Children.Add(textBlk);
                Grid.SetColumnSpan(textBlk, 2);
                Grid.SetRow(textBlk, 0);

                textBlk = new TextBlock()
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.passCountWarning"),
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(5)
                };
                grid.Children.Add(textBlk);
                Grid.SetColumnSpan(textBlk, 2);
                Grid.SetRow(textBlk, 1);

                textBlk = new TextBlock()
                {
                    Text = MeldanixLocalization.GetString("TestConfirmationPage.passcount.label"),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(5)
                };
                grid.Children.Add(textBlk);
                Grid.SetColumn(textBlk, 0);
                Grid.SetRow(textBlk, 2);

                grid.Children.Add(this.NumbersComboBox);
                Grid.SetColumn(this.NumbersComboBox, 1);
                Grid.SetRow(this.NumbersComboBox, 2);
                // The index is set before the handler is attached, so this initial selection does
                // not go through passesDropDown_SelectionChanged. The holder keeps whatever value
                // it was constructed with.
                this.NumbersComboBox.SelectedIndex = 0;
                this.NumbersComboBox.SelectionChanged += this.passesDropDown_SelectionChanged;
                // The accessibility name is a fixed English string, while the help text reuses the
                // localized warning.
                this.NumbersComboBox.SetValue(
                    System.Windows.Automation.AutomationProperties.NameProperty,
                    "Pass Count Selection");
                this.NumbersComboBox.SetValue(
                    System.Windows.Automation.AutomationProperties.HelpTextProperty,
                    MeldanixLocalization.GetString("AbstractTestConfirmationPage.passCountWarning"));
            }
        }

        /// <summary>
        /// Converts the chosen item's content text into the shared pass count. For example, "3"
        /// becomes 3. Text that uint.TryParse rejects, such as "-1" or "abc", falls back to 1. A
        /// non-ComboBox sender or an item that is not a CustomComboBoxItem leaves the count
        /// unchanged.
        /// </summary>
        private void passesDropDown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox passesDropDown = sender as ComboBox;
            if (passesDropDown != null)
            {
                CustomComboBoxItem selectedItem = passesDropDown.SelectedItem as CustomComboBoxItem;
                if (selectedItem != null)
                {
                    uint selectionInt;
                    if (uint.TryParse(selectedItem.Content.ToString(), out selectionInt))
                    {
                        passes.Passes = selectionInt;
                    }
                    else
                    {
                        passes.Passes = 1;
                    }
                }
            }
        }

        public static IPageFactory getPageFactory()
        {
            return new ScriptConfirmationPageFactory();
        }

        /// <summary>
        /// Builds the toolbar grid with four columns: Auto for the back button, Star for the expand
        /// link, Auto for the slash, and Auto for the collapse link. Because the expand link sits
        /// right-aligned in the Star column, the three links stay grouped at the right edge.
        /// </summary>
        private void AddExpandCollapseLabels()
        {
            Grid labelGrid = new Grid();
            labelGrid.ColumnDefinitions.Add(
                new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            labelGrid.ColumnDefinitions.Add(
                new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            labelGrid.ColumnDefinitions.Add(
                new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            labelGrid.ColumnDefinitions.Add(
                new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            AccessibleButton backButton = new AccessibleButton()
            {
                Content = MeldanixLocalization.GetString("back"),
                HorizontalAlignment = HorizontalAlignment.Left,
                Height = 25,
                Margin = new Thickness(
                    10,
                    0,
                    0,
                    5),
                Name = "Back"
            };
            // The button's action is stored in its tag, and clicking executes that tagged action
            // rather than navigating directly.
            backButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new GoBackInHistoryAction()), backButton);
            backButton.Click += (a, b) => ElementTagHelper.ExecuteActionOfTaggedElement(backButton);
            labelGrid.Children.Add(backButton);
            Grid.SetColumn(backButton, 0);

            TextBlock textBlock = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            Hyperlink hyperLink = new Hyperlink()
            {
                Foreground = new SolidColorBrush(Colors.White),
                TextDecorations = null,
                IsEnabled = true,
                Name = "ExpandAll"
            };
            String resourceId = "SystemInformation.expandAllDetails";
            String hyperlinkLabel = MeldanixLocalization.GetString(resourceId);
            // The expand link's tag carries a SubpageSimple with MAIN_PAGE_CONTENT, while the
            // collapse link below uses SubpageUpdates.ALL. expandLink_LinkClicked executes this
            // action before it expands the sections.
            hyperLink.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithActionAndStringKey(
                    new SubpageSimple(hyperLink.Name, SubpageUpdates.MAIN_PAGE_CONTENT, hyperlinkLabel),
                    resourceId),
                hyperLink);
            hyperLink.SetResourceReference(FocusVisualStyleProperty, "HyperlinkHighlight");
            textBlock.Inlines.Add(hyperLink);
            hyperLink.Inlines.Add(hyperlinkLabel);

            hyperLink.Click += new RoutedEventHandler(expandLink_LinkClicked);
            labelGrid.Children.Add(textBlock);
            Grid.SetColumn(textBlock, 1);

            TextBlock slash = new TextBlock()
            {
                Text = "/",
                Foreground = new SolidColorBrush(Colors.White),
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(5)
            };
            labelGrid.Children.Add(slash);
            Grid.SetColumn(slash, 2);

            textBlock = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            hyperLink = new Hyperlink()
            {
                Foreground = new SolidColorBrush(Colors.White),
                TextDecorations = null,
                Name = "CollapseAll"
            };
            resourceId = "SystemInformation.collapseAllDetails";
            hyperlinkLabel = MeldanixLocalization.GetString(resourceId);
            hyperLink.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithActionAndStringKey(
                    new SubpageSimple(hyperLink.Name, SubpageUpdates.ALL, hyperlinkLabel),
                    resourceId),
                hyperLink);
            hyperLink.SetResourceReference(FocusVisualStyleProperty, "HyperlinkHighlight");
            textBlock.Inlines.Add(hyperLink);
            hyperLink.Inlines.Add(hyperlinkLabel);

            hyperLink.Click += new RoutedEventHandler(collapseLink_LinkClicked);
            labelGrid.Children.Add(textBlock);
            Grid.SetColumn(textBlock, 3);

            // The toolbar is inserted at index 0, so it comes before the existing children of
            // bodyPanel.
            this.bodyPanel.Children.Insert(0, labelGrid);
            Grid.SetRow(labelGrid, 0);
        }

        /// <summary>
        /// Inside one UpdateTransaction, runs the link's tagged action and then expands every
        /// OdcExpander child of contentPanel that is not already expanded. Each one that changes
        /// fires its own Expanded handler and restarts its timer. Children that are not expanders,
        /// such as non-expander content, are skipped by the as-cast.
        /// </summary>
        private void expandLink_LinkClicked(Object sender, RoutedEventArgs e)
        {
            using (UpdateTransaction update = new UpdateTransaction(this, "expandAll"))
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
                for (int index = this.contentPanel.Children.Count - 1; index >= 0; index--)
                {
                    UIElement childElement = this.contentPanel.Children[index];
                    OdcExpander odcExpander = childElement as OdcExpander;
                    if (odcExpander != null && !odcExpander.IsExpanded)
                    {
                        odcExpander.IsExpanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// This is the counterpart of expandLink_LinkClicked. Only expanded sections are collapsed,
        /// so each one that changes fires its Collapsed handler once.
        /// </summary>
        private void collapseLink_LinkClicked(Object sender, RoutedEventArgs e)
        {
            using (UpdateTransaction update = new UpdateTransaction(this, "collapseAll"))
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
                for (int index = this.contentPanel.Children.Count - 1; index >= 0; index--)
                {
                    UIElement childElement = this.contentPanel.Children[index];
                    OdcExpander odcExpander = childElement as OdcExpander;
                    if (odcExpander != null && odcExpander.IsExpanded)
                    {
                        odcExpander.IsExpanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// The header becomes the category name, plus the sorted, distinct type labels of its
        /// visible devices and subcategory titles. For example, two devices whose type is "Printer"
        /// and a subcategory titled "Storage" give "Name - Printer, Storage". With no qualifying
        /// children, the header is just the name.
        /// </summary>
        private void SetHeaderText(OdcExpander odcExpander, CategoryNode categoryNode)
        {
            odcExpander.Header = categoryNode.name();
            odcExpander.Name = NameUtility.GetValidName(categoryNode.key());
            List<String> childNames = new List<string>();
            foreach (ICategoryNode childNode in CategorizerUtility.GetListOfTopLevelNodes(categoryNode))
            {
                DeviceNode deviceNode = childNode as DeviceNode;
                if (deviceNode != null && DeviceUtility.DisplayDevice(deviceNode.device()))
                {
                    String type = deviceNode.device().deviceType().localizedDescription();
                    // Duplicates are dropped, so many devices of one type contribute a single
                    // label.
                    if (!childNames.Contains(type))
                    {
                        childNames.Add(type);
                    }
                }
                CategoryNode childCategoryNode = childNode as CategoryNode;
                if (childCategoryNode != null)
                {
                    String type = childCategoryNode.title();
                    if (!childNames.Contains(type))
                    {
                        childNames.Add(type);
                    }
                }
            }
            if (childNames.Count != 0)
            {
                // Sort uses the default culture-sensitive string comparison, so the list order
                // does not depend on the order of the children.
                childNames.Sort();
                odcExpander.Header += " - " + String.Join(", ", childNames.ToArray());
            }
        }

        /// <summary>
        /// Resets the grid's definitions, then defines a Star column for content and an Auto column
        /// for the help icon. Row 0 holds the "choose a device" label and a help icon whose tagged
        /// ShowHelpWindow action targets this category.
        /// </summary>
        private void AddDeviceTableHeader(Grid deviceTable, CategoryNode cn)
        {
            deviceTable.ColumnDefinitions.Clear();
            deviceTable.RowDefinitions.Clear();

            deviceTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            deviceTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            deviceTable.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            Label chooseDevice = new Label();
            chooseDevice.Content = MeldanixLocalization.GetString("AbstractDevicePage.chooseADevice");
            Grid.SetRow(chooseDevice, 0);
            Grid.SetColumn(chooseDevice, 0);
            deviceTable.Children.Add(chooseDevice);

            Image helpImage = new Image()
            {
                Source = wpfview.models.properties.ImageManagerFactory.GetImage16("help_sq"),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(3),
                Height = 16,
                Width = 16,
                HorizontalAlignment = HorizontalAlignment.Right,
                Cursor = Cursors.Hand,
                Focusable = true,
                Name = "Help"
            };
            helpImage.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowHelpWindow(cn)), helpImage);
            // Both the mouse and keyboard paths run the same tagged action. Because Focusable is
            // true, keyboard users can reach the icon and trigger it with Return.
            helpImage.MouseUp += new MouseButtonEventHandler(helpImage_MouseUp);
            helpImage.KeyUp += new KeyEventHandler(helpImage_KeyUp);
            helpImage.ToolTip = new ToolTip() { Content = MeldanixLocalization.GetString("test.help.tooltip") };
            Grid.SetRow(helpImage, 0);
            Grid.SetColumn(helpImage, 1);
            deviceTable.Children.Add(helpImage);
        }

        void helpImage_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            }
        }

        void helpImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only a left-button release triggers help. Other buttons are ignored.
            if (e.ChangedButton == MouseButton.Left)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            }
        }

        /// <summary>
        /// Walks the category's direct children in order. A visible device adds a device row, and a
        /// subcategory adds a category row.
        /// </summary>
        private void AddDevicesToTableBody(Grid deviceTable, CategoryNode parentCategoryNode)
        {
            foreach (ICategoryNode childNode in CategorizerUtility.GetListOfTopLevelNodes(parentCategoryNode))
            {
                DeviceNode deviceNode = childNode as DeviceNode;
                if (deviceNode != null && DeviceUtility.DisplayDevice(deviceNode.device()))
                {
                    AddDeviceToTableBody(deviceTable, parentCategoryNode, deviceNode);
                }
                CategoryNode categoryNode = childNode as CategoryNode;
                if (categoryNode != null)
                {
                    AddCategoryToTableBody(deviceTable, parentCategoryNode, categoryNode);
                }
            }
        }

        private void AddCategoryToTableBody(Grid deviceTable, CategoryNode parentCategoryNode, CategoryNode cn)
        {
            DeviceRow dr = new DeviceRow(cn, parentCategoryNode, passes);
            // The new row index is the current row count, so rows append in order. With only the
            // header present, the count is 1, so the first child lands in row 1 and the next in
            // row 2.
            Grid.SetRow(dr, deviceTable.RowDefinitions.Count);
            deviceTable.Children.Add(dr);
            deviceTable.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
        }

        private void AddDeviceToTableBody(Grid deviceTable, CategoryNode parentCategoryNode, DeviceNode dn)
        {
            DeviceRow dr = new DeviceRow(dn.device(), dn.script(), parentCategoryNode, passes);
            Grid.SetRow(dr, deviceTable.RowDefinitions.Count);
            deviceTable.Children.Add(dr);
            deviceTable.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
           
            // Removal is queued on the dispatcher that owns the table, so the Grid is modified
            // only on its own thread. The Contains check makes repeated or late removal events
            // harmless. The row definition stays in place, and an Auto row with no content takes
            // no height.
            dr.DeviceRemoved += delegate(object sender,EventArgs e){ 
                deviceTable.Dispatcher.BeginInvoke(
                    new Action(
                        ()=>
                            {
                            if (deviceTable.Children.Contains(dr))
                            {
                                deviceTable.Children.Remove(dr);
                            }
                            }
                    ));
            };
        }

        /// <summary>
        /// Appends one trailing Auto row with no children. It follows the last row that the body
        /// added.
        /// </summary>
        private void AddDeviceTableFooter(Grid deviceTable)
        {
            deviceTable.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
        }
        public void HidePage()
        {
        }

        public void ShowPage()
        {
        }
    }

    /// <summary>
    /// Produces pages for the page cache.
    /// </summary>
    class ScriptConfirmationPageFactory : IPageFactory{


        public ScriptConfirmationPageFactory()
        {
        }

        /// <summary>
        /// The class does not override ToString, so this returns the type name. Every instance of
        /// this factory therefore reports the same hash.
        /// </summary>
        public string getHash()
        {
            return ToString();
        }

        public Object getNewPage()
        {
            // Each call builds a completely new page, including fresh expanders and a fresh
            // PassCountHolder.
            return new ScriptConfirmationPage();
        }

    }


}

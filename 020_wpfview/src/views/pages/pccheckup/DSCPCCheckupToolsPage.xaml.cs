/*
 * Builds the tools page at construction. For every top-level category that has tool entries it
 * creates a Grid holding a background border, a header, an inner border and one button per tool,
 * then lays out the buttons in two columns or one, depending on the current horizontal form
 * factor. Clicking a button runs the external command stored in its tag, with {windir} and
 * {sysdir} expanded. SetSize rebuilds rows and columns from the fixed child order the constructor
 * creates, so that order must be kept. The page follows the view controller's form factor event
 * only while loaded, and re-applies the layout each time it is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using zalnono;
using meldanix;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.models.categorizer;
using meldanix.models.properties;
using wpfview.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using Color = System.Windows.Media.Color;

namespace wpfview.views.pages.pccheckup
{
    public partial class DSCPCCheckupToolsPage : UserControl
    {
        public DSCPCCheckupToolsPage()
        {
            InitializeComponent();

            // The page style is read once here and decides the margins, the border styles and
            // whether the scroll viewer is kept.
            PageStyle pageStyle = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>();
            if (pageStyle == PageStyle.TwoSections)
            {
                scrollViewer.Margin = new Thickness(10,10,10,10);
                contentPanel.Margin = new Thickness(5,5,5,5);
            }
            if (pageStyle == PageStyle.SingleSection)
            {
                // contentPanel must be detached from the scroll viewer before it is added to Grid,
                // because a WPF element can have only one logical parent and adding it while it is
                // still the content would throw.
                scrollViewer.Content = null;
                Grid.Children.Remove(scrollViewer);
                Grid.Children.Add(contentPanel);
                contentPanel.Margin = new Thickness(0, 10, 0, 0);
            }

            Name = "SystemTools";
            Tag = ElementTagHelper.CreateFromElement(this,UIElementSignificance.Search);

            foreach (var categoryNode in CategorizerUtility.GetListOfTopLevelNodes())
            {
                // Only CategoryNode entries are used; other node types at top level are skipped,
                // as are categories without any ToolNode children.
                var cn = categoryNode as CategoryNode;
                if (cn != null)
                {
                    if (ToolsPresentForCategory(cn))
                    {
                        // Child order is a contract with SetSize: index 0 is the background
                        // border, 1 the header border, 2 the inner border, and 3 onwards one
                        // ToolButton per tool.
                        Grid categoryTable = new Grid
                                             {
                                                Margin = new Thickness(0, 0, 0, 10),
                                             };

                        categoryTable.ColumnDefinitions.Clear();
                        categoryTable.RowDefinitions.Clear();
                        // Two equal star columns must exist before the header is added, because
                        // AddToolsTableHeader spans its border over ColumnDefinitions.Count.
                        categoryTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                        categoryTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

                        contentPanel.Children.Add(categoryTable);


                        // The background border sits behind the whole table: it is white in the
                        // two-section style and otherwise styled by the AddOnGridBorder resource.
                        AccessibleBorder tableBorder = null;
                        if (pageStyle == PageStyle.TwoSections)
                        {
                            tableBorder = new AccessibleBorder
                                          {
                                              Background = Brushes.White,
                                              HorizontalAlignment = HorizontalAlignment.Stretch,
                                              VerticalAlignment = VerticalAlignment.Stretch
                                          };
                        }
                        else
                        {
                            tableBorder = new AccessibleBorder
                                          {
                                              Style = UIElementHelper.FindResource("AddOnGridBorder") as Style,
                                              HorizontalAlignment = HorizontalAlignment.Stretch,
                                              VerticalAlignment = VerticalAlignment.Stretch
                                          };
                        }
                        categoryTable.Children.Add(tableBorder);

                        AddToolsTableHeader(categoryTable, cn);

                        AccessibleBorder innerTableBorder = new AccessibleBorder
                        {
                        };
                        
                        categoryTable.Children.Add(innerTableBorder);
                        Grid.SetColumnSpan(innerTableBorder, categoryTable.ColumnDefinitions.Count);

                        // Row 1 holds the inner border, and AddToolsToTableBody then appends its
                        // rows after it.
                        categoryTable.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                        Grid.SetRow(innerTableBorder, 1);
                        AddToolsToTableBody(categoryTable, cn);

                        // Spans are set after the body is built, so the background covers every
                        // row and column created so far; the ZIndex of -1 keeps it behind the
                        // header and the buttons.
                        Grid.SetColumn(tableBorder, 0);
                        Grid.SetRow(tableBorder, 0);
                        Grid.SetColumnSpan(tableBorder, categoryTable.ColumnDefinitions.Count);
                        Grid.SetRowSpan(tableBorder, categoryTable.RowDefinitions.Count);
                        Panel.SetZIndex(tableBorder, -1);
                    }
                }
            }
            // The constructor subscribes at once and sizes the grids for the current form factor;
            // Loaded and Unloaded then tie the subscription to the page being shown.
            MainController.Instance.ViewController.FormFactorChanged += ViewControllerOnFormFactorChanged;
            SetSize(MainController.Instance.ViewController.CurrentFormFactor);
            Loaded += OnPageLoaded;
            Unloaded += OnPageUnloaded;
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps a single subscription, whether Loaded follows the
            // constructor's subscription or fires again later; removing a handler that is not
            // attached does nothing. The layout is re-applied because form factor changes made
            // while the page was unloaded were not received.
            MainController.Instance.ViewController.FormFactorChanged -= ViewControllerOnFormFactorChanged;
            MainController.Instance.ViewController.FormFactorChanged += ViewControllerOnFormFactorChanged;
            SetSize(MainController.Instance.ViewController.CurrentFormFactor);
        }

        private void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing stops the long-lived controller from calling into, and referencing, a
            // page that is no longer shown.
            MainController.Instance.ViewController.FormFactorChanged -= ViewControllerOnFormFactorChanged;
        }

        private void ViewControllerOnFormFactorChanged(object sender, FormFactorChangedEventArgs formFactorChangedEventArgs)
        {
            SetSize(formFactorChangedEventArgs.FormFactor);
        }

        /// <summary>
        /// Clears and rebuilds the row and column definitions of each category grid and reassigns
        /// child positions. Grids with fewer than four children, meaning no tool button, are left
        /// alone.
        /// </summary>
        private void SetSize(FormFactor formFactor)
        {
            // At Normal width or wider, tools go two per row below the header in row 0 and the
            // inner border in row 1.
            if(formFactor.HorizontalFormFactor >= FormFactorUnit.Normal)
            {
                foreach (Grid categoryTable in contentPanel.Children.OfType<Grid>().Where(categoryTable => categoryTable.Children.Count >= 4))
                {
                    categoryTable.RowDefinitions.Clear();
                    categoryTable.ColumnDefinitions.Clear();
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    categoryTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    categoryTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    Grid.SetColumnSpan(categoryTable.Children[1], 2);
                    Grid.SetColumnSpan(categoryTable.Children[2], 2);
                    // Child i goes in column (i - 1) % 2, so index 3 takes column 0 and index 4
                    // takes column 1. A row is added only once the right-hand column is filled.
                    // With three tools (children 3, 4 and 5) the buttons land in rows 2, 2 and 3,
                    // leaving 3 row definitions after the loop.
                    for (int i = 3; i < categoryTable.Children.Count; i++)
                    {
                        Grid.SetRow(categoryTable.Children[i], categoryTable.RowDefinitions.Count);
                        Grid.SetColumn(categoryTable.Children[i], (i - 1) % 2);
                        if ((i - 1) % 2 == 1)
                        {
                            categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                        }
                    }
                    // Children.Count - 1 is odd when the tool count is odd, which means the last
                    // button sits in a row with no definition yet. In the three-tool case Count is
                    // 6, so a fourth row is added.
                    if ((categoryTable.Children.Count -1) % 2 != 0)
                    {
                        categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    }
                    // The background border is stretched over the final grid so it covers every
                    // row.
                    Grid.SetColumnSpan(categoryTable.Children[0], categoryTable.ColumnDefinitions.Count);
                    Grid.SetRowSpan(categoryTable.Children[0], categoryTable.RowDefinitions.Count);
                }
            }
            else
            {
                // Below Normal width each tool gets its own row in a single column, so three tools
                // take rows 2, 3 and 4 and end with 5 row definitions.
                foreach (Grid categoryTable in contentPanel.Children.OfType<Grid>().Where(categoryTable => categoryTable.Children.Count >= 4))
                {
                    categoryTable.RowDefinitions.Clear();
                    categoryTable.ColumnDefinitions.Clear();
                    categoryTable.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    // Header and inner border are narrowed back to the single column.
                    Grid.SetColumnSpan(categoryTable.Children[1], 1);
                    Grid.SetColumnSpan(categoryTable.Children[2], 1);
                    for (int i = 3; i < categoryTable.Children.Count; i++)
                    {
                        Grid.SetRow(categoryTable.Children[i], categoryTable.RowDefinitions.Count);
                        Grid.SetColumn(categoryTable.Children[i], 0);  
                        categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                    }
                    Grid.SetColumnSpan(categoryTable.Children[0], categoryTable.ColumnDefinitions.Count);
                    Grid.SetRowSpan(categoryTable.Children[0], categoryTable.RowDefinitions.Count);
                }
            }
        }


        private static bool ToolsPresentForCategory(CategoryNode cn)
        {
            // True when at least one ToolNode sits directly under the category; categories with
            // only other node kinds get no table.
            return CategorizerUtility.GetListOfTopLevelNodes(cn).OfType<ToolNode>().Any();
        }

        /// <summary>
        /// Adds row 0 and the header border carrying the category title. It must run after the
        /// columns exist, since the span is taken from ColumnDefinitions.Count.
        /// </summary>
        private static void AddToolsTableHeader(Grid categoryTable, ICategoryNode cn)
        {
            categoryTable.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            AccessibleBorder border = null;
            var pageStyle = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>();
            if (pageStyle == PageStyle.TwoSections)
            {
                border = new AccessibleBorder
                         {
                             Background = Brushes.White
                         };
            }
            else
            {
                border = new AccessibleBorder
                         {
                             Style = UIElementHelper.FindResource("FirstRowBackground") as Style
                         };
            }
            categoryTable.Children.Add(border);
            Grid.SetRow(border, 0);
            Grid.SetColumn(border, 0);
            Grid.SetColumnSpan(border, categoryTable.ColumnDefinitions.Count);
            
            // The title margin depends on the style: no side margins and 10 below in the
            // single-section style, 10 all round otherwise.
            var catTitle = new AccessibleTextBlock { Text = cn.title(), Margin = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SingleSection ? new Thickness(0, 0, 0, 10) : new Thickness(10, 10, 10, 10), Style = UIElementHelper.FindResource("HeaderText") as Style };
            if (pageStyle == PageStyle.TwoSections)
            {
                catTitle.FontWeight = FontWeights.Bold;
                catTitle.FontSize = 18;
                catTitle.Foreground = new SolidColorBrush(Color.FromRgb(77, 77, 75));
            }
            border.Child = catTitle;
        }


        /// <summary>
        /// Places one ToolButton per ToolNode and stores the command to run in its Tag. The rows
        /// and columns set here are provisional, because SetSize, called at the end of the
        /// constructor, clears and reassigns them.
        /// </summary>
        private static void AddToolsToTableBody(Grid categoryTable, CategoryNode cn)
        {
            int i = 0;
            // i counts the tools placed so far: even values start a new row and take column 0, odd
            // values take column 1.
            foreach (var tN in CategorizerUtility.GetListOfTopLevelNodes(cn).OfType<ToolNode>())
            {
                if (i % 2 == 0)
                {
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                }
                // The name is derived from the tool key through NameUtility.GetValidName, and all
                // buttons share one GroupName.
                var toolButton = new ToolButton
                                 {
                                     HorizontalAlignment = HorizontalAlignment.Stretch,
                                     GroupName = "SystemToolsGroup",
                                     Name = NameUtility.GetValidName(tN.key()),
                                     Margin = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TwoSections ? new Thickness(5) : new Thickness(0, 0, 0, 20),
                                     BorderBrush = Brushes.Transparent,
                                     BorderThickness = new Thickness(0)
                                 };
                categoryTable.Children.Add(toolButton);
                Grid.SetRow(toolButton, categoryTable.RowDefinitions.Count);
                Grid.SetColumn(toolButton, i % 2);
                toolButton.ImageSource = ImageManagerFactory.GetImage32(((ICategoryNode)tN).icon());
                toolButton.ImageWidth = 32;
                // Initialize is first called with the node's own title and description; the cases
                // below call it again to replace that text for specific keys and Windows versions.
                toolButton.Initialize(((ICategoryNode)tN).title(), ((ICategoryNode)tN).description());

                if (tN.key() == "action-center-cpanel" && Core.Instance.SystemInformation.OS.IsWindows10)
                {
                    toolButton.Initialize(Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.security-maintenance.name"),
                            Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.security-maintenance.description"));

                }

                if (tN.key() == "problem-steps-recorder")
                {
                    // On Windows 8, 8.1 and 10 the recorder gets the steps-recorder name, and on
                    // Windows 7 the problem-steps-recorder name; both use the steps-recorder
                    // description.
                    if (MainController.Instance.CustomizationManager.IsWindows8 || MainController.Instance.CustomizationManager.IsWindows8Dot1 || MainController.Instance.CustomizationManager.IsWindows10)
                    {
                        toolButton.Initialize(Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.steps-recorder.name"),
                            Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.steps-recorder.description"));

                    }

                    if (MainController.Instance.CustomizationManager.IsWindows7)
                    {
                        toolButton.Initialize(Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.problem-steps-recorder.name"),
                            Core.Instance.Localization.GetAlternateString("sharpuicategorizer", "tool.steps-recorder.description"));
                    }
                }

                // The description is shown as a tooltip only outside the single-section style.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.SingleSection)
                {
                    toolButton.ToolTip = ((ICategoryNode)tN).description();
                }

                // The {windir} and {sysdir} placeholders in the command and arguments are replaced
                // with the Windows and system directories before being stored, so the action
                // receives finished paths.
                string execCommand = tN.execCommand().Replace("{windir}", WindowsSystem.getWindowsDirectory());
                execCommand = execCommand.Replace("{sysdir}", WindowsSystem.getWindowsSystemDirectory());
                string execArguments = tN.execArguments().Replace("{windir}", WindowsSystem.getWindowsDirectory());
                execArguments = execArguments.Replace("{sysdir}", WindowsSystem.getWindowsSystemDirectory());
                // The Tag carries a RunExternalToolAction plus the tool key, which runLink_Click
                // later reads back through ElementTagHelper.
                toolButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new RunExternalToolAction(execCommand, execArguments), tN.key()), toolButton);
                toolButton.Click += runLink_Click;

                // After the right-hand button a row is added, so the next pair starts on a new
                // row.
                if (i % 2 == 1)
                {
                    categoryTable.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                }
                i++;
            }
        }

        private static void runLink_Click(object sender, RoutedEventArgs e)
        {
            // Runs the action held in the clicked element's tag, which here is the external tool
            // launch built in AddToolsToTableBody.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
        /// <summary>
        /// Gives keyboard focus to the first RadioButton that is a direct child of any category
        /// grid. The inner break stops after one, and the flag ends the outer loop. Nothing happens
        /// if no grid contains one.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            bool foundInGrid = false;
            foreach (Grid grid in contentPanel.Children.OfType<Grid>())
            {
                foreach (RadioButton radioButton in grid.Children.OfType<RadioButton>())
                {
                    Keyboard.Focus(radioButton);
                    foundInGrid = true;
                    break;
                }

                if (foundInGrid)
                {
                    break;
                }
            }
        }
    }
}

/*
 * Builds a WPF system-information page from a sequence of calls: HandleSection opens a new
 * section, HandleDevice and HandleProperty append rows to the most recently opened section, and
 * the matching End calls close each level. Each section is its own Grid stacked in a scrolling
 * StackPanel. A running indentLevel sets each row's left margin. ShowSection filters the page by
 * index, where 0 shows every section and n shows the section opened n-th. Property rows are
 * registered with an observer so later value changes update them in place, and Dispose releases
 * that observer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using meldanix.models.sysinfo.page;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using meldanix.models.sysinfo.observer;
using meldanix.models.device;
using zalnono;
using System.Windows.Media.Effects;
using Odyssey.Controls;
using meldanix.models.properties;
using wpfview.views.pages.testing.scriptconfirmation.RENBELIX;
using wpfview.views.pages.testing.scriptconfirmation.Inception;
using meldanix.models.script.conditionalscripts;
using wpfview.models;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using System.Windows.Documents;
using wpfview.views.CustomControls.Expander;
using wpfview.views.pages.testing.scriptconfirmation;
using meldanix.controllers.actions.pagenav;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;
using System.Windows.Controls.Primitives;

using Helpers=PelviMex.Utilities.Ui.Presentation.Helpers;
using Color = System.Windows.Media.Color;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Implements the sysinfo page callbacks. HandleSection(title, description, imageName,
    /// trackName) must be called before any HandleDevice or HandleProperty call, because those
    /// calls write into currentSection.
    /// </summary>
    class SysinfoPageHandler : ISysinfoPageHandler, IDisposable
    {
        /// <summary>
        /// Style is set to Default in the constructor. The ToolBox branches below change title
        /// fonts, add outline borders and skip the per-row separators.
        /// </summary>
        private enum SysinfoStyle
        {
            ToolBox,
            Default,
        }

        /// <summary>
        /// Root grid with two columns: a star column for the title and an auto column for
        /// AddButton. Row 0 holds the title, row 1 a separator, and row 2 the scroller that fills
        /// the remaining height.
        /// </summary>
        public readonly Grid ContentPanel;
        private readonly TextBlock sectionTitle;
        //These lists all correlate with the indexes of the sections
        private readonly List<Grid> sections = new List<Grid>();
        /// <summary>
        /// One link list per section, at the same index as in sections, so ShowSection can enable
        /// or disable a hidden section's links.
        /// </summary>
        private readonly List<List<Hyperlink>> sectionLinks = new List<List<Hyperlink>>();
        private readonly StackPanel sectionPane;
        private Grid currentSection;
        private List<Hyperlink> currentSectionLinks;
        /// <summary>
        /// Maps a section's trackName to its title. Entry 0 is the "all" entry and entry i+1
        /// belongs to sections[i]; ShowSection relies on the dictionary enumerating in insertion
        /// order.
        /// </summary>
        public readonly Dictionary<string, string> Sections = new Dictionary<string, string>();
        private readonly SysinfoPropertyObserver observer;
        private readonly TouchCapableScrollViewer scroller;
        private readonly SysinfoStyle Style;
        /// <summary>
        /// Nesting depth. Each Handle call increments it and each matching End call decrements it;
        /// rows use a left margin of 10 * indentLevel, so depth 2 gives 20.
        /// </summary>
        private int indentLevel;



        public SysinfoPageHandler()
        {
            observer = new SysinfoPropertyObserver();
            Style = SysinfoStyle.Default;
            // Added first so index 0 of Sections is the "show all" choice used by ShowSection.
            Sections.Add("SystemInformation.section.all", MeldanixLocalization.GetString("SystemInformation.section.all"));
            ContentPanel = new Grid();

            {
                ContentPanel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                ContentPanel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                ContentPanel.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                ContentPanel.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            
                // At this point the grid has two rows, so AddSeparator puts the separator in row 1
                // under the title, spanning both columns.
                AddSeparator(ContentPanel);
                // The star row (index 2) takes the rest of the height for the scroller.
                ContentPanel.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });

                if (this.Style == SysinfoStyle.Default)
                {
                    // Has no row or column set, so it sits in row 0. It is added before
                    // sectionTitle, which makes it draw behind the title.
                    AccessibleBorder b = new AccessibleBorder() { Style = (UIElementHelper.FindResource("FirstRowBackground") as Style) };
                    ContentPanel.Children.Add(b);
                    Grid.SetColumnSpan(b, 2);
                }

                sectionTitle = new TextBlock()
                {
                    FontWeight = FontWeights.Bold,
                    FontSize = 15,
                    Margin = new Thickness(10, 10, 5, 10),
                    Text = MeldanixLocalization.GetString("SystemInformation.section.all"),
                    Foreground = new SolidColorBrush(Color.FromRgb(77, 77, 75)),
                };
                ContentPanel.Children.Add(sectionTitle);

                scroller = new TouchCapableScrollViewer()
                {
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                    Margin = new Thickness(0, 2, 10, 10),
                };

                ContentPanel.Children.Add(scroller);
                Grid.SetRow(scroller, 2);
                Grid.SetColumnSpan(scroller, 2);

                sectionPane = new StackPanel() { Margin = new Thickness(0, 0, 10, 0) };
                scroller.Content = sectionPane;
            }

            Style = SysinfoStyle.Default;
        }

        /// <summary>
        /// Places the button in row 0 (no row is set) in the auto-width column, beside the section
        /// title.
        /// </summary>
        public void AddButton(UIElement button)
        {
            ContentPanel.Children.Add(button);
            Grid.SetColumn(button, 1);
        }

        /// <summary>
        /// Puts a border in the grid's current last row, spanning every column if columns exist.
        /// Callers must add the row first, or the border shares a row with earlier content.
        /// </summary>
        private static Border AddSeparator(Grid grid)
        {
            AccessibleBorder border = new AccessibleBorder();
            grid.Children.Add(border);
            Grid.SetRow(border, grid.RowDefinitions.Count - 1);
            if (grid.ColumnDefinitions.Count > 0)
                Grid.SetColumnSpan(border, grid.ColumnDefinitions.Count);
            return border;
        }

        /// <summary>
        /// Appends an auto-height row. Callers then target it with RowDefinitions.Count - 1.
        /// </summary>
        private static void AddRow(Grid grid)
        {
            grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
        }

        /// <summary>
        /// Decides what the device's test link does. If a script specification exists and resolves
        /// to one script, the link runs that script directly and the expander cannot open. If it
        /// resolves to several, the expander holds a chooser and a run link. If there is no
        /// specification, the link runs a script built from all of the device's non-null tests.
        /// </summary>
        private void AddTestLink(Device device, OdcExpander expander, Hyperlink link)
        {

            ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            if (spec != null)
            {

                ScriptSpecificationHelper helper = new ScriptSpecificationHelper(spec, device);
                if (helper.SingleScriptResult != null)
                {
                    zalnono.Script script = helper.SingleScriptResult;
                    script.setDescription(device.name());
                    link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new wpfview.controllers.actions.pagenav.ShowScriptRunningPage(script)), link);
                    // The single script is run straight from the header link, so no chooser is
                    // offered.
                    expander.IsExpandable = false;
                }
                else
                {
                    ScriptSpecificationControl scriptSpecification = new ScriptSpecificationControl(helper);
                    StackPanel panel = new StackPanel();
                    expander.Content = panel;
                    panel.Children.Add(scriptSpecification);

                    // Clicking the header link fires both link_Click, which runs this
                    // SubpageSimple action, and the toggle handler below. link_Click was attached
                    // in HandleDevice before this method ran.
                    link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new
                        SubpageSimple("SelectTestToRun")), link);
                    link.Inlines.Clear();
                    link.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));
                    link.Click += (a, b) => { expander.IsExpanded = !expander.IsExpanded; };
                    // Switches the header caption to the cancel text while the chooser is open and
                    // back to the test text when it closes.
                    expander.Expanded += (a, b) => { ExpandLink(link); };
                    expander.Collapsed += (a, b) => { CollapseLink(link); };

                    AccessibleHyperlink confirmLink = new AccessibleHyperlink(new Run(MeldanixLocalization.GetString("AbstractDevicePage.runTest")));
                    confirmLink.Click += (a, b) => { ConfirmLink(scriptSpecification, confirmLink); };
                    // The run link is enabled only while the chooser holds a script. It is updated
                    // on every ScriptChanged event and also set once here for the initial state.
                    scriptSpecification.ScriptChanged += (a, b) => { confirmLink.IsEnabled = scriptSpecification.HasScript; };
                    confirmLink.IsEnabled = scriptSpecification.HasScript;
                    // Tracked with the section's links so ShowSection also enables and disables
                    // the run link.
                    currentSectionLinks.Add(confirmLink);
                    AccessibleTextBlock txt = new AccessibleTextBlock() { HorizontalAlignment = HorizontalAlignment.Right };
                    txt.Inlines.Add(confirmLink);
                    panel.Children.Add(txt);

                }
            }
            else
            {
                zalnono.Script script = new zalnono.Script();
                foreach (zalnono.Test test in device.tests())
                {
                    // Null entries from tests() are skipped rather than appended to the script.
                    if (test == null)
                        continue;
                    TestRunSpec spec2 = new TestRunSpec(device, test);
                    script.append(spec2);
                }

                script.setDescription(device.name());
                link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new wpfview.controllers.actions.pagenav.ShowScriptRunningPage(script)), link);
            }
        }

        /// <summary>
        /// Builds the tag at click time, so it uses whichever script the chooser holds at that
        /// moment, then runs the action right away.
        /// </summary>
        private static void ConfirmLink(ScriptSpecificationControl scriptSpecificationControl, AccessibleHyperlink confirmLink)
        {
            zalnono.Script script = scriptSpecificationControl.ResultingScript;
            confirmLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new wpfview.controllers.actions.pagenav.ShowScriptRunningPage(script)), confirmLink);
            ElementTagHelper.ExecuteActionOfTaggedElement(confirmLink);

        }

        private static void CollapseLink(Hyperlink link)
        {
            link.Inlines.Clear();
            link.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));
        }

        private static void ExpandLink(Hyperlink link)
        {
            link.Inlines.Clear();
            link.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel"));
        }

        /// <summary>
        /// For example, index 2 shows sections[1] with its title and separator hidden, because
        /// sectionTitle already shows the title; every other section is collapsed and its links
        /// disabled. Index 0 shows every section with its headers. An index past the end gives a
        /// default pair, so the title becomes null and every section is collapsed.
        /// </summary>
        public void ShowSection(int index)
        {
            KeyValuePair<string, string> section = Sections.ElementAtOrDefault(index);
            sectionTitle.Text = section.Value;

            for (int i = 0; i < sections.Count; i++)
            {
                if (index == 0) //Show All
                {
                    sections[i].Visibility = Visibility.Visible;
                    // In a section from HandleSection, Children[0] is the title text and
                    // Children[1] is the separator border.
                    if (sections[i].Children.Count >= 2)
                    {
                        sections[i].Children[0].Visibility = Visibility.Visible;
                        sections[i].Children[1].Visibility = Visibility.Visible;
                    }
                    foreach (Hyperlink link in sectionLinks[i])
                        link.IsEnabled = true;
                }
                else if (i == index - 1)
                {
                    sections[i].Visibility = Visibility.Visible;
                    if (sections[i].Children.Count >= 2)
                    {
                        sections[i].Children[0].Visibility = Visibility.Collapsed;
                        sections[i].Children[1].Visibility = Visibility.Collapsed;
                    }
                    foreach (Hyperlink link in sectionLinks[i])
                        link.IsEnabled = true;
                }
                else
                {
                    sections[i].Visibility = Visibility.Collapsed;
                    foreach (Hyperlink link in sectionLinks[i])
                        link.IsEnabled = false;
                }
            }
            //Scroll everytime we change the filter:
            scroller.ScrollToTop();
        }

        /// <summary>
        /// Nothing is done when an iteration completes.
        /// </summary>
        public void IterationCompleted()
        {
        }

        /// <summary>
        /// Opens a new section and makes it the target of the following device and property rows.
        /// Dictionary.Add throws if trackName was already used, and the section is then not
        /// created.
        /// </summary>
        public void HandleSection(string title, string description, string imageName, string trackName)
        {
            indentLevel++;
            Sections.Add(trackName, title);

            Grid section = new Grid();
            // Row 0 of the section holds the title.
            AddRow(section);

            TextBlock titleTextBlock = new TextBlock()
            {
                Text = title,
                FontWeight = FontWeights.Bold,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(10 * indentLevel, 5, 5, 3),
            };
            section.Children.Add(titleTextBlock);
            Grid.SetRow(titleTextBlock, section.RowDefinitions.Count - 1);

            // Row 1 holds the separator under the title. ShowSection hides these first two
            // children when the section is shown on its own.
            AddRow(section);
            Border border = AddSeparator(section);

            if (this.Style == SysinfoStyle.ToolBox)
            {
                titleTextBlock.FontSize = 12;
                titleTextBlock.Margin = new Thickness(10 * indentLevel, 10, 5, 3);
                border.Margin = new Thickness(0, 0, 0, 5);
            }

            // The section, its link list and its Sections entry are added together so their
            // indexes stay aligned.
            sections.Add(section);
            currentSection = section;
            currentSectionLinks = new List<Hyperlink>();
            sectionLinks.Add(currentSectionLinks);
            this.sectionPane.Children.Add(currentSection);
        }

        /// <summary>
        /// Frames the last row of the section with a white border that the caller fills; used only
        /// by the ToolBox layout.
        /// </summary>
        private static Border AddRowOutline(Grid section)
        {
            AccessibleBorder border = new AccessibleBorder()
            {
                Style = (UIElementHelper.FindResource("WhiteSolidBorder") as Style),
            };
            section.Children.Add(border);
            Grid.SetRow(border, section.RowDefinitions.Count - 1);

            return border;
        }

        /// <summary>
        /// This overload adds nothing to the page and leaves indentLevel unchanged.
        /// </summary>
        public void HandleSection(string title, string description, string imageName)
        {

            // empty do not display
        }

        public void EndSection()
        {
            indentLevel--;
        }

        /// <summary>
        /// Adds a device title row to the current section. When the device has a first test and the
        /// SHOW_SYSINFO_TEST_LINKS setting is on, the title goes in an expander header with a test
        /// link on the right; otherwise it is plain text. In the Default style a separator row
        /// follows.
        /// </summary>
        public void HandleDevice(string title, Device device)
        {
            indentLevel++;

            AddRow(currentSection);

            TextBlock titleTextBlock = new TextBlock()
            {
                Text = title,
                FontWeight = FontWeights.Bold,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(10 * indentLevel, 5, 5, 3),
            };
            if (device.firstTest() != null && AppSetting.SHOW_SYSINFO_TEST_LINKS.BoolValue)
            {
                GenericExpander expander = new GenericExpander()
                {
                    IsExpanded = false,
                    Margin = new Thickness(0),
                };
                Grid titleGrid = new Grid();
                // The header grid splits into a star column for the title and an auto column for
                // the link.
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                titleGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                currentSection.Children.Add(expander);
                Grid.SetRow(expander, currentSection.RowDefinitions.Count - 1);
                expander.Header = titleGrid;
                titleGrid.Children.Add(titleTextBlock);


                AccessibleTextBlock linkContainer = new AccessibleTextBlock()
                {
                    Margin = new Thickness(0, 0, 20, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };
                // The name combines the device type, name and guid, passed through
                // NameUtility.GetValidName.
                var link = new AccessibleHyperlink()
                {
                    Name = NameUtility.GetValidName("RunTest_" + device.deviceType().toString() + "_" + device.name() + "_" + device.guid())
                };
                linkContainer.Inlines.Add(link);
                link.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));
                link.Click += link_Click;

                // When the device cannot run tests, the container shows the DISABLED text instead
                // of the link. The link is still configured and tracked below.
                if (!DeviceUtility.CanRunTests(device))
                {
                    linkContainer.Inlines.Clear();
                    linkContainer.Inlines.Add(MeldanixLocalization.GetString("DISABLED"));
                }

                // Runs after the click handler is attached, so AddTestLink's own handlers fire
                // after link_Click.
                AddTestLink(device, expander, link);
                currentSectionLinks.Add(link);
                titleGrid.Children.Add(linkContainer);
                Grid.SetColumn(linkContainer, 1);
            }
            else
            {
                if (this.Style == SysinfoStyle.ToolBox)
                {
                    Border border = AddRowOutline(currentSection);
                    border.Child = titleTextBlock;
                    border.Margin = titleTextBlock.Margin;
                    titleTextBlock.Margin = new Thickness(5);
                }
                else
                {
                    currentSection.Children.Add(titleTextBlock);
                    Grid.SetRow(titleTextBlock, currentSection.RowDefinitions.Count - 1);
                }
            }

            // Skip separator for toolbox because the toolbox already uses separators
            if (this.Style != SysinfoStyle.Default)
                return;

            AddRow(currentSection);
            AddSeparator(currentSection);
        }

        /// <summary>
        /// Runs the action that AddTestLink stored in the link's Tag.
        /// </summary>
        private static void link_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

        }

        public void EndDevice()
        {
            indentLevel--;
        }

        /// <summary>
        /// DeviceInfoTable adds the title/value row to the current section. The observer is
        /// registered by guid and key with the returned element, so later changes to that property
        /// are passed to DeviceInfoTable.UpdatePropertyValue for this row.
        /// </summary>
        public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo)
        {
            indentLevel++;

            TextBlock valueElement;
            UIElement element = DeviceInfoTable.AddPropertyRow(10 * indentLevel, title, value, currentSection, out valueElement);
            this.observer.RegisterForChangesToProperty(guid, key, DeviceInfoTable.UpdatePropertyValue, element);

            // Skip separator for toolbox because the toolbox already uses separators
            if (this.Style != SysinfoStyle.Default)
                return;

            AddRow(currentSection);
            AddSeparator(currentSection);
        }

        /// <summary>
        /// Same as the string overload, but the value is a table, laid out by AddTablePropertyRow.
        /// </summary>
        public void HandleProperty(string key, string title, zalnono.Table value, string guid, bool isDetailedInfo)
        {
            indentLevel++;

            TextBlock valueElement;
            UIElement element = DeviceInfoTable.AddTablePropertyRow(10 * indentLevel, title, value, currentSection, out valueElement);
            this.observer.RegisterForChangesToProperty(guid, key, DeviceInfoTable.UpdatePropertyValue, element);

            // Skip separator for toolbox because the toolbox already uses separators
            if (this.Style != SysinfoStyle.Default)
                return;

            AddRow(currentSection);
            AddSeparator(currentSection);
        }

        public void EndProperty()
        {
            indentLevel--;
        }

        // empty do not display
        public void HandleTool(string title, string description, string trackingId, PelviMex.Actions.IAction action)
        {
        }

        /// <summary>
        /// Always false, so this page takes no sections without UI.
        /// </summary>
        public bool CanHandleNonUISection
        {
            get { return false; }
        }

        /// <summary>
        /// Disposing the observer ends the property-change registrations made in HandleProperty.
        /// </summary>
        public void Dispose()
        {
            this.observer.Dispose();
        }
    }
}

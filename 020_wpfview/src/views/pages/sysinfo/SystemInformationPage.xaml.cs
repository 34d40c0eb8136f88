/*
 * Builds the system-information page after gathering finishes: a section dropdown and a save
 * button in a menu bar, with the section content supplied by SysinfoPageHandler. The constructor
 * asks the add-on loader for a gathering-cue view, which is shown while gathering is still
 * running. The Initialized handler hands LoadSysinfo to IfNotCompleteSubscribe as a callback, and
 * also calls it directly when that call returns true. ShowSection requests that arrive before
 * loading are stored and applied at the end of LoadSysinfo. After loading, changing the dropdown
 * selection runs the item's tagged action and tells the handler which section to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.GAPI;
using PelviMex.Utilities.Ui;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using PelviMex.Actions;
using Color = System.Windows.Media.Color;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for SystemInformationPage.xaml
    /// </summary>
    public partial class SystemInformationPage : UserControl, ICachedPage
    {
        /// <summary>
        /// Stays null until LoadSysinfo runs. Both ShowSection overloads test it to decide whether
        /// to select an item now or store the request.
        /// </summary>
        private SysinfoPageHandler PageHandler;
        /// <summary>
        /// A value of -1 means no index is pending. LoadSysinfo checks this field before
        /// sectionStringToShow, so a pending index takes precedence over a pending name.
        /// </summary>
        private int sectionToShow = -1;
        private ComboBox sectionSelection;
        private Button saveButton;
        /// <summary>
        /// Holds the add-on's view element. It is added to content while gathering is incomplete,
        /// and LoadSysinfo removes it once the real content is in place.
        /// </summary>
        private object gatheringCue;
        /// <summary>
        /// Set to true after the first Initialized event, so later events neither subscribe again
        /// nor load again.
        /// </summary>
        private bool sysinfoLoaded = false;
        /// <summary>
        /// Created in LoadSysinfo and passed to SaveSysinfoUtil.Save when the save button is
        /// clicked.
        /// </summary>
        private SysinfoContent sc;
        private string sectionStringToShow;

        public SystemInformationPage()
        {
            this.InitializeComponent();

            Name = "SystemInformationPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Page);
            // ShowGatheringCue runs either now or when the cue add-on is added. It may therefore
            // run on a worker thread, which is why it checks InvokeRequired.
            Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Common.Controls.GatheringCueAddOn"),
                ShowGatheringCue);
        }

        private void ShowGatheringCue(ITypeProvider typeProvider)
        {
            if(typeProvider == null) return;
            // Re-enters through a synchronous Invoke on the UI thread and then returns, so the
            // body below only ever runs on the UI thread.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.Invoke(new ExecuteOperationDelegate(()=> { 
                    ShowGatheringCue(typeProvider);
                }));
                return;
            }
            // The cue is only shown while gathering is still incomplete.
            if(!SystemInformationGathered.Instance.IsComplete)
            { 
                var viewElement = typeProvider.ProvideType<IViewElement>();
                gatheringCue = viewElement.UIElement;
                // A provided element that is not a UIElement stays stored in gatheringCue but is
                // never added to the page.
                if (gatheringCue is UIElement)
                    content.Children.Add(gatheringCue as UIElement);
            }
        }

        private void SystemInformationPage_Initialized(object sender, EventArgs e)
        {
            // Because of the short-circuit, once sysinfoLoaded is true neither the subscription
            // nor the direct load happens again.
            if (!sysinfoLoaded && SystemInformationGathered.Instance.IfNotCompleteSubscribe(LoadSysinfo))
            {
                LoadSysinfo(null);
            }
            sysinfoLoaded = true;
        }

        private void LoadSysinfo(IGoal goal)
        {
            // Unlike ShowGatheringCue, this queues an asynchronous process, so the calling thread
            // does not wait for the page to be built.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(() => LoadSysinfo(goal));
                return;
            }
            // Each load creates a fresh handler. The iterator fills it from the "sysinfo" source
            // before its Sections, ContentPanel and AddButton are used below.
            PageHandler = new SysinfoPageHandler();
            var iterator = new meldanix.models.sysinfo.page.SysinfoPageIterator(PageHandler, "sysinfo");
            iterator.Iterate(false);

            var accessibleContainerBorder = new AccessibleBorder
            {
                Margin = new Thickness(10, 0, 10, 10),
                Padding = new Thickness(10)
            };
            content.Children.Add(accessibleContainerBorder);

            // The menu bar has two columns: the label in the star column, and the dropdown placed
            // in the auto-sized column 1.
            var menubar = new Grid();
            menubar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            menubar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            accessibleContainerBorder.Child = menubar;

            var sectionSelectionLabel = new TextBlock
                                        {
                                            FontWeight = FontWeights.Bold,
                                            FontSize = 18,
                                            Text = MeldanixLocalization.GetString("SystemInformation.select.category"),
                                            Foreground = new SolidColorBrush(Color.FromRgb(0x4D, 0x4D, 0x4B))
                                        };
            menubar.Children.Add(sectionSelectionLabel);

            sectionSelection = new ComboBox {Width = 200, Name = "SysinfoSectionDropDown"};

            menubar.Children.Add(sectionSelection);
            Grid.SetColumn(sectionSelection, 1);

            // Each section becomes one dropdown item. Its Name is a valid element name built from
            // the English text of the section key, so it stays the same in every UI language,
            // while Content shows the section value.
            foreach (var section in PageHandler.Sections.Select(section => new ComboBoxItem
                                                                 {
                                                                     Name = NameUtility.GetValidName(MeldanixLocalization.GetStringInLang(section.Key, "en")),
                                                                     Content = section.Value
                                                                 }))
            {
                // The tag links the item to a simple sub-page action named after the item.
                // sectionSelection_SelectionChanged runs that action when the item is chosen.
                section.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(section.Name, SubpageUpdates.Minisysinfo, "")),
                                                                 section);
                sectionSelection.Items.Add(section);
            }

            sectionSelection.Tag = ElementTagHelper.CreateFromElement(sectionSelection, UIElementSignificance.Page);
            // This needs at least one section, because Items[0] throws on an empty list. The first
            // item is selected before the SelectionChanged handler is attached, so the initial
            // selection runs no action.
            sectionSelection.SelectedItem = sectionSelection.Items[0];
            sectionSelection.ToolTip = ((ComboBoxItem) sectionSelection.SelectedItem).Content;
            sectionSelection.SelectionChanged += sectionSelection_SelectionChanged;
            var contentContainerBorder = new AccessibleBorder
                                         {
                                             Margin = new Thickness(10, 0, 10, 10)
                                         };
            content.Children.Add(contentContainerBorder);
            // The section content sits in row 1 of the content grid, below the menu bar border.
            Grid.SetRow(contentContainerBorder, 1);

            saveButton = new AccessibleButton
                         {
                             Content = MeldanixLocalization.GetString("TestResultsPage.save"),
                             HorizontalAlignment = HorizontalAlignment.Right,
                             VerticalAlignment = VerticalAlignment.Center,
                             Margin = new Thickness(5, 5, 10, 5),
                             ToolTip = MeldanixLocalization.GetString("SystemInformation.saveButton.toolTip"),
                             Name = "SaveButton",
                             Style = UIElementHelper.FindResource(@"IncOkButtonStyle") as Style
                         };
            saveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("SaveSysinfoReport", SubpageUpdates.Minisysinfo, "")),
                                                                saveButton);
            saveButton.Click += saveButton_Click;
            // Lets the tooltip appear even while the button is disabled.
            ToolTipService.SetShowOnDisabled(saveButton, true);
            PageHandler.AddButton(saveButton);

            sc = new SysinfoContent();

            // The cue is removed only if it was added as a UIElement.
            if (gatheringCue is UIElement && content.Children.Contains(gatheringCue as UIElement))
                content.Children.Remove(gatheringCue as UIElement);

            contentContainerBorder.Child = PageHandler.ContentPanel;

            // Applies a selection requested before loading. Setting SelectedItem raises
            // SelectionChanged, which then shows the section.
            if (sectionToShow >= 0)
            {
                ShowSection(sectionToShow);
            }
            else if (!string.IsNullOrEmpty(sectionStringToShow))
            {
                ShowSection(sectionStringToShow);
            }
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // The tagged action runs before the report is saved.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            SaveSysinfoUtil.Save(sc);
        }

        private void sectionSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var element = sectionSelection.SelectedItem as ComboBoxItem;
            if (element != null)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(element);
                sectionSelection.ToolTip = element.Content;
            }
            // This also runs when nothing is selected, in which case SelectedIndex is -1.
            PageHandler.ShowSection(sectionSelection.SelectedIndex);
        }

        /// <summary>
        /// After loading, selecting the item drives sectionSelection_SelectionChanged; an index
        /// outside the items throws. Before loading, the index is stored for LoadSysinfo.
        /// </summary>
        public void ShowSection(int index)
        {
            if (PageHandler != null)
            {
                sectionSelection.SelectedItem = sectionSelection.Items[index];
                return;
            }
            sectionToShow = index;
        }

        /// <summary>
        /// Matches on the items' displayed Content text and selects only the first match; if
        /// nothing matches, the selection is left unchanged. Before loading, the name is stored for
        /// LoadSysinfo.
        /// </summary>
        public void ShowSection(string section)
        {
            if (PageHandler != null)
            {
                foreach (ComboBoxItem item in sectionSelection.Items.Cast<ComboBoxItem>().Where(item => item.Content.ToString() == section))
                {
                    sectionSelection.SelectedItem = item;
                    return;
                }
                return;
            }
            sectionStringToShow = section;
        }

        public static IPageFactory getPageFactory()
        {
            return new SystemInformationPageFactory();
        }

        public void HidePage()
        {
        }

        public void ShowPage()
        {
        }
    }
}

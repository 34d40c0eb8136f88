/*
 * Hosts the system information page: it builds a RENBELIXAdvancedSysinfoPageHandler, prepends a
 * system summary section and runs a SysinfoPageIterator over it to fill the view. After a short
 * delay on load, a second iteration through an HTML handler produces the text behind the save
 * button. Every app refresh rebuilds the handler and save button from scratch and clears the HTML
 * handler, so the HTML is regenerated on the next load. The title of the selected section is kept
 * across rebuilds and reopened when the new handler loads, and the save button stays disabled
 * until the HTML is ready.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using meldanix.views.pages.sysinfo.webbrowsercontent;
using PelviMex.Utilities.SystemInformation;
using System;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Utilities.Tracking;
using PelviMex.AddOn;
using System.Timers;
using wpfview.views.pages.testing.scriptconfirmation;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for RENBELIXAdvancedSystemInformationPage.xaml
    /// </summary>
    public partial class RENBELIXAdvancedSystemInformationPage : ICachedPage
    {
        private RENBELIXAdvancedSysinfoPageHandler PageHandler;
        private TemplatedHTMLViewSysinfoPageHandler HTMLHandler;
        private string htmlForPrinting;
        private Button SaveButton;
        private SectionBlock SummaryCategory;
        /// <summary>
        /// Title of the last selected section, kept across rebuilds so HandlerLoaded can reopen it.
        /// </summary>
        private string currentBlock = "";
        SysinfoPageIterator wpfIterator;

        /// <summary>
        /// Contents are built at once and rebuilt after each app refresh.
        /// </summary>
        public RENBELIXAdvancedSystemInformationPage()
        {
            InitializeComponent();
            UpdateContents();

            Name = "AdvancedSysinfoPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.SinglePage);
            Loaded += RENBELIXAdvancedSystemInformationPage_Loaded;
            AppRefreshManager.RefreshFinished += UpdateContents;
        }

        /// <summary>
        /// Raised by the handler with the chosen navigation button.
        /// </summary>
        private void SectionSelected(Object sender, EventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;

            if (fe is NavigationButton)
            {
                currentBlock = (fe as NavigationButton).Title;
            }

            // Only an element named Service_Contracts hides the save button; any other selection
            // shows it and enables it once HTML exists.
            if (fe != null && fe.Name == "Service_Contracts")
            {
                SaveButton.IsEnabled = false;
                SaveButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (htmlForPrinting != null)
                {
                    SaveButton.IsEnabled = true;
                }
                SaveButton.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Rebuilds the whole view on the main controller's thread, re-queuing itself when called
        /// from another thread. The old handler is detached and disposed first so its message
        /// subscriptions end before the new one is made.
        /// </summary>
        private void UpdateContents()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(UpdateContents);
                return;
            }

            if (PageHandler != null)
            {
                PageHandler.OnSectionSelected -= SectionSelected;
                PageHandler.OnLoad -= HandlerLoaded;
                PageHandler.Dispose();
                PageHandler = null;
                SaveButton.Click -= save_Click;
            }

            SaveButton = new AccessibleButton
                             {
                                 Margin = new Thickness(5, 0, 0, 5), 
                                 HorizontalAlignment = HorizontalAlignment.Right, 
                                 IsEnabled = false, 
                                 Name = "Save", 
                                 ToolTip = MeldanixLocalization.GetString("TestResultsPage.save")
                             };
            SaveButton.Click += save_Click;
            SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Save", SubpageUpdates.All, "")), SaveButton);
            SaveButton.Style = UIElementHelper.FindResource("ButtonSave") as Style;
            SaveButton.IsEnabled = false;


            PageHandler = new RENBELIXAdvancedSysinfoPageHandler();
            PageHandler.OnLoad += HandlerLoaded;
            PageHandler.OnSectionSelected += SectionSelected;

            // The summary goes in before the iteration, so it holds index 0 in both stacks and its
            // title key is taken before any iterated section, which HandleSection would log as a
            // duplicate.
            AddSystemSummarySection();

            this.Content = PageHandler.ContentPanel;
            PageHandler.AddSaveButton(SaveButton);
            wpfIterator = new SysinfoPageIterator(PageHandler, "sysinfo");
            wpfIterator.Iterate(false);

            // Clearing the HTML handler lets the next load start a fresh HTML build for the new
            // contents.
            HTMLHandler = null;
        }

        /// <summary>
        /// Runs when the new handler's navigation list loads with nothing selected: reopens the
        /// remembered section, then starts the HTML build unless one already exists.
        /// </summary>
        void HandlerLoaded(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(currentBlock))
            {
                ShowSection(currentBlock);
            }
            RENBELIXAdvancedSystemInformationPage_Loaded(sender, new RoutedEventArgs());
        }

        private void AddSystemSummarySection()
        {
            SummaryCategory = new SectionBlock(MeldanixLocalization.GetString("SystemInformation.summaryTitle"), MeldanixLocalization.GetString("pccheckup.sysinfo.caption"), "SystemSummary");
            PageHandler.SysinfoSectionStack.Children.Insert(0, SummaryCategory.GetNavigationItem());
            PageHandler.SysinfoContent.Children.Insert(0, SummaryCategory);
            SummaryCategory.GetNavigationItem().Click += PageHandler.sectionItem_Selected;
            // Dictionary.Add throws if this title is already a key.
            PageHandler.Sections.Add(MeldanixLocalization.GetString("SystemInformation.summaryTitle"), SummaryCategory);
            DeviceInfoTable.AddChild(new SystemSummary(), SummaryCategory.ContentGrid);
        }

        private void RENBELIXAdvancedSystemInformationPage_Loaded(object sender, RoutedEventArgs e)
        {
            if (HTMLHandler != null)
            {
                return;
            }
            // A 100 ms System.Timers.Timer fires once; its Elapsed handler runs off the UI thread,
            // so the HTML iteration runs there and OnIterationDone marshals back before touching
            // the button.
            var t = new System.Timers.Timer(100);
            t.AutoReset = false;
            

            t.Elapsed += (a, b) => IteratePages();
            t.Start();
        }

        private void IteratePages()
        {
            HTMLHandler = new TemplatedHTMLViewSysinfoPageHandler();
            HTMLHandler.OnIterationDone += OnIterationDone;
            var htmlIterator = new SysinfoPageIterator(HTMLHandler, "sysinfo");
            htmlIterator.Iterate(false);
        }

        /// <summary>
        /// Stores the HTML and enables save only if the button is visible and no app refresh is
        /// running; the check is queued onto the view controller when called from another thread.
        /// </summary>
        private void OnIterationDone(Object source, EventArgs args)
        {
            htmlForPrinting = ((TemplatedHTMLViewSysinfoPageHandler)source).GetHTML(false);

            if (MainController.Instance.ViewController.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() =>
                                                        {
                                                            if (SaveButton.IsVisible && !AppRefreshManager.Updating)
                                                            {
                                                                SaveButton.IsEnabled = true;
                                                            }
                                                        });
            }
            else
            {
                if (SaveButton.IsVisible && !AppRefreshManager.Updating)
                {
                    SaveButton.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Saves the HTML last produced; the button is only enabled after OnIterationDone has set
        /// it.
        /// </summary>
        private void save_Click(Object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            SaveSysinfoUtil.Save(htmlForPrinting);
        }

        public static IPageFactory getPageFactory()
        {
            return new RENBELIXAdvancedSystemInformationPageFactory();
        }

        public void ShowSection(string text)
        {
            PageHandler.ShowSection(text);
        }

        public void HidePage()
        {
        }

        public void ShowPage()
        {
        }
    }
}

/*
 * Shows the advanced system information page and drives its buttons. The on-screen content is
 * built synchronously in the constructor by walking the sysinfo data with the WPF handler. An HTML
 * copy for printing and saving is built later, 100 ms after the control loads, by walking the same
 * data with a templated HTML handler on a timer thread. When that walk finishes, the HTML is
 * stored and a manual-reset event is set. Print and Save requests that arrive earlier wait on that
 * event off the GUI thread and re-run themselves through the main controller once it is set.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using System;
using meldanix.views.pages.sysinfo.webbrowsercontent;
using PelviMex.Utilities.Ui.Presentation;
using System.Windows;
using System.Windows.Controls;
using Odyssey.Controls;
using meldanix.models.sysinfo.page;
using System.Timers;
using System.Threading;
using meldanix.controllers.actions.pagenav;
using PelviMex.View;
using meldanix.interfaces;
using meldanix.views.pages.sysinfo;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for JALDALIXAdvancedSystemInformationPage.xaml
    /// </summary>
    public partial class JALDALIXAdvancedSystemInformationPage : UserControl,
            ICachedPage
    {
        #region Constructors

        public JALDALIXAdvancedSystemInformationPage()
        {

            InitializeComponent();
        
          
            // Clears a leftover wait cursor so the page starts with the normal arrow.
            if (Cursor == System.Windows.Input.Cursors.Wait)
            {
                Cursor = System.Windows.Input.Cursors.Arrow;
            }

            
            // Builds the whole visual tree now, and its root panel becomes the scroll viewer's
            // content.
            wpfPageHandler = new JALDALIXAdvancedSysinfoPageHandler();
            SysinfoPageIterator wpfiterator = new SysinfoPageIterator(wpfPageHandler, "sysinfo");
            wpfiterator.Iterate();
            sv.Content = wpfPageHandler.ContentPanel;
            
            SaveButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("TestResultsPage.save");
            BackButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("back");
            PrintButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("Printer.printButton");
            ExpandButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
            Title.Content = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.AdvancedSystemDetails.title");
            this.Name = "AdvancedSysInfo";
            // Each button's Tag holds the action that ExecuteActionOfTaggedElement runs when that
            // button is clicked.
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Container);
            ExpandButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("ExpandAll", (PelviMex.Actions.SubpageUpdates.UPDATE_TEXT))), ExpandButton);
            BackButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.GoBackInHistoryAction()), BackButton);
            PrintButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("Print", (PelviMex.Actions.SubpageUpdates.NO_UPDATE))),PrintButton);
            SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("Save", (PelviMex.Actions.SubpageUpdates.NO_UPDATE))),SaveButton);
        }

        #endregion

        #region Instance variables
     
        private meldanix.views.pages.sysinfo.webbrowsercontent.TemplatedHTMLViewSysinfoPageHandler pageHandler;
        private JALDALIXAdvancedSysinfoPageHandler wpfPageHandler;
        private meldanix.views.custom.controls.IWebBrowser browserForPrinting;
        private string htmlForPrinting;
        /// <summary>
        /// Starts unset. Because it is manual-reset, it stays set once OnIterationDone sets it, so
        /// every later WaitOne(0) returns true at once.
        /// </summary>
        private EventWaitHandle htmlForPrintingSet = new EventWaitHandle(false, EventResetMode.ManualReset);
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(JALDALIXAdvancedSystemInformationPage));
        private bool expandAll;
        #endregion

        #region Event Handlers

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            // until the html is set, wait for it off the gui thread, and print once it is, on the gui thread.
            if (!htmlForPrintingSet.WaitOne(0))
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // A one-shot wait with no timeout. When the event is set, the same click is queued
                // again through the main controller, and that time it passes the check.
                ThreadPool.RegisterWaitForSingleObject(htmlForPrintingSet, delegate { MainController.Instance.QueueAsynchronousProcess(() => PrintButton_Click(sender, e)); }, null, Timeout.Infinite, true);
                return;
            }
            // Runs the Print button's tagged action before printing.
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
           
            // this method is on a gui thread; changing the cursor directly will prevent any refreshes to the page while html loads.  
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // The browser is created only once. The first print waits for the HTML document to
            // finish loading before opening the dialog, and later prints reuse the loaded
            // document.
            if (browserForPrinting == null)
            {                
                browserForPrinting = meldanix.views.custom.controls.WebBrowserAdapaterFactory.CreateInstance();
                browserForPrinting.DocumentText = htmlForPrinting;
                browserForPrinting.DocumentCompleted += delegate
                {
                    using (new meldanix.helpers.Utilities.WebPagePrintingUtility())
                    {
                        browserForPrinting.ShowPrintDialog();
                    }
                };
            }
            else
            {
                // Allow html layout to change when printing
                using (new meldanix.helpers.Utilities.WebPagePrintingUtility())
                {
                    browserForPrinting.ShowPrintDialog();
                }
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        #endregion
        #region Public methods

        public void HidePage()
        {
            
        }

        public void ShowPage()
        {           
                       
        }

        /// <summary>
        /// Returns a new factory on each call, and that factory creates a new page each time it is
        /// asked.
        /// </summary>
        public static IPageFactory getPageFactory()
        {
            return new AdvancedSystemInformationPageFactory();
        }


        #endregion

        #region Event Handlers

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // until the html is set, wait for it off the gui thread, and save once it is, on the gui thread.
            if (!htmlForPrintingSet.WaitOne(0))
            {
                // Uses the same deferral as Print, but without the wait cursor.
                ThreadPool.RegisterWaitForSingleObject(htmlForPrintingSet, delegate { MainController.Instance.QueueAsynchronousProcess(() => SaveButton_Click(sender, e)); }, null, Timeout.Infinite, true);
                return;
            }
            // take note of object that generated event, used to trigger correct action.
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            // Saves the HTML taken from the templated handler, which exists by now because the
            // event is set only after its walk finishes.
            SaveSysinfoUtil.Save(pageHandler.GetHTML(false));
        }

        private void ExpandButton_Click(object sender, RoutedEventArgs e)
        {
            // Runs the action left in Tag by the constructor or by the previous click, before this
            // click replaces it.
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // expandAll records the state applied last. Each click flips it and applies the
            // opposite state to every expander.
            if (expandAll)
            {
                ExpandButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
                // Expanders are visited from last to first.
                for (int i = wpfPageHandler.expanders.Count - 1; i >= 0; i--)
                {
                    OdcExpander item = wpfPageHandler.expanders[i];
                    item.IsExpanded = false;
                }
                expandAll = false;
                ExpandButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("RemoveAll", (PelviMex.Actions.SubpageUpdates.UPDATE_TEXT_NO_ACTION))), ExpandButton);
            }
            else
            {
                ExpandButtonText.Text = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
                for (int i = wpfPageHandler.expanders.Count - 1; i >= 0; i--)
                {
                    OdcExpander item = wpfPageHandler.expanders[i];
                    item.IsExpanded = true;
                }
                expandAll = true;
                ExpandButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("ExpandAll", (PelviMex.Actions.SubpageUpdates.UPDATE_TEXT))), ExpandButton);
            }
        }  
      
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // take note of object that generated event, used to trigger correct action.
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void UserControl_Loaded(object sender, RequestBringIntoViewEventArgs e)
        {
            // The HTML is built only when no handler exists yet. The 100 ms one-shot timer moves
            // the walk off the loading path so the page can show first.
            if (pageHandler == null)
            {
                System.Timers.Timer timer = new System.Timers.Timer(100) {AutoReset = false};
                timer.Elapsed += delegate
                                     {
                                         pageHandler =
                                             new TemplatedHTMLViewSysinfoPageHandler(
                                                 "Resources\\templates\\sysinfopage-extended_evritra.html");
                                         // Subscribing before Iterate keeps the completion event
                                         // from being missed. That event stores the HTML and
                                         // releases waiting Print and Save calls.
                                         pageHandler.OnIterationDone += OnIterationDone;
                                         SysinfoPageIterator iterator =
                                             new SysinfoPageIterator(pageHandler, "sysinfo");
                                         iterator.Iterate();
                                     };
                timer.Start(); 
            }
            
        }

        private void OnIterationDone(object source, EventArgs args)
        {
            // Stores the HTML first and then sets the event, so any waiter that resumes sees the
            // finished HTML.
            htmlForPrinting = pageHandler.GetHTML(false);
            htmlForPrintingSet.Set();
        }

        #endregion
    }
}

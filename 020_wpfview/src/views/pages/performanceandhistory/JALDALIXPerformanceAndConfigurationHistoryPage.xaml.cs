/*
 * Builds a history page that hosts a timeline control of scan and system-change records and
 * refreshes it whenever the page is shown, plus a factory the navigation layer uses to create the
 * page and a Grid that can report a fixed accessible name. The page constructor creates the
 * timeline, loads six categories into it and places it in the second row of the XAML grid.
 * ShowPage then calls UpdateToday on that same timeline instance, so a cached page gets fresh data
 * each time it comes back. The factory always passes the Timeline entry point.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using meldanix.interfaces;
using wpfview.controllers;
using meldanix.models.properties;
using meldanix.views.pages.advancedtools;
using PelviMex.View;
using PelviMex;
using System.Windows.Automation.Peers;

namespace wpfview.views.pages.performanceandhistory
{
    /// <summary>
    /// Grid whose screen-reader name can be replaced. With OverriddenContent null it keeps the
    /// stock Grid peer; otherwise UI Automation sees a Text element named by that string.
    /// </summary>
    internal class OverriddenAccessibleGrid : Grid
    {
        public string OverriddenContent { get; set; }
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if (OverriddenContent == null)
                return base.OnCreateAutomationPeer();
            else
                return new OverriddenAccessibleGridAutomationPeer(this);
        }

        private class OverriddenAccessibleGridAutomationPeer : UIElementAutomationPeer
        {
            private OverriddenAccessibleGrid OverriddenAccessibleGrid;

            public OverriddenAccessibleGridAutomationPeer(OverriddenAccessibleGrid overriddenAccessibleGrid) : base(overriddenAccessibleGrid)
            {
                OverriddenAccessibleGrid = overriddenAccessibleGrid;
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Text;
            }

            /// <summary>
            /// Reads the property on every call, so the reported name follows the grid's current
            /// OverriddenContent value.
            /// </summary>
            protected override string GetNameCore()
            {
                return OverriddenAccessibleGrid.OverriddenContent;
            }
        }
    }
    /// <summary>
    /// Interaction logic for JALDALIXPerformanceAndConfigurationHistoryPage.xaml
    /// </summary>
    public partial class JALDALIXPerformanceAndConfigurationHistoryPage : UserControl, IDisposable, ICachedPage
    {

        ScanReportTimeline timeline;

        public JALDALIXPerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint entryPoint)
        {
            InitializeComponent();
            this.Name = "PnCPage";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);
            this.BackButtonText.Text = MeldanixLocalization.GetString("back");
            // The title is copied from whichever action is current when the page is built, and it
            // is not updated later.
            this.PageName.Text = MainController.Instance.ActionManager.CurrentAction.HeaderString;
            
            var categoriesList = new List<ScanReportTimeline.Categories> { ScanReportTimeline.Categories.DefaultScan, ScanReportTimeline.Categories.HardwareTests, ScanReportTimeline.Categories.SoftwareHardwareChanges, ScanReportTimeline.Categories.CriticalEvents, ScanReportTimeline.Categories.Performance, ScanReportTimeline.Categories.RestorePoints};
            timeline = new ScanReportTimeline();
            timeline.InitHistoryLogs(categoriesList);
            grid.Children.Add(timeline);
            // Row index 1 places the timeline in the grid's second row, below whatever the XAML
            // puts in row 0.
            Grid.SetRow(timeline, 1);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }
        public static IPageFactory getPageFactory()
        {
            return new JALDALIXPerformanceAndConfigurationHistoryPageFactory();
        }

        public void Dispose()
        {
            
        }

        public void HidePage()
        {
            
        }

        public void ShowPage()
        {
            timeline.UpdateToday();
        }
    }
    class JALDALIXPerformanceAndConfigurationHistoryPageFactory : IPageFactory
    {
        public string getHash()
        {
            // This class has no ToString override, so the call returns the type's full name and
            // every factory instance yields the same hash.
            return ToString();
        }

        public Object getNewPage()
        {
            return new JALDALIXPerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint.Timeline);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using meldanix;
using PelviMex;
using PelviMex.Utilities;
using PelviMex.Utilities.SystemInformation;
using PelviMex.View;
using wpfview.views.pages.pccheckup;
using meldanix.interfaces;
using meldanix.models.properties;
using EventArgs = System.EventArgs;
using Control = System.Windows.Controls.Control;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    /// <summary>
    /// Interaction logic for RENBELIXPerformanceAndConfigurationHistoryPage.xaml
    /// </summary>
    public partial class RENBELIXPerformanceAndConfigurationHistoryPage : UserControl, ICachedPage
    {
        private readonly ScanReportTimeline timeline = new ScanReportTimeline();
        private bool optimizationRowAdded;

        /// <summary>
        /// Creates a new instance of a performance and configuration history page.
        /// </summary>
        public RENBELIXPerformanceAndConfigurationHistoryPage()
        {
            this.InitializeComponent();
            Name = "PnCPage";

            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Primary);
            CreateUIComponents();
            // Register for system re-scans to re-render.
            AppRefreshManager.RefreshFinished += CreateUIComponents;
        }

        /// <summary>
        /// This method provides a callback that can be registered with the UI thread to create content.
        /// </summary>
        public void CreateUIComponents()
        {
            // We need to create all the UI stuff on the UI thread.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(CreateUIComponents);
                return;
            }

            var categories = new List<ScanReportTimeline.Categories>()
            {
                ScanReportTimeline.Categories.HardwareTests
            };

            if (ShouldIncludeOptimizationLog())
            {
                if (!optimizationRowAdded)
                {
                    timeline.grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition());
                    optimizationRowAdded = true;
                }
                categories.Add(ScanReportTimeline.Categories.Optimizations);
                timeline.OptimizationLogIncluded = true;
            }
            categories.Add(ScanReportTimeline.Categories.SystemChanges);
            categories.Add(ScanReportTimeline.Categories.CriticalEvents);
            categories.Add(ScanReportTimeline.Categories.RestorePoints);
            timeline.InitHistoryLogs(categories);
            Content = timeline;
        }

        protected bool ShouldIncludeOptimizationLog()
        {
            if (MELDANIXLocale.getDefaultLocale().getCustomer() != "torritix")
            {
                return false;
            }

            try
            {
                var version = new Version(Core.Instance.StateManager.SupportAssistAgentManager.VersionInfo);
                return version >= new Version(2, 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This event is called when the user control template is loaded.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            PCCheckupUserControlStyleUtility.UpdateTemplateElements(this, MeldanixLocalization.GetString("PerformancePage.title"), MeldanixLocalization.GetString("PerformancePage.description"));
        }

        /// <summary>
        /// Tells the timeline to populate the header with the latest hardware test start date.
        /// </summary>
        public void ShowLastHardwareScan()
        {
            timeline.ShowLastScanResults();
        }

        /// <summary>
        /// This function will show the BSoD log overlay
        /// </summary>
        /// <param name="timestamp">BSoD crash timestamp</param>
        public void ShowBsod(DateTime timestamp)
        {
            timeline.ShowBsod(timestamp);
        }

        public static IPageFactory getPageFactory()
        {
            return new RENBELIXPerformanceAndConfigurationHistoryPageFactory();
        }

        public void HidePage()
        {
            
        }

        /// <summary>
        /// Redraw the timeline
        /// </summary>
        public void ShowPage()
        { 
            timeline.UpdateToday();
        }
    }

    internal class RENBELIXPerformanceAndConfigurationHistoryPageFactory : IPageFactory
    {
        public string getHash()
        {
            return ToString();
        }

        public object getNewPage()
        {
            return new RENBELIXPerformanceAndConfigurationHistoryPage();
        }
    }
}

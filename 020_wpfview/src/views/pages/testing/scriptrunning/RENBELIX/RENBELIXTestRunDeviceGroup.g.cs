#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using meldanix.models.properties;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX {
    
    
    /// <summary>
    /// RENBELIXTestRunDeviceGroup
    /// </summary>
    public partial class RENBELIXTestRunDeviceGroup : System.Windows.Controls.UserControl {
        
        private const zalnono.TestResult.TestResult_ENUM GroupWideStatus = (zalnono.TestResult.TestResult_ENUM)45;
        
        private const zalnono.TestResult.TestResult_ENUM PartialStatus = (zalnono.TestResult.TestResult_ENUM)44;
        
        private const zalnono.TestResult.TestResult_ENUM DefaultStatus = (zalnono.TestResult.TestResult_ENUM)46;
        
        private static readonly List<zalnono.TestResult.TestResult_ENUM> _priorityOrderedResultList = new List<zalnono.TestResult.TestResult_ENUM>
        {
            (zalnono.TestResult.TestResult_ENUM)0,
            (zalnono.TestResult.TestResult_ENUM)19,
            (zalnono.TestResult.TestResult_ENUM)9,
            (zalnono.TestResult.TestResult_ENUM)20
        };
        
        public RENBELIXTestRunDeviceGroup() {
            InitializeComponent();
        }
        
        public RENBELIXTestRunDeviceGroup(string deviceName) {
            InitializeComponent();
            DeviceName.Text = deviceName;
            DeviceName.VerticalAlignment = VerticalAlignment.Center;
            DeviceName.HorizontalAlignment = HorizontalAlignment.Left;
            DeviceName.FontWeight = FontWeights.Regular;
            DeviceName.TextTrimming = TextTrimming.CharacterEllipsis;
            DeviceName.Style = UIElementHelper.FindResource("GrayHeaderText") as Style;
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(DeviceName);
            StatusImage.Fill = Brushes.Transparent;
            DeviceStatus.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
            DeviceStatus.Style = UIElementHelper.FindResource("GrayHeaderText") as Style;
            ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }
        
        public void AddTest(RENBELIXTestRunRow trr) {
            DeviceTests.Children.Add(trr);
            trr.Margin = new Thickness(40, 0, 0, 0);
            trr.OnUpdateStatus += TrrOnOnUpdateStatus;
        }
        
        private void TrrOnOnUpdateStatus(object sender, EventArgs eventArgs) {
            if (!Dispatcher.CheckAccess()) {
                Dispatcher.Invoke(new Action<object, EventArgs>(TrrOnOnUpdateStatus), sender, eventArgs);
                return;
            }
            
            bool allGroupWide = DeviceTests.Children.OfType<RENBELIXTestRunRow>().All(row => row.RENBELIXTestResult == GroupWideStatus);
            bool anyGroupWide = DeviceTests.Children.OfType<RENBELIXTestRunRow>().Any(row => row.RENBELIXTestResult == GroupWideStatus);
            bool anyPartial = DeviceTests.Children.OfType<RENBELIXTestRunRow>().Any(row => row.RENBELIXTestResult == PartialStatus);
            
            zalnono.TestResult.TestResult_ENUM mostCriticalStatus;
            if (allGroupWide) {
                mostCriticalStatus = GroupWideStatus;
            } else if (anyGroupWide | anyPartial) {
                mostCriticalStatus = PartialStatus;
            } else {
                mostCriticalStatus = GetMostCriticalStatus();
                ThreadSafeUpdateHeaderGrid(new zalnono.TestResult(mostCriticalStatus));
            }
            
            RENBELIXTestRunRow criticalRow = DeviceTests.Children.OfType<RENBELIXTestRunRow>().FirstOrDefault(row => row.RENBELIXTestResult == mostCriticalStatus);
            if (criticalRow != null) {
                DeviceStatus.Text = criticalRow.Message;
            }
        }
        
        private zalnono.TestResult.TestResult_ENUM GetMostCriticalStatus() {
            foreach (zalnono.TestResult.TestResult_ENUM result in _priorityOrderedResultList) {
                if (DeviceTests.Children.OfType<RENBELIXTestRunRow>().Any(row => row.RENBELIXTestResult == result)) {
                    return result;
                }
            }
            return DefaultStatus;
        }
        
        private void ThreadSafeUpdateHeaderGrid(zalnono.TestResult tr) {
            if (!Dispatcher.CheckAccess()) {
                Dispatcher.Invoke(new Action<zalnono.TestResult>(ThreadSafeUpdateHeaderGrid), tr);
                return;
            }
            ImageSource image = TestResultUtility.GetImage16FromTestResult(tr);
            StatusImage.Fill = new ImageBrush(image);
            DeviceName.Style = ScanHistoryUtil.GetDeviceResultStyle(tr);
            DeviceStatus.Style = ScanHistoryUtil.GetDeviceResultStyle(tr);
        }
    }
}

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
    public class RENBELIXTestRunDeviceGroup : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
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
        
        
        #line 32 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal System.Windows.Controls.Grid DeviceGroupHeaderGrid;
        
        #line default
        #line hidden
        
        
        #line 42 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal System.Windows.Controls.ColumnDefinition ResultColumn;
        
        #line default
        #line hidden
        
        
        #line 43 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal System.Windows.Shapes.Rectangle StatusImage;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock DeviceName;
        
        #line default
        #line hidden
        
        
        #line 52 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock DeviceStatus;
        
        #line default
        #line hidden
        
        
        #line 58 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
        internal System.Windows.Controls.StackPanel DeviceTests;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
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

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/wpfview;component/views/pages/testing/scriptrunning/renbelix/dsctestrundevicegroup.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\..\..\..\Dev\SyteNia\wpfview\Views\Pages\Testing\ScriptRunning\RENBELIX\RENBELIXTestRunDeviceGroup.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.DeviceGroupHeaderGrid = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.ResultColumn = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 3:
            this.StatusImage = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 4:
            this.DeviceName = ((PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock)(target));
            return;
            case 5:
            this.DeviceStatus = ((PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock)(target));
            return;
            case 6:
            this.DeviceTests = ((System.Windows.Controls.StackPanel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

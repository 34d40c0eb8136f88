/*
 * Collects the tests and event entries reported for one run into TestViewModel objects. OnTest
 * starts a test and keeps its error code, OnEvent appends entries to that test, and OnTestExit
 * adds it to Tests and clears the code, so each test needs its calls in that order. Entries get a
 * brush chosen from their event type and pass result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Media;
using zalnono;
using meldanix.models.properties;
using meldanix.models.script;
using wpfview.models.script;
using meldanix.models.script.scriptresult;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data
{
    public class TestProvider : ITestResultHandler
    {
        #region fields

        private readonly List<TestViewModel> _tests = new List<TestViewModel>();
        private TestViewModel _currentTest;
        /// <summary>
        /// Error code of the test in progress; cleared on exit so it is not shown on a later test.
        /// </summary>
        private string _errorCode;

        #endregion

        #region properties

        public List<TestViewModel> Tests => _tests;

        #endregion

        #region methods

        public bool OnTest(string TestName, TestResult overallTestResult, string ErrorCode, Test test, Device device)
        {
            _errorCode = ErrorCode;
            // The test joins Tests only in OnTestExit; an OnEvent before any OnTest dereferences a
            // null test.
            _currentTest = new TestViewModel
            {
                Title = TestName,
                Entries = new ObservableCollection<TestViewModelEntry>()
            };
            return true;
        }
        
        public bool OnTestExit()
        { 
            _tests.Add(_currentTest);
            _errorCode = null;
            return true; 
        }

        public bool OnEvent(string Event, string Message, System.DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
        {
            var toAdd = new TestViewModelEntry
            {
                Title = Event,
                Message = Message,
                MessageBrush = GetColorBrush(UIEventType, passTestResult), 
                Timestamp = Timestamp.ToLocalTime().ToString(),
            };

            // The error code is appended only to status events whose pass result equals FAIL, and
            // only when a non-empty code was given.
            if (UIEventType == UIEventType.REPORT_STATUS && TestResult.FAIL().operatorEquals(passTestResult) && !string.IsNullOrEmpty(_errorCode))
            {
                toAdd.Message += $" ({MeldanixLocalization.GetString("TestResultsPage.accessibleErrorCode")}: {_errorCode})";
            }
            _currentTest.Entries.Add(toAdd);
            return true;
        }
        public bool OnTip(TipType tipType, string Text, string ExtendedText)
        {
            // Tips are accepted but not shown.
            return true;
        }

        private static SolidColorBrush GetColorBrush(UIEventType uiEventType, TestResult testResult)
        {
            switch (uiEventType)
            {
                // Status events take the RGB of the result's color; FromRgb sets full alpha, so
                // the brush is opaque. Other events get a fixed dark gray.
                case UIEventType.REPORT_STATUS:
                    var color = TestResultUtility.GetColorFromTestResult(testResult);
                    return new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
                default:
                    return new SolidColorBrush(System.Windows.Media.Color.FromRgb(78, 78, 78));
            }
        }

                #endregion
    }
}

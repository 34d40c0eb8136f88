/*
 * Shows one fix action as a row with a description, a run button, a completion checkbox and a
 * progress bar, and runs the fix when the button or checkbox is clicked. A click starts a
 * background thread that opens the session's fix transaction. That thread then either executes the
 * tweak directly in automatic mode, or shows a modal manual-steps dialog whose action button
 * starts the fix on a second thread, and finally ends the fix, transaction and session. Completion
 * is shared by all rows through a static, lock-guarded map of run times keyed by fix id and a
 * static delegate that makes every row refresh from that map. Work on controls is re-queued onto
 * the UI thread, while the fix and the session bookkeeping stay off it.
 */
namespace wpfview.views.pages.systemfixes {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using helpers;
    using meldanix.interfaces;
    using PelviMex;
    using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
    using PelviMex.Utilities.Linq;
    using PelviMex.Utilities.Numeric;
    using PelviMex.Utilities.Tracking;
    using PelviMex.Utilities.Ui;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.Utilities.Ui.Presentation.Helpers;
    using PelviMex.View;
    using PelviMex.DataStore;
    using PelviMex.AddOn;
    using PelviMex.Actions;
    public partial class FixActionRow : UserControl {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(FixActionRow));
        private static readonly string _dialogTitle1 = Core.Instance.Localization.GetString("title");
        private static readonly string _dialogTitle2 = Core.Instance.Localization.GetString("fixit.instructions.title");
        /// <summary>
        /// The fix shown by this row; its Id keys _lastRunTimes, the session fix record and the
        /// tracking data.
        /// </summary>
        private readonly IFixAction _fixAction;
        /// <summary>
        /// The same object cast to TweakWrapperFixAction, or null for any other kind; when null,
        /// the run flow returns after stamping StartTime.
        /// </summary>
        private readonly TweakWrapperFixAction _fixActionAsTweakWrapperFixAction;
        /// <summary>
        /// Manual-steps dialog currently or most recently shown; RunFixAction closes it before
        /// executing.
        /// </summary>
        private ActionCancelDialog _dialog;
        /// <summary>
        /// Thread started by RunFixAction when called on the UI thread; the background flow joins
        /// it so the session bookkeeping happens after the manual fix finishes.
        /// </summary>
        private Thread _fixThread;

        /* Time tracking related stuff. */
        string StartTime; // in Unix time
        /// <summary>
        /// Both hold the Unix timestamp as text and are passed unchanged into FixActionRunTrack;
        /// FinishTime is not updated when the fix throws.
        /// </summary>
        string FinishTime; // in Unix time

        /// <summary>
        /// Dictionary with last known run times for the given ID of the FixAction
        /// </summary>
        private static readonly Dictionary<String, DateTime> _lastRunTimes = new Dictionary<String, DateTime>();
        /// <summary>
        /// Guards every read and write of _lastRunTimes, which rows touch from the UI thread and
        /// from worker threads.
        /// </summary>
        private static readonly object _lastRunTimesLock = new object();


        /// <summary>
        /// Shared callback delegate through which every row is informed
        /// when a FixAction has been completed or cancelled.
        /// </summary>
        private static ExecuteOperationDelegate _onFixActionCompleted;

        public FixActionRow(IFixAction fix) {
            this.InitializeComponent();
            // NameUtility makes the id usable as an element name, since WPF Name accepts only
            // identifier characters.
            this.Name = "FixActionRow_" + NameUtility.GetValidName(fix.Id);

            _fixAction = fix;
            _fixActionAsTweakWrapperFixAction = fix as TweakWrapperFixAction;

            FixDescription.Text = _fixAction.Text;
            FixItButton.Content = Core.Instance.Localization.GetString("fixit.button.label");

            UpdateUIElements();
            // Attach the event handler after the UI has been updated otherwise this method
            // call will cause the event to be triggered.
            FixItButton.Click += FixItButtonOnClick;
            // The checkbox shares the button's handler, so ticking it also runs the fix; the
            // handler always records the click against FixItButton.
            CompleteCheckbox.Click += FixItButtonOnClick;
            
            //Attaches an event fired upon completion of the fix action. 
            _onFixActionCompleted += UpdateUIElements;
        }


        /// <summary>
        /// Refreshes the row from the shared map: a recorded run means checked, disabled and struck
        /// through; no record unchecks and clears the strike but leaves IsEnabled as it was.
        /// </summary>
        private void UpdateUIElements() {
            // Reached from worker threads and through the shared delegate, so it re-queues itself
            // onto the UI thread before touching controls.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(UpdateUIElements);
                return;
            }

            bool hasRun;
            lock (_lastRunTimesLock) {
                hasRun = _lastRunTimes.ContainsKey(_fixAction.Id);
            }
            if (hasRun) {
                CompleteCheckbox.IsChecked = true;
                CompleteCheckbox.IsEnabled = false;
                FixDescription.TextDecorations = TextDecorations.Strikethrough;
            } else {
                CompleteCheckbox.IsChecked = false;
                FixDescription.TextDecorations = null;
            }
        }



        /// <summary>
        /// Records dt for this fix unless it is the minimum DateTime, then raises the shared
        /// delegate so every row repaints. RunFixAction passes the minimum because it has already
        /// written the map itself, so its call only broadcasts.
        /// </summary>
        private void UpdateUIElementsAfterFix(DateTime dt) {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(() => UpdateUIElementsAfterFix(dt) ); 
                return;
            }

            if (!DateTimeUtility.IsMinDateTime(dt)) {
               lock (_lastRunTimesLock) {
                   _lastRunTimes.AddOrUpdate(_fixAction.Id, dt);
               }
            } 
            

            if (_onFixActionCompleted != null ) {
                _onFixActionCompleted();
            }

        }



        /// <summary>
        /// Records the click, then starts the run flow, which moves itself off the UI thread, so
        /// the handler returns at once.
        /// </summary>
        private void FixItButtonOnClick(object sender, RoutedEventArgs routedEventArgs) {
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(FixItButton)
                    .ToXml("click")
                    .ToString()));
                RunFixActionFlowOnBackgroundThread();
        }

        /// <summary>
        /// Submits a FixActionRun tracking record with the fix id, StartTime, FinishTime, mapped
        /// status, the last run transaction's end time and, only when IsODERun is true, the session
        /// id. A missing session or run transaction logs a warning and submits nothing.
        /// </summary>
        private void SubmitFixActionRunElement() {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(SubmitFixActionRunElement);
                return;
            }

            ISession lastSession = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();
            if (lastSession == null) {
                LOG.Warn("Attempt to retrieve current session failed. No FixActionRun element will be submitted.");
                return;
            }

            IRunTransaction runTransaction = lastSession.GetRunTransaction(false);
            if (runTransaction == null) {
                LOG.Warn("Attempt to retrieve the last runTransaction failed. No FixActionRun element will be submitted.");
                return;
            }

            // Invariant culture keeps the end time's text independent of the user's locale; a run
            // transaction without an end time is sent as "0".
            String runEndString = runTransaction.EndTime.HasValue
                                      ? runTransaction.EndTime.Value.ToString(CultureInfo.InvariantCulture)
                                      : "0";

            FixActionRunTrack track = new FixActionRunTrack(FixItButton, _fixAction.Id, StartTime, FinishTime, FixActionBase.MapFixActionStatusToTrackingString(_fixAction.Status),
                                                            runEndString,
                                                            Core.Instance.Configuration.IsODERun()
                                                                ? lastSession.SessionId.ToString(CultureInfo.InvariantCulture)
                                                                : null);

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(track.ToXml("FixActionRun").ToString()));
        }


        /// <summary>
        /// Entry point of a run. On the UI thread it starts a new thread running itself and
        /// returns; on that thread it stamps StartTime, runs the fix and then ends the session
        /// bookkeeping.
        /// </summary>
        private void RunFixActionFlowOnBackgroundThread() {
            if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                var thread = new Thread(RunFixActionFlowOnBackgroundThread );
                thread.Start();
                return;
            }

            /*
             * Save Fix Action StartTime in tracking.
             */
            StartTime = DateTimeUtility.ToUnixTimestamp(DateTime.UtcNow).ToString();

            // Returning here skips the tracking submission and the session ends, although
            // StartTime has already been overwritten.
            if (_fixActionAsTweakWrapperFixAction == null || !_fixAction.CanExecute()) {
                return;
            }

            var lastSession = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();
            IFixTransaction lastFixTransaction = null;
            if (lastSession != null) {
                // With no session the transaction stays null, and the final bookkeeping below is
                // skipped.
                lastFixTransaction = lastSession.GetFixTransaction(true);
            }

            if (_fixActionAsTweakWrapperFixAction.Tweak.Mode == ExecutionMode.Automatic) {
                // Called from this worker thread, RunFixAction executes synchronously here instead
                // of starting _fixThread.
                RunFixAction();
            } else {
                // Waits for the dialog and for the fix it starts, so that the fix is ended below with its status.
                ShowManualStepsOnMainThread();
                // The dialog's action button calls RunFixAction on the UI thread, which starts
                // _fixThread; joining it lets fix.End see the final status.
                if (_fixThread != null) {
                    _fixThread.Join();
                }
            }

            if (lastFixTransaction == null) {
                return;
            }

            // lastSession is not null here, since lastFixTransaction could only come from it. The
            // record is matched by FixTypeUuid against the fix id, and the transaction and session
            // are ended even when no record matches.
            var fix = lastSession.GetFixActions().FirstOrDefault(action => action.FixTypeUuid == _fixAction.Id);
            if (fix != null) {
                fix.End(_fixAction);
            }
            lastFixTransaction.End();
            lastSession.End();
        }

        /// <summary>
        /// Does nothing in service mode. Otherwise it hands itself to the UI thread with Invoke
        /// rather than QueueTask, shows the modal dialog and closes it after ShowDialog returns.
        /// </summary>
        private void ShowManualStepsOnMainThread() {
            if (Core.Instance.Configuration.HasCommandLineOption("service")) {
                LOG.Debug("Suppressing showing of manual steps because the UI is running in service mode");
                return;
            }
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.Invoke(ShowManualStepsOnMainThread);
                return;
            }

            ShowManualStepsDialog();
            _dialog.Close();
        }

        /// <summary>
        /// Builds the modal manual-steps dialog from localized titles, the tweak's header and step
        /// list, and an action button labelled by the tweak that calls RunFixAction. A
        /// RENBELIXWindow main window is dimmed while the dialog is open, and a view is tracked
        /// before it shows.
        /// </summary>
        public void ShowManualStepsDialog() {
            if (Core.Instance.Configuration.HasCommandLineOption("service")) {
                LOG.Debug("Suppressing action to show manual steps dialog because the UI is running in service mode");
                return;
            }
            _dialog = new ActionCancelDialog {
                Owner = Application.Current.MainWindow
            };

            _dialog.SetTitle(_dialogTitle1, _dialogTitle2);
            _dialog.SetContentTitle(_fixActionAsTweakWrapperFixAction.Tweak.ManualTweakSteps.Header);
            _dialog.SetActionButton(_fixActionAsTweakWrapperFixAction.Tweak.ManualTweakSteps.ButtonText,
                                      RunFixAction);
            _dialog.SetContent(GetFlowDocWithItemsInList(_fixActionAsTweakWrapperFixAction.Tweak.ManualTweakSteps.Steps));

            var winProperties = Application.Current.MainWindow as wpfview.views.windows.main.RENBELIXWindow;
            if (winProperties != null) {
                winProperties.ApplyDarkLayer();
            }

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(_dialog)
                .ToXml("view")
                .ToString()));

            // Blocks until closed; RunFixAction closes it through CloseDialogOnMainUIThread once
            // the action button has started the fix.
            _dialog.ShowDialog();

            if (winProperties != null) {
                winProperties.RemoveDarkLayer();
            }

            // On Cancel the checkbox is reset, since a checkbox click may have ticked it before
            // the dialog opened.
            if (MELDANIXMessageBoxReturn.Cancel == _dialog.ReturnValue) {
                OnDialogCancelled();
            }
        }

        /// <summary>
        /// Sets the checkbox from whether the fix has a recorded run time, undoing a tick left by a
        /// click that did not lead to a run.
        /// </summary>
        public void OnDialogCancelled() {
            lock (_lastRunTimesLock) {
                CompleteCheckbox.IsChecked = _lastRunTimes.ContainsKey(_fixAction.Id);
            }
        }

        /// <summary>
        /// Executes the tweak on a worker thread. When called on the UI thread, as the dialog's
        /// action button does, it starts _fixThread on itself and returns.
        /// </summary>
        public void RunFixAction() {
            if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                _fixThread = new Thread(RunFixAction);
                _fixThread.Start();
                return;
            }

            CloseDialogOnMainUIThread();

            // Shows the progress bar in place of the button; each exit path below swaps back once.
            SwapButtonAndProgressBarVisibilities();
            DateTime? lastRunTime;
            // The current time is written before executing so other rows see the fix as run, and
            // the previous value is kept for a rollback. Example: a first run saves null, so a
            // failure removes the entry; a repeat run saves the earlier time and restores it.
            lock (_lastRunTimesLock) {
                lastRunTime = !_lastRunTimes.ContainsKey(_fixAction.Id)
                                  ? (DateTime?)null
                                  : _lastRunTimes[_fixAction.Id];
                _lastRunTimes.AddOrUpdate(_fixAction.Id, DateTime.Now);
            }
            try {
                _fixActionAsTweakWrapperFixAction.Execute();
            } catch (Exception exception) {
                LOG.Warn("Executing fix action " + _fixAction.Id + " failed: " + exception);
                RecoverLastRunTime(lastRunTime);
                UpdateUIElements(lastRunTime.HasValue);
                ShowBRD("", exception.Message);
                SwapButtonAndProgressBarVisibilities();
                return;
            }

            SwapButtonAndProgressBarVisibilities();

            // A fix that ran but reports Error is rolled back the same way, but still goes on to
            // the broadcast and the tracking.
            if (_fixActionAsTweakWrapperFixAction.Status == FixActionStatus.Error) {
                // Skip showing ribbon error dialog with running "runscript" fix actions
                // These fixes are interal 
                if (!_fixActionAsTweakWrapperFixAction.Id.ToLower().Contains("runscript"))
                {
                    ShowBRD("", _fixActionAsTweakWrapperFixAction.Tweak.RunError());
                }
                RecoverLastRunTime(lastRunTime);
                UpdateUIElements(lastRunTime.HasValue);
            }

            // Passing the minimum time records nothing; it only makes all rows refresh from the
            // map.
            UpdateUIElementsAfterFix(DateTimeUtility.GetMinUtcDateTime());

            /*
            * Save Fix Action endtime in tracking.
            */
            FinishTime = DateTimeUtility.ToUnixTimestamp(DateTime.UtcNow).ToString();


            SubmitFixActionRunElement();
        }

        /// <summary>
        /// Sets the row directly: complete means checked, disabled and struck through; otherwise it
        /// is unchecked, enabled and plain.
        /// </summary>
        private void UpdateUIElements(bool complete) {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(()=> UpdateUIElements(complete));
                return;
            }

            CompleteCheckbox.IsChecked = complete;
            CompleteCheckbox.IsEnabled = !complete;
            FixDescription.TextDecorations = complete ? TextDecorations.Strikethrough : null;
        }

        /// <summary>
        /// Restores this fix's previous run time, or removes the entry when there was none, so a
        /// failed run leaves the map as it was before.
        /// </summary>
        private void RecoverLastRunTime(DateTime? lastRunTime) {
            
            lock (_lastRunTimesLock) {
                if (lastRunTime.HasValue) {
                    _lastRunTimes.AddOrUpdate(_fixAction.Id, lastRunTime.Value);
                    return;
                }

                _lastRunTimes.Remove(_fixAction.Id);
            }
        }

        /// <summary>
        /// Queues the close onto the UI thread and does nothing when no dialog has been created.
        /// </summary>
        public void CloseDialogOnMainUIThread() {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(CloseDialogOnMainUIThread);
                return;
            }

            if (_dialog != null) {
                _dialog.Close();
            }
        }

        /// <summary>
        /// Shows a modal OK message dialog with the given title and message, as wide as the main
        /// window and placed just below its top edge, and dims a RENBELIXWindow while it is open.
        /// Suppressed in service mode, and queued onto the UI thread when called from a worker.
        /// </summary>
        private static void ShowBRD(string errorTitle, string errorMessage)
        {
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing action to show ribbon dialog because the UI is running in service mode");
                return;
            }
            // make sure this is the UI thread
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => ShowBRD(errorTitle, errorMessage));
                return;
            }

            wpfview.views.windows.dialogs.RENBELIXMessageDialog dialog = new wpfview.views.windows.dialogs.RENBELIXMessageDialog(errorTitle, errorMessage, MELDANIXMessageBoxOption.OK );

            Window mainWindow = Application.Current.MainWindow;
            System.Windows.Point pointToScreen = mainWindow.PointToScreen(new System.Windows.Point(0, 0));

            // PointToScreen returns device pixels, so the offsets are divided by the scaling
            // factor. Example: a window origin at (300, 200) with a factor of 1.5 on both axes
            // gives Top = 260 / 1.5 ≈ 173.3 and Left = 200.
            dialog.Width = mainWindow.RenderSize.Width;
            dialog.Top = (pointToScreen.Y + 60) / wpfview.views.helpers.HDPIUtility.WPFDPIScalingFactor.Y;
            dialog.Left = pointToScreen.X / wpfview.views.helpers.HDPIUtility.WPFDPIScalingFactor.X;

            var winProperties = mainWindow as wpfview.views.windows.main.RENBELIXWindow;
            if (winProperties != null)
            {
                winProperties.ApplyDarkLayer();
            }

            dialog.ShowDialog();

            if (winProperties != null)
            {
                winProperties.RemoveDarkLayer();
            }



        }
        

        /// <summary>
        /// Exchanges the two Visibility values instead of setting them, so calls must come in pairs
        /// to bring the button back; RunFixAction calls it once before executing and once on each
        /// exit path.
        /// </summary>
        private void SwapButtonAndProgressBarVisibilities() {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread) {
                Core.Instance.UISynchronization.QueueTask(SwapButtonAndProgressBarVisibilities);
                return;
            }

            var txt = this.FixItButton.Visibility;

            this.FixItButton.Visibility = this.FixActionProgressBar.Visibility;
            this.FixActionProgressBar.Visibility = txt;
        }

        /// <summary>
        /// FlowDocumentScrollViewer which uses a standard List (with list items) Object.
        /// A null list yields an empty list.
        /// In: 
        /// 1) List<String> items
        /// Out:
        /// 1) FlowDocumentScrollViewer : with Paragraph on each list item
        /// 
        /// </summary>
        /// <param name="items">Standard C# List</param>
        /// <returns>FlowDocumentScrollViewer as output</returns>
        private static FlowDocumentScrollViewer GetFlowDocWithItemsInList(List<String> items) {
            var flowScrollViewer = new FlowDocumentScrollViewer {
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            // The steps go into a List with box markers numbered from 1 and 20-unit margins on the
            // left and right.
            var _myFlowDocument = new FlowDocument();
            var lst = new List {
                    Margin = new Thickness(20, 0, 20, 0),
                    MarkerOffset = 5,
                    MarkerStyle = TextMarkerStyle.Box,
                    StartIndex = 1
                };

            flowScrollViewer.Document = _myFlowDocument;
            _myFlowDocument.Blocks.Add(lst);

            foreach (var line in items ?? new List<String>()) {
                // Each step becomes its own ListItem holding one Paragraph with a single Run, kept
                // in list order.
                lst.ListItems.Add(new ListItem(new Paragraph(new Run(line))));
            }

            return flowScrollViewer;
        }
     }
}

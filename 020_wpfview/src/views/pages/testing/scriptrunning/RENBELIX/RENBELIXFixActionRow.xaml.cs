using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Tracking;
using PelviMex.View;
using meldanix.interfaces;
using meldanix.models.bsod;
using wpfview.views.helpers;
using wpfview.views.pages.performanceandhistory;
using wpfview.views.pages.systemfixes;
using wpfview.views.windows.dialogs;
using wpfview.views.windows.main;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX
{
	/// <summary>
	/// Interaction logic for RENBELIXFixActionRow.xaml
	/// </summary>
    public partial class RENBELIXFixActionRow : UserControl
    {	
       	private readonly IFixAction action;
		
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXFixActionRow));
        private TweakWrapperFixAction _fixActionAsTweakWrapper;
        private ActionCancelDialog _dialog;

		/// <summary>
		/// The start time of the fix action
		/// </summary>
		private string StartTime;

		/// <summary>
		/// The finish time of the fix action
		/// </summary>
		private string FinishTime;
    	
		public RENBELIXFixActionRow(IFixAction fix)
		{
			LOG.Debug("Entering: RENBELIXFixActionRow constructor");

		    if (fix == null)
		    {
                LOG.Warn("The IFixAction sent to the RENBELIXFixActionRow constructor was null; this probably isn't desired!");
		    }

			InitializeComponent();	
			this.action = fix;
            if (this.action != null)
			{
			    this.RenbelixFixActionRow.Text = action.Text;
			    this.RenbelixFixActionRow.Name = "FixActionRow_" + SoftwareDiagnosticBase.GetNameFromSoftwareDiagnosticId(action.DiagnosticId) + "_" + NameUtility.GetValidName(action.Id);
			    
			}
            SetRebootCancelledHandler();
			SetManualFixRowAction();
            SetStatusTypeStyling();

            this.RenbelixFixActionRow.AddTooltipIfTrimmedOnChanged();
			
			LOG.Debug("Exiting: RENBELIXFixActionRow constructor");
		}

        private void SetManualFixRowAction()
        {
            if (this.action == null)
            {
                return;
            }

		    if (this.action.Type == FixActionType.NoAction)
		    {
		        // The user can't take any action so don't allow them to click the displayed record
                return;
		    }

		    // if we are using an invoking executable then we don't have any resources to use 
		    ((IActionForUIElement)this.action).UIElementInfo = null;
			
			this.RenbelixFixActionRow.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), this.RenbelixFixActionRow);
			RenbelixFixActionRow.MouseLeftButtonDown += textBlock_Click;
            this.CompleteCheckbox.Click += this.textBlock_Click;
        }

		private void SetStatusTypeStyling()
		{
			if (this.action == null)
			{
				return;
			}

			
			if(this.action.Status == FixActionStatus.Success)
			{
				SetRowAsComplete();
			}
			else
			{
				SetRowAsIncomplete();
			}

			this.action.StatusChanged -= this.fix_StatusChanged;
			this.action.StatusChanged += this.fix_StatusChanged;

			if (this.action.bsodTask == null)
			{
				return;
			}

			if (!(this.action.bsodTask.CanComplete && this.action.CanExecute()))
			{
				this.SetRowAsComplete();
			}
		}

		private void SetRebootCancelledHandler()
		{
            if (this.action == null)
            {
                return;
            }

		    if (this.action.bsodTask is WinDiagMemoryTask)
			{
                (this.action.bsodTask as WinDiagMemoryTask).SetRebootCancelledHandler(OnRebootCancelled);
                return;
			}
		    if (this.action.bsodTask is CheckDiskTask)
		    {
                (this.action.bsodTask as CheckDiskTask).SetRebootCancelledHandler(OnRebootCancelled);
                return;
		    }
		    if (this.action.bsodTask is RebootTask)
		    {
                (this.action.bsodTask as RebootTask).SetRebootCancelledHandler(OnRebootCancelled);
                return;
		    }
		}

        private void OnRebootCancelled()
        {
            SetRowAsIncomplete();
        }

        void textBlock_Click(object sender, RoutedEventArgs e)
		{
			// this line was added to fix bug #16724
			if (this.RenbelixFixActionRow.IsEnabled == false)
			{
				return;
			}

            SetRowAsRunning();

		    _fixActionAsTweakWrapper = action as TweakWrapperFixAction;
		    
            // this is the typical path where executables are signed
            if (_fixActionAsTweakWrapper == null)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(this.RenbelixFixActionRow);
                return;
            }

            // if the user or tool chooses not to run the given tweak, don't execute it
            if (!_fixActionAsTweakWrapper.CanExecute())
            {
                SetRowAsIncomplete();
                return;
            }

		    if ((_fixActionAsTweakWrapper.Tweak != null) &&
                (_fixActionAsTweakWrapper.Tweak.Mode != ExecutionMode.Undefined))
		    {
                // show the manual steps 
                ShowManualStepsOnMainThread();
		    }
		    else
		    {
                RunFixAction();
		    }
        }	
		
		/// <summary>
		/// method extracted from the running thread so that it can be easily overridden be the child object
		/// </summary>		
		private void setControlVisualState(bool completed)
		{
			this.RenbelixFixActionRow.IsEnabled = !completed;		
			this.CompleteCheckbox.IsChecked = completed;
			this.CompleteCheckbox.IsEnabled = !completed;
		}
        
		private void fix_StatusChanged(FixActionStatus status)
		{
            LOG.Debug(string.Format("Entering: fixAction_RunStateChanged.\nid:{0}\nactionText:{1}\ntestResult{2}",
                                    this.action.Id, this.action.Text, status));
			
			// only do something if we are done
			// it no one else wants to explicitly say not running then it is pending & remove this 1st if statement
            if (status == FixActionStatus.Pending || status == FixActionStatus.Undefined)
			{
				return;
			}
			
			if (status == FixActionStatus.Success)
			{
				SetRowAsComplete();
                return;
			}
			
			if (status == FixActionStatus.Failed) // original code logic is weird, should be explicit checking for failure only
			{
				SetRowAsIncomplete();

                // Normal execution of BRDs and displaying them when they come back in a fix action doesn't work because of the
                // way data gets to this class. First, the UI only lists a list of FixActionRows. When those rows execute and confirm
                // they have an error to show, the row will display it in a BRD immediately. Since it's one Fix Action at a time it works.
                if (_fixActionAsTweakWrapper != null && _fixActionAsTweakWrapper.Tweak != null && !_fixActionAsTweakWrapper.Id.ToLower().Contains("runscript"))
                {
                    ShowBRD("", _fixActionAsTweakWrapper.Tweak.RunError());
                }
			}
		}

		private void SetRowAsRunning()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
                Core.Instance.UISynchronization.QueueTask(SetRowAsRunning);
				return;
			}
			
			this.statusText.Text = "";

			this.RefreshInProgress.Visibility = Visibility.Visible;
			setControlVisualState(true);
		}
		
		private void SetRowAsIncomplete()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(SetRowAsIncomplete);
				return;
			}
			
			this.RefreshInProgress.Visibility = Visibility.Collapsed;
			this.statusText.Style = ScanHistoryUtil.GetTestResultLinkStyle(FixActionStatus.Undefined);   
			this.RenbelixFixActionRow.Style = ScanHistoryUtil.GetTestResultLinkStyle(FixActionStatus.Undefined);			

			this.RenbelixFixActionRow.TextDecorations = null;	
			setControlVisualState(false);
		}

		private void SetRowAsComplete()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(SetRowAsComplete);
				return;
			}
						
			this.RefreshInProgress.Visibility = Visibility.Collapsed;
			this.CompleteCheckbox.IsEnabled = false;

            this.statusText.Text = DateTime.Now.ToString();
			this.statusText.Style = ScanHistoryUtil.GetTestResultLinkStyle(FixActionStatus.Success);
            this.RenbelixFixActionRow.Style = ScanHistoryUtil.GetTestResultLinkStyle(FixActionStatus.Success);
			setControlVisualState(true);
		    this.RenbelixFixActionRow.TextDecorations = TextDecorations.Strikethrough;

		    DisableExecutedLinks();
		}

        private void DisableExecutedLinks()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(DisableExecutedLinks);
                return;
            }
            this.RenbelixFixActionRow.Inlines.OfType<Hyperlink>().ToList().ForEach(x => x.IsEnabled = false);
        }

        /// <summary>
        /// This method is responsible for actually executing the fix action on a background thread.
        /// </summary> 
        public void RunFixAction()
		{
			if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				var t = new Thread(RunFixAction);
				t.Start();
				return;
			}

            StartTime = DateTimeUtility.ToUnixTimestamp(DateTime.UtcNow).ToString();
            CloseDialogOnMainUIThread();

            try
            {
                action.Execute();
            }
            catch (Exception e)
            {
                LOG.Debug(e.ToString());
                SetRowAsIncomplete();
            }

            FinishTime = DateTimeUtility.ToUnixTimestamp(DateTime.UtcNow).ToString();
            SubmitFixActionRunElement();
		}

	    /// <summary>
	    /// This method is responsible for closing the manual steps dialog on the main UI thread.
	    /// </summary>
        public void CloseDialogOnMainUIThread()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(CloseDialogOnMainUIThread);
                return;
            }
            if (_dialog != null)
            {
                _dialog.Close();
            }
        }

        /// <summary>
        /// This method is responsible for displaying the manual steps for fix actions with a Mode == Manual. When a user chooses to manually make the changes, this dialog
        /// will close and return to the view of fix action rows.
        /// </summary>
        public void ShowManualStepsOnMainThread()
        {
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing showing of manual steps because the UI is running in service mode");
                return;
            }

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(ShowManualStepsOnMainThread);
                return;
            }

            _dialog = new ActionCancelDialog
                          {
                              Owner = Application.Current.MainWindow
                          };
            _dialog.SetTitle(_fixActionAsTweakWrapper.Tweak.Description, "");
            _dialog.SetContentTitle(_fixActionAsTweakWrapper.Tweak.ManualTweakSteps.Header);
            _dialog.SetActionButton(_fixActionAsTweakWrapper.Tweak.ManualTweakSteps.ButtonText, RunFixAction);
            _dialog.SetContent(GetFlowDocWithItemsInList(_fixActionAsTweakWrapper.Tweak.ManualTweakSteps.Steps));
            RENBELIXWindow parentWindow = Application.Current.MainWindow as RENBELIXWindow;
            if (parentWindow != null)
                parentWindow.ApplyDarkLayer();

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(_dialog).ToXml("view").ToString()));
            
            _dialog.ShowDialog();

            if (parentWindow != null)
                parentWindow.RemoveDarkLayer();

            if (_dialog.ReturnValue == MELDANIXMessageBoxReturn.Cancel)
            {
                OnDialogCancelled();
            }
        }

        public void OnDialogCancelled()
        {
            SetRowAsIncomplete();
        }

        /// <summary>
        /// Another dialog that informs users about errors that cause the currently selected utility not to run correctly.
        /// </summary>
        /// <param name="errorTitle"></param>
        /// <param name="errorMessage"></param>
        private static void ShowBRD(string errorTitle, string errorMessage)
        {
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing showing of BRD because the UI is running in service mode");
                return;
            }

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => ShowBRD(errorTitle, errorMessage));
                return;
            }

            RENBELIXMessageDialog brd = new RENBELIXMessageDialog(errorTitle, errorMessage, MELDANIXMessageBoxOption.OK);

            var mainWindow = Application.Current.MainWindow;
            Point relativePoint = mainWindow.PointToScreen(new Point(0, 0));

            brd.Width = mainWindow.RenderSize.Width;
            brd.Top = (relativePoint.Y + 60) / HDPIUtility.WPFDPIScalingFactor.Y;
            brd.Left = (relativePoint.X) / HDPIUtility.WPFDPIScalingFactor.X;

            RENBELIXWindow parentWindow = Application.Current.MainWindow as RENBELIXWindow;
            if (parentWindow != null)
                parentWindow.ApplyDarkLayer();

            brd.ShowDialog();

            if (parentWindow != null)
                parentWindow.RemoveDarkLayer();
        }

        /// <summary>
        /// Method borrowed from the original SWD - this builds a flow doc with a List with items
        /// </summary>        
        private static FlowDocumentScrollViewer GetFlowDocWithItemsInList(List<string> items)
        {
            var sv = new FlowDocumentScrollViewer
                         {
                             HorizontalAlignment = HorizontalAlignment.Stretch
                         };
            var fd = new FlowDocument();
            var list = new List
                           {
                                Margin = new Thickness(20, 0, 20, 0),
                                MarkerOffset = 5,
                                MarkerStyle = TextMarkerStyle.Box,
                                StartIndex = 1
                           };

            sv.Document = fd;
            fd.Blocks.Add(list);            
            items = items ?? new List<string>();
            foreach (string item in items)
            {
                list.ListItems.Add(new ListItem(new Paragraph(new Run(item))));
            }

            return sv;
        }
		
		/// <summary>
		/// Create and submit the FixActionRun element by getting the duration and transaction id from the fix action's run transaction.
		/// </summary>
		private void SubmitFixActionRunElement()
		{

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(SubmitFixActionRunElement);
                return;
            }
					
			ISession session = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();
			if (session == null)
			{
                LOG.Warn("Attempt to retrieve current session failed. No FixActionRun element will be submitted.");
				return;
			}
			IRunTransaction latestRunTransaction = session.GetRunTransaction(false); // false -> does not include non-runnable events.
			if (latestRunTransaction == null)
			{
                LOG.Warn("Attempt to retrieve the last runTransaction failed. No FixActionRun element will be submitted.");
				return;
			}
			
            string duration = latestRunTransaction.EndTime.HasValue ? latestRunTransaction.EndTime.Value.ToString(CultureInfo.InvariantCulture) : "0";

		    var c = new FixActionRunTrack(RenbelixFixActionRow, action.Id, StartTime, FinishTime, FixActionBase.MapFixActionStatusToTrackingString(action.Status), duration, Core.Instance.Configuration.IsODERun() ? session.SessionId.ToString(CultureInfo.InvariantCulture) : null);
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(c.ToXml("FixActionRun").ToString()));

		}		
	}
}

/*
 * Shows one fix task for a BSOD as a link and a checkbox, and strikes the task through with a
 * completion time once it reports completion relative to that BSOD's timestamp. The constructor
 * picks a fix action from the task's runtime type name and tags the link with it. It also
 * subscribes to task status updates and to fix action status changes, and both paths end in
 * SetTaskCompletion or SetTaskNotCompleted. A link click may first check internet access, then
 * runs the tagged action and listens for one subpage or external-tool action so the link can be
 * re-enabled. Handlers that touch the UI requeue themselves onto the UI thread.
 */
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Internet;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.SystemInformation.OperatingSystem.Bsod;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using System;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models;
using meldanix.models.properties;
using wpfview.controllers.actions.utility;

namespace wpfview.views.pages.bsod
{
	/// <summary>
	/// Interaction logic for TaskView.xaml
	/// </summary>
	public partial class TaskView : UserControl
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TaskView));
		private readonly ITask task;
		private readonly IFixAction fixAction;
		/// <summary>
		/// Starting with an empty delegate lets SetTaskCompletion raise the event without a null
		/// check.
		/// </summary>
		public event ExecuteOperationDelegate TaskCompleted = () => {};
		/// <summary>
		/// Guards TaskCompleted so that the event fires at most once per view, even if completion
		/// is set repeatedly.
		/// </summary>
		private bool taskCompleted;
		private DateTime bsodTimestamp;

		public TaskView()
		{
			this.InitializeComponent();
		}

		public TaskView(ITask task, DateTime bsodTime, string bsodID)
			:
			this()
		{
			this.task = task;
			bsodTimestamp = bsodTime;
			task.StatusUpdated += task_StatusUpdated;

			var completionTime = task.CompletionTime(bsodTime);
			// The time is formatted with the en-US culture no matter what the user's locale is,
			// and becomes null when the task has no completion for this BSOD.
			var ct = completionTime == null ? null : completionTime.Value.ToString(new CultureInfo("en-US"));

			// The match is on substrings of the full type name. For example, any type whose name
			// contains "CheckDiskTask" gets a RebootFixAction, and unmatched types fall back to
			// BsodFixAction.
			var type = task.GetType().ToString();
			if (type.Contains("ScriptTask"))
			{
				fixAction = new ScriptFixAction(task, ct);
			}
			else if (type.Contains("RebootTask") || type.Contains("CheckDiskTask") || type.Contains("WinDiagMemoryTask"))
			{
				fixAction = new RebootFixAction(task, ct);
			}
			else
			{
				fixAction = new BsodFixAction(task, ct);
			}
			fixAction.BsodKey = bsodID;
			fixAction.DiagnosticId = this.GetType().FullName;

			ActionLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(fixAction), ActionLink);
			ActionLink.Inlines.Add(task.Label);
			ActionLink.IsEnabled = task.CanComplete;
			CompleteCheckbox.IsEnabled = task.CanComplete;

			// workaround to remove tooltip style from inline elements
			LabelText.Style = CompletionText.Style = UIElementHelper.FindResource(typeof(AccessibleTextBlock)) as Style;
			LabelText.AddTooltipIfTrimmedOnChanged();

			fixAction.StatusChanged += FixActionOnStatusChanged;
			// Applies the initial completed or not-completed state. This call comes last because
			// it reads task and bsodTimestamp and updates the controls set up above.
			task_StatusUpdated();
		}

		/// <summary>
		/// Other statuses are ignored. NotNeeded re-enables the controls, and Finished stamps the
		/// current local time.
		/// </summary>
		private void FixActionOnStatusChanged(FixActionStatus fixActionStatus)
		{
			switch (fixActionStatus)
			{
				case FixActionStatus.NotNeeded:
					SetTaskNotCompleted();
					break;
				
				case FixActionStatus.Finished:
					SetTaskCompletion(DateTime.Now);
					break;
			}
		}

		private void SetTaskCompletion(DateTime time)
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() =>
				                                          SetTaskCompletion(time));
				return;
			}

			LabelText.TextDecorations = TextDecorations.Strikethrough;
			ActionLink.TextDecorations = TextDecorations.Strikethrough;

			ActionLink.IsEnabled = false;
			CompleteCheckbox.IsEnabled = false;
			CompletionText.Text = time.ToString("g");
			if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Beautified)
			{
				Brush brush = UIElementHelper.FindResource("DarkGreyText") as Brush;
				LabelText.Foreground = brush;
				ActionLink.Foreground = brush;
			}

			// The visual update runs on every call, so a later, different time still refreshes
			// CompletionText; only the event is limited to once.
			if (taskCompleted)
				return;

			taskCompleted = true;
			this.TaskCompleted();
		}

		private void SetTaskNotCompleted()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(SetTaskNotCompleted);
				return;
			}

			ActionLink.IsEnabled = true;
			CompleteCheckbox.IsEnabled = true;
			CompletionText.Text = "";
		}

		private void task_StatusUpdated()
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(task_StatusUpdated);
				return;
			}

			// Completion is judged against bsodTimestamp, so UpdateBsodInView can change the
			// outcome for the same task.
			var t = task.CompletionTime(bsodTimestamp);
			if (t != null)
			{
				SetTaskCompletion(t.Value);
			}
			else
			{
				SetTaskNotCompleted();
			}
		}

		/// <summary>
		/// The checkbox does not act on its own; its click is forwarded to ActionLink.
		/// </summary>
		private void CompleteCheckbox_Click(object sender, RoutedEventArgs e)
		{
			ActionLink.DoClick();
		}

		private void ActionLink_Click(object sender, RoutedEventArgs e)
		{
			if (task is LinkTaskBase)
			{
				// Only link tasks go through the connectivity check, and a refusal stops the click
				// before the link is disabled.
				if (!AllowDownloadAction())
				{
					return;
				}
				if (!(task.Action is RebootAndRelaunchAction))
				{
					(task as LinkTaskBase).RecordClick();
				}
			}
			if (sender is Hyperlink)
			{
				(sender as Hyperlink).IsEnabled = false;
			}
			// Removing the handler before adding it keeps repeated clicks from registering it more
			// than once.
			MainController.Instance.ActionManager.OnActionExecuted -= ActionManagerOnOnActionExecuted;
			MainController.Instance.ActionManager.OnActionExecuted += ActionManagerOnOnActionExecuted;
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
		}

		private void ActionManagerOnOnActionExecuted(object sender, ActionExecutedEvtArgs actionExecutedEvtArgs)
		{
			// Actions other than SubpageSimple or RunExternalToolAction are ignored, and the
			// handler stays subscribed until a matching action arrives.
			if (!(actionExecutedEvtArgs.Action is SubpageSimple) && !(actionExecutedEvtArgs.Action is RunExternalToolAction))
				return;

			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() =>
					{
						ActionManagerOnOnActionExecuted(sender, actionExecutedEvtArgs);
					});
				return;
			}

			// The link is re-enabled only if the task can still be completed; if so, the
			// strikethrough and the check mark are cleared.
			ActionLink.IsEnabled = task.CanComplete;
			if (ActionLink.IsEnabled)
			{
				LabelText.TextDecorations = null;
				CompleteCheckbox.IsChecked = false;
			}
			// Unsubscribes after the first matching action, so each click gets a single re-enable
			// pass.
			MainController.Instance.ActionManager.OnActionExecuted -= ActionManagerOnOnActionExecuted;
		}

		/// <summary>
		/// Returns true when connected. When offline, it refuses if the download level is None, and
		/// otherwise leaves the decision to the webpage privacy handler.
		/// </summary>
		private static bool AllowDownloadAction()
		{
			if (!Core.Instance.Internet.Access.IsConnected)
			{
				if (Core.Instance.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.None)
				{
					LOG.Debug("No internet connection available");
					MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("rma.internet.connection.required"),
				                                      MeldanixLocalization.GetString("title"), MELDANIXMessageBoxOption.Ok, MELDANIXMessageBoxLook.Neutral, MELDANIXMessageBoxType.Information);
					return false;
				}
				LOG.Debug("User opted out of downloads");
				var webpagePrivacyHandler = new WPFLaunchWebpagePrivacyHandler();
				if(!webpagePrivacyHandler.ShouldLaunchWebpage())
				{
					return false;
				}
				LOG.Debug("User overriding personalization to download");
			}
			return true;
		}

		/// <summary>
		/// Re-points the view at a different BSOD time and re-evaluates completion against it.
		/// </summary>
		public void UpdateBsodInView(DateTime current)
		{
			this.bsodTimestamp = current;
			this.task_StatusUpdated();
		}
	}
}

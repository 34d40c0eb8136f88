/*
 * Base for fix actions: it holds the status, timestamp, parameters, priority and wrapped task, and
 * defines the Execute path that subclasses plug into through ExecuteInternal. Execute moves off
 * the UI thread and then requires a diagnostic manager that has diagnostics, the latest stored
 * session and that session's fix transaction. Only after a fix record is started does it set
 * Executing, run ExecuteInternal and close the record. Every Status assignment raises
 * StatusChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PelviMex.DataStore;
using PelviMex.AddOn;
using PelviMex.Actions;
using PelviMex.SystemInformation;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
	public abstract class FixActionBase : IFixAction, IActionForUIElement, IAction, IProcessUniqueIdentification
	{
		#region Private Members
		/// <summary>
		/// Backing field for bsodTask; subclasses read the task through either name.
		/// </summary>
		protected ITask Task;
		private FixActionStatus status;
		private static readonly ILog Log = Core.Instance.GetLogger(typeof(FixActionBase));
		private ITypeProvider elementInfo;
		/// <summary>
		/// Defaults to UIElement; the manager's RunFixActions only executes actions whose Type is
		/// BSODFix.
		/// </summary>
		private FixActionType _type = FixActionType.UIElement;
		#endregion

		protected FixActionBase()
		{
			Status = FixActionStatus.Not_run;
			TimeStamp = DateTime.Now;
			Parameters = new List<string>();
		}

		public virtual void Execute()
		{
			// On the UI thread the call is re-queued on the thread pool and returns at once, so
			// callers on that thread do not wait for the fix.
			if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				ThreadPool.QueueUserWorkItem(o => Execute());
				return;
			}

			Log.Debug("Executing FixAction");

			var swDiagMgr = SoftwareDiagnosticManager.Get;
			// Each guard below returns without touching Status, so an action stopped here keeps
			// its previous status, normally Not_run.
			if (swDiagMgr == null)
			{
				Log.Warn("SoftwareDiagnosticMananger.Get returned null");
				return;
			}

			if (!swDiagMgr.Diagnostics.Any())
			{
				Log.Debug("SoftwareDiagnosticMananger contains no diagnostics");
				return;
			}

			var session = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();
			if (session == null)
			{
				Log.Error("Failed to retrieve the session for these fixes");
				return;
			}

			// Passing true asks the session to create a transaction when none exists.
			var fixTransaction = session.GetFixTransaction(true);
			if (fixTransaction == null)
			{
				Log.Error("Failed to get or create the fix transaction for these fixes");
				return;
			}

			var fix = fixTransaction.StartFix(this);
			if (fix == null)
			{
				Log.Error("Failed to get or create the fix to run");
				return;
			}

			Status = FixActionStatus.Executing;

			Log.Debug("Executing Internal Action...");
			ExecuteInternal();
			Log.Debug("Executing Internal Done");

			TimeStamp = DateTime.Now;

			fix.End(this);
		}

		protected abstract void ExecuteInternal();

		#region IFixAction Members

		public string HeaderString { get; protected set; }

		public string Text
		{
			get
			{
				return HeaderString;
			}
			set
			{
				HeaderString = value;
			}
		}

		public virtual bool CanExecute()
		{
			return true;
		}

		public string ClassName
		{
		    get { return GetType().FullName; }
		}

		public virtual string Id
		{
			get { return this.GetType().ToString(); }
		}

		public FixActionStatus Status
		{
			get { return status; }
			// Raises StatusChanged on every assignment, including one that repeats the current
			// value.
			protected set
			{
				status = value;
				OnStatusChanged(status);
			}
		}

		public static string MapFixActionStatusToTrackingString(FixActionStatus fixActionStatus)
		{
			switch (fixActionStatus)
			{
				case FixActionStatus.Launched:
					return "Launched";
				case FixActionStatus.Launched_with_errors:
					return "Launched with errors";
				case FixActionStatus.Not_run:
					return "Not run";
				// Executing, and any other value not listed above, ends up here: it is logged as
				// an error and reported as "Executing".
				default:
					Log.Error(
						"Fix Actions shold not be in the 'Executing' state by the time tracking data is submitted. Current fixActionStatus is: " +
						fixActionStatus);
					return "Executing";
			}
		}

		public virtual FixActionType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public event Action<FixActionStatus> StatusChanged;

		private void OnStatusChanged(FixActionStatus newStatus)
		{
			if (StatusChanged != null)
			{
				StatusChanged(newStatus);
			}
		}



		#endregion

		public IEnumerable<string> Parameters { get; protected set; }

		public DateTime TimeStamp { get; protected set; }

		public int Priority { get; protected set; }

		public string DiagnosticId { get; set; }

		public abstract string Key { get; }

		#region IActionForUIElement Members

		public ITask bsodTask
		{
			get { return Task; }
			set { Task = value; }
		}

		public string BsodKey { get; set; }

		public ITypeProvider UIElementInfo
		{
			get { return elementInfo; }
			set
			{
				// Can be set once to a non-null value. Assigning null is always allowed and clears
				// it, after which a new value may be set.
				if (elementInfo != null && value != null)
				{
					throw new InvalidOperationException("Cannot set the UIElementInfo property more than once.");
				}
				elementInfo = value;
			}
		}

		#endregion //end IActionForUIElement
	}
}

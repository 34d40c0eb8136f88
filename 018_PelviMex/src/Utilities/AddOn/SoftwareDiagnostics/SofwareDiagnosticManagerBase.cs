/*
 * Keeps the loaded software diagnostic add-ons in a dictionary keyed by diagnostic Id, plus a
 * lowercase name index that maps each name to every Id sharing it. DiagAdded is raised as each
 * add-on is loaded through LoadCategory. RunFixActions runs a batch of fixes: it reuses or creates
 * the latest session's fix transaction and creates a system restore point once per manager
 * instance. It then executes each not-yet-run BSODFix action in order, reports progress through
 * RunStateChanged, honours Abort between fixes and closes the transaction at the end.
 * GetResultsFromSessionCache turns stored session XML back into results through the matching
 * diagnostics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using PelviMex.DataStore;
using PelviMex.AddOn;
using PelviMex.Loader;
using PelviMex.Utilities.Numeric;
using System.Management;
namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
	public abstract class SofwareDiagnosticManagerBase : ISoftwareDiagnosticManager, ISingleton, IDisposable, ITypeIsIdentity, IProcessUniqueIdentification
	{
		#region Private Members
		/// <summary>
		/// Loaded diagnostics by Id; the first add-on with a given Id wins.
		/// </summary>
		private readonly Dictionary<string, ITypeProvider> diags = new Dictionary<string, ITypeProvider>();
		/// <summary>
		/// Maps each lowercased name to the Ids of every diagnostic with that name.
		/// </summary>
		private readonly Dictionary<string, List<string>> nameToUUIDMap = new Dictionary<string, List<string>>();
		private static readonly ILog Log = Core.Instance.GetLogger(typeof(SoftwareDiagnosticManager));
		private readonly object restorePointLock = new object();
		/// <summary>
		/// Kept after a run ends, since only _fixTransaction is cleared; _session also supplies the
		/// restore point description.
		/// </summary>
		private ISession _session;
		private IFixTransaction _fixTransaction;
		/// <summary>
		/// Set by Abort and cleared at the start of each RunFixActions call.
		/// </summary>
		private bool aborting;
	    /// <summary>
	    /// Stays at its default, DateTime.MinValue, until the first restore point attempt; after
	    /// that no further attempt is made.
	    /// </summary>
	    private DateTime restorePointCreation;

		#endregion

		#region ISoftwareDiagnosticManager Members

		public abstract void LoadDiagnostics();

		public IEnumerable<ISoftwareDiag> SoftwareDiagnostics
		{
			get { return Diagnostics.Select(x => x.ProvideType<ISoftwareDiag>()); }
		}

		public IEnumerable<ISoftwareDiag> SoftwareDiagnosticsWithoutResults
		{
			get { return Diagnostics.Select(x => x.ProvideType<ISoftwareDiag>()).Where(x => x.Result == null); }
		}

		private void SetFixTransaction()
		{
			// An open transaction from an earlier call is reused as is.
			if (_fixTransaction != null)
				return;

			_session = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();
			if (_session == null)
			{
				Log.Error("Failed to find the latest session");
				return;
			}

			// Passing true asks the session to create a fix transaction when none exists.
			_fixTransaction = _session.GetFixTransaction(true);
			if (_fixTransaction == null)
			{
				Log.Warn("Failed to get or create a fix transaction for session: " + _session.SessionId);
			}
		}

		public void RunFixActions(IEnumerable<IFixAction> fixes)
		{
			SetFixTransaction();
			// The restore point is requested before any fix runs; a null session only changes its
			// description.
			CreateRestorePoint();
			AreFixesRunning = true;
			Progress = 0;
			aborting = false;
			OnRunStateChanged(RunEventType.Start);

			//Since Other Fix Actions are not being interrogated for progress, only run the BSODFixes
			int numFixes = fixes.Count(f => f.Type == FixActionType.BSODFix);
			// With no BSODFix actions, the transaction is closed and the run ends at once with
			// Progress 100, with Start followed directly by End.
			if (numFixes == 0)
			{
				if (_fixTransaction != null)
				{
					_fixTransaction.End();
					_fixTransaction = null;
				}
				AreFixesRunning = false;
				Progress = 100;
				OnRunStateChanged(RunEventType.End);
				return;
			}

			// Integer division: 3 fixes give a chunk of 33, so progress goes 33, 66, 99 and then
			// jumps to 100 at the end. More than 100 fixes give a chunk of 0, so Progress stays 0
			// until the final 100.
			int chunk = 100 / numFixes;
			int progress = 0;

			foreach (var fix in fixes)
			{
				// Counts every BSODFix, including ones already run and skipped, so the bar still
				// advances past them. Other fix types leave Progress unchanged but still raise a
				// Running event.
				if (fix.Type == FixActionType.BSODFix)
					++progress;

				if (fix.Type == FixActionType.BSODFix && fix.Status == FixActionStatus.Not_run)
				{
					// Execute called on the UI thread queues its work on the thread pool and
					// returns, so progress then reflects fixes started rather than finished.
					fix.Execute();
				}
				Progress = chunk * progress;
				OnRunStateChanged(RunEventType.Running);

				// Abort takes effect only after the current fix's Execute returns.
				if (aborting)
				{
					break;
				}
			}

			if (_fixTransaction != null)
			{
				_fixTransaction.End();
				_fixTransaction = null;
			}

			AreFixesRunning = false;
			Progress = 100;
			OnRunStateChanged(RunEventType.End);
		}

		public void Abort()
		{
			// Only read by RunFixActions, between fixes.
			aborting = true;
		}

		public SoftwareDiagnosticState ManagerState
		{
			get { return SoftwareDiagnosticManager.SWDiagState; }
		}

		public int Progress { get; private set; }

		public bool AreDiagsRunning { get; private set; }

		public bool AreFixesRunning { get; private set; }



		/// <summary>
		/// This is one of those obnoxious struggles between the need to maintain a communization of '.' separated
		/// names but also offer less confusing names in the UI. Hence, we index by UUID, but we also index by name.
		/// </summary>
		public IEnumerable<ITypeProvider> Diagnostics
		{
			get
			{
				// Copies the values, so callers can enumerate while more diagnostics are loaded.
				return diags.Values.ToList();
			}
		}

		public IEnumerable<ITypeProvider> DiagnosticsThatTargetThisSystem
		{
			get
			{
				return diags.Values.ToList().Where(x => x.ProvideType<ISoftwareDiag>().TargetsThisSystem == true);
			}
		}

		public IEnumerable<ITypeProvider> GetDiagnosticsForName(string name)
		{
			// Lookups are case-insensitive because names are lowercased both here and when stored.
			// A null name throws, and an unknown name returns null rather than an empty sequence.
			name = name.ToLower();
			if (!nameToUUIDMap.ContainsKey(name))
			{
				return null;
			}

			var diagsList = new List<ITypeProvider>();
			foreach (string uuid in nameToUUIDMap[name])
			{
				diagsList.Add(diags[uuid]);
			}
			return diagsList;
		}

		public IEnumerable<ISoftwareDiagResult> CachedResults { get; private set; }

		public IEnumerable<ISoftwareDiagResult> GetResultsFromSessionCache(string xmlsession)
		{
			var results = new List<ISoftwareDiagResult>();

			// XDocument.Parse throws on malformed XML.
			var ses = XDocument.Parse(xmlsession).Root;

			if (ses != null)
			{
				foreach (
					var elem in
						ses.Elements("SoftwareDiagnosticResult"))
				{
					var diagid = elem.Element("DiagnosticId");
					string diagidStr = null;
					if (diagid != null)
					{
						diagidStr = diagid.Value;
					}

					// Entries without a DiagnosticId, or for a diagnostic that is not loaded, are
					// skipped. Each matching diagnostic receives its own element as an XML string.
					if (!String.IsNullOrEmpty(diagidStr) && diags.ContainsKey(diagidStr))
					{
						var result = diags[diagidStr].ProvideType<ISoftwareDiag>().GetResultFromSessionState(elem.ToString());
						if (result != null)
							results.Add(result);
					}
				}
			}

			// With no results the method returns null and leaves the previous CachedResults in
			// place.
			if (results.Count <= 0)
				return null;

			CachedResults = results;
			return results;

		}

		public ITypeProvider GetDiagnosticById(string id)
		{
			return !diags.ContainsKey(id) ? null : diags[id];
		}
		public event Action<RunEventType> RunStateChanged;
		public event Action<ITypeProvider> DiagAdded;
        #endregion //end ISoftwareDiagnosticManager Members

		#region Methods
		protected void OnRunStateChanged(RunEventType type)
		{
			if (RunStateChanged != null)
			{
				RunStateChanged(type);
			}
		}

		protected void OnDiagAdded(ITypeProvider diag)
		{
			if (DiagAdded != null)
			{
				DiagAdded(diag);
			}
		}

		protected void LoadCategory(string viewCategory)
		{
			var loadCategory =
				new GoalEventHandler(
					delegate(IGoal e)
					{
						// The goal argument is ignored, so the handler can be called directly with
						// null.
						ViewCategoryLoader.LoadAddOnsInCategory(viewCategory, LoadSoftwareDiagnostic, true);
					});

			// When IfNotCompleteSubscribe returns true, the category is loaded at once; otherwise
			// loading is left to the subscribed handler.
			if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(loadCategory))
			{
				loadCategory(null);
			}
		}

		private void LoadSoftwareDiagnostic(ITypeProvider addOn)
		{
			var swDiag = addOn.ProvideType<ISoftwareDiag>();
			// Add-ons that are not software diagnostics, or that lack an Id or Name, are skipped
			// silently.
			if (swDiag == null ||
				String.IsNullOrEmpty(swDiag.Id) ||
				String.IsNullOrEmpty(swDiag.Name))
				return;

			if (diags.ContainsKey(swDiag.Id))
			{
				Log.Warn("Trying to add a SW diag with duplicate ID: " + swDiag.Id);
				return;
			}

			// Both indexes are filled before DiagAdded fires, so handlers can already look the
			// diagnostic up by Id or by name.
			diags.Add(swDiag.Id, addOn);
			AddToNameMap(swDiag.Name, swDiag.Id);
			OnDiagAdded(addOn);
		}

		private void AddToNameMap(string name, string uuid)
		{
			// Example: "Disk Check" loaded with Ids a and then b ends up as "disk check" mapped to
			// [a, b].
			name = name.ToLower();
			if (nameToUUIDMap.ContainsKey(name))
			{
				nameToUUIDMap[name].Add(uuid);
				return;
			}

			nameToUUIDMap.Add(name, new List<string> { uuid });
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			//Nothing to dispose of, currently...
		}

		#endregion

		#region ISingleton Members

		public bool SetHost(IHost host)
		{
			return true;
		}

		public bool ObservationMode
		{
			get { return false; }
		}

		public virtual void OnAfterLoaded()
		{
		}

		#endregion //end ISingleton Members


		#region IProcessUniqueIdentification Members

		public string ClassName
		{
		    get { return GetType().FullName; }
		}

		public string Id
		{
			// The same constant for every subclass.
			get { return "PelviMex.Utilities.AddOn.SoftwareDiagnostics.SoftwareDiagnosticsManager"; }
		}

		#endregion

		private void CreateRestorePoint()
		{
			lock (restorePointLock)
			{
                // Runs only once per manager; the lock stops two concurrent runs from both
                // creating a restore point.
                if (!DateTimeUtility.IsMinDateTime(restorePointCreation))
                    return;
				try
				{
                    // Uses the WMI SystemRestore class in root\default on the local machine.
                    var classInstance = new ManagementClass(@"\\.\root\default",
                                       "SystemRestore", new ObjectGetOptions());
				    string desc = "ODE Fix Session " + (_session != null ? _session.SessionId : 0);

                    // Obtain in-parameters for the method
                    ManagementBaseObject inParams = classInstance.GetMethodParameters("CreateRestorePoint");

                    // Add the input parameters.
                    inParams["Description"] = desc;
                    inParams["RestorePointType"] = 12; //APPLICATION_INSTALL
                    inParams["EventType"] = 100; //BEGIN_SYSTEM_CHANGE

                    // Recorded before the WMI call, so a call that throws is not retried on the
                    // next run.
                    restorePointCreation = DateTime.Now;

                    // Execute the method and obtain the return status. 
                    classInstance.InvokeMethod("CreateRestorePoint", inParams, null);
				}
				catch (COMException comException)
				{
					Log.Error("Accessing WMI to create a restore point failed: " + comException);
				}
			}
		}
	}}

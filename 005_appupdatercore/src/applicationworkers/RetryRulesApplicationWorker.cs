/*
 * Runs the rules of the builds chosen for install, and does nothing unless the execution request
 * asks for rules. Builds are visited in list order, and a build counts only if it has an update
 * record with a rules URL. The first non-null rules result stops the loop and becomes the worker's
 * result.
 */
using System.Windows.Forms;
using System.ComponentModel;

using appupdatercommon.utilities;
using appupdatercore.interfaces;
using appupdatercore.managers;
using appupdatercore.models;
using appupdatercore.controllers;
using appupdatercore.utility;
using appupdaterrules;

namespace appupdatercore.applicationworkers
{
	class RetryRulesApplicationWorker : ApplicationWorkerBase
	{
		protected override void DoWork(object sender, DoWorkEventArgs e)
		{
			if (!ApplicationController.Instance.ExecutionRequest.ExecuteRules)
				return;
			
			foreach (BuildIdentifier build in ApplicationController.Instance.ExecutionRequest.Builds)
			{
				if (build.SelectedForInstall && build.HasUpdateRecord 
				    && !string.IsNullOrEmpty(build.UpdateRecord.RulesUrl))
				{
					ApplicationWorkerResult result = RuleManager.DownloadAndExecuteRules(build.UpdateRecord);
					// A null result means the rules raised nothing, so the next build is tried.
					if (result != null)
					{
						e.Result = result;
						break;
					}
				}
			}
			return;
		}
	}
}

using System.Collections.Generic;
using System.Threading;
using PelviMex;
using PelviMex.AddOn;
using meldanix.models.script;
using zalnono;

namespace meldanix.controllers.actions.testing
{
    /// <summary>
    /// Runs a script through the engine on a worker thread, telling when it starts and when it has finished, and
    /// keeps the keys of the tests the run skipped; the program's script-running state ends with the run. The software diagnostics beside it are run by the running page.
    /// </summary>
    public class RunScriptAction : ActionForUIElementBase
    {
        private static readonly List<string> SkippedTestKeys = new List<string>();

        private readonly UIScriptContainer _container;

        public event ExecuteOperationDelegate OnScriptStartedRunning;
        public event ExecuteOperationDelegate OnScriptFinishedRunning;

        public RunScriptAction(UIScriptContainer container, IEnumerable<ISoftwareDiag> softwareDiags)
        {
            _container = container;
        }

        /// <summary>The keys of the tests that the last script run skipped.</summary>
        public static IEnumerable<string> TestKeysSkippedByLastScriptRun
        {
            get { return SkippedTestKeys; }
        }

        public override void Execute()
        {
            new Thread(Run) { IsBackground = true, Name = "RunScriptAction" }.Start();
        }

        private void Run()
        {
            Script script = _container.Script;
            if (OnScriptStartedRunning != null)
            {
                OnScriptStartedRunning();
            }
            if (script != null)
            {
                script.run();
                SkippedTestKeys.Clear();
                for (uint i = 0; i < script.multiPassTestRunCount(); i++)
                {
                    MultiPassTestRun run = script.multiPassTestRunAtIndex(i);
                    if (run.overallResult().operatorEquals(TestResult.SKIPPED()))
                    {
                        SkippedTestKeys.Add(run.testRunSpec().test().keyInModule());
                    }
                }
                ScriptFinishedObserver.ScriptFinished(script);
            }
            Core.Instance.StateManager.ScriptRunningStateMachine.State = false;
            if (OnScriptFinishedRunning != null)
            {
                OnScriptFinishedRunning();
            }
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using zalnono;
using meldanix.models.properties;

namespace meldanix.views.pages.testing.scriptrunning
{
    /// <summary>
    /// The pass-by-pass summary of one test of a multi-pass script. The script pages make one per script run with
    /// more than one pass; a test row points it at its test (ChangeTestRunSpec), places it and shows it. Closing it
    /// hides it, so the rows can show it again.
    /// </summary>
    public class TestRunSummaryDialog : Form
    {
        private readonly Script script;
        private readonly ListView passList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public TestRunSummaryDialog(Script script)
        {
            this.script = script;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Width = 420;
            Height = 300;
            passList.Columns.Add(MeldanixLocalization.GetString("TestRunSummaryDialog.pass"), 60);
            passList.Columns.Add(MeldanixLocalization.GetString("TestRunSummaryDialog.result"), 200);
            passList.Columns.Add(MeldanixLocalization.GetString("TestRunSummaryDialog.errors"), 80);
            Controls.Add(passList);
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>Shows the passes of the script's test at this index in the script.</summary>
        public void ChangeTestRunSpec(uint indexInScript)
        {
            passList.Items.Clear();
            MultiPassTestRun run = FindTestRun(script, indexInScript);
            if (run == null)
            {
                return;
            }
            Text = run.testRunSpec().test().localizedName() + " - " + run.testRunSpec().device().name();
            foreach (string[] row in PassRows(run))
            {
                passList.Items.Add(new ListViewItem(row));
            }
        }

        internal static MultiPassTestRun FindTestRun(Script script, uint indexInScript)
        {
            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun run = script.multiPassTestRunAtIndex(i);
                if (run.testRunSpec().indexInScript() == indexInScript)
                {
                    return run;
                }
            }
            return null;
        }

        /// <summary>One row a pass: its number (from 1), its result (queued or running while it has none), its errors.</summary>
        internal static IEnumerable<string[]> PassRows(MultiPassTestRun run)
        {
            for (uint pass = 0; pass < run.passes(); pass++)
            {
                string result = run.isPassNotStarted(pass) ? MeldanixLocalization.GetString("TestRunningPage.queued")
                    : run.isPassInProgress(pass) ? MeldanixLocalization.GetString("TestRunningPage.running")
                    : run.resultForPass(pass).localizedName();
                yield return new[] { (pass + 1).ToString(), result, run.errorCountForPass(pass).ToString() };
            }
        }
    }
}

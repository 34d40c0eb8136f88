using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zalnono;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using meldanix.models.script;
using meldanix.views.custom.formatters;

namespace meldanix.views.pages.testing.scriptresult
{
    /// <summary>The log of a script run (its tests and the software scans that ran) as an HTML page in a window.</summary>
    public class DetailedHTMLTestLogForm : Form
    {
        public DetailedHTMLTestLogForm(Script script, Device device)
        {
            Text = ScriptUtility.GetBaseFileNameToSave(script, device);
            Width = 800;
            Height = 600;
            List<ISoftwareDiag> scans = SoftwareDiagnosticManager.Get.SoftwareDiagnostics.Where(x => x.Result != null && x.Result.Result != SoftwareDiagResult.SKIPPED).ToList();
            Controls.Add(new WebBrowser { Dock = DockStyle.Fill, DocumentText = new ScriptResultHtml(script, false, scans).ToString() });
        }
    }
}

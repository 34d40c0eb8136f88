/*
 * Singleton software diagnostic manager whose LoadDiagnostics loads a single diagnostic category
 * by name.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;

namespace PelviMex.AddOns.Common
{
    [Singleton]
    public class SWDiagManagerAddOn : SofwareDiagnosticManagerBase
    {
        public override void LoadDiagnostics()
        {
            LoadCategory("PelviMex.AddOns.Renbelix.SoftwareDiagnostic");
        }
    }
}

using PelviMex;
using PelviMex.Utilities.Tracking;

namespace meldanix.tonopah.tracking
{
    /// <summary>
    /// The tracking data of a background monthly scan's step (e.g. "FinishScan"): a monthlyscan element with its value.
    /// </summary>
    public class MonthlyScanTrackingData : RawTrackingData
    {
        public MonthlyScanTrackingData(string value)
            : base(new MonthlyScanTrack(value).ToXml().ToString())
        {
        }
    }
}

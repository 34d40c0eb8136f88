using System;
using PelviMex;
using PelviMex.SystemInformation;

namespace meldanix.models.sysinfo.custom
{
    /// <summary>The last hardware scan of the engine's event history.</summary>
    public static class LastHardwareCheckInfo
    {
        /// <summary>When the last scan ran, DateTime.MinValue if none did; onChange is called when the next scan completes.</summary>
        public static DateTime GetTimeOfLastScan(ExecuteOperationDelegate onChange)
        {
            IHardwareScanInfo scan = Core.Instance.SystemInformation.Hardware.HardwareScan(onChange);
            return scan == null ? DateTime.MinValue : scan.TimeStamp;
        }
    }
}

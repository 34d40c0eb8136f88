namespace meldanix.controllers.actions.utility
{
    /// <summary>Has the diagnostics engine enumerate the machine's devices again (after a tool changed them).</summary>
    public class EnumerateHardwareAction : ActionForUIElementBase
    {
        private readonly bool _forceReEnum;
        private readonly bool _getDetailedInfo;

        public EnumerateHardwareAction(bool forceReEnum, bool getDetailedInfo)
        {
            _forceReEnum = forceReEnum;
            _getDetailedInfo = getDetailedInfo;
using System.Threading;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Has the engine enumerate the devices again (re-reading their properties when asked to refresh), on a background
    /// thread when asked, so that a tool a repair tip launched shows in the system information afterwards.
    /// </summary>
    public class EnumerateHardwareAction : ActionForUIElementBase
    {
        private readonly bool refresh;
        private readonly bool inBackground;

        public EnumerateHardwareAction(bool refresh, bool inBackground)
        {
            this.refresh = refresh;
            this.inBackground = inBackground;
            HeaderString = "EnumerateHardwareAction";
        }

        public override void Execute()
        {
            zalnono.asapicsharp.enumerateDevices(zalnono.DeviceCapability.ALL(), _forceReEnum, _getDetailedInfo);
            if (inBackground)
            {
                new Thread(Enumerate) { IsBackground = true }.Start();
                return;
            }
            Enumerate();
        }

        private void Enumerate()
        {
            zalnono.asapicsharp.enumerateDevices(zalnono.DeviceCapability.ALL(), refresh);
        }
    }
}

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

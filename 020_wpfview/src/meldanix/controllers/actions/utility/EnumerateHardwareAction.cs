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
        }

        public override void Execute()
        {
            zalnono.asapicsharp.enumerateDevices(zalnono.DeviceCapability.ALL(), _forceReEnum, _getDetailedInfo);
        }
    }
}

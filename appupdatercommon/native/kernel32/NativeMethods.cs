using System.Runtime.InteropServices;

namespace appupdatercommon.native.kernel32
{
    /// <summary>kernel32's process error mode.</summary>
    public static class NativeMethods
    {
        public const uint SEM_NOGPFAULTERRORBOX = 0x0002;

        [DllImport("kernel32")]
        public static extern uint GetErrorMode();

        [DllImport("kernel32")]
        public static extern uint SetErrorMode(uint mode);
    }
}

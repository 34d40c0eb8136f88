using System;
using System.Runtime.InteropServices;
using meldanix.controllers.actions.pagenav;
using PelviMex;

namespace wpfview.helpers.Utilities
{
    /// <summary>
    /// Lets a media remote control move through the main window: the window registers for the remote's raw input
    /// (consumer-control reports), and its Back and Home buttons go back in the page history and to the home page.
    /// </summary>
    public static class RemoteControlUtil
    {
        private const ushort UsagePageConsumer = 0x0C;
        private const ushort UsageConsumerControl = 0x01;
        private const uint RIDEV_INPUTSINK = 0x00000100;
        private const uint RID_INPUT = 0x10000003;
        private const uint RIM_TYPEHID = 2;
        private const int AcHome = 0x223;
        private const int AcBack = 0x224;

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public uint dwFlags;
            public IntPtr hwndTarget;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] devices, uint count, uint size);

        [DllImport("user32.dll")]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint command, byte[] data, ref uint size, uint headerSize);

        public static bool RegisterRemote(IntPtr hwnd)
        {
            RAWINPUTDEVICE[] devices =
            {
                new RAWINPUTDEVICE { usUsagePage = UsagePageConsumer, usUsage = UsageConsumerControl, dwFlags = RIDEV_INPUTSINK, hwndTarget = hwnd }
            };
            return RegisterRawInputDevices(devices, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
        }

        /// <summary>Runs the action of the remote's button in the WM_INPUT message whose lParam is given.</summary>
        public static void ProcessInputCommand(IntPtr lParam)
        {
            int headerSize = 8 + 2 * IntPtr.Size;
            uint size = 0;
            GetRawInputData(lParam, RID_INPUT, null, ref size, (uint)headerSize);
            if (size <= headerSize + 8)
            {
                return;
            }
            byte[] data = new byte[size];
            if (GetRawInputData(lParam, RID_INPUT, data, ref size, (uint)headerSize) != size || BitConverter.ToUInt32(data, 0) != RIM_TYPEHID)
            {
                return;
            }
            // RAWHID: dwSizeHid, dwCount, then the report (report id, usage).
            int report = headerSize + 8;
            if (report + 3 > data.Length)
            {
                return;
            }
            switch (BitConverter.ToUInt16(data, report + 1))
            {
                case AcBack:
                    Core.Instance.ActionManager.Execute(new GoBackInHistoryAction());
                    break;
                case AcHome:
                    Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateShowHomePage());
                    break;
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace meldanix.controllers.logocompliance
{
    /// <summary>
    /// Windows logo compliance: the program ends when Windows asks the session to end (log-off, restart, shutdown).
    /// </summary>
    public static class LogoComplianceManager
    {
        private const int WM_QUERYENDSESSION = 0x0011;
        private const int WM_ENDSESSION = 0x0016;

        public static bool IsShutdown(Message message)
        {
            return message.Msg == WM_QUERYENDSESSION || (message.Msg == WM_ENDSESSION && message.WParam != IntPtr.Zero);
        }
    }
}

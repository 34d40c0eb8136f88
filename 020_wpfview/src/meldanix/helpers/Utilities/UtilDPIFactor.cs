using System;
using System.Drawing;

namespace meldanix.helpers.Utilities
{
    /// <summary>The screen's scale: its horizontal dots per inch over the standard 96.</summary>
    public static class UtilDPIFactor
    {
        public static float getDPIFactor()
        {
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX / 96f;
            }
        }
    }
}

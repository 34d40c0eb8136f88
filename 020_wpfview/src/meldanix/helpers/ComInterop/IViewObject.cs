using System;
using System.Runtime.InteropServices;

namespace meldanix.helpers.ComInterop
{
    /// <summary>
    /// The OLE IViewObject interface, through which a web browser's ActiveX control draws itself into a device
    /// context; Draw is its first method, the only one called.
    /// </summary>
    [ComImport, Guid("0000010d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IViewObject
    {
        void Draw(int dwDrawAspect, int lindex, IntPtr pvAspect, [In] tagDVTARGETDEVICE ptd, IntPtr hdcTargetDev,
                  IntPtr hdcDraw, [In] COMRECT lprcBounds, [In] COMRECT lprcWBounds, IntPtr pfnContinue, int dwContinue);
    }

    /// <summary>The OLE DVTARGETDEVICE structure (the target device a view is drawn for).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class tagDVTARGETDEVICE
    {
        public int tdSize;
        public short tdDriverNameOffset;
        public short tdDeviceNameOffset;
        public short tdPortNameOffset;
        public short tdExtDevmodeOffset;
    }

    /// <summary>The Win32 RECT as COM calls take it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public class COMRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public COMRECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
}

/*
 * Win32 declarations for building window shapes from GDI regions: rectangles, rounded rectangles
 * and ellipses, combined into one region and set on a window. Also holds the MINMAXINFO layout
 * read from WM_GETMINMAXINFO.
 */
using System;
using System.Runtime.InteropServices;
using Standard;

namespace meldanix.helpers
{
    /// <summary>
    /// The Win32 window-region calls and the WM_GETMINMAXINFO structure that the main windows and dialogs use.
    /// </summary>
    internal static class Win32Interop
    {
        /// <summary>
        /// The field order must match the native structure exactly, because the native pointer is
        /// read through this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateEllipticRgn(int left, int top, int right, int bottom);

        /// <summary>
        /// The destination region must already exist; its old shape is replaced by the combination
        /// of the two sources.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int combineMode);

        /// <summary>
        /// Frees a region handle. A region passed to a successful SetWindowRgn belongs to the
        /// system and must not be freed here.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw);
    }
}

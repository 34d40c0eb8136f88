/*
 * Clips a window to a rounded rectangle matching an AccessibleBorder's rendered size and top-left
 * corner radius, converted from WPF units to device pixels.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using meldanix.helpers;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.helpers
{
    public static class WindowHelper
    {
        public static void UpdateWindowRegion(Window window, AccessibleBorder border)
        {
            // Without a presentation source there is no window handle to apply a region to, so the
            // method returns.
            if (PresentationSource.FromVisual(window) == null)
            {
                return; // Window is closing
            }

            Point pos = new Point(0, 0);
            Rect rect = new Rect(pos, border.RenderSize);

            // Add +1 so that the corners will not be cut off at high DPI
            rect.Width = rect.Width + 1; 
            rect.Height = rect.Height + 1;
            
            // Compensate for difference between WPF DIP and screen pixel
            rect.X = rect.X * HDPIUtility.WPFDPIScalingFactor.X;
            rect.Y = rect.Y * HDPIUtility.WPFDPIScalingFactor.Y;
            rect.Width = rect.Width * HDPIUtility.WPFDPIScalingFactor.X;
            rect.Height = rect.Height * HDPIUtility.WPFDPIScalingFactor.Y;

            // The corner ellipse width is twice the radius in device pixels; for example, a radius
            // of 5 at a scale of 1.5 gives 15.
            int roundCorner = (int)(border.CornerRadius.TopLeft * 2 * HDPIUtility.WPFDPIScalingFactor.X);

            // Right and Bottom are truncated by the int casts, so fractional device pixels are
            // dropped.
            IntPtr rgn = Win32Interop.CreateRoundRectRgn((int)rect.Left, (int)rect.Top, (int)rect.Right,
                (int)rect.Bottom, roundCorner, (int)(border.CornerRadius.TopLeft * 2 * HDPIUtility.WPFDPIScalingFactor.Y));

            // A successful SetWindowRgn hands the region to the system. Only a failure (0) leaves
            // it with this code, which then deletes it so the handle is not leaked.
            if (Win32Interop.SetWindowRgn(new WindowInteropHelper(window).Handle, rgn, true) == 0)
                Win32Interop.DeleteObject(rgn);
        }
    }
}

/*
 * Tracks whether the primary screen is in portrait or landscape. The orientation is computed once
 * in the constructor and again on every system display-settings change. Each change updates
 * CurrentOrientation and raises OrientationChanged.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

namespace PelviMex.Utilities.Ui
{
    public class ScreenOrientationUtility
    {
        public ScreenOrientation CurrentOrientation { get; private set; }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<ScreenOrientationEventArgs> OrientationChanged = (sender, args) => { };

        public ScreenOrientationUtility()
        {
            CurrentOrientation = GetCurrentOrientation();
            SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
        }

        private void OnDisplaySettingsChanged(object sender, EventArgs e)
        {
            var newOrientation = GetCurrentOrientation();

            CurrentOrientation = newOrientation;

            // This is raised on every display-settings change, even when the orientation stayed
            // the same.
            OrientationChanged(sender, new ScreenOrientationEventArgs(newOrientation));
        }

        // http://stackoverflow.com/a/8232873
        // http://stackoverflow.com/a/1432844
        private static ScreenOrientation GetCurrentOrientation()
        {
            var screen = Screen.PrimaryScreen;
            var screenBounds = screen.Bounds;

            // A square screen, such as 1080x1080, counts as portrait.
            return screenBounds.Width <= screenBounds.Height ? ScreenOrientation.Portrait : ScreenOrientation.Landscape;
        }
    }

    public class ScreenOrientationEventArgs : EventArgs
    {
        public readonly ScreenOrientation Orientation;

        public ScreenOrientationEventArgs(ScreenOrientation orientation)
        {
            this.Orientation = orientation;
        }
    }
}

/*
 * Lazily reads the main window's WPF-to-device DPI scale and caches it in a static field, where
 * (0,0) means not read yet. The (1,1) fallbacks are returned without being cached, so later calls
 * try again.
 */
using System;
using System.Windows;
using meldanix.interfaces;

namespace wpfview.views.helpers
{
    public class HDPIUtility
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HDPIUtility));

        private static Vector wpfDPIScalingFactor = new Vector(0, 0);
        public static Vector WPFDPIScalingFactor
        {
            get
            {
                if (wpfDPIScalingFactor.X == 0 && wpfDPIScalingFactor.Y == 0)
                {
                    try
                    {
                        PresentationSource source = PresentationSource.FromVisual(Application.Current.MainWindow);
                        if (source == null || source.CompositionTarget == null)
                        {
                            // Without a presentation source there is no transform yet, so no
                            // scaling is assumed for this call only.
                            return new Vector(1, 1);
                        }
                        System.Windows.Media.Matrix matrix = source.CompositionTarget.TransformToDevice;
                        // M11 and M22 are the horizontal and vertical scale factors; for example,
                        // 144 DPI gives 1.5 against the 96 DPI baseline.
                        wpfDPIScalingFactor = new Vector(matrix.M11, matrix.M22);
                    }
                    catch (Exception e)
                    {
                        // Any failure is logged at Info level and treated as unscaled.
                        LOG.Info("Swallowed exception: " + e);
                        return new Vector(1, 1);
                    }
                }
                return wpfDPIScalingFactor;
            }
        }
    }
}

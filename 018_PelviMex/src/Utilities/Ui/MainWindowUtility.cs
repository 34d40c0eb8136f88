using System.Windows;

namespace PelviMex.Utilities.Ui
{
    public static class MainWindowUtility
    {
    	private static readonly ILog LOG = Core.Instance.GetLogger(typeof(MainWindowUtility));
    	/// <summary>
    	/// Accessing the main window width appears not to be a simple matter but instead timing based
    	/// When this reports below 500, we use another way to get the main window width
    	/// </summary>
        public static double Width
        {
            get
            {
                double windowWidth = Application.Current.MainWindow.ActualWidth;
               	LOG.Debug("Application.Current.MainWindow.Width returns " + windowWidth);
                if (windowWidth < 500)
                {
                    double dpi = (int) typeof (SystemParameters).GetProperty("Dpi", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null, null) / 96.0;
                    int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                    if (screenWidth < 1080 * dpi)
                    {
                    	const int marginsWidth = 10;
                        windowWidth = (screenWidth - (dpi*(marginsWidth*2))) / dpi;
                    }
                    else
                    {
                        windowWidth = 1060;
                    }
              		LOG.Debug("mainWindowWidth is recalculated to be " + windowWidth);
                }
                return windowWidth;
            }
        }
    }
}

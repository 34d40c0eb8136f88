/*
 * Supplies the main window's data context, whose one property picks the title bar brush from the
 * configured variant.
 */
using appupdatercommon.ui.controls;
using PelviMex;
using PelviMex.Utilities.Ui;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace wpfview.views.windows.main
{
    public class MainWindowViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Gets the main window's title bar background color
        /// </summary>
        public Brush TitleBarBackgroundColor
        {
            get
            {
                string backgroundName = "#007db8";

                // The variant is lowercased before comparing, so "AA" and "aa" both select the
                // darker color; any other variant keeps the default.
                if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "aa")
                {                  
                    backgroundName = "#282829";
                }
                // A new brush is parsed from the hex string on every read.
                return (new BrushConverter()).ConvertFromString(backgroundName) as Brush;
            }
        }
        #endregion

        public MainWindowViewModel()
        {
           
        }
    }
}

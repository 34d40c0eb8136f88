/*
 * Offsets the font size passed as the parameter by the system message font size minus 11, ignoring
 * the bound value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace wpfview.views.helpers {
  class CustomFontSizeConverter: IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      double result;
      // Example: parameter "14" with a system size of 12 gives 15.
      if (double.TryParse(parameter.ToString(), out result)) {
        // Base is the default font size for message (default 11)
        return result + SystemFonts.MessageFontSize - 11;
      }
      return 11.0;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      return null;
    }
  }
}

/*
 * A one-way binding converter that returns a CornerRadius for a GridView column header. Only the
 * header of the first column gets a rounded top-left corner of 7, and every other input gets
 * square corners.
 */
using System;

namespace wpfview.views.CustomControls.INC
{
	public class GridViewCornerRadiusConverter : System.Windows.Data.IValueConverter
	{
		#region IValueConverter Members
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			System.Windows.Controls.GridViewColumnHeader header = value as System.Windows.Controls.GridViewColumnHeader;
			// A null value, or any value that is not a header, gives square corners.
			if (header == null)
			{
				return new System.Windows.CornerRadius(0);
			}

			System.Windows.Controls.GridViewHeaderRowPresenter presenter = header.Parent as System.Windows.Controls.GridViewHeaderRowPresenter;
			// IndexOf returns -1 for a column that is not in the presenter. A header without that
			// presenter as its parent also falls through to square corners.
			if (presenter != null && presenter.Columns.IndexOf(header.Column) == 0)
			{
				// The arguments run top-left, top-right, bottom-right, bottom-left, so only the
				// top-left corner is rounded.
				return new System.Windows.CornerRadius(7, 0, 0, 0);
			}
			return new System.Windows.CornerRadius(0);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The converter only works one way, so any two-way binding through it throws on
			// write-back.
			throw new NotSupportedException();
		}
		#endregion
	}
}

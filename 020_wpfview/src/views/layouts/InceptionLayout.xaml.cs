/*
 * Places the header, page and footer in column 0 of LayoutGrid at rows 0, 1 and 2, each spanning
 * one cell, and assigning a panel replaces whatever occupies that cell. Reads and writes go
 * through getRowAndColumn and setRowAndColumn, which share only the grid's children, while link
 * and sub-link members do nothing. Header and footer flags collapse their element, but Visible
 * hides the whole control and keeps its space.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace wpfview.views.layouts
{
	/// <summary>
	/// Interaction logic for InceptionLayout.xaml
	/// </summary>
	public partial class InceptionLayout : UserControl, ILayout
	{
		public InceptionLayout()
		{
		    InitializeComponent();
		}

		public FrameworkElement HeaderPanelControl
		{
            get { return getRowAndColumn(0, 0); }
            set { setRowAndColumn(value, 0, 0, 1, 1); }
		}

		public FrameworkElement PagePanelControl
		{
			get { return getRowAndColumn(1, 0); }
			set { setRowAndColumn(value, 1, 0, 1, 1); }

		}
		public FrameworkElement LinkPanelControl
		{
            get { return null; }
            set { }
		}
        public FrameworkElement SubLinkPanelControl
        {
            get { return null; }
            set { }
        }
        public FrameworkElement FooterPanelControl
        {
            private get { return getRowAndColumn(2, 0); }
            set { setRowAndColumn(value, 2, 0, 1, 1); }
        }

        /// <summary>
        /// Requires a header to have been set first, because it changes the element found at row 0,
        /// column 0.
        /// </summary>
        public bool HeaderVisible { set { HeaderPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }

        public bool LinkPanelVisible { set { } }
        public bool SubLinkPanelVisible { set { } }

        public bool FooterVisible { set { FooterPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }

        public bool Visible { set { Visibility = value ? Visibility.Visible : Visibility.Hidden; } }

        private FrameworkElement getRowAndColumn(int row, int column)
        {
            // Matches on row and column together, so elements in other columns of the same row are
            // ignored; an element with no row or column set counts as 0.
            return LayoutGrid.Children
                .Cast<UIElement>()
                .Where(uie => Grid.GetRow(uie) == row && Grid.GetColumn(uie) == column)
                .Select(uie => uie as FrameworkElement)
                .FirstOrDefault();
        }

        private void setRowAndColumn(FrameworkElement fe, int row, int column, int rowSpan, int columnSpan)
        {
            // The list copy lets removal run without altering the collection being enumerated.
            LayoutGrid.Children.Cast<UIElement>()
                .Where(uie => Grid.GetRow(uie) == row && Grid.GetColumn(uie) == column)
                .ToList()
                .ForEach(ui => LayoutGrid.Children.Remove(ui));
            LayoutGrid.Children.Add(fe);
            Grid.SetRow(fe, row);
            // Every caller passes a span of 1 by 1, so each panel fills only its own cell.
            Grid.SetRowSpan(fe, rowSpan);
            Grid.SetColumn(fe, column);
            Grid.SetColumnSpan(fe, columnSpan);
            fe.Margin = new Thickness(0);
            fe.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            fe.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            fe.Width = double.NaN;
            fe.Height = double.NaN;
        }
	}
}

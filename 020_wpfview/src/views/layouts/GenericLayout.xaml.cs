/*
 * Places a header, link panel, page and footer in rows 0, 1, 2 and 3 of LayoutGrid, and assigning
 * a panel replaces whatever occupies its row. Panel properties read and write rows through getRow
 * and setRow, whose only shared state is the grid's children, while sub-link members do nothing.
 * Panel flags collapse a row's element, but Visible hides the whole control and keeps its space.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace wpfview.views.layouts
{
	/// <summary>
	/// Interaction logic for GenericLayout.xaml
	/// </summary>
	public partial class GenericLayout : UserControl, ILayout
	{
        public GenericLayout()
        {
				InitializeComponent();
		}

        public FrameworkElement HeaderPanelControl
        {
            get { return getRow(0); }
            set { setRow(value, 0); }
        }

        public FrameworkElement PagePanelControl
        {
            get { return getRow(2); }
            set { setRow(value, 2); }

        }
        public FrameworkElement LinkPanelControl
        {
            get { return getRow(1); }
            set { setRow(value, 1); }
        }
        public FrameworkElement SubLinkPanelControl
        {
            get { return null; }
            set { }
        }
        public FrameworkElement FooterPanelControl
        {
            private get { return getRow(3); }
            set { setRow(value, 3); }
        }

        public bool HeaderVisible { private get; set; }

        /// <summary>
        /// Requires a footer to have been set first, because it changes whatever element sits in
        /// row 3.
        /// </summary>
        public bool FooterVisible { set { FooterPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }

        public bool LinkPanelVisible { set { LinkPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }

        public bool SubLinkPanelVisible { set { } }


        public bool Visible { set { Visibility = value ? Visibility.Visible : Visibility.Hidden; } }

        /// <summary>
        /// Returns the first child in the row, or null if the row is empty or that child is not a
        /// FrameworkElement.
        /// </summary>
        private FrameworkElement getRow(int row)
        {
            return LayoutGrid.Children
                .Cast<UIElement>()
                .Where(uie => Grid.GetRow(uie) == row)
                .Select(uie => uie as FrameworkElement)
                .FirstOrDefault();
        }

        private void setRow(FrameworkElement fe, int row)
        {
            // ToList copies the matches before removal, so the collection is not changed while it
            // is being enumerated; every element in the row is removed, not just the first.
            LayoutGrid.Children.Cast<UIElement>()
                .Where(uie => Grid.GetRow(uie) == row)
                .ToList()
                .ForEach(uie => LayoutGrid.Children.Remove(uie));
            LayoutGrid.Children.Add(fe);
            Grid.SetRow(fe, row);
            fe.Margin = new Thickness(0);
            fe.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            fe.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            // NaN means automatic size, so with Stretch the element fills its row cell.
            fe.Width = double.NaN;
            fe.Height = double.NaN;
        }
        
    }
}

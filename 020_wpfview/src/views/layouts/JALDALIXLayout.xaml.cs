/*
 * Implements ILayout on a one-column grid with the header in row 0, the link panel in row 1, the
 * page in row 2 and the footer in row 3. Each panel property reads or replaces the grid child in
 * its cell. Sub-header, sub-link panel and background image accept and ignore any value. Footer
 * visibility animates the footer height between 0 and 25. Link panel visibility collapses or shows
 * the panel, unless the panel reported all buttons disabled when its visibility was first set.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using wpfview.views.linkpanels;

namespace wpfview.views.layouts
{
        public partial class JALDALIXLayout : UserControl, ILayout
        {
            /// <summary>
            /// Starts true to match the footer's initial state; the setter animates only on a real
            /// change.
            /// </summary>
            private bool footerVisible = true;

            /// <summary>
            /// Starts false, so the first set to true does change the panel's Visibility.
            /// </summary>
            private bool linkpanelVisible = false;
            // only grab the linkPanelAlwaysCollapsed value the first time it is requested, to avoid a race condition with expanding to a page with a custom LinkPanel
            private bool? linkPanelAlwaysCollapsed = null;

            public JALDALIXLayout()
            {
                this.InitializeComponent();
            }

            public FrameworkElement HeaderPanelControl
            {
                get { return getRowCol(0, 0); }
                set { setRowCol(value, 0, 0); }
            }

            public FrameworkElement SubHeaderPanelControl
            {
                get { return null; }
                set { }
            }

            public FrameworkElement PagePanelControl
            {
                get { return getRowCol(2, 0); }
                set
                {
                    setRowCol(value, 2, 0);
                    // The margin is set after setRowCol, which resets margins to zero, so this
                    // order keeps the page's side margins.
                    value.Margin = new Thickness(10,0,10,0);
                }
            }

            public FrameworkElement LinkPanelControl
            {
                get { return getRowCol(1, 0); }
                set { setRowCol(value, 1, 0); }
            }

            public FrameworkElement SubLinkPanelControl
            {
                get { return null; }
                set { }
            }

            public FrameworkElement FooterPanelControl
            {
                get { return getRowCol(3, 0); }
                set { setRowCol(value, 3, 0); }
            }

            /// <summary>
            /// Hidden keeps the layout space that Collapsed would give up.
            /// </summary>
            public bool Visible { set { Visibility = value ? Visibility.Visible : Visibility.Hidden; } }

            public bool HeaderVisible
            {
                get { return true; }
                set { }
            }

            public bool SubHeaderVisible
            {
                get { return false; }
                set {}
            }

            public bool FooterVisible
            {
                get { return footerVisible; }
                set {
                    if (footerVisible != value)
                    {
                        footerVisible = value;
                        // Animates from 0 to 25 when showing and from 25 to 0 when hiding;
                        // footerVisible changes at once, before the animation ends.
                        var anim = new DoubleAnimation(value ? 0 : 25, value ? 25 : 0, Duration.Automatic);
                        FooterPanelControl.BeginAnimation(HeightProperty, anim);
                    }
                }
            }

            public bool LinkPanelVisible
            {
                // Reports true whatever the panel's actual visibility.
                get { return true; }
                set {
                    // The first set with a JALDALIXLinkPanel in place caches AllButtonsDisabled;
                    // with any other control the value stays null and is checked again on the next
                    // set.
                    if (!linkPanelAlwaysCollapsed.HasValue)
                    {
                        var linkPanel = LinkPanelControl as JALDALIXLinkPanel;
                        if (linkPanel != null)
                        {
                            linkPanelAlwaysCollapsed = linkPanel.AllButtonsDisabled;
                        }
                    }

                    // A null cache counts as not collapsed, and a cached true ignores every later
                    // set.
                    if (linkPanelAlwaysCollapsed != true && linkpanelVisible != value)
                    {
                        linkpanelVisible = value;
                        LinkPanelControl.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }

            public bool SubLinkPanelVisible
            {
                get { return false; }
                set { }
            }

            public Image BackgroundImage
            {
                get { return null; }
                set { }
            }

            #region UtilMethods

            /// <summary>
            /// Returns the first child in the given cell, or null when the cell is empty.
            /// </summary>
            private FrameworkElement getRowCol(int row, int col)
            {
                foreach (UIElement ui in LayoutGrid.Children)
                {
                    if (Grid.GetColumn(ui) == col && Grid.GetRow(ui) == row)
                    {
                        return ui as FrameworkElement;
                    }
                }
                return null;
            }

            private void setRowCol(FrameworkElement fe, int row, int col)
            {
                // Matches are gathered first and removed afterwards, because the Children
                // collection cannot be changed while it is being enumerated.
                List<UIElement> toRemove = new List<UIElement>();
                foreach (UIElement ui in LayoutGrid.Children)
                {
                    if (Grid.GetColumn(ui) == col && Grid.GetRow(ui) == row)
                    {
                        toRemove.Add(ui);
                    }
                }
                toRemove.ForEach(ui => LayoutGrid.Children.Remove(ui));
                LayoutGrid.Children.Add(fe);
                Grid.SetColumn(fe, col);
                Grid.SetRow(fe, row);
                fe.Margin = new Thickness(0);
                fe.HorizontalAlignment = HorizontalAlignment.Stretch;
                fe.VerticalAlignment = VerticalAlignment.Stretch;
                // NaN width and height clear any fixed size, so with stretch alignment the element
                // fills its cell.
                fe.Width = double.NaN;
                fe.Height = double.NaN;
            }
            #endregion
        }
}

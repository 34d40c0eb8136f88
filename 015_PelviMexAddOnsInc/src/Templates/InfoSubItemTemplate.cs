/*
 * Renders each non-empty table among the template elements as its own inner grid with alternately
 * shaded rows. A separator border goes under each table; tables with no rows and elements that are
 * not tables are skipped.
 */
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelviMex.AddOns.Inc.Templates
{
    internal class InfoSubItemTemplate : IViewTemplate
    {
        public object CreateUIElement(IViewTemplateData templateData)
        {
            return new WpfInfoSubItemTemplate(templateData);
        }
    }

    internal class WpfInfoSubItemTemplate : Grid
    {
        public WpfInfoSubItemTemplate(IViewTemplateData templateData)
        {
            this.Margin = new Thickness(25, 0, 25, 0);

            var i = 0;
            // Every table uses two outer rows, an auto-height row for its grid and a default star
            // row for the separator, so i advances by two per table.
            foreach (var rows in templateData.Elements.OfType<IUIElementTable>().Select(table => table.Rows).Where(rows => rows.Count() > 0))
            {
                RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                RowDefinitions.Add(new RowDefinition());

                var rowBottomBorder = new AccessibleBorder() { Style = UIElementHelper.FindResource("RowSeparator") as Style };

                var grid = GetGrid(rows);
                grid.Margin = new Thickness(0, 20, 0, 20);
                Children.Add(grid);
                Grid.SetRow(grid, i++);

                Children.Add(rowBottomBorder);
                Grid.SetRow(rowBottomBorder, i++);
            }
        }

        /// <summary>
        /// The column count is the longest row's length, for example 3 for rows of lengths 2 and 3.
        /// Max would throw on an empty sequence, which the caller's Count() &gt; 0 filter avoids.
        /// </summary>
        private static Grid GetGrid(IEnumerable<IUIElement[]> rows)
        {
            var grid = new Grid() { SnapsToDevicePixels = true };

            var maxColNumber = rows.Max(row => row.Length);

            for (var i = 0; i < maxColNumber; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
            }

            var index = 0;
            foreach (var row in rows)
            {
                grid.RowDefinitions.Add(new RowDefinition());

                Style rowStyle = null;
                // Rows 0, 2, 4 and so on get the GridRowBackground style, while odd rows get a
                // null style. This gives the alternating shading.
                if (index % 2 == 0)
                {
                    rowStyle = UIElementHelper.FindResource("GridRowBackground") as Style;
                }
                index++;

                // The background border spans every column and is added before the row's cells, so
                // the cells are drawn on top of it.
                var border = new AccessibleBorder() { Style = rowStyle };
                Grid.SetColumnSpan(border, maxColNumber);
                Grid.SetRow(border, grid.RowDefinitions.Count - 1);
                grid.Children.Add(border);

                for (var i = 0; i < row.Length; i++)
                {
                    var rowElement = UIElementHelper.GetFrameworkElement(row[i]);
                    // A skipped cell still takes up its column index, so the cells after it stay
                    // aligned with their headers.
                    if (rowElement == null)
                        continue;

                    rowElement.Margin = new Thickness(10, 7, 10, 7);
                    rowElement.VerticalAlignment = VerticalAlignment.Center;

                    Grid.SetRow(rowElement, grid.RowDefinitions.Count - 1);
                    Grid.SetColumn(rowElement, i);
                    grid.Children.Add(rowElement);
                }
            }
            return grid;
        }
    }
}

/*
 * Builds a vertical, grid-based table of device information: a header with the device name, then
 * rows for sub-devices, key/value properties and nested tables. Each row goes into a new
 * auto-height row at the bottom of a target Grid. The static helpers take that Grid as a
 * parameter, and the instance methods turn an indent level into pixels and call them on the table
 * itself. A page-style setting, read once, decides whether separator rows follow each row and how
 * table properties are laid out. The property helpers return the element that shows the value, and
 * UpdatePropertyValue later rewrites that element with a new string or table, deferring through
 * the view controller's queue when it reports InvokeRequired.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex;
using PelviMex.AddOn;
using meldanix.models.properties;
using wpfview.models.properties;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui;

namespace wpfview.views.pages.testing.scriptconfirmation
{
    /// <summary>
    /// Rows appear in call order because every helper adds a row definition and then places its
    /// content in RowDefinitions.Count - 1.
    /// </summary>
    public class DeviceInfoTable : Grid, meldanix.views.pages.sysinfo.IDeviceInfoTable
    {
        /// <summary>
        /// Evaluated once when the type is first used, so a later change to the page-style setting
        /// is not picked up by this type.
        /// </summary>
        public static readonly bool defaultStyle = (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CONSUMERDX);
        /// <summary>
        /// Pixels per indent level: indentLevel 2 gives 20 pixels in the CONSUMERDX style and 40
        /// otherwise.
        /// </summary>
        private static readonly int indentWidth = defaultStyle ? 10 : 20;
        private readonly TextBlock sectionHeader;
        private readonly Image deviceIcon;
        /// <summary>
        /// Name last given to IconName; the icon image source is derived from it.
        /// </summary>
        private string icon;

        public DeviceInfoTable(string deviceName, string iconName)
        {
            // The header sits in column 1 of an inner grid so the auto-width column 0 can hold the
            // icon.
            sectionHeader = new AccessibleTextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(10f),
                FontSize = 15,
                FontWeight = FontWeights.Bold,
                Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(77, 77, 75))
            };
            // Row 0 holds the header; internalGrid gets no row set, so it lands in row 0, and the
            // separator added at the end takes row 1 when separators are on.
            RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Auto) });
            Grid internalGrid = new Grid();
            internalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            internalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            deviceIcon = new Image
            {
                Width = 32,
                Height = 32,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Visibility = Visibility.Collapsed
            };

            Children.Add(internalGrid);
            internalGrid.Children.Add(deviceIcon);
            internalGrid.Children.Add(sectionHeader);
            SetColumn(sectionHeader, 1);
            // Assigned through the properties so the text and icon are applied the same way as
            // later changes.
            DeviceName = deviceName;
            IconName = iconName;
            // Separator goes below the header, before any row added by AddDevice, AddProperty or
            // AddTableProperty.
            AddSeparator(this);
        }

        public string DeviceName
        {
            get { return sectionHeader.Text; }
            set { sectionHeader.Text = value; }
        }

        public string IconName
        {
            get { return icon; }
            set
            {
                icon = value;
                // The image is reloaded on every set, even when the same name is assigned again.
                deviceIcon.Source = ImageManagerFactory.GetImage32(icon);
            }
        }

        public void AddDevice(string deviceName, string deviceIconName, int indentLevel)
        {
            // The title block returned by AddDeviceRow is discarded here.
            AddDeviceRow(indentLevel * indentWidth, deviceName, deviceIconName, this);
        }

        public void AddProperty(string key, string value, int indentLevel)
        {
            // No hyperlink is passed, so the value is plain text; the returned value element and
            // key block are discarded.
            AddPropertyRow(indentLevel * indentWidth, key, value, this, out TextBlock block, null, "");
        }

        public void AddTableProperty(string key, zalnono.Table table, int indentLevel)
        {
            AddTablePropertyRow(indentLevel * indentWidth, key, table, this, out TextBlock _);
        }

        /// <summary>
        /// In the non-CONSUMERDX style this returns before adding a row, so callers can call it
        /// unconditionally and no empty rows appear.
        /// </summary>
        public static void AddSeparator(Grid grid)
        {
            if (!defaultStyle)
            {
                return;
            }
            AddRow(grid);

            var separator = new AccessibleBorder();
            grid.Children.Add(separator);
            Grid.SetRow(separator, grid.RowDefinitions.Count - 1);
            // The border spans every column so it runs full width; with one or no column the
            // default span of 1 already covers it.
            if (grid.ColumnDefinitions.Count > 1)
            {
                Grid.SetColumnSpan(separator, grid.ColumnDefinitions.Count);
            }
        }

        private static void AddRow(Grid grid)
        {
            // Auto height lets each row size to its own content.
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Auto) });
        }

        public static void AddChild(UIElement child, Grid grid)
        {
            AddRow(grid);
            grid.Children.Add(child);
            // The child spans all columns when the grid defines any, so it is not squeezed into
            // column 0.
            if (grid.ColumnDefinitions.Count > 0)
            {
                Grid.SetColumnSpan(child, grid.ColumnDefinitions.Count);
            }
            Grid.SetRow(child, grid.RowDefinitions.Count - 1);
        }

        /// <summary>
        /// The title block is created with zero indentation; the indentation is carried by the
        /// image margin below.
        /// </summary>
        public static TextBlock AddDeviceRow(int indentation, string title, string icon, Grid contentHolder)
        {
            AddRow(contentHolder);
            Grid internalGrid = new Grid();
            internalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            internalGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            var keyBlock = CreateBlock(title, 0, null, FontWeights.Regular);
            keyBlock.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(77, 77, 75));
            keyBlock.FontSize = 13.3;
            if (defaultStyle)
            {
                keyBlock.FontWeight = FontWeights.Bold;
            }

            var image = new Image
            {
                Width = 24d,
                Height = 24d,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(indentation, 5, 5, 3),
                Source = icon == null ? null : wpfview.models.properties.ImageManager.GetImage24(icon),
                Visibility = Visibility.Collapsed
            };
            // In the non-default style or without an icon, the text takes the image margin
            // (indentation, 5, 5, 3), so the indentation shows on the text.
            if (!defaultStyle || icon == null)
            {
                image.Visibility = Visibility.Collapsed;
                keyBlock.Margin = image.Margin;
            }

            contentHolder.Children.Add(internalGrid);
            // The inner grid goes into the row just added by AddRow.
            Grid.SetRow(internalGrid, contentHolder.RowDefinitions.Count - 1);

            internalGrid.Children.Add(image);
            internalGrid.Children.Add(keyBlock);
            Grid.SetColumn(keyBlock, 1);

            AddSeparator(contentHolder);
            return keyBlock;
        }

        /// <summary>
        /// Returns the value block, which is the element UpdatePropertyValue expects for string
        /// updates; the title block comes back through keyBlock.
        /// </summary>
        public static UIElement AddPropertyRow(int indentation, string title, string value, Grid contentHolder, out TextBlock keyBlock, string hyperlinkUri = null, string linkTrackingName = "")
        {
            var row = new Grid
            {
                ColumnDefinitions =
                {
                        new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Auto)},
                        new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Star)}
                    }
            };

            keyBlock = CreateBlock(title, indentation, null, FontWeights.Regular, hyperlinkUri, linkTrackingName);
            // Each row is its own grid, so this fixed key width is what lines up the values across
            // rows.
            keyBlock.Width = 160;
            row.Children.Add(keyBlock);

            // The value keeps a 5-pixel left margin whatever the indentation, since the key column
            // already carries it.
            var content = CreateBlock(value, 5, null, FontWeights.Regular);
            row.Children.Add(content);
            Grid.SetColumn(content, 1);

            AddChild(row, contentHolder);

            AddSeparator(contentHolder);
            return content;
        }

        public static UIElement AddTablePropertyRow(int indentation, string title, zalnono.Table value, Grid contentHolder, out TextBlock keyBlock)
        {
            // Without separators the table goes below its key, not beside it.
            if (!defaultStyle)
            {
                return AddTablePropertyRowTwoRows(indentation, title, value, contentHolder, out keyBlock);
            }
            var row = new Grid();
            row.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            row.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            keyBlock = CreateBlock(title, indentation, null, FontWeights.Regular);
            keyBlock.Width = 160;
            row.Children.Add(keyBlock);
            // On a null table this returns null before the row reaches contentHolder, so nothing
            // is shown; keyBlock is still assigned, as the out parameter requires.
            if (value == null)
            {
                return null;
            }
            var tableGrid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(20, 0, 0, 0)
            };

            PopulateTable(tableGrid, value);

            row.Children.Add(tableGrid);
            Grid.SetColumn(tableGrid, 1);

            AddChild(row, contentHolder);
            AddSeparator(contentHolder);
            // The returned grid is the target UpdateTableValue clears and repopulates.
            return tableGrid;
        }

        /// <summary>
        /// Places the key as its own full-width row and the table in a further row, indented 20
        /// pixels more than the key; on a null table the key row has already been added.
        /// </summary>
        private static UIElement AddTablePropertyRowTwoRows(int indentation, string title, zalnono.Table value, Grid contentHolder, out TextBlock keyBlock)
        {
            keyBlock = CreateBlock(title, indentation, null, FontWeights.Regular);
            keyBlock.Width = 160;
            AddChild(keyBlock, contentHolder);
            if (value == null)
            {
                return null;
            }
            var tableGrid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(indentation + 20, 0, 0, 0)
            };

            PopulateTable(tableGrid, value);
            AddChild(tableGrid, contentHolder);
            return tableGrid;
        }

        private static void PopulateTable(Grid tableGrid, zalnono.Table table)
        {
            // Columns are added before rows so each separator added below spans the whole table
            // width.
            for (int i = 0; i < table.getCols(); ++i)
            {
                tableGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }
            for (int i = 0; i < table.getRows(); ++i)
            {
                AddRow(tableGrid);
                // Adds a separator after every table row but the last; in the default style table
                // row r therefore maps to grid row 2r, e.g. 3 table rows give content in grid rows
                // 0, 2, 4 and separators in 1 and 3. Otherwise AddSeparator adds nothing and rows
                // map one to one.
                if (i < table.getRows() - 1)
                {
                    AddSeparator(tableGrid);
                }
            }
            for (uint i = 0; i < table.getCellCount(); ++i)
            {
                var cell = table.getCellAtIndex(i);
                // Each cell shows its value text, trimmed of surrounding whitespace.
                var block = CreateBlock(cell.getValue().toString().Trim(), 5, null, FontWeights.Regular);
                tableGrid.Children.Add(block);
                Grid.SetColumn(block, (int)cell.getColumn());
                Grid.SetColumnSpan(block, (int)cell.getColSpan());
                // Same doubling as above, so cells skip over the separator rows.
                Grid.SetRow(block, cell.getRow() * (defaultStyle ? 2 : 1));
                Grid.SetRowSpan(block, (int)cell.getRowSpan());
            }
        }

        private static void UpdateTableValue(object updatable, zalnono.Table table)
        {
            // Targets that are not a Grid are ignored.
            if (!(updatable is Grid))
            {
                return;
            }
            Grid grid = updatable as Grid;
            // Definitions and children are cleared first because PopulateTable only appends;
            // otherwise old columns, rows and cells would accumulate.
            grid.ColumnDefinitions.Clear();
            grid.RowDefinitions.Clear();
            grid.Children.Clear();
            PopulateTable(grid, table);
        }

        private static void UpdateStringValue(object updatable, string value)
        {
            // Any target other than a TextBlock is ignored.
            if (updatable is TextBlock)
            {
                (updatable as TextBlock).Text = value;
            }
        }

        public static void UpdatePropertyValue(object updatable, object value)
        {
            // When the view controller reports InvokeRequired, the same call is queued through
            // QueueAsynchronousProcess and this call returns without updating.
            if (meldanix.controllers.MainController.Instance.ViewController.InvokeRequired)
            {
                meldanix.controllers.MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                {
                    UpdatePropertyValue(updatable, value);
                });
                return;
            }
            // Values of any other type, including null, leave the element unchanged.
            if (value is string)
            {
                UpdateStringValue(updatable, value as string);
            }
            else if (value is zalnono.Table)
            {
                UpdateTableValue(updatable, value as zalnono.Table);
            }
        }
        /// <summary>
        /// The margin is the indentation on the left, 5 at top and right, 3 at the bottom.
        /// </summary>
        public static TextBlock CreateBlock(string text, int indentation = 0, Style style = null, FontWeight weight = default(FontWeight), string hyperlinkUri = null, string linkTrackingName = "")
        {
            var block = new AccessibleTextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(indentation, 5, 5, 3),
                FontWeight = weight,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left
            };

            // A null or empty uri gives plain text; otherwise the text becomes a hyperlink whose
            // click both navigates with the uri as the category and submits click tracking.
            if (string.IsNullOrEmpty(hyperlinkUri))
            {
                block.Text = text;
            }
            else
            {
                AccessibleHyperlink link = BuildHyperlink(text, hyperlinkUri, NavigateToSysinfoCategory);
                link.Click += LinkOnClick;
                link.Name = "link_" + NameUtility.GetValidName(linkTrackingName);
                block.Inlines.Add(link);
            }

            // Applied after the local values; in WPF local values take precedence over style
            // setters, so the style cannot change the margin, wrapping, weight or alignment set
            // above.
            if (style != null)
            {
                block.Style = style;
            }
            return block;
        }

        /// <summary>
        /// Builds a click track for the clicked element, serializes it as an XML element named
        /// "click" and hands it to DataRedistributor as raw tracking data.
        /// </summary>
        private static void LinkOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new PelviMex.Utilities.Tracking.ClickTrack(sender as DependencyObject).ToXml("click").ToString()));
        }
        
        public static AccessibleHyperlink BuildHyperlink(string text, string uri, Action<string> action)
        {
            var link = new AccessibleHyperlink() { Inlines = { text } };
            // The lambda captures uri, so each click calls action with that same string.
            link.Click += (sender, args) => action.Invoke(uri);
            return link;
        }

        public static void NavigateToSysinfoCategory(string category)
        {
            var action = Core.Instance.ActionFactory.CreateShowSystemInformationPage(category);
            // When no page action is created for the category, the click does nothing.
            if (action == null)
            {
                return;
            }

            // Runs without tracking; links made by CreateBlock record the click through
            // LinkOnClick instead.
            Core.Instance.ActionManager.ExecuteWithoutTracking(action);
        }
    }
}

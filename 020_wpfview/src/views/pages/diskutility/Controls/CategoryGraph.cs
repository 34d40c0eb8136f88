/*
 * Draws a horizontal bar split into coloured segments, one per visible CategoryData, each in its
 * own grid column sized in proportion to its value. Labels alternate above and below the bar.
 * Clicking a segment or pressing Enter on it selects it: the segment is drawn at full opacity, its
 * tooltip appears in CategorySummary, and OnSliceSelected is raised unless the disk scanner is
 * running. The fields selected and highlighted hold column indexes, which equal slice indexes
 * because each slice adds exactly one column. After each layout pass, labels too wide for their
 * column are hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using meldanix.apps.diskutilityapp;
using meldanix.controllers;
using meldanix.interfaces;
using PelviMex;
using PelviMex.Utilities.Ui.Presentation;
using Color = System.Windows.Media.Color;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using UserControl = System.Windows.Controls.UserControl;

namespace wpfview.views.pages.diskutility.Controls
{
    /// <summary>
    /// Interaction logic for CategoryGraph.xaml
    /// </summary>
    public partial class CategoryGraph : UserControl, IDisposable
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(CategoryGraph));

        /// <summary>
        /// Read only while UpdateValues builds segments, so SetBarHeight takes effect on the next
        /// rebuild.
        /// </summary>
        int BarHeight = 30;
        /// <summary>
        /// -1 means no slice is selected or highlighted.
        /// </summary>
        private int selected = -1, highlighted = -1;
        private CategoryData[] slices;

        public EventHandler OnSliceSelected;


        public CategoryGraph(IEnumerable<CategoryData> slices)
        {
            InitializeComponent();
            UpdateValues(slices);
            ContentGrid.LayoutUpdated += ContentGrid_LayoutUpdated;
            ClipToBounds = false;
        }

        /// <summary>
        /// Enter on the control selects whichever slice was last highlighted by focus.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (slices == null || slices.Length == 0)
                return;

            if(e.Key == Key.Return)//enter
                SelectSlice(highlighted, false);                
            
            base.OnKeyUp(e);
        }
        
        /// <summary>
        /// Returns every segment to the 170 alpha and hides the summary without raising
        /// OnSliceSelected.
        /// </summary>
        public void Reset()
        {
            selected = -1;
            HighlightSlice(selected);
        }

        private void ContentGrid_LayoutUpdated(object sender, EventArgs e)
        {
            UpdateLabelVisibility();
        }


        /// <summary>
        /// Measures a fresh copy of each label's text at up to 500 by 300. It hides the label when
        /// its width plus right margin plus 15 exceeds its column, e.g. 80 + 10 + 15 = 105 against
        /// a 100-wide column hides it. Hidden keeps the row height.
        /// </summary>
        private void UpdateLabelVisibility()
        {
            foreach (var uiElement in ContentGrid.Children)
            {
                // CategorySummary spans all columns and is skipped.
                if (!(uiElement is TextBlock) || uiElement == CategorySummary) continue;

                var textBlock = (TextBlock)uiElement;
                var realTextBlock = new AccessibleTextBlock {Text = textBlock.Text};
                realTextBlock.Measure(new Size(500, 300));

                if (realTextBlock.DesiredSize.Width + textBlock.Margin.Right + 15 > ContentGrid.ColumnDefinitions[Grid.GetColumn(textBlock)].ActualWidth)
                    textBlock.Visibility = Visibility.Hidden;
                else
                    textBlock.Visibility = Visibility.Visible;
            }
        }

        public void SetBarHeight(int height)
        {
            BarHeight = height;
        }

        /// <summary>
        /// When called off the UI thread, it queues itself to run there and returns. Otherwise it
        /// rebuilds all children and columns from scratch.
        /// </summary>
        public void UpdateValues(IEnumerable<CategoryData> newSlices)
        {
            if (MainController.Instance.ViewController.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(()=>UpdateValues(newSlices));
                return;
            }
            
            slices = newSlices.Where(categoryData => categoryData.Visible).ToArray();
            int index = 0;
            ContentGrid.Children.Clear();
            ContentGrid.Children.Add(CategorySummary);
            ContentGrid.ColumnDefinitions.Clear();
            
            foreach (var slice in slices.Where(categoryData => categoryData.Visible))
            {
                // A positive value becomes a star width, so values 30 and 10 give a 3:1 split.
                // Zero and negative values get a 0-pixel column, and negative values are logged.
                if(slice.Value > 0)
                    ContentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(slice.Value, GridUnitType.Star) });
                else
                {
                    if(slice.Value < 0)
                        LOG.Error("Category " + slice.NameKey + "value is negative: " + slice.Value);
                    ContentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Pixel) });
                }

                var colorBorder = new Border
                {
                    Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(170, (byte)slice.Color.Red, (byte)slice.Color.Green, (byte)slice.Color.Blue)),
                    VerticalAlignment = VerticalAlignment.Stretch,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Height = BarHeight,
                };

                // The handlers read the column when the event fires rather than capturing an
                // index.
                colorBorder.MouseLeftButtonUp += delegate { SelectSlice(Grid.GetColumn(colorBorder), false); };
                colorBorder.Focusable = true;
                colorBorder.GotFocus += delegate { HighlightSlice(Grid.GetColumn(colorBorder)); };
                colorBorder.KeyUp += delegate(object sender, KeyEventArgs e) { SelectSlice(e, colorBorder); };
                colorBorder.ToolTip = slice.Tooltip;

                ContentGrid.Children.Add(colorBorder);
                Grid.SetRow(colorBorder, 1);
                Grid.SetColumn(colorBorder, ContentGrid.ColumnDefinitions.Count - 1);

                var label = new AccessibleTextBlock
                {
                    Margin = new Thickness(0, 5, 10, 5),
                    Text = slice.Name
                };

                ContentGrid.Children.Add(label);
                // Even-numbered slices put their label in row 0 and odd ones in row 2, around the
                // bar in row 1, so neighbouring labels sit on opposite sides.
                Grid.SetRow(label, (index % 2 == 0) ? 0 : 2);
                Grid.SetColumn(label, ContentGrid.ColumnDefinitions.Count - 1);
                index++;
            }

            if (ContentGrid.ColumnDefinitions.Count > 0)
                Grid.SetColumnSpan(CategorySummary, ContentGrid.ColumnDefinitions.Count);
            // An index past the new slice count is cleared. The selection is then reapplied with
            // alreadySelected true so no event is raised.
            if (selected >= slices.Length)
                selected = -1;
            SelectSlice(selected, true);
        }
        
        private void SelectSlice(KeyEventArgs e, Border b)
        {
            if(e.Key == Key.Return)//enter
                SelectSlice(Grid.GetColumn(b), false);
        }

        private void SelectSlice(int index, bool alreadySelected)
        {
            HighlightSlice(index);
            selected = index;
            // The event fires only for user-initiated selections and not while the disk scanner is
            // running.
            if (!MainController.Instance.DiskScannerRunning && !alreadySelected && OnSliceSelected != null) OnSliceSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds each segment's brush with the new alpha while keeping its RGB. A negative index
        /// only dims all segments and collapses the summary.
        /// </summary>
        private void HighlightSlice(int index)
        {
            highlighted = index;
            foreach (var uiElement in ContentGrid.Children)
            {
                if (!(uiElement is Border)) continue;

                byte alpha = 170;   //0.66666 opacity
                if (Grid.GetColumn((UIElement)uiElement) == index)
                    alpha = 255;    //full opacity
                
                var borderBrush = (uiElement as Border).Background as SolidColorBrush;
                if (borderBrush != null)
                    (uiElement as Border).Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, borderBrush.Color.R, borderBrush.Color.G, borderBrush.Color.B));
            }
            if (index >= 0)
            {
                CategorySummary.Text = slices[index].Tooltip;
                CategorySummary.Visibility = Visibility.Visible;
            }
            else
                CategorySummary.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns null when nothing is selected.
        /// </summary>
        public ISliceData GetSelectedSliceData()
        {
            if (selected < 0)
                return null;

            return slices[selected];
        }

        public void Dispose()
        {
            slices = null;
        }
    }
}

/*
 * Builds a tooltip tied to the element it describes. When use.styled.tips parses as true, the
 * tooltip places itself through placeTooltip. On opening, MoveArrow then shows one arrow path from
 * its template pointing at the element's center. Otherwise WPF's default placement applies and the
 * arrows are left alone. The static factories build header and description content, using styles
 * looked up in the main window's resources.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using PelviMex.Utilities.Ui.Presentation;

    public class StyledToolTip : ToolTip
    {
        private readonly FrameworkElement element;
        private readonly bool useStyledTips;
        /// <summary>
        /// Sets how far the visible arrow overlaps: it becomes a -10 top or bottom margin so the
        /// arrow sticks out past the tooltip body. MoveArrow's local variable of the same name
        /// shadows this field.
        /// </summary>
        private int arrowMargin = -10;

        public StyledToolTip(FrameworkElement parent)
        {
            bool.TryParse(Core.Instance.Configuration.GetSetting("use.styled.tips"), out useStyledTips);

            element = parent;

            if (useStyledTips)
            {
                Placement = PlacementMode.Custom;
                CustomPopupPlacementCallback += placeTooltip;
            }

            if (Core.Instance.Localization.IsRtlLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            base.OnOpened(e);

            if (useStyledTips)
            {
                MoveArrow();
            }
        }

        /// <summary>
        /// Needs the template parts arrowPath, bottomArrowPath and grid; if any is missing, nothing
        /// changes.
        /// </summary>
        public void MoveArrow()
        {
            var arrow = Template.FindName("arrowPath", this) as Path;
            var bottomArrow = Template.FindName("bottomArrowPath", this) as Path;
            var grid = Template.FindName("grid", this) as Grid;
            if (arrow == null || grid == null || bottomArrow == null)
            {
                return;
            }
            arrow.Visibility = Visibility.Visible;
            bottomArrow.Visibility = Visibility.Visible;

            var elementPosition = element.PointToScreen(new Point(0, 0));

            var gridPosition = grid.PointToScreen(new Point(0, 0));

            // This offset centers the arrow under the element's midpoint. E.g. an element at
            // screen X 500 and 100 wide, a grid at 450 and an arrow 20 wide give 50 + 50 - 10 =
            // 90.
            var arrowMargin = elementPosition.X - gridPosition.X + element.ActualWidth / 2 - arrow.ActualWidth / 2;

            if (FlowDirection == FlowDirection.RightToLeft)
            {
                arrowMargin = gridPosition.X - elementPosition.X + element.ActualWidth / 2 - arrow.ActualWidth / 2;
            }

            // An element above the grid means the tooltip opened below it, so the top arrow shows.
            // Otherwise the tooltip is above the element and the bottom arrow shows.
            if (elementPosition.Y < gridPosition.Y)
            {
                bottomArrow.Visibility = Visibility.Collapsed;
                arrow.Margin = new Thickness(arrowMargin, this.arrowMargin, 0, 0);
            }
            else
            {
                arrow.Visibility = Visibility.Collapsed;
                bottomArrow.Margin = new Thickness(arrowMargin, 0, 0, this.arrowMargin);
            }
        }

        /// <summary>
        /// Centers the tip on the target and moves it left by the target width in right-to-left
        /// flow. If the mouse lies left of that start, the tip starts 10 units left of the mouse,
        /// e.g. a 200-wide target and 160-wide tip give 20, and a mouse at 5 gives -5. Vertically
        /// it opens below and flips above near the virtual screen bottom, as the combo box does.
        /// </summary>
        public CustomPopupPlacement[] placeTooltip(Size popupSize, Size targetSize, Point offset)
        {
            var mouse = Mouse.GetPosition(element);
            var xOffset = targetSize.Width / 2 - popupSize.Width / 2;
            if (FlowDirection == FlowDirection.RightToLeft)
            {
                xOffset -= targetSize.Width;
            }

            if (mouse.X < xOffset)
            {
                xOffset = mouse.X - 10;
            }

            var yOffset = targetSize.Height;

            try
            {
                var screenPoint = element.PointToScreen(new Point(0, 0));
                if ((screenPoint.Y + yOffset + popupSize.Height) > SystemParameters.VirtualScreenHeight)
                {
                    yOffset = -popupSize.Height;
                }
            }
            catch
            {
            }

            var horizontal = new CustomPopupPlacement(new Point(xOffset, yOffset), PopupPrimaryAxis.Vertical);
            var vertical = new CustomPopupPlacement(new Point(xOffset, yOffset), PopupPrimaryAxis.Horizontal);
            return new[] { horizontal, vertical };
        }

        /// <summary>
        /// Stacks a header-styled title, an underline border and the description, which wraps at
        /// 300 units wide.
        /// </summary>
        public static StyledToolTip CreateWithTitleAndDescription(string title, string description, FrameworkElement parent)
        {
            var tooltipPanel = new StackPanel();

            tooltipPanel.Children.Add(new AccessibleTextBlock { Text = title, Style = FindStyle("HeaderText"), FontSize = 12 });
            tooltipPanel.Children.Add(new AccessibleBorder { Style = FindStyle("NavigationUnderline"), HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 3, 0, 3) });
            tooltipPanel.Children.Add(new AccessibleTextBlock { Text = description, MaxWidth = 300, TextWrapping = TextWrapping.WrapWithOverflow, FontSize = 12 });

            return new StyledToolTip(parent) { Content = tooltipPanel };
        }

        public static StyledToolTip CreateWithDescription(string description, FrameworkElement parent)
        {
            var tooltipPanel = new StackPanel();

            tooltipPanel.Children.Add(new AccessibleTextBlock { Text = description, MaxWidth = 300, TextWrapping = TextWrapping.WrapWithOverflow, FontSize = 12 });

            return new StyledToolTip(parent) { Content = tooltipPanel };
        }

        /// <summary>
        /// Returns null when there is no application, main window or matching Style, which leaves
        /// the element on its default style.
        /// </summary>
        private static Style FindStyle(string key)
        {

            var app = Application.Current;
            if (app == null)
            {
                return null;
            }

            var window = app.MainWindow;
            if (window == null)
            {
                return null;
            }

            var style = window.TryFindResource(key) as Style;
            return style;
        }
    }
}

/*
 * Turns a combo box into a navigation menu whose drop-down is sized and placed against the primary
 * screen and the main window. Selection changes and drop-down opening both record the selected
 * item's vertical position in SelectedItemOffset. OnApplyTemplate must run before the popup opens:
 * it finds the template's PART_Popup, mirrors the control for right-to-left languages and installs
 * placePopup. WPF then calls placePopup each time the popup opens, and it resizes the popup and
 * returns its position.
 */
namespace PelviMex.CustomControls
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using PelviMex.View;

    public class Hub : ComboBox
    {
        public static readonly DependencyProperty SelectedItemOffsetProperty =
            DependencyProperty.Register("SelectedItemOffset", typeof(double), typeof(Hub),
                new UIPropertyMetadata(0.0));

        private readonly ILog Log = Core.Instance.GetLogger(typeof(Hub));

        public double SelectedItemOffset
        {
            get { return (double)GetValue(SelectedItemOffsetProperty); }
            set { SetValue(SelectedItemOffsetProperty, value); }
        }

        /// <summary>
        /// Stores how far down its visual parent the item sits, in that parent's coordinates. A
        /// null item leaves the previous value in place, and so does a selection that is not a
        /// ComboBoxItem.
        /// </summary>
        private void SetSelectedItemOffset(ComboBoxItem item)
        {
            if (item == null)
            {
                return;
            }

            var v = VisualTreeHelper.GetParent(item) as UIElement;
            var point = item.TranslatePoint(new Point(0, 0), v);
            SelectedItemOffset = point.Y;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            SetSelectedItemOffset(SelectedItem as ComboBoxItem);
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Opening recomputes the offset as well, so it matches the item's position as laid out at
        /// that moment.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            SetSelectedItemOffset(SelectedItem as ComboBoxItem);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must hold a Popup named PART_Popup; an element of another type makes
            // this cast throw.
            var popup = (Popup)Template.FindName("PART_Popup", this);

            if (Core.Instance.Localization.IsRtlLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            popup.Placement = PlacementMode.Custom;
            popup.CustomPopupPlacementCallback = placePopup;
        }

        /// <summary>
        /// Returns one placement whose X comes from the branches below and whose Y is -1, one unit
        /// above the target's top. If anything throws, the error is logged and X stays 0.
        /// </summary>
        private CustomPopupPlacement[] placePopup(Size popupSize, Size targetSize, Point offset)
        {
            // CustomPopupPlacement is a struct, so the array element is filled in place at the
            // end.
            var placement = new CustomPopupPlacement[1];
            var xOffset = 0.0;
            try
            {
                var screenPoint = PointToScreen(new Point(0, 0));
                var popup = (Popup)Template.FindName("PART_Popup", this);

                // See if this computer is using the new > 100% monitor settings
                var currentDpi = (int)typeof(SystemParameters).GetProperty("Dpi",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .GetValue(null, null);

                // Dpi is read by reflection from a non-public static member of SystemParameters.
                // Dividing PointToScreen's pixels by Dpi/96 gives device-independent units, e.g.
                // at 144 DPI a screen X of 1920 becomes 1280.
                screenPoint.X = screenPoint.X / (currentDpi / 96.0);
                screenPoint.Y = screenPoint.Y / (currentDpi / 96.0);

                // The menu is no taller than the main window and stops at the bottom of the
                // primary screen, e.g. at Y 300 on a 1080-high screen it gets at most 780.
                popup.Height = Math.Min(Application.Current.MainWindow.ActualHeight,
                    SystemParameters.PrimaryScreenHeight - screenPoint.Y);

                if (FlowDirection == FlowDirection.LeftToRight)
                {
                    // The control is treated as sitting on a monitor to the right when its right
                    // edge passes the primary width and either the mouse or the control's center
                    // is beyond it too.
                    if ((screenPoint.X + targetSize.Width) > SystemParameters.PrimaryScreenWidth &&
                        ((PointToScreen(Mouse.GetPosition(this)).X / (currentDpi / 96.0)) >
                         SystemParameters.PrimaryScreenWidth ||
                         ((screenPoint.X + targetSize.Width / 2) > SystemParameters.PrimaryScreenWidth)))
                    {
                        // x is how far the control's left edge lies past the primary screen's
                        // right edge. A negative x means the control still starts on the primary
                        // screen, and that overlap is taken off the main window width.
                        var x = screenPoint.X - SystemParameters.PrimaryScreenWidth;

                        if (x < 0)
                        {
                            popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth + x,
                                SystemParameters.PrimaryScreenWidth - x);
                        }
                        else
                        {
                            popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth,
                                SystemParameters.PrimaryScreenWidth - x);
                        }
                    }
                    else if (screenPoint.X < 0)
                    {
                        // A negative X means the control starts on a monitor left of the primary
                        // one, and the width shrinks by that amount.
                        popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth + screenPoint.X,
                            SystemParameters.PrimaryScreenWidth + screenPoint.X);
                    }
                    else
                    {
                        // On the primary screen the menu is capped by the room to its right, e.g.
                        // X 400 on a 1920-wide screen with a 1600-wide window gives min(1600,
                        // 1520) = 1520.
                        popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth,
                            SystemParameters.PrimaryScreenWidth - screenPoint.X);
                    }
                }
                else
                {
                    // In right-to-left flow the control's origin is mirrored to its right edge.
                    // xDifference is the room between that point and the primary screen's right
                    // edge, and it turns negative once the point is past that edge.
                    var xDifference = SystemParameters.PrimaryScreenWidth - screenPoint.X;
                    var itemWidth = targetSize.Width / (currentDpi / 96.0);
                    if (screenPoint.X > SystemParameters.PrimaryScreenWidth)
                    {
                        if (screenPoint.X > (SystemParameters.PrimaryScreenWidth * 2))
                        {
                            // Beyond twice the primary width, the overflow x comes off the main
                            // window width and the popup is not shifted.
                            var x = screenPoint.X - (SystemParameters.PrimaryScreenWidth * 2);
                            popup.Width = Application.Current.MainWindow.ActualWidth - x;
                            xOffset = 0;
                        }
                        else if ((screenPoint.X - (itemWidth / 2)) > SystemParameters.PrimaryScreenWidth)
                        {
                            // When the control's center is past the primary screen, the width is
                            // limited by how far the point lies beyond it (-xDifference), and the
                            // popup shifts left by its width times Dpi/96.
                            popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth, -xDifference);
                            xOffset = -popup.Width * (currentDpi / 96.0);
                        }
                        else
                        {
                            // Here the control straddles the primary screen's right edge. The
                            // negative xDifference shrinks the width, and the shift adds it back.
                            popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth + xDifference,
                                SystemParameters.PrimaryScreenWidth + xDifference);

                            xOffset = -popup.Width + xDifference;
                        }
                    }
                    else
                    {
                        // On the primary screen, primary width minus xDifference equals X, so the
                        // width is min(window width, X). E.g. X 1200 at 96 DPI with a 1600-wide
                        // window gives width 1200 and xOffset -1200, so the menu opens leftwards
                        // from the control's right edge.
                        popup.Width = Math.Min(Application.Current.MainWindow.ActualWidth,
                            SystemParameters.PrimaryScreenWidth - xDifference);
                        xOffset = -popup.Width * (currentDpi / 96.0);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error placing navigation menu: " + ex);
            }

            placement[0].Point = new Point(xOffset, -1);
            placement[0].PrimaryAxis = PopupPrimaryAxis.Vertical;
            return placement;
        }
    }
}

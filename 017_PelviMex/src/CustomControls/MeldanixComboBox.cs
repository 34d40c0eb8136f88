/*
 * Provides a combo box and a text/value item type whose ToString returns Text for display. When
 * use.styled.tips parses as true, the drop-down gets custom placement that flips above the box
 * near the screen bottom, and Space opens it. Right-to-left languages mirror the popup in either
 * case.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using View;

    public class MeldanixComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class MeldanixComboBox : ComboBox
    {
        private readonly bool useStyledTips;

        public MeldanixComboBox()
        {
            // bool.TryParse leaves the flag false when the setting is missing or is not a boolean.
            bool.TryParse(Core.Instance.Configuration.GetSetting("use.styled.tips"), out useStyledTips);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var popup = (Popup)Template.FindName("PART_Popup", this);

            if (Core.Instance.Localization.IsRtlLanguage)
            {
                popup.FlowDirection = FlowDirection.RightToLeft;
            }

            if (!useStyledTips)
            {
                return;
            }

            popup.Placement = PlacementMode.Custom;
            popup.CustomPopupPlacementCallback = placePopup;
            KeyDown += OnKeyDown;
        }

        private void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs args)
        {
            if (args.Key == System.Windows.Input.Key.Space)
            {
                IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// Opens below the box, shifted left by the box width in right-to-left flow. If the popup's
        /// bottom would pass the virtual screen height it opens above instead, e.g. Y 900, box 30
        /// and popup 200 on 1080 give 1130, so yOffset becomes -200.
        /// </summary>
        private CustomPopupPlacement[] placePopup(Size popupSize, Size targetSize, Point offset)
        {
            var xOffset = 0.0;
            if (FlowDirection == FlowDirection.RightToLeft)
            {
                xOffset = -targetSize.Width;
            }

            var yOffset = targetSize.Height;

            try
            {
                var screenPoint = PointToScreen(new Point(0, 0));
                if ((screenPoint.Y + yOffset + popupSize.Height) > SystemParameters.VirtualScreenHeight)
                {
                    yOffset = -popupSize.Height;
                }
            }
            catch
            {
            }

            // Both placements share one point. WPF tries them in order, and they differ only in
            // the axis along which WPF may shift the popup to keep it on screen.
            var horizontal = new CustomPopupPlacement(new Point(xOffset, yOffset), PopupPrimaryAxis.Vertical);
            var vertical = new CustomPopupPlacement(new Point(xOffset, yOffset), PopupPrimaryAxis.Horizontal);
            return new[] { horizontal, vertical };
        }
    }
}

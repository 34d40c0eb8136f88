/*
 * A text block with a high-contrast flag, defaulting to true, and a tooltip property that wraps
 * plain values in a StyledToolTip for this element.
 */
using System.Windows;
using PelviMex.CustomControls;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleTextBlock : System.Windows.Controls.TextBlock
    {
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleTextBlock), new UIPropertyMetadata(true));

        new public object ToolTip
        {
            get
            {
                return base.ToolTip;
            }

            set
            {
                // A value that is already a StyledToolTip is stored as is, so it is not wrapped a
                // second time. Other values with non-empty text become the Content of a new
                // StyledToolTip, and null or empty-text values clear the tooltip.
                if (value is StyledToolTip)
                {
                    base.ToolTip = value;
                }
                else if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    base.ToolTip = new StyledToolTip(this) { Content = value };
                }
                else
                {
                    base.ToolTip = null;
                }
            }
        }
        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }
    }
}

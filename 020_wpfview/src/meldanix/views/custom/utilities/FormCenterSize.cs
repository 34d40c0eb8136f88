using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
    /// <summary>
    /// Places a WinForms dialog over the main window: centred on it, and inside the screen's working area less the margin.
    /// </summary>
    public static class FormCenterSize
    {
        public static Rectangle FitFormToScreen(Rectangle form, Padding margin, Rectangle owner)
        {
            Rectangle area = Screen.FromRectangle(owner).WorkingArea;
            int width = System.Math.Min(form.Width, area.Width - margin.Horizontal);
            int height = System.Math.Min(form.Height, area.Height - margin.Vertical);
            int x = owner.Left + (owner.Width - width) / 2;
            int y = owner.Top + (owner.Height - height) / 2;
            x = System.Math.Max(area.Left + margin.Left, System.Math.Min(x, area.Right - margin.Right - width));
            y = System.Math.Max(area.Top + margin.Top, System.Math.Min(y, area.Bottom - margin.Bottom - height));
            return new Rectangle(x, y, width, height);
        }
    }
}

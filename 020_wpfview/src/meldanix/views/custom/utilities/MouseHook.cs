using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
    /// <summary>
    /// Lets a WinForms control hosted in the WPF window take the focus when the mouse enters it, with its children,
    /// so that it gets the mouse wheel and the keys.
    /// </summary>
    public static class MouseHook
    {
        public static void HookRec(Control control)
        {
            control.MouseEnter += (sender, e) => control.Focus();
            foreach (Control child in control.Controls)
            {
                HookRec(child);
            }
        }
    }
}

using System.Windows.Forms;
using PelviMex;

namespace meldanix.controllers.keyboard
{
    /// <summary>
    /// Runs the action tied to a key in the main window: F1 opens the support page.
    /// </summary>
    public static class KeyboardActionDispatcher
    {
        public static void HandleKeys(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateShowSupportPage());
                e.Handled = true;
            }
        }
    }
}

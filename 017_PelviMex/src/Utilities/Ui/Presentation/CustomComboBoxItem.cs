/*
 * A combo box item whose automation peer reports it to assistive tools as a text element and
 * treats it as offscreen whenever its Visibility is Hidden or Collapsed.
 */
using System.Windows.Controls;
using System.Windows.Automation.Peers;

namespace PelviMex.Utilities.Ui.Presentation
{
    class CustomComboBoxItemAutomationPeer : System.Windows.Automation.Peers.UIElementAutomationPeer
    {
        public CustomComboBoxItemAutomationPeer(System.Windows.UIElement owner) : base(owner)
        {

        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Text;
        }

        protected override bool IsOffscreenCore()
        {
            // Only Visibility decides this. An item scrolled out of view but still Visible counts
            // as onscreen.
            return Owner.Visibility != System.Windows.Visibility.Visible;
        }
    }

    public class CustomComboBoxItem : ComboBoxItem
    {
        public CustomComboBoxItem() : base()
        {
        }

        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            return new CustomComboBoxItemAutomationPeer(this);
        }
    }
}

/*
 * Reports its owner's OverriddenContent as the accessible name. It always presents the owner to UI
 * Automation clients as Text, whatever kind of control the owner is.
 */
namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using View;

    public class AccessibleAutomationPeer : UIElementAutomationPeer
    {
        private readonly IAccessible owner;

        public AccessibleAutomationPeer(IAccessible owner) : base(owner as UIElement)
        {
            this.owner = owner;
        }

        protected override string GetNameCore()
        {
            return owner.OverriddenContent;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Text;
        }
    }
}

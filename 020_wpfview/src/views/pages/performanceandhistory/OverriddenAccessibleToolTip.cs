/*
 * Gives UI Automation clients the tooltip content's OverriddenContent string as the tooltip's
 * name, instead of the name the default tooltip peer would report.
 */
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace wpfview.views.pages.performanceandhistory
{
    internal class OverriddenAccessibleToolTip : ToolTip
    {
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The custom peer is used only when the content supplies a non-null override;
            // otherwise the standard ToolTip peer applies.
            if (!(this.Content is IOverriddenAccessible) || (this.Content as IOverriddenAccessible).OverriddenContent == null)
            {
                return base.OnCreateAutomationPeer();
            }
            return new OverriddenAccessibleToolTip.OverriddenAccessibleToolTipAutomationPeer(this);
        }

        private class OverriddenAccessibleToolTipAutomationPeer : ToolTipAutomationPeer
        {
            private readonly OverriddenAccessibleToolTip OverriddenAccessibleToolTip;

            public OverriddenAccessibleToolTipAutomationPeer(OverriddenAccessibleToolTip overriddenAccessibleToolTip) : base((System.Windows.Controls.ToolTip)overriddenAccessibleToolTip)
            {
                this.OverriddenAccessibleToolTip = overriddenAccessibleToolTip;
            }
            protected override string GetNameCore()
            {
                // Content is checked again here because it can be replaced after the peer exists;
                // if it no longer implements the interface, an empty name is reported.
                if (this.OverriddenAccessibleToolTip.Content is IOverriddenAccessible)
                {
                    return (this.OverriddenAccessibleToolTip.Content as IOverriddenAccessible).OverriddenContent;
                }
                return "";
            }

        }
    }
}

namespace wpfview.views.linkpanels
{
    using System;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;

    /// <summary>
    /// Class to handle automation button interactions.
    /// </summary>
    internal class JALDALIXLinkPanelButtonAutomationPeer : FrameworkElementAutomationPeer, IInvokeProvider
    {
        /// <summary>
        /// Automation button.
        /// </summary>
        private ILinkPanelButton button;

        /// <summary>
        /// Initializes a new instance of the <see cref="JALDALIXLinkPanelButtonAutomationPeer"/> class.
        /// </summary>
        /// <param name="button">Button.</param>
        public JALDALIXLinkPanelButtonAutomationPeer(ILinkPanelButton button)
            : base(button as FrameworkElement)
        {
            this.button = button;
        }

        /// <summary>
        /// Get control type.
        /// </summary>
        /// <returns>Automation control type.</returns>
        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Button;
        }

        /// <summary>
        /// Class name.
        /// </summary>
        /// <returns>String representation.</returns>
        protected override string GetClassNameCore()
        {
            return "Button";
        }

        /// <summary>
        /// Name of the text content.
        /// </summary>
        /// <returns>String representation.</returns>
        protected override string GetNameCore()
        {
            return this.button.TextContent;
        }

        /// <summary>
        /// Get pattern according to given interface.
        /// </summary>
        /// <param name="patternInterface">Pattern interface.</param>
        /// <returns>The actual pattern.</returns>
        public override object GetPattern(PatternInterface patternInterface)
        {
            if (patternInterface == PatternInterface.Invoke)
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Invoke automation button.
        /// </summary>
        void IInvokeProvider.Invoke()
        {
            if (!this.IsEnabled())
            {
                throw new Exception("ElementNotEnabled");
            }

            this.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Input,
                new Action(() =>
                {
                    if (this.Owner is JALDALIXSmallLinkPanelButton)
                        ((JALDALIXSmallLinkPanelButton)this.Owner).AutomationButtonBaseClick();
                    else
                        ((JALDALIXLinkPanelButton)this.Owner).AutomationButtonBaseClick();
                }));
        }
    }
}

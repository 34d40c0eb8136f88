using PelviMex;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// The parts of the main window's layout that a page hides, and the sub-link panel it shows.
    /// </summary>
    public class LayoutRequirement : ILayoutRequirement
    {
        public bool NeedsHeaderHidden { get; set; }
        public bool NeedsSubHeaderHidden { get; set; }
        public bool NeedsLinkPanelHidden { get; set; }
        public bool NeedsSubLinkPanelHidden { get; set; }
        public bool NeedsFooterHidden { get; set; }
        public IProcessUniqueIdentification SubLinkPanelId { get; set; }

        /// <summary>A page without the link panel.</summary>
        public static LayoutRequirement HiddenLinkPanelRequirement
        {
            get { return new LayoutRequirement { NeedsLinkPanelHidden = true }; }
        }

        public static LayoutRequirement HiddenLinkAndFooterRequirement
        {
            get { return new LayoutRequirement { NeedsLinkPanelHidden = true, NeedsFooterHidden = true }; }
        }
    }
}

/*
 * Marker type used as the button style for navigation links; reachable only through its single
 * shared Instance.
 */
namespace PelviMex.AddOn
{
    public class ButtonNavigationLinkStyle : IViewNavigationLinkStyleType
    {
        public static readonly IViewNavigationLinkStyleType Instance = new ButtonNavigationLinkStyle();

        private ButtonNavigationLinkStyle()
        {
        }
    }
}

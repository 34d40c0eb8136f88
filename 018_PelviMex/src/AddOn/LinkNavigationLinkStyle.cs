/*
 * Marker type used as the plain-link style for navigation links; reachable only through its single
 * shared Instance.
 */
namespace PelviMex.AddOn
{
    public class LinkNavigationLinkStyle : IViewNavigationLinkStyleType
    {
        public static readonly IViewNavigationLinkStyleType Instance = new LinkNavigationLinkStyle();

        private LinkNavigationLinkStyle()
        {
        }
    }
}

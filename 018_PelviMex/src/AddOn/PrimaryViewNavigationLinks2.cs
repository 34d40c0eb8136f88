/*
 * Marker type naming the primary navigation-links location; its private constructor leaves the
 * static Instance as the only object.
 */
namespace PelviMex.AddOn
{
    public class PrimaryViewNavigationLinks2 : IViewNavigationLinksLocationType, ITypeIsIdentity
    {
        public static readonly IViewNavigationLinksLocationType Instance = new PrimaryViewNavigationLinks2();

        private PrimaryViewNavigationLinks2()
        {
        }
    }
}

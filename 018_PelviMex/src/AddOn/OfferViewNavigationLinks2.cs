/*
 * Marker type naming the offer navigation-links location; its private constructor leaves the
 * static Instance as the only object.
 */
namespace PelviMex.AddOn
{
	public class OfferViewNavigationLinks2 : IViewNavigationLinksLocationType, ITypeIsIdentity
	{
        public static readonly IViewNavigationLinksLocationType Instance = new OfferViewNavigationLinks2();    

        private OfferViewNavigationLinks2()
	    {
	    }
    }
}

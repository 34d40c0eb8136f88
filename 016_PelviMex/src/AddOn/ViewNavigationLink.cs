/*
 * Declares the callback shape for link changes, passing the link collection and the changed link.
 */
namespace PelviMex.AddOn
{
   public delegate void LinksChangedEventHandler(IViewNavigationLinks viewNavigationLinks, IViewNavigationLink viewNavigationLink);
}

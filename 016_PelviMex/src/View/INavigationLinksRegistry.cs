/*
 * Registry of view navigation links looked up by add-on id and location type, which can also run a
 * callback now or once matching links are added.
 */
using PelviMex.AddOn;

namespace PelviMex.View
{
    public interface INavigationLinksRegistry
    {
        IViewNavigationLinks FindByTypeAndAddonId(IProcessUniqueIdentification addOnId, IViewNavigationLinksLocationType viewNavigationLinksLocationType);

        void Add(IViewNavigationLinks viewNavigationLinks);

        void ExecuteOrSubscribeToAddition(IProcessUniqueIdentification addOnId, IViewNavigationLinksLocationType viewNavigationLinksLocationType, ViewNavigationLinksDelegate onAdded);
    }
}

using System;
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.SystemInformation;

namespace PelviMex.Loader
{
    public delegate void AddOnLoadedEventHandler(ITypeProvider addOn);

    public interface IAddOnLoader
    {
        /// <summary>
        /// This is triggered when an addon is loaded, we should subscribe to it.  Most categories work
        /// the same: they subscribe for themselves and remember seeing this object.  It is delivered
        /// once per addon even if multiple categories are active.  This should make sure that addons load
        /// quickly regardless the behaviour of the category or how the category responds to this event.
        /// </summary>
        event AddOnLoadedEventHandler AddOnLoaded;

        IEnumerable<ITypeProvider> GetLoadedAndSubscribeToNotLoadedAddonsForLogicalCategoryIds(IEnumerable<IProcessUniqueIdentification> logicalCategoryIds, AddOnLoadedEventHandler addOnLoadedHandler);
  
        void AddAddOnToContainer(ITypeProvider addOn, IViewContainer viewContainer);

        /// <summary>
        /// Categories without observers call this to ensure they have singletons in existance.  Any
        /// addons in windows that are to be dynamically shown/hidden have observers and will inform the
        /// singletons of their views directly.  This method is only concerned with the singletons.
        /// </summary>
        void EnsureLogicalCategoryInstanceForType(IProcessUniqueIdentification logicalCategoryid, Type logicalCategoryType);

        /// <summary>
        /// Retrieves an add-on by its process-wide unique ids; returns null if not loaded
        /// </summary>
        ITypeProvider GetLoadedAddOnById(IProcessUniqueIdentification id);

        /// <summary>
        /// As a convenience only, returns the ISingleton out of an add-on if it's found;
        /// otherwise returns null - processwide unique id will lookup just in case.
        /// </summary>
        ISingleton GetLoadedAddOnSingletonById(IProcessUniqueIdentification id);

        /// <summary>
        /// Will execute the delegate immediately for addons already loaded, otherwise
        /// the delegate will be executed typically if/when the addon gets loaded.
        /// </summary>
        void ExecuteOrSubscribeToAddition(IProcessUniqueIdentification id, Action<ITypeProvider> onAdded);

        /// <summary>
        /// Gets the version of the addon identified by the included process-wide unique
        /// identifier as described in the version.properties file in the same location as
        /// the addon assembly - if the version cannot be determined in this manner, null
        /// will be returned.
        /// </summary>
        string GetAddOnVersionStringById (IProcessUniqueIdentification id) ;

        List<IProcessUniqueIdentification> GetAllLoadedAddonIds();

        IProcessUniqueIdentification AttemptGetIdFromClassName(string addonName);
    }
}

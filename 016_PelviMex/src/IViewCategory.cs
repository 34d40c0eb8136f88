/*
 * A view category that can be ignored; it returns the add-ons that are already loaded and takes a
 * handler for those not yet loaded.
 */
using System.Collections.Generic;
using PelviMex.Loader;
namespace PelviMex
{
    public interface IViewCategory : ICategory, ITypeIsIdentity, ILabeled
    {
        bool IsIgnored { get; set; }
        IEnumerable<ITypeProvider> GetLoadedAndSubscribeToNotLoadedAddons(AddOnLoadedEventHandler addOnLoadedHandler);
    } 
}

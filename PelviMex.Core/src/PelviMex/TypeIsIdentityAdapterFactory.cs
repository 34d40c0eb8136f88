using PelviMex.Loader;

namespace PelviMex
{
    /// <summary>
    /// Hands out the type provider of an object (found by name from PelviMex's MissingInterfaceHandler2): the loaded
    /// add-on that wraps it, or else a provider over the object itself whose id is its type's full name.
    /// </summary>
    public static class TypeIsIdentityAdapterFactory
    {
        public static ITypeProvider GetAdapter(object obj)
        {
            ITypeProvider typeProvider = obj as ITypeProvider;
            AddOnLoader loader = Core.Instance.AddOnLoader as AddOnLoader;
            if (typeProvider == null && loader != null)
            {
                typeProvider = loader.FindByInstance(obj);
            }
            return typeProvider ?? new LoadedAddOn(loader, obj is System.Type ? ((System.Type)obj).FullName : obj.GetType().FullName, obj);
        }
    }
}

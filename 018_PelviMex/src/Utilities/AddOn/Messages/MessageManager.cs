using System;
using PelviMex.AddOn;
using PelviMex.Loader;

namespace PelviMex.Utilities.AddOn.Messages
{
    /// <summary>
    /// The program's message manager: the loaded add-on that provides <see cref="IMessageManager"/>.
    /// </summary>
    public static class MessageManager
    {
        /// <summary>The message manager, or null while no add-on provides one.</summary>
        public static IMessageManager Get
        {
            get
            {
                IAddOnLoader loader = Core.Instance.AddOnLoader;
                foreach (IProcessUniqueIdentification id in loader.GetAllLoadedAddonIds())
                {
                    ITypeProvider addOn = loader.GetLoadedAddOnById(id);
                    IMessageManager manager = addOn == null ? null : addOn.ProvideType<IMessageManager>();
                    if (manager != null)
                        return manager;
                }
                return null;
            }
        }

        /// <summary>Hands on the message manager now, or once the add-on that provides it has loaded.</summary>
        public static void GetAsync(Action<IMessageManager> onLoaded)
        {
            IMessageManager manager = Get;
            if (manager != null)
            {
                onLoaded(manager);
                return;
            }
            AddOnLoadedEventHandler handler = null;
            handler = addOn =>
            {
                IMessageManager loaded = addOn.ProvideType<IMessageManager>();
                if (loaded == null)
                    return;
                Core.Instance.AddOnLoader.AddOnLoaded -= handler;
                onLoaded(loaded);
            };
            Core.Instance.AddOnLoader.AddOnLoaded += handler;
        }
    }
}

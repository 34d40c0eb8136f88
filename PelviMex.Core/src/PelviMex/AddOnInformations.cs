/*
 * Keeps one AddOnInformation per add-on id, created on the first FindById for that id and reused
 * afterwards. Each records when its add-on was first received: from the data store, or the time of
 * the first lookup when there is no store. It also wires the add-on's IIgnoreable, through a
 * callback given to the add-on loader, and relays that object's change events.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn;

namespace PelviMex
{
    /// <summary>
    /// What is known of each add-on by id: when it was first received (kept in the data store) and whether it is
    /// ignored (the add-on's own say, once it is loaded).
    /// </summary>
    public class AddOnInformations : IAddOnInformations
    {
        private readonly Dictionary<string, AddOnInformation> informations = new Dictionary<string, AddOnInformation>();

        public I FindById<I>(IProcessUniqueIdentification puid) where I : IAddOnInformation
        {
            AddOnInformation information;
            // The lock makes concurrent lookups of one id share a single object, and with it a
            // single loader callback.
            lock (informations)
            {
                if (!informations.TryGetValue(puid.Id, out information))
                {
                    informations[puid.Id] = information = new AddOnInformation(puid);
                }
            }
            return (I)(IAddOnInformation)information;
        }

        private class AddOnInformation : IViewableAddOnInformation
        {
            private IIgnoreable ignoreable;

            public AddOnInformation(IProcessUniqueIdentification puid)
            {
                var dataStore = Core.Instance.DataStore;
                // The store keeps ReceivedDate in UTC; it is turned into local time here for
                // display.
                FirstLoadedTime = dataStore == null ? DateTime.Now : dataStore.GetAddOnData(puid).ReceivedDate.ToLocalTime();
                Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(puid, addOn =>
                {
                    // Until this callback runs, ignoreable stays null and IsIgnored reads false.
                    ignoreable = addOn.ProvideType<IIgnoreable>();
                    if (ignoreable != null)
                    {
                        ignoreable.IsIgnoredChanged += (ignored, isIgnored) =>
                        {
                            // The handler is copied to a local so it cannot become null between
                            // the check and the call. The ignored and isIgnored arguments are not
                            // passed on, so listeners must read IsIgnored again.
                            var handler = IsIgnoredChanged;
                            if (handler != null)
                            {
                                handler();
                            }
                        };
                    }
                });
            }

            public DateTime FirstLoadedTime { get; private set; }

            public bool IsIgnored
            {
                get { return ignoreable != null && ignoreable.IsIgnored; }
            }

            public event AddOnInformationIsIgnoredChanged IsIgnoredChanged;
        }
    }
}

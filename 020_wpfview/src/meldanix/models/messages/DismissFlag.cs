using System;
using System.Collections.Generic;
using PelviMex;
using PelviMex.DataStore;

namespace meldanix.models.messages
{
    /// <summary>Whether the user dismissed a message (by its add-on's id or its group), kept in the data store.</summary>
    public static class DismissFlag
    {
        internal static IAddOnData Data(string name)
        {
            return Core.Instance.DataStore.GetAddOnData(new StringToIProcessUniqueIdentification(name));
        }

        public static bool Get(string name)
        {
            return Data(name).IsDismissed;
        }

        /// <summary>Whether the message is dismissed; onChange is called once, at the next change (callers ask again).</summary>
        public static bool Get(string name, ExecuteOperationDelegate onChange)
        {
            IAddOnData data = Data(name);
            ExecuteOperationDelegate once = null;
            once = () => { data.IsDismissedChanged -= once; onChange(); };
            data.IsDismissedChanged += once;
            return data.IsDismissed;
        }

        /// <summary>Whether the message is put aside until a later day.</summary>
        public static bool IsRemindMeLater(string name)
        {
            return Data(name).IsRemindMeLater;
        }

        /// <summary>Marks the message dismissed, or not.</summary>
        public static void Set(string name, bool dismissed)
        {
            Data(name).IsDismissed = dismissed;
        }

        /// <summary>Whether any loaded add-on's message is dismissed; onChange is called when one of them changes.</summary>
        public static bool AreAnyDismissed(ExecuteOperationDelegate onChange)
        {
            bool any = false;
            foreach (string name in LoadedNames())
            {
                any |= Get(name, onChange);
            }
            return any;
        }

        /// <summary>Shows the dismissed messages of the loaded add-ons again.</summary>
        public static void ResetAllDismissedFlags()
        {
            foreach (string name in LoadedNames())
            {
                if (Get(name))
                {
                    Set(name, false);
                }
            }
        }

        /// <summary>The names the loaded add-ons' messages are kept under: their ids, and their names within a category.</summary>
        private static IEnumerable<string> LoadedNames()
        {
            foreach (IProcessUniqueIdentification id in Core.Instance.AddOnLoader.GetAllLoadedAddonIds())
            {
                yield return id.Id;
                ITypeProvider addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(id);
                IContextUniqueIdentification context = addOn == null ? null : addOn.ProvideType<IContextUniqueIdentification>();
                if (context != null && context.Name != id.Id)
                {
                    yield return context.Name;
                }
            }
        }

        /// <summary>Puts the message aside for the given number of days.</summary>
        public static void SetForNumberOfDays(string name, int days)
        {
            Data(name).RemindMeLater(TimeSpan.FromDays(days));
        }
    }

    /// <summary>Whether the user has seen a message, and when it came, kept in the data store.</summary>
    public static class ViewFlag
    {
        /// <summary>Whether the message was viewed; onChange is called once, at the next change (callers ask again).</summary>
        public static bool Get(string name, ExecuteOperationDelegate onChange)
        {
            IAddOnData data = DismissFlag.Data(name);
            ExecuteOperationDelegate once = null;
            once = () => { data.IsNewChanged -= once; onChange(); };
            data.IsNewChanged += once;
            return !data.IsNew;
        }

        public static void Set(string name, bool viewed)
        {
            DismissFlag.Data(name).IsNew = !viewed;
        }

        public static DateTime GetMessageReceivedDate(string name)
        {
            return DismissFlag.Data(name).ReceivedDate;
        }
    }
}

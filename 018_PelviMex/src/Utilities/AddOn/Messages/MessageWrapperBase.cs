/*
 * Base for message wrappers. The constructor reads the add-on's process id, wraps it as AddOnId
 * with a null name, and fetches that add-on's data from the data store. The new flag, dismissed
 * flag and received date are read from that data on every call, not cached. The viewed and
 * dismissed actions come from the action factory, keyed by AddOnId.
 */
using System;
using System.Xml.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.DataStore;

namespace PelviMex.Utilities.AddOn.Messages
{
    /// <summary>
    /// A message add-on as the message manager sees it: its new and dismissed flags and received date come from
    /// the add-on's data in the data store.
    /// </summary>
    public abstract class MessageWrapperBase : IMessageWrapper
    {
        protected readonly IAddOnData addOnData;

        protected MessageWrapperBase(ITypeProvider addOn)
        {
            AddOn = addOn;
            // Requires the add-on to provide an IProcessUniqueIdentification, whose Id keys the
            // data store lookup on the next line.
            AddOnId = new StringsToIContextUniqueIdentification(addOn.ProvideType<IProcessUniqueIdentification>().Id, null);
            addOnData = Core.Instance.DataStore.GetAddOnData(AddOnId);
        }

        public ITypeProvider AddOn { get; private set; }

        public IContextUniqueIdentification AddOnId { get; private set; }

        public abstract bool ShouldNotify { get; }

        public abstract double MarketingValue { get; }

        public abstract double Severity { get; }

        public abstract string ViewCategoryId { get; }

        public DateTime MessageReceivedDate
        {
            get { return addOnData.ReceivedDate; }
        }

        public bool IsNew()
        {
            return IsNew(null);
        }

        [Obsolete]
        public virtual bool IsNew(ExecuteOperationDelegate onChange)
        {
            // Each call with a handler adds one more subscription that stays in place, unlike the
            // one-shot handler in IsDismissed.
            if (onChange != null)
                addOnData.IsNewChanged += onChange;
            return addOnData.IsNew;
        }

        public bool IsDismissed()
        {
            return IsDismissed(null);
        }

        /// <summary>Whether the message is dismissed; onChange is called once, at the next change (callers ask again).</summary>
        [Obsolete]
        public virtual bool IsDismissed(ExecuteOperationDelegate onChange)
        {
            if (onChange != null)
            {
                ExecuteOperationDelegate once = null;
                // once is first set to null so the lambda can refer to itself when it
                // unsubscribes.
                once = () => { addOnData.IsDismissedChanged -= once; onChange(); };
                addOnData.IsDismissedChanged += once;
            }
            return addOnData.IsDismissed;
        }

        public IAction GetViewedAction(bool viewed)
        {
            return Core.Instance.ActionFactory.CreateSetMessageViewed(AddOnId, viewed);
        }

        public IAction GetDismissedAction(bool dismissed)
        {
            return Core.Instance.ActionFactory.CreateSetDismissFlag(AddOnId, dismissed);
        }

        public XElement ToXml(string elementName)
        {
            // For Id "A", category "c", a message that is new and not dismissed, severity 2 and
            // marketing value 0.5, this writes Id="A" ViewCategoryId="c" IsNew="true"
            // IsDismissed="false" Severity="2" MarketingValue="0.5".
            return new XElement(elementName,
                new XAttribute("Id", AddOnId.Id),
                new XAttribute("ViewCategoryId", ViewCategoryId),
                new XAttribute("IsNew", IsNew()),
                new XAttribute("IsDismissed", IsDismissed()),
                new XAttribute("Severity", Severity),
                new XAttribute("MarketingValue", MarketingValue));
        }
    }
}

/*
 * Wraps an add-on's message as a special offer in the given view category, with marketing value
 * and severity both fixed at 1. Whether the user was already notified is kept in the add-on's
 * stored data.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.Messages;

namespace PelviMex.AddOns.Common
{
    public class SpecialOfferMessageWrapper : MessageWrapperBase, INotified
    {
        private const string AlreadyNotifiedKey = "AlreadyNotified";
        private readonly string viewCategoryId;

        public SpecialOfferMessageWrapper(ITypeProvider addOn, string category)
            : base(addOn)
        {
            viewCategoryId = category;
        }

        /// <summary>
        /// Stored as lowercase text, so true is written as "true"; a missing or any other stored
        /// value reads as false.
        /// </summary>
        public bool Notified
        {
            get
            {
                return addOnData.GetValue(AlreadyNotifiedKey) == "true";
            }
            set
            {
                addOnData.WriteValue(AlreadyNotifiedKey, value.ToString().ToLowerInvariant());
            }
        }

        public override bool ShouldNotify
        {
            // Notifies only once: setting Notified to true turns this off permanently.
            get { return !IsDismissed() && IsNew() && !Notified; }
        }

        public override double MarketingValue
        {
            get { return 1; }
        }

        public override double Severity
        {
            get { return 1; }
        }

        public override string ViewCategoryId
        {
            get { return viewCategoryId; }
        }
    }
}

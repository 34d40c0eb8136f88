/*
 * Wraps one add-on as a message in a fixed view category. Severity and marketing value are looked
 * up in MessageManagerAddOn.Categories using that category id. IsNew returns false for add-ons
 * that implement INewInfo with CanBeNew false, and otherwise defers to the base class.
 * ShouldNotify is always true.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities.AddOn.Messages;


namespace PelviMex.AddOns.Jaldalix.Common
{
    internal class MessageWrapper: MessageWrapperBase
    {
        public MessageWrapper(ITypeProvider addOn, string category)
            : base(addOn)
        {
            viewCategoryId = category;
        }

        public override bool ShouldNotify
        {
            get { return true; }
        }

        public override double MarketingValue
        {
            // The Dictionary indexer throws KeyNotFoundException if the category is not a key in
            // Categories. For "PelviMex.AddOns.Jaldalix.Accessories" this gives 1.
            get { return MessageManagerAddOn.Categories[ViewCategoryId].Value; }
        }

        public override double Severity
        {
            // For "PelviMex.AddOns.Jaldalix.NonCriticalAlert" this gives 0.5.
            get { return MessageManagerAddOn.Categories[ViewCategoryId].Key; }
        }

        public override string ViewCategoryId
        {
            get { return viewCategoryId; }
        }
        /// <summary>
        /// When the add-on opts out, onChange is not passed on, so no change callback is registered
        /// for it.
        /// </summary>
        public override bool IsNew(ExecuteOperationDelegate onChange)
        {
            INewInfo ni = AddOn.ProvideType<INewInfo>();
            if (ni != null && !ni.CanBeNew)
            {
                return false;
            }
            return base.IsNew(onChange);
        }
        private readonly string viewCategoryId;
    }
}

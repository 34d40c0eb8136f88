/*
 * Wraps a message add-on and sets its severity and marketing value from the message type; it
 * always notifies and always reports the same view category id. Critical maps to severity 1.0,
 * support to 0.34 and offer to marketing value 1.0. Any other type leaves both values at 0.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.Messages;

namespace PelviMex.AddOns.Inc.Common
{
    public class MessageWrapper : MessageWrapperBase
    {
        /// <summary>
        /// Same category id that MessageManagerAddOn loads its message add-ons from.
        /// </summary>
        public const string ViewCategoryIdStr = "PelviMex.AddOns.Inc.Messages";

        private readonly bool shouldNotify;
        public override bool ShouldNotify { get { return shouldNotify; } }

        private readonly double marketingValue;
        public override double MarketingValue { get { return marketingValue; } }

        private readonly double severity;
        public override double Severity { get { return severity; } }
        public override string ViewCategoryId { get { return ViewCategoryIdStr; } }

        public MessageWrapper(ITypeProvider addOn, ITypedMessage typedMessage)
            : base( addOn )
        {
            // Set for every wrapper, whatever its message type.
            shouldNotify = true;
            if (typedMessage.MessageType == typeof(MessageTypeCritical))
            {
                severity = 1.0;
                marketingValue = 0.0;
            }
            else if (typedMessage.MessageType == typeof(MessageTypeSupport))
            {
                severity = 0.34;
                marketingValue = 0.0;
            }
            else if (typedMessage.MessageType == typeof(MessageTypeOffer))
            {
                severity = 0.0;
                marketingValue = 1.0;
            }
        }
    }
}

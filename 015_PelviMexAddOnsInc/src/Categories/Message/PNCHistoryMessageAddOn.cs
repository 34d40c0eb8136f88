/*
 * Builds an offer message in the messages category that depends on system information having been
 * gathered. Its localized button opens the performance and configuration history page, and the
 * mini-summary string serves as its label.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class PNCHistoryMessageAddOn : SingletonPanelBase
    {
        public PNCHistoryMessageAddOn()
        {
            Body = GetLocalizedString("pncaddon.body");
            MessageType = typeof(MessageTypeOffer);
            Label = GetLocalizedString("pncaddon.minisummary");
            AddButton("PNC", GetLocalizedString("pncaddon.button"), () => Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage());
            BackgroundImage = @"inc\msgback-pnc.png";
        }
    }
}

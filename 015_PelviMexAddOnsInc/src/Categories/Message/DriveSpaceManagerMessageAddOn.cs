/*
 * Builds an offer message in the messages category whose localized button opens the disk utility
 * page. SetHost declines hosting for one configured customer value.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    public class DriveSpaceManagerMessageAddOn : SingletonPanelBase
    {
        public DriveSpaceManagerMessageAddOn()
        {
            Label = GetLocalizedString("dsmaddon.summary");
            MessageType = typeof(MessageTypeOffer);
            Body = GetLocalizedString("dsmaddon.body");
            AddButton("DSM", GetLocalizedString("dsmaddon.button"), () => Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage());
            BackgroundImage = @"inc\msgback-dsm.png";
        }

        public override bool SetHost(IHost ihost)
        {
            // For that customer the add-on is never hosted. Any other customer goes through base
            // hosting.
            if (Core.Instance.Configuration.Customer == "veldarex")
                return false;

            return base.SetHost(ihost);
        }
    }
}

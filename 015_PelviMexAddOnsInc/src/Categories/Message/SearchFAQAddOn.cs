/*
 * Builds a singleton support message whose single button carries the localized FAQ label and opens
 * the page named by the network.proxy.searchfaq setting.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    public class SearchFAQAddOn : SingletonPanelBase
    {
        public SearchFAQAddOn()
        {
            MessageType = typeof(MessageTypeSupport);
            // The setting is read inside the lambda, so its value is taken when the button is
            // clicked, not when the add-on is built.
            AddButton("SearchFAQ", Label, () => Core.Instance.ActionFactory.CreateLaunchWebPage(Core.Instance.Configuration.GetSetting("network.proxy.searchfaq")));
            BackgroundImage = @"inc\3w_faq_page.png";
        }

        protected override string Title
        {
            get { return ""; }
        }

        public override string Label
        {
            get
            {
                  return Core.Instance.Localization.GetString("search.faq.label");
            }
        }

        /// <summary>
        /// This is the reverse of DriveSpaceManagerMessageAddOn: the add-on is hosted only when the
        /// configured customer equals the tested value, and base hosting is not tried otherwise.
        /// </summary>
        public override bool SetHost(PelviMex.AddOn.IHost ihost)
        {
            return Core.Instance.Configuration.Customer == "veldarex" && base.SetHost(ihost);
        }
    }
}

/*
 * Adds a messages panel with two buttons, one opening a user guide chosen by chassis type and one
 * fetching a PDF reader installer. It attaches to a host only when the configured customer matches
 * one fixed value.
 */
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.AddOn;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [Singleton]
    [DependenciesAttribute(typeof(SystemInformationGathered))]
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    public class UserGuideAddOn : SingletonPanelBase
    {
        public UserGuideAddOn()
        {
            Label = Core.Instance.Localization.GetString("user.guide");
            MessageType = typeof(MessageTypeSupport);
            // The lambda defers the chassis check and action creation until the button is used;
            // the guide and its local file name are chosen together.
            AddButton("UserGuide", Label, () => Core.Instance.ActionFactory.CreateLaunchWebPageOrLocalResource(IsDesktop ? "http://support.vendor-site.example/download/faq/207371/desktop.pdf" : "http://support.vendor-site.example/download/faq/207371/note.pdf", IsDesktop ? "desktop.pdf" : "note.pdf", true));
            AddButton("AdobeReader", Core.Instance.Localization.GetString("get.adobe.reader"), () => Core.Instance.ActionFactory.CreateLaunchWebPageOrLocalResource("http://get.adobe.com/jp/reader/", "AdbeRdr_ja_JP.exe", true));
            BackgroundImage = @"inc\3w_user_guide.png";
        }

        public override bool SetHost(PelviMex.AddOn.IHost ihost)
        {
            // Short-circuits: for any other customer value, base.SetHost is never called and false
            // is returned.
            return Core.Instance.Configuration.Customer == "veldarex" && base.SetHost(ihost);
        }

        private static bool IsDesktop
        {
            get
            {
                // A null or any non-"Desktop" chassis value selects the second guide.
                return Core.Instance.SystemInformation.GetCustomProperty("ChassisType", null, false) == "Desktop";
            }
        }

        protected override string Title
        {
            get
            {
                // Empty title, so the panel shows no heading text.
                return "";
            }
        }
    }
}

/*
 * Builds a singleton support message, hosted only for the customer value tested in SetHost. Its
 * button opens a diagnostics page chosen by chassis type, with a local resource name passed
 * alongside.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Inc.Categories.Message
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<MessagesCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class SelfDiagsAddOn : SingletonPanelBase
    {
        public SelfDiagsAddOn()
        {
            Label = Core.Instance.Localization.GetString("self.help.diags");
            MessageType = typeof(MessageTypeSupport);
            // IsDesktop is evaluated inside the lambda, so the chassis type is read at click time.
            // A desktop chassis gets the desktop page; anything else, including a missing
            // property, gets the other page.
            AddButton("SelfHelpDiags", Label,
                      () =>
                          Core.Instance.ActionFactory.CreateLaunchWebPageOrLocalResource(
                              IsDesktop ? "http://check.diag-portal.example/front/page/DTOP" : "http://check.diag-portal.example/front/page/NTOP", "prime_diag.htm", true));
            BackgroundImage = @"inc\3w_self_diag.png";
        }

        public override bool SetHost(IHost ihost)
        {
            return Core.Instance.Configuration.Customer == "veldarex" && base.SetHost(ihost);
        }

        private static bool IsDesktop
        {
            get { return Core.Instance.SystemInformation.GetCustomProperty("ChassisType") == "Desktop"; }
        }

        protected override string Title
        {
            get { return ""; }
        }
    }
}

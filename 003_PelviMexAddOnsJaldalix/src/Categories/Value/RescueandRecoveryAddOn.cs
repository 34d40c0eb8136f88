/*
 * Shows the Rescue and Recovery value panel with one button that opens a web page. It is left
 * unhosted when the host's localization language is "ru" unless ForceShow is set. Like the other
 * value panels, it never counts as new.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the Rescue and Recovery panel.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    public class RescueandRecoveryAddOn : SingletonPanelBase, INewInfo
    {
        public RescueandRecoveryAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.RescueandRecovery.title");
            Body = GetLocalizedString("homepage.panel.RescueandRecovery.body");
            BackgroundImage = "rescue";
            AddButton(GetFormatedEnglishString("homepage.panel.RescueandRecovery.button.text"), GetLocalizedString("homepage.panel.RescueandRecovery.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://ad7f00f0-2a3d-012d-b978-12313d01e201"));
        }

        public override bool SetHost(IHost host)
        {
            // Reads the language from host.Core rather than Core.Instance. Any language other than
            // "ru" goes straight to base.SetHost, as does "ru" when ForceShow is on.
            if((host.Core.Localization.Language == "ru") && (!Configuration.ForceShow))
            {
                return(false);
            }
            else
            {
                return(base.SetHost(host));
            }
        }
        /// <summary>
        /// A false value makes MessageWrapper.IsNew skip the base new-state check.
        /// </summary>
        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

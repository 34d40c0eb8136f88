/*
 * Shows a welcome-category panel with a localized title, body and background image, plus one
 * button that opens a web page. It neither overrides SetHost nor implements INewInfo. It is
 * therefore hosted whenever the base class allows, and its new state comes from the base message
 * logic.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Welcome
{
    /// <summary>
    /// This add-on provides the panel to access Evritra Care
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<WelcomeCategoryType>))]
    public class EvritraCareAddOn : SingletonPanelBase
    {
		public EvritraCareAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.EvritraCare.title");
			Body = GetLocalizedString("homepage.panel.EvritraCare.body");
            BackgroundImage = "evritra_care";
            AddButton(GetFormatedEnglishString("homepage.panel.EvritraCare.button.text"), GetLocalizedString("homepage.panel.EvritraCare.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://f7ac2d41-af1b-444f-966a-bf948375fe0c"));
		}
    }
}

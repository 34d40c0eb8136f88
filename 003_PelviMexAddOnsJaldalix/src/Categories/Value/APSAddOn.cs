/*
 * Shows a value-category panel with a localized title, body and background image, plus one button
 * that opens a web page. Through INewInfo it reports that it can never be new, so
 * MessageWrapper.IsNew returns false for it and it never raises the new-message count.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the APS panel.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    public class APSAddOn : SingletonPanelBase, INewInfo
    {
        public APSAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.APS.title");
            Body = GetLocalizedString("homepage.panel.APS.body");
            BackgroundImage = "aps";
            // The button's lambda builds the launch action.
            AddButton(GetFormatedEnglishString("homepage.panel.APS.button.text"), GetLocalizedString("homepage.panel.APS.button.text"), () =>  Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://a878a200-2a3d-012d-b978-12313d01e201"));
        }

        /// <summary>
        /// MessageWrapper.IsNew checks this before deferring to its base.
        /// </summary>
        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

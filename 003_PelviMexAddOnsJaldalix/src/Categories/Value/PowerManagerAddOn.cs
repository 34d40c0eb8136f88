/*
 * Shows the power manager value panel, made of a localized title, body and background image plus
 * one web-page button. SetHost is not overridden, so it is hosted whenever the base class allows
 * it. It opts out of the new-message count through CanBeNew.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the power manager panel.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    public class PowerManagerAddOn : SingletonPanelBase, INewInfo
    {
        public PowerManagerAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.PowerManager.title");
            Body = GetLocalizedString("homepage.panel.PowerManager.body");
            BackgroundImage = "power manager";
            // The English caption is used for tracking and the localized one is displayed.
            AddButton(GetFormatedEnglishString("homepage.panel.PowerManager.button.text"), GetLocalizedString("homepage.panel.PowerManager.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://6113d210-2a3d-012d-b978-12313d01e201"));
      }

        /// <summary>
        /// MessageWrapper.IsNew returns false whenever this is false.
        /// </summary>
        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

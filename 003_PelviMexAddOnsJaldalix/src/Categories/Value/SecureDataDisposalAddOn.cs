/*
 * Shows the Secure Data Disposal value panel, made of a localized title, body and "sdd" background
 * image plus one web-page button. No host gating is added beyond the base class. CanBeNew is
 * false, so the panel never increments the new-message count.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the Secure Data Disposal panel.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    public class SecureDataDisposalAddOn : SingletonPanelBase, INewInfo
    {
        public SecureDataDisposalAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.SecureDataDisposal.title");
            Body = GetLocalizedString("homepage.panel.SecureDataDisposal.body");
            BackgroundImage = "sdd";
            // The lambda produces the launch action for the button.
            AddButton(GetFormatedEnglishString("homepage.panel.SecureDataDisposal.button.text"), GetLocalizedString("homepage.panel.SecureDataDisposal.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://7a935850-2a3d-012d-b978-12313d01e201"));
        }

        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

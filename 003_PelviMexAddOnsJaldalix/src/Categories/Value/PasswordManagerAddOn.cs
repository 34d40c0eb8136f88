/*
 * Shows the password manager value panel with one button that opens a web page. Its gating is the
 * same as FingerPrintReaderAddOn's: it is hosted only when the FingerprintReaderAvailable property
 * is "true" in any letter case, or when ForceShow is set. It depends on the FingerprintInfoReady
 * goal for that property.
 */
using System;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the password manager panel.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Dependencies(typeof(FingerprintInfoReady))]
    public class PasswordManagerAddOn : SingletonPanelBase, INewInfo
    {
        public PasswordManagerAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.PasswordManager.title");
            Body = GetLocalizedString("homepage.panel.PasswordManager.body");
            BackgroundImage = "password manager";
            AddButton(GetFormatedEnglishString("homepage.panel.PasswordManager.button.text"), GetLocalizedString("homepage.panel.PasswordManager.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://4430f950-2a3d-012d-b978-12313d01e201"));


        }
        /// <summary>
        /// Short-circuits, so base.SetHost runs only when ForceShow is set or the reader is
        /// reported available. Otherwise the panel is not hosted.
        /// </summary>
        public override bool SetHost(IHost ihost)
        {
            return (Configuration.ForceShow || Core.Instance.SystemInformation.GetCustomProperty("FingerprintReaderAvailable").ToLowerInvariant() == "true") && base.SetHost(ihost);
        }
        /// <summary>
        /// With false here, the panel never counts as a new message.
        /// </summary>
        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

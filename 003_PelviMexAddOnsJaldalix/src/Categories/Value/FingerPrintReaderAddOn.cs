/*
 * Shows the fingerprint reader value panel with one web-page button. It is hosted only when the
 * system reports a fingerprint reader or when ForceShow is set. The Dependencies attribute ties it
 * to the FingerprintInfoReady goal, which waits for the reader properties. CanBeNew being false
 * keeps the panel out of the new-message count.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;


namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    /// <summary>
    /// This add-on provides the fingerprint reader panel.
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<ValueCategoryType>))]
    [Singleton]
    [Dependencies(typeof(FingerprintInfoReady))]
    public class FingerPrintReaderAddOn : SingletonPanelBase, INewInfo
    {
        public FingerPrintReaderAddOn()
        {
            Priority = 9.9963612268365822;
            OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.FingerprintReader.title");
            Body = GetLocalizedString("homepage.panel.FingerprintReader.body");
            BackgroundImage = "fp reader";
            AddButton(GetFormatedEnglishString("homepage.panel.FingerprintReader.button.text"), GetLocalizedString("homepage.panel.FingerprintReader.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://e8a033e0-2a3d-012d-b978-12313d01e201"));
        }

        public override bool SetHost(IHost ihost)
        {
            // Compares case-insensitively, so "True" and "TRUE" both match. Any other value,
            // including an empty one, hides the panel. Base SetHost is reached only when the check
            // passes.
            return (Configuration.ForceShow || Core.Instance.SystemInformation.GetCustomProperty("FingerprintReaderAvailable").ToLowerInvariant() == "true") && base.SetHost(ihost);
        }

        /// <summary>
        /// Returning false makes MessageWrapper.IsNew report the panel as never new.
        /// </summary>
        public bool CanBeNew
        {
            get { return false; }
        }
    }
}

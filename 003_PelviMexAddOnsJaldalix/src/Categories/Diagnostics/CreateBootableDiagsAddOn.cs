/*
 * Adds a diagnostics action item showing a background image, two localized paragraphs and one
 * button that opens a proxy web page. SystemToolsActionItemBase calls SetTemplateData and
 * GetButtons while building the ActionItemTemplate. GetProposedStatus always reports None.
 */
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using System.IO;

namespace PelviMex.AddOns.Jaldalix.Categories.Diagnostics
{
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    public class CreateBootableDiagsAddOn : SystemToolsActionItemBase
    {
        public CreateBootableDiagsAddOn()
        {
            Priority = 2.3254984959506357;
            Label = GetLocalizedString("CreateBootableDiags.title");

            OmitFromLayout = false;
        }

        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            // Path.Combine joins the three parts with the platform separator, giving
            // scriptlets\backgrounds\CreateBootableDiags on Windows.
            templateData.Background = new ImageBackground(Path.Combine("scriptlets", "backgrounds", "CreateBootableDiags"));

            templateData.AddElement(new SimpleParagraph(GetLocalizedString("CreateBootableDiags.graph1")));
            templateData.AddElement(new SimpleParagraph(GetLocalizedString("CreateBootableDiags.graph2")));
        }
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            // The button and its action are created anew on each call.
            return new IViewNavigationLink[]{
                new Button(GetFormatedEnglishString("CreateBootableDiags.button1")) { Label = GetLocalizedString("CreateBootableDiags.button1"), Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://f9b6b050-2a3d-012d-b978-12313d01e201") }
            };
        }
        protected override System.Collections.Generic.KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // With a None status, GetModifiedNavigationLinks adds neither the ignore nor the
            // re-enable link, leaving only this item's one button.
            return new System.Collections.Generic.KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }
    }
}

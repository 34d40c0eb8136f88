/*
 * Adds an information-category item that shows a background and one explanation paragraph, always
 * reports Info status, and offers a single button that opens the disk utility page. The
 * class-level GUIDisplayed dependency and the priority value set its position and timing among the
 * other items, and OmitFromLayout is false so it stays in the layout.
 */
using System.Collections.Generic;
using PelviMex.AddOn;

using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;

namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	[Singleton]
	[Dependencies(typeof(GUIDisplayed))]
	[LogicalCategories(typeof(LogicalCategory<InformationCategoryType>))]
	public class DriveSpaceManagerAddOn : SystemToolsActionItemBase
	{
		public DriveSpaceManagerAddOn()
		{
			Priority = 6.007196259308037;
			Label = GetLocalizedString("DriveSpaceManager.title");
			OmitFromLayout = false;
		}


		protected override void SetTemplateData(ViewTemplateData templateData)
		{
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\DriveSpaceManager");
			templateData.AddElement(new SimpleParagraph(GetLocalizedString("DriveSpaceManager.explanation")));
		}


		protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
		{
			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "Info");
		}


		protected override IEnumerable<IViewNavigationLink> GetButtons()
		{
			// As in the other items, the button name comes from the English string and its label
			// from the localized one.
			return new []{new Button(GetFormatedEnglishString("DriveSpaceManager.button.launch"))  {Label = GetLocalizedString("DriveSpaceManager.button.launch"), Action = Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage()}};
		}
	}
}

/*
 * Adds an information-category item that shows a background and three localized bullet points,
 * always reports Info status, and offers one button that opens the performance and configuration
 * history page. Unlike the drive space item, the dependency is placed on AddBodyToContainer rather
 * than on the class, so only the body waits for the gathered system information.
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
	[LogicalCategories(typeof(LogicalCategory<InformationCategoryType>))]
	public class PerfAndConfigurationAddOn : SystemToolsActionItemBase
	{
		public PerfAndConfigurationAddOn()
		{
			Priority = 6.0027104880840945;
			Label = GetLocalizedString("PerformanceAndConfigueationHistory.title");
			OmitFromLayout = false;
		}


		/// <summary>
		/// Only calls the base; the SystemInformationGathered dependency attribute is attached to
		/// this override.
		/// </summary>
		[Dependencies(typeof(SystemInformationGathered))]
		public override void AddBodyToContainer(IViewContainer viewContainer)
		{
			base.AddBodyToContainer(viewContainer);
		}


		protected override void SetTemplateData(ViewTemplateData templateData)
		{
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\PerformanceAndConfigueationHistory");
			// The three bullets are built inline in fixed order 1, 2, 3 as a List2 element.
			templateData.AddElement(new List2 {Items = new []{new SimpleParagraph(GetLocalizedString("PerformanceAndConfigueationHistory.bullet.1")), new SimpleParagraph(GetLocalizedString("PerformanceAndConfigueationHistory.bullet.2")), new SimpleParagraph(GetLocalizedString("PerformanceAndConfigueationHistory.bullet.3"))}});
		}

		protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
		{
			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "Info");
		}


		protected override IEnumerable<IViewNavigationLink> GetButtons()
		{
			// The button name comes from the English string and its label from the localized one;
			// the action opens the history page.
			return new []{new Button(GetFormatedEnglishString("PerformanceAndConfigueationHistory.button.launch"))  {Label = GetLocalizedString("PerformanceAndConfigueationHistory.button.launch"), Action = Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage()}};
		}
	}
}

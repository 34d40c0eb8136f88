/*
 * Supplies a singleton support-category navigation link, labelled with the localized support text,
 * that opens a web page when activated.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;


namespace PelviMex.AddOns.Jaldalix.Categories.Link
{
	[Singleton()]
	[LogicalCategories(typeof(LogicalCategory<SupportCategoryType>))]
	public class SupportLinkAddOn : SingletonNavigationLinkBase
	{
		public SupportLinkAddOn()
			: base(LinkNavigationLinkStyle.Instance)
		{
			this.Priority = 1;
			this.Label = GetLocalizedString("SupportMessages.custommessage.text.support");
			// A Variant of "idea", in any letter case, selects the first proxy target; every other
			// variant gets the second.
			this.Action = Core.Instance.ActionFactory.CreateLaunchWebPage(Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" ? @"proxy://848d4282-1106-45e4-92a8-e876063a6007" : @"proxy://ee78c320-2ed0-012d-b979-12313d01e201");
		}
	}
}

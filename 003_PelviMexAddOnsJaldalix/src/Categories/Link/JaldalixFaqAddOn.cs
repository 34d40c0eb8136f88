/*
 * Supplies a singleton support-category navigation link, labelled with the localized FAQ text,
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
	public class JaldalixFaqAddOn : SingletonNavigationLinkBase
	{
		public JaldalixFaqAddOn()
			: base(LinkNavigationLinkStyle.Instance)
		{
			this.Priority = 1;
			this.Label = Core.Instance.Localization.GetAlternateString("scriptlets", "SupportMessages.custommessage.text.faq");
			// A Variant of "idea", in any letter case, selects the first proxy target; every other
			// variant gets the second.
			this.Action = Core.Instance.ActionFactory.CreateLaunchWebPage(Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" ? @"proxy://82f951a3-5e6d-4d95-923b-6faa4c10b26e" : @"proxy://9579fba0-2a3d-012d-b978-12313d01e201");
		}
	}
}

/*
 * Supplies a singleton support-category navigation link, labelled with the localized forums text,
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
	public class ForumLinkAddOn : SingletonNavigationLinkBase
	{
		public ForumLinkAddOn()
			: base(LinkNavigationLinkStyle.Instance)
		{
			this.Priority = 1;
			this.Label = Core.Instance.Localization.GetAlternateString("scriptlets", "SupportMessages.custommessage.text.forums");
			// A Variant of "idea", in any letter case, selects the first proxy target; every other
			// variant gets the second.
			this.Action = Core.Instance.ActionFactory.CreateLaunchWebPage(Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" ? @"proxy://4709ddb7-962f-4332-8e15-fcc0beed072f" : @"proxy://e3f40610-2a3d-012d-b978-12313d01e201");
		}
	}
}

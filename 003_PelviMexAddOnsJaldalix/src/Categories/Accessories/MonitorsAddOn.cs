using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class MonitorsAddOn : SingletonPanelBase, INewInfo
	{
		public MonitorsAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			Label = GetLocalizedString("homepage.panel.Monitors.title");
            Body = GetLocalizedString("homepage.panel.Monitors.body");
			BackgroundImage = "monitor";
			AddButton(GetFormatedEnglishString("homepage.panel.Monitors.button.text"), GetLocalizedString("homepage.panel.Monitors.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://d9d88360-2a3d-012d-b978-12313d01e201"));
		}

		/// <summary>
		/// Gets a value indicating whether this instance can be new.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance can be new; otherwise, <c>false</c>.
		/// </value>
		public bool CanBeNew
		{
			get
			{
				return false;
			}
		}
	}
}

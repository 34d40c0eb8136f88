using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class IntegratedSoftwareAddOn : SingletonPanelBase, INewInfo
	{
		public IntegratedSoftwareAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.IntegratedSoftware.title");
			Body = GetLocalizedString("homepage.panel.IntegratedSoftware.body");
			BackgroundImage = "integrated5";
			AddButton(GetFormatedEnglishString("homepage.panel.IntegratedSoftware.button.text"), GetLocalizedString("homepage.panel.IntegratedSoftware.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://7f59c9f0-2a3d-012d-b978-12313d01e201"));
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

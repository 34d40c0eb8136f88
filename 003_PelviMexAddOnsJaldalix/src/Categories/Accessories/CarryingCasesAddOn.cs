using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class CarryingCasesAddOn : SingletonPanelBase, INewInfo
	{
		public CarryingCasesAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			Label = GetLocalizedString("homepage.panel.CarryingCases.title");
            Body = GetLocalizedString("homepage.panel.CarryingCases.body");
			BackgroundImage = "carrying case";
			AddButton(GetFormatedEnglishString("homepage.panel.CarryingCases.button.text"), GetLocalizedString("homepage.panel.CarryingCases.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://bc3a6fa0-2a3d-012d-b978-12313d01e201"));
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

using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class KeyboardsandMiceAddOn : SingletonPanelBase, INewInfo
	{
		public KeyboardsandMiceAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			Label = GetLocalizedString("homepage.panel.KeyboardsandMice.title");
            Body = GetLocalizedString("homepage.panel.KeyboardsandMice.body");
			BackgroundImage = "keyboard-n";
			AddButton(GetFormatedEnglishString("homepage.panel.KeyboardsandMice.button.text"), GetLocalizedString("homepage.panel.KeyboardsandMice.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://dea1f1a0-2a3d-012d-b978-12313d01e201"));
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

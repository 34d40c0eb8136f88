using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class MemoryAddOn : SingletonPanelBase, INewInfo
	{
		public MemoryAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.Memory.title");
            Body = GetLocalizedString("homepage.panel.Memory.body");
			BackgroundImage = "memory-n";
			AddButton(GetFormatedEnglishString("homepage.panel.Memory.button.text"), GetLocalizedString("homepage.panel.Memory.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://685d16d0-2a4d-012d-b978-12313d01e201"));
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

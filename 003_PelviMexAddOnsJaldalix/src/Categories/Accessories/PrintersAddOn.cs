/*
 * Shows a homepage panel with one button that opens a proxy web page. The panel is limited to the
 * English localization unless ForceShow is set.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class PrintersAddOn : SingletonPanelBase, INewInfo
	{
		public PrintersAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			Label = GetLocalizedString("homepage.panel.Printers.title");
            Body = GetLocalizedString("homepage.panel.Printers.body");
			BackgroundImage = "printer";
			AddButton(GetFormatedEnglishString("homepage.panel.Printers.button.text"), GetLocalizedString("homepage.panel.Printers.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://9b2b3d80-2a3d-012d-b978-12313d01e201"));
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
		
        public override bool SetHost(PelviMex.AddOn.IHost host)
		{
			// Example: language "de" with ForceShow false returns false before base.SetHost runs,
			// so the base never receives the host. With "en", or with ForceShow set, the result is
			// whatever the base returns.
			if (host.Core.Localization.Language != "en" && !Configuration.ForceShow)
			{
				return false;
			}

			return base.SetHost(host);
		}
	}
}

/*
 * Shows a homepage panel whose single button launches a proxy web page through the core's action
 * factory. SetHost hides the panel for any localization other than English unless ForceShow is
 * set.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class VLSSSoftwareAddOn : SingletonPanelBase, INewInfo
	{
		public VLSSSoftwareAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			Label = GetLocalizedString("homepage.panel.VLSSoftware.title");
            Body = GetLocalizedString("homepage.panel.VLSSoftware.body");
			BackgroundImage = "software solution";
			// The first argument is the button's tracking name, taken from the English text; the
			// second is the localized label users see.
			AddButton(GetFormatedEnglishString("homepage.panel.VLSSoftware.button.text"), GetLocalizedString("homepage.panel.VLSSoftware.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://ce2cbe70-2a3d-012d-b978-12313d01e201"));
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
			// The language check comes first. With any language other than "en" and ForceShow off,
			// the method returns false without calling base.SetHost. Otherwise visibility is the
			// base's result.
			if (host.Core.Localization.Language != "en" && !Configuration.ForceShow)
			{
				return false;
			}

			return base.SetHost(host);
		}
	}
}

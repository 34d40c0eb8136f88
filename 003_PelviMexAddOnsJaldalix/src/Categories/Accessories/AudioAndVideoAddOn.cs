using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(PelviMex.Utilities.LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	[ProxyRequirements(true)]
	public class AudioAndVideoAddOn : SingletonPanelBase, INewInfo
	{
		public AudioAndVideoAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
			this.Label = GetLocalizedString("homepage.panel.AudioandVideo.title");

			Body = GetLocalizedString("homepage.panel.AudioandVideo.body");
			BackgroundImage = "audio and video";
			AddButton(GetFormatedEnglishString("homepage.panel.AudioandVideo.button.text"), GetLocalizedString("homepage.panel.AudioandVideo.button.text"), () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://c8e6c2d0-2a3d-012d-b978-12313d01e201"));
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

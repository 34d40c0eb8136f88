namespace PelviMex.AddOns.Pages.Home
{
	using PelviMex.AddOn;
	using Utilities.AddOn;

	/// <summary>
	/// The add-on for the Home Page
	/// </summary>
	[SingletonAttribute]
	public class HomePageAddOn : SingletonViewElementBase<HomePage>
	{
	}
}

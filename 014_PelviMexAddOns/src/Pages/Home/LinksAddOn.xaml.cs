namespace PelviMex.AddOns.Pages.Home
{
	using PelviMex.AddOn;
	using Utilities.AddOn;

	/// <summary>
	/// The add-on for the links section of the Home Page.
	/// </summary>
	[SingletonAttribute]
	public class LinksAddOn : SingletonViewElementBase<Links>
	{
	}
}

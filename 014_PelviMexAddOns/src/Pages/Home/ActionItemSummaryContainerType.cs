/*
 * Marker type: its single shared Instance is what ActionItemSummaryContainer reports as its view
 * container type.
 */
namespace PelviMex.AddOns.Pages.Home
{
	using PelviMex.AddOn;

	/// <summary>
	/// Description of ActionItemSummaryContainerType.
	/// </summary>
	public class ActionItemSummaryContainerType : IViewContainerType, ITypeIsIdentity
	{
		public static readonly IViewContainerType Instance = new ActionItemSummaryContainerType();
	}
}

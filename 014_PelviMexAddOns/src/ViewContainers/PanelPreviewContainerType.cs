/*
 * Shared instance that identifies the panel preview container type.
 */
namespace PelviMex.AddOns.ViewContainers
{
	using AddOn;

	public class PanelPreviewContainerType : IViewContainerType
	{
		public static PanelPreviewContainerType Instance = new PanelPreviewContainerType();
	}
}

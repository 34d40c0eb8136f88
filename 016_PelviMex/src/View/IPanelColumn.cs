/*
 * Column description for panels, giving a content element, an Auto or Star width and the vertical
 * placement of the content.
 */
namespace PelviMex.View
{
    public enum VerticalPlacement
    {
        Top, Center, Bottom
    }

    public enum PanelUnitType
    {
        Auto,
        Star
    }

    public interface IPanelColumn
    {
        PelviMex.AddOn.IUIElement Content { get; }
        PanelUnitType Width { get; }
        VerticalPlacement ContentPlacement { get; }
    }
}

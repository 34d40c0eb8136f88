/*
 * Marker type whose one shared Instance identifies the add-on panel container kind.
 */
namespace wpfview.views.CustomControls
{
    using PelviMex;
    using PelviMex.AddOn;

    public class AddOnPanelContainerType : IViewContainerType, ITypeIsIdentity
    {
        public static readonly IViewContainerType Instance = new AddOnPanelContainerType();
    }
}

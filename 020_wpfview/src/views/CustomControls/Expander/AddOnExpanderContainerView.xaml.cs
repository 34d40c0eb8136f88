/*
 * Defines a marker type with no members of its own and exposes one shared static instance of it.
 */
namespace wpfview.views.CustomControls.Expander
{
  public class AddOnExpanderContainerType : PelviMex.AddOn.IViewContainerType, PelviMex.ITypeIsIdentity
  {
    public static readonly PelviMex.AddOn.IViewContainerType Instance = new AddOnExpanderContainerType();
  }
}

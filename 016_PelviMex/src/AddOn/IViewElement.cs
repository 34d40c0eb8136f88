/*
 * An identity-typed element that exposes its UI element as an untyped object.
 */
namespace PelviMex.AddOn
{
    public interface IViewElement : ITypeIsIdentity {
        object UIElement { get; }
    }
}

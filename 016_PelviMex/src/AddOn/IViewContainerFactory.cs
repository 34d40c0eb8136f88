/*
 * Builds an IViewContainer for a given message wrapper.
 */
namespace PelviMex.AddOn
{
    public interface IViewContainerFactory
    {
        IViewContainer CreateViewContainer(IMessageWrapper message);
    }
}

/*
 * Empty interface that declares no members, so implementing it requires nothing.
 */
namespace PelviMex.AddOn
{
    public interface IViewContainerType
    {
    }
}

/*
 * Registry of type providers that are added and found by identifier.
 */
namespace PelviMex
{
    public interface IProviders
    {
        void Add(ITypeProvider provider);
        ITypeProvider FindById(IProcessUniqueIdentification id);
    }
}

/*
 * Adds a readable name to a process-unique identifier.
 */
namespace PelviMex
{
    public interface IContextUniqueIdentification : IProcessUniqueIdentification
    {
        string Name { get; }
    }
}

/*
 * Points to another object by its IProcessUniqueIdentification.
 */
namespace PelviMex.AddOn {
    public interface ITarget {
        IProcessUniqueIdentification Target { get; }
    }
}

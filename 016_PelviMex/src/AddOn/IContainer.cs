/*
 * A generic holder with a single settable Content of type T.
 */
namespace PelviMex.AddOn {
    public interface IContainer<T> {
        T Content { get; set; }
    }
}

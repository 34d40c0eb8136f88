/*
 * A settable current index whose type is chosen by the implementer.
 */
namespace PelviMex.AddOn {
    public interface IIndexed<TIndexType> {
        TIndexType CurrentIndex { get; set; }
    }
}

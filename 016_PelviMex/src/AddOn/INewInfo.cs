/*
 * Exposes a CanBeNew flag for an object.
 */
namespace PelviMex.AddOn {
    public interface INewInfo { 
        bool CanBeNew { get; }
    }
}

/*
 * A settable flag recording whether an object was notified.
 */
namespace PelviMex.AddOn {
    public interface INotified {
        bool Notified { get; set; }
    }
}

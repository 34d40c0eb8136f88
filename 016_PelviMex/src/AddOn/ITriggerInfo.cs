/*
 * Reports whether something triggers, the reason, and the ID it concerns.
 */
namespace PelviMex.AddOn {
    public interface ITriggerInfo {
        bool Triggers { get; }
        string Reason { get; }
        IContextUniqueIdentification Id { get; }
    }
}

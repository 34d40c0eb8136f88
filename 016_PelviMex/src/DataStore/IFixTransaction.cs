/*
 * Declares a session's fix transaction, which carries a restore point uuid, starts individual
 * fixes and is then ended.
 */
namespace PelviMex.DataStore
{
    public interface IFixTransaction
    {
        long SessionId { get; }
        long FixTransactionId { get; }

        long StartTime { get; }
        long? EndTime { get; }

        string RestorePointUuid { get; }

        IFix StartFix(AddOn.IFixAction fix);

        bool End();
    }
}

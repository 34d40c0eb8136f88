/*
 * Declares one recorded fix action in a session: its ids, fix type, start and nullable end time,
 * summary, result and status. End finishes it from an IFixAction.
 */
namespace PelviMex.DataStore
{
    public interface IFix
    {
        // Ids
        long SessionId { get; }
        long FixActionId { get; }
        string FixTypeUuid { get; }

        long StartTime { get; }
        long? EndTime { get; }

        string Summary { get; }
        string Result { get; }
        AddOn.FixActionStatus Status { get; }

        bool End(AddOn.IFixAction fixAction);
    }
}

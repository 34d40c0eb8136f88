/*
 * An identified tracking record that links an add-on, a previous event ID and a status.
 */
namespace PelviMex.AddOn
{
    public interface IEventTrackingData : IProcessUniqueIdentification
    {
        IProcessUniqueIdentification AddOn { get; }
        string PreviousEventId { get; }
        ActionItemStatus Status { get; }
    }
}

/*
 * Exposes tracking data as a single XML string.
 */
namespace PelviMex.AddOn
{
    public interface IRawTrackingData
    {
        string XmlData { get; }
    }
}

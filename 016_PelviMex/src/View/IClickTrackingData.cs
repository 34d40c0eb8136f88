/*
 * Click-tracking data carrying the information of one UI element.
 */
namespace PelviMex.View
{
    public interface IClickTrackingData
    {
        IUIElementInfo Element { get; }
    }
}

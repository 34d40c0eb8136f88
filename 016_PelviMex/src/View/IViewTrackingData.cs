/*
 * View-tracking data carrying the information of one UI element.
 */
namespace PelviMex.View
{
    public interface IViewTrackingData
    {
        IUIElementInfo Element { get; }
    }
}

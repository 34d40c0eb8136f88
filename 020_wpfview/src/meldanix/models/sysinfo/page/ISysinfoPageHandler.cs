using PelviMex.Actions;

namespace meldanix.models.sysinfo.page
{
    /// <summary>
    /// Receives the system-information page as SysinfoPageIterator walks it: sections hold devices, devices hold
    /// properties and sub-devices; each Handle* call is closed by its End* call.
    /// </summary>
    public interface ISysinfoPageHandler
    {
        bool CanHandleNonUISection { get; }
        void HandleSection(string title, string description, string imageName);
        void HandleSection(string title, string description, string imageName, string trackName);
        void EndSection();
        void HandleDevice(string title, zalnono.Device device);
        void EndDevice();
        void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo);
        void HandleProperty(string key, string title, zalnono.Table value, string guid, bool isDetailedInfo);
        void EndProperty();
        void HandleTool(string title, string description, string trackingId, IAction action);
        void IterationCompleted();
    }
}

namespace meldanix.views.pages.sysinfo.uihelper
{
    /// <summary>Receives the history part of a system-information page: its system events.</summary>
    public interface ISystemEventsPageHanlder
    {
        void HandleHistory(string title, string imageName, string trackName);
        void EndHistory();
        void HandleSystemEvent(System.DateTime time, string type, string message);
        void EndSystemEvent();
    }
}

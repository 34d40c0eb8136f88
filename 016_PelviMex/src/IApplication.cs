namespace PelviMex
{
    public interface IApplication
    {
        string DataDirectory { get; }
        string RootDataDirectory { get; }
        string MachineGuid { get; }

        void DumpTrackingData(PelviMex.View.IUIElementInfo info, PelviMex.Actions.IAction action);
        
        /// <summary>
        /// Returns whether or not this PC is entitled for Support Assist goodies.
        /// </summary>
        bool IsAuthenticated { get; }
        void RelaunchAfterSilentEnumeration(string startLocation);
        bool IsUpdateAvailable { get; }
    }
}

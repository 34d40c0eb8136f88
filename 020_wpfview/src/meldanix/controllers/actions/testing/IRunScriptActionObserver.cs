namespace meldanix.controllers.actions.testing
{
    /// <summary>What a page showing a script run is told when the run ends.</summary>
    public interface IRunScriptActionObserver
    {
        void OnScriptFinishedRunning();
    }
}

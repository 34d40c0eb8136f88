/*
 * Runs a script given as an object and reports its lifecycle through State and OnStateChanged;
 * AbortCurrentScript stops the script that is running.
 */
namespace PelviMex
{
    public enum ScriptManagerState
    {
        NotRunning,
        Running,
        EngineShutdown,
        Aborting

    };

    public interface IScriptManager
    {
        ScriptManagerState State { get; }
        event ExecuteOperationDelegate OnStateChanged;
        object CurrentScript { get; }
        bool RunScript(object script);
        void AbortCurrentScript();
    }
}

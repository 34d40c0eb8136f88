/*
 * Defines a generic state machine with a settable State and a change event, and a manager holding
 * the script-running flag and the agent manager.
 */
namespace PelviMex
{
    public interface IStateMachine<T>
    {
        T State { get; set; }
        event ExecuteOperationDelegate OnStateChanged;
    }

    public interface IStateManager
    {
        IStateMachine<bool> ScriptRunningStateMachine { get; }

        IApplicationManager SupportAssistAgentManager { get; set; }
    }
}

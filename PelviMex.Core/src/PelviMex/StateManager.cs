namespace PelviMex
{
    /// <summary>The program-wide states: whether a diagnostics script is running.</summary>
    public class StateManager : IStateManager
    {
        private readonly StateMachine<bool> _scriptRunning = new StateMachine<bool>();

        public IStateMachine<bool> ScriptRunningStateMachine
        {
            get { return _scriptRunning; }
        }

        public IApplicationManager SupportAssistAgentManager { get; set; }
    }
}

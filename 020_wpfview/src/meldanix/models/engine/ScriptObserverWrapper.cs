/*
 * Turns the engine's script callbacks into one C# event. Each overridden callback maps to a
 * ScriptEventType, and Tell raises OnScriptStateChange with a new args object holding the type and
 * the script. Handlers run synchronously inside the engine's callback, on the thread the engine
 * calls from.
 */
using zalnono;

namespace meldanix.models.engine
{
    /// <summary>
    /// An engine script observer that passes the script's start, passes, end, abort and time-out on as one
    /// OnScriptStateChange event.
    /// </summary>
    public class ScriptObserverWrapper : ScriptObserver
    {
        public delegate void ScriptStateChangeHandler(object source, IScriptStateChangeEvent args);

        public event ScriptStateChangeHandler OnScriptStateChange;

        /// <summary>
        /// Private, so subscribers see the args only through the read-only interface.
        /// </summary>
        private class ScriptStateChangeEvent : IScriptStateChangeEvent
        {
            public ScriptEventType Type { get; set; }
            public Script Script { get; set; }
        }

        private void Tell(ScriptEventType type, Script script)
        {
            // Copying the event to a local before the null check means a handler removed on
            // another thread between check and call can't cause a null call. With no subscriber,
            // the callback does nothing.
            ScriptStateChangeHandler handler = OnScriptStateChange;
            if (handler != null)
            {
                handler(this, new ScriptStateChangeEvent { Type = type, Script = script });
            }
        }

        public override void handleScriptStart(Script script) { Tell(ScriptEventType.SCRIPT_START, script); }
        /// <summary>
        /// Pass start and pass finish are reported under the test-run member names of
        /// ScriptEventType.
        /// </summary>
        public override void handlePassStart(Script script) { Tell(ScriptEventType.TEST_RUN_START_STAGED, script); }
        public override void handlePassFinished(Script script) { Tell(ScriptEventType.TEST_RUN_COMPLETE, script); }
        public override void handleScriptAborted(Script script) { Tell(ScriptEventType.SCRIPT_ABORTED, script); }
        public override void handleScriptMaxTimeExceeded(Script script) { Tell(ScriptEventType.SCRIPT_TIMEOUT, script); }
        public override void handleScriptFinished(Script script) { Tell(ScriptEventType.SCRIPT_COMPLETE, script); }
    }
}

/*
 * Executing aborts the script given at construction; the action keeps no other state.
 */
using zalnono;

namespace meldanix.controllers.actions.testing
{
    /// <summary>Stops a running script (the page's Cancel button).</summary>
    public class AbortScriptAction : ActionForUIElementBase
    {
        private readonly Script _script;

        public AbortScriptAction(Script script)
        {
            _script = script;
        }

        public override void Execute()
        {
            _script.abort();
        }
    }
}

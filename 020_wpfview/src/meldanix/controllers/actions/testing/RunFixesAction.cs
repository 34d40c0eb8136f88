using System.Collections.Generic;
using System.Threading;
using PelviMex.AddOn;

namespace meldanix.controllers.actions.testing
{
    /// <summary>Runs the chosen fixes one after another on a worker thread; each fix reports its own status.</summary>
    public class RunFixesAction : ActionForUIElementBase
    {
        private readonly List<IFixAction> _fixActions;

        public RunFixesAction(IEnumerable<IFixAction> fixActions)
        {
            _fixActions = new List<IFixAction>(fixActions);
        }

        public override void Execute()
        {
            new Thread(() => _fixActions.ForEach(fix => fix.Execute())) { IsBackground = true, Name = "RunFixesAction" }.Start();
        }
    }
}

/*
 * Wraps an action for preview use. Execute, CanExecute and HeaderString pass straight through to
 * it, and a display title and a tag are added. The tag is given as an ElementTagHelper but exposed
 * only as object.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.IO;
using PelviMex.Actions;
using PelviMex.View;

namespace wpfview.controllers.actions.utility
{
    class PreviewAction : IPreviewAction
    {
        private readonly IAction action;
        public string ActionTitle { get; private set; }
        public object Tag { get; private set; }

        public PreviewAction(IAction action, ElementTagHelper tag, string actionString)
        {
            this.action = action;
            Tag = tag;
            ActionTitle = actionString;
        }

        public void Execute()
        {
            this.action.Execute();
        }

        public string HeaderString
        {
            get
            {
                return action.HeaderString;
            }
        }

        public bool CanExecute()
        {
            return action.CanExecute();
        }
    }
}

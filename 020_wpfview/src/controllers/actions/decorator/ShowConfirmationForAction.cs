/*
 * Runs a wrapped action only after the user confirms it. Execute shows an OK/Cancel confirmation
 * box with the stored title and message, and passes the wrapped action to the main action manager
 * only when OK comes back.
 */
using PelviMex.View;
using meldanix.controllers;
using PelviMex;
using meldanix.controllers.actions;

namespace wpfview.controllers.actions.decorator {
    class ShowConfirmationForAction : ActionForUIElementBase {

        private readonly PelviMex.Actions.IAction action;
        private readonly string message;
        private readonly string title;

        public ShowConfirmationForAction(string title, string message, PelviMex.Actions.IAction action) {
            this.action = action;
            this.message = message;
            this.title = title;
        }

        public override void Execute() {
            if (MainController.Instance.ViewController.ShowMessageBox(message, title, MELDANIXMessageBoxOption.OkCancel, MELDANIXMessageBoxLook.Info, MELDANIXMessageBoxType.Confirmation) == MELDANIXMessageBoxReturn.OK) {
                MainController.Instance.ActionManager.Execute(action);
            }
        }

        /// <summary>
        /// This reports true in every case; the wrapped action's own state is not consulted.
        /// </summary>
        public override bool CanExecute() {
            return true;
        }
    }
}

/*
 * Wraps an OK/Cancel modal prompt: the constructor stores the title, message and callbacks, and
 * Show builds the prompt through the action factory and runs it on the UI thread.
 */
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;
using System;

namespace wpfview.controllers.dialogs
{
    /*
     * Provides a generic modal prompt with okay and cancel
     * options.
     */
    class OkayCancelModalDialog
    {
        private readonly string _title;
        private readonly string _message;
        private readonly Action  _onOkay;
        private readonly Action  _onCancel;

        public OkayCancelModalDialog(string title, string message, Action onOkay, Action onCancel = null)
        {
            _title = title;
            _message = message;
            _onOkay = onOkay;
            // A missing cancel callback becomes a no-op, so the prompt's second delegate can
            // always be invoked.
            _onCancel = onCancel ?? (() => { });
        }

        public void Show()
        {
            // When called off the UI thread, Show queues itself onto the UI thread and returns at
            // once, so the prompt appears later.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(Show);
                return;
            }

            // The delegates are passed okay first, then cancel.
            var modalDialog = Core.Instance.ActionFactory.CreateModalPrompt(
                _title,
                _message,
                MELDANIXMessageBoxOption.OkCancel,
                new[]
                    {
                        new ExecuteOperationDelegate(() =>
                                                         {
                                                             _onOkay();
                                                         }),
                        new ExecuteOperationDelegate(() => 
                                                         {
                                                             _onCancel();
                                                         })
                    });

            Core.Instance.ActionManager.ExecuteWithoutTracking(modalDialog);
        }
    }
}

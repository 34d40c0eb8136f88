/*
 * Shows a modal message box with a given title, message and button set, then invokes one of the
 * supplied callbacks according to the result. Execute first checks that the number of callbacks
 * matches the buttons of the chosen option and does nothing if it does not. Callbacks are picked
 * by their position in the collection, so their order matters. The action can execute only when
 * the main page style is modern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;
using ExecuteOperationDelegate = PelviMex.ExecuteOperationDelegate;

namespace wpfview.controllers.actions.utility
{
    public class ModalPromptAction : ActionForUIElementBase
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(ModalPromptAction));
        readonly string title;
        readonly string message;
        readonly MELDANIXMessageBoxOption options;
        /// <summary>
        /// Count, First and ElementAt may each enumerate this again, so a lazily built sequence
        /// must yield the same items in the same order every time.
        /// </summary>
        readonly IEnumerable<ExecuteOperationDelegate> callbacks;

        public ModalPromptAction(string title,
                                       string message,
                                       MELDANIXMessageBoxOption options,
                                       IEnumerable<ExecuteOperationDelegate> callbacks)
        {
            this.title = title;
            this.message = message;
            this.options = options;
            this.callbacks = callbacks;
        }

        private bool SanityCheckPrerequisites()
        {
            int numDelegates = callbacks.Count();
            // Required counts: OK needs 1; OKCancel, RetryCancel and YesNo need 2; YesNoCancel
            // needs 3; CancelTryContinue needs 4. An option not listed here passes with any count.
            switch (options)
            {
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_OK:
                    if (numDelegates != 1)
                    {
                        Log.Error("Delegate collection length doesn't match number of user options (1)");
                        return false;
                    }
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_OKCancel:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_RetryCancel:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNo:
                    if (numDelegates != 2)
                    {
                        Log.Error("Delegate collection length doesn't match number of user options (2)");
                        return false;
                    }
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNoCancel:
                    if (numDelegates != 3)
                    {
                        Log.Error("Delegate collection length doesn't match number of user options (3)");
                        return false;
                    }
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_CancelTryContinue:
                    if (numDelegates != 4)
                    {
                        Log.Error("Delegate collection length doesn't match number of user options (4)");
                        return false;
                    }
                    break;
            }
            return true;
        }
     
        public override void Execute()
        {
            if (!SanityCheckPrerequisites())
                return;

            var result = MainController.Instance.ViewController.ShowMessageBox(message, title, options);
            // An option not handled below still shows the message box but invokes no callback.
            switch (options)
            {
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_OK:
                    callbacks.First()();
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_OKCancel:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNo:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_RetryCancel:
                    // Result values 7, 5 and 6 go to the first callback and every other value to
                    // the second; for example, 6 calls callbacks[0] and 2 calls callbacks[1].
                    if ((int) result == 7 || (int) result == 5 || (int) result == 6)
                        callbacks.First()();
                    else
                        callbacks.ElementAt(1)();
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNoCancel:
                    // Result 3 calls the second callback, 7 calls the first, and any other value
                    // calls the third.
                    if ((int)result == 3)
                        callbacks.ElementAt(1)();
                    else if ((int)result == 7)
                        callbacks.First()();
                    else
                        callbacks.ElementAt(2)();
                    break;
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_CancelTryContinue:
                    // Here 7 calls the first callback, 3 the second, 6 the third, and any other
                    // result the fourth.
                    if ((int)result == 7)
                        callbacks.First()();
                    else if ((int)result == 3)
                        callbacks.ElementAt(1)();
                    else if ((int)result == 6)
                        callbacks.ElementAt(2)();
                    else
                        callbacks.ElementAt(3)();
                    break;
            }
        }

        public override bool CanExecute()
        {
            return AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PAGE_STYLE_MODERN;
        }
    }
}

/*
 * Shows a RENBELIX message dialog whose buttons come from a list of key and text pairs, then runs
 * the callback at the same position as the button the user chose. Execute first checks that
 * buttons and callbacks are equal in count, then shows the dialog on the UI thread. After the
 * dialog closes, the chosen callback runs on a thread pool thread. The button key is the id that
 * links the dialog's output back to its callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;

using PelviMex;

using wpfview.views.helpers;
using wpfview.views.windows.dialogs;
using wpfview.views.windows.main;

namespace wpfview.controllers.actions.utility
{
    /// <summary> InputType.Checkbox is currently hardcoded as the input type
    ///     for the modal prompt dialog as this is a generic modal prompt.
    /// </summary>
    public class CustomButtonsModalPromptAction : ActionForUIElementBase
    {
        private static readonly ILog Log = PelviMex.Core.Instance.GetLogger(typeof(CustomButtonsModalPromptAction));

        private readonly string _title;

        private readonly string _message;

        private readonly IEnumerable<KeyValuePair<string, string>> _buttons;

        private readonly IEnumerable<ExecuteOperationDelegate> _callbacks;

        private readonly int _selectedButtonIndex;

        public CustomButtonsModalPromptAction(string title,
            string message,
            IEnumerable<KeyValuePair<string, string>> buttons,
            IEnumerable<ExecuteOperationDelegate> callbacks,
            int selectedButtonIndex = 0)
        {
            _title = title;
            _message = message;
            _buttons = buttons;
            _callbacks = callbacks;
            _selectedButtonIndex = selectedButtonIndex;
        }

        /// <summary>
        /// Button i pairs with callback i, so a count mismatch is logged and Execute returns
        /// without showing anything.
        /// </summary>
        private bool SanityCheckPrerequisites()
        {
            int callbackCount = _callbacks.Count();
            int buttonCount = _buttons.Count();

            if (callbackCount != buttonCount)
            {
                Log.Error("Button count does not match callback delegate count.");
                return false;
            }

            return true;
        }

        public override void Execute()
        {
            if (!SanityCheckPrerequisites())
            {
                return;
            }

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(ShowDialog);
            }
            else
            {
                ShowDialog();
            }
        }

        private void ShowDialog()
        {
            var content = new List<RENBELIXMessageDialog.DialogOption>();

            var buttonList = new List<RENBELIXMessageDialog.DialogOption>();

            // Only the button whose index equals _selectedButtonIndex is flagged true; an index
            // outside the list flags none.
            for (int i = 0; i < _buttons.Count(); i++)
            {
                KeyValuePair<string, string> button = _buttons.ElementAt(i);
                if (i == _selectedButtonIndex)
                {
                    buttonList.Add(new RENBELIXMessageDialog.DialogOption(button.Key, button.Value, true));
                }
                else
                {
                    buttonList.Add(new RENBELIXMessageDialog.DialogOption(button.Key, button.Value, false));
                }
            }

            // The content list is passed empty, so the dialog gets no options besides the buttons.
            var messageDialog = new RENBELIXMessageDialog(_title, _message, RENBELIXMessageDialog.InputType.Checkbox, content, buttonList, Orientation.Horizontal, null);

            // Get native WPF window instance
            Window mainWindow = Application.Current.MainWindow;

            // Get top left screen position of the mainWindow
            Point screenPosition = mainWindow.PointToScreen(new Point(0, 0));

            messageDialog.Width = mainWindow.RenderSize.Width;
            // PointToScreen gives device pixels, so dividing by the DPI scaling factor converts to
            // WPF units. With screen Y 100 and factor 1.5, the top is (100 + 60) / 1.5 ≈ 106.7,
            // which places the dialog 60 device pixels below the main window's top edge.
            messageDialog.Top = ((screenPosition.Y + 60) / HDPIUtility.WPFDPIScalingFactor.Y);
            messageDialog.Left = (screenPosition.X / HDPIUtility.WPFDPIScalingFactor.X);

            var win = mainWindow as RENBELIXWindow;
            if (win != null)
            {
                win.ApplyDarkLayer();
            }

            messageDialog.ShowDialog();

            if (win != null)
            {
                win.RemoveDarkLayer();
            }

            // Queued to the thread pool so the callback does not run on the UI thread.
            System.Threading.ThreadPool.QueueUserWorkItem(
                ExecuteCallback, messageDialog.SelectedOutputOption);
        }

        private void ExecuteCallback(object selectedButtonId)
        {
            var buttonId = selectedButtonId.ToString();

            Log.Debug("The user selected the BRD button '" + buttonId + "'");

            // Maps the chosen key back to a position. With keys "yes" and "no" and the user
            // choosing "no", the index is 1 and the second callback runs; with duplicate keys, the
            // first match wins.
            int index = _buttons.ToList().FindIndex(b => b.Key == buttonId);

            _callbacks.ElementAt(index)();
        }

        public override bool CanExecute()
        {
            return AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX;
        }
    }
}

/*
 * Shows a generic RENBELIX information dialog with a title, name, cancel text and arbitrary
 * content, modally over the main window. Execute moves the work to the UI thread when called from
 * another thread. CanExecute allows the action only under the RENBELIX page style, while Execute
 * does not check that itself.
 */
using System.Windows;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;
using PelviMex;
using wpfview.views.windows.dialogs;
using wpfview.views.windows.main;

namespace wpfview.controllers.actions.utility
{
    public class CreateInformationModalAction : ActionForUIElementBase
    {
        private static readonly ILog Log = PelviMex.Core.Instance.GetLogger(typeof(CreateInformationModalAction));

        private readonly bool _maximizeButtonVisible;
        private readonly string _title;
        private readonly string _name;
        private readonly string _cancelButtonText;
        private readonly UIElement _content;

        public CreateInformationModalAction(bool maximizeButtonVisible, string title, string name,
            string cancelButtonText, UIElement content)
        {
            _maximizeButtonVisible = maximizeButtonVisible;
            _title = title;
            _name = name;
            _cancelButtonText = cancelButtonText;
            _content = content;
        }

        public override void Execute()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                // WPF windows must be created on the UI thread, so off-thread calls queue
                // ShowDialog there instead of running it directly.
                Core.Instance.UISynchronization.QueueTask(ShowDialog);
            }
            else
            {
                ShowDialog();
            }
        }

        private void ShowDialog()
        {
            var dialog = new RenbelixGenericInfoDialog(_maximizeButtonVisible, _title, _name, _cancelButtonText, _content);

            // The dark layer is applied only when the main window is a RENBELIXWindow, and it is
            // removed after ShowDialog returns, which happens when the dialog closes.
            var win = Application.Current.MainWindow as RENBELIXWindow;
            if (win != null)
            {
                win.ApplyDarkLayer();
            }
            dialog.ShowDialog();
            if (win != null)
            {
                win.RemoveDarkLayer();
            }
        }

        public override bool CanExecute()
        {
            return AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX;
        }
    }
}

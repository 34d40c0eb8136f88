/*
 * Toast content with a settable status image, title, description, action text and severity, plus
 * events for the action click and for closing.
 */
using PelviMex.Actions;
using System.Windows.Media.Animation;

namespace PelviMex.View
{
    public interface IToastBody
    {
        IAction Action { get; set; }

        string StatusImage { get; set; }

        string StatusTitle { get; set; }

        string StatusDescription { get; set; }

        string ActionText { get; set; }

        Severity ToastSeverity { get; set; }

        void UpdateBrushes();

        event ExecuteOperationDelegate ActionClicked;

        event ExecuteOperationDelegate Closed;
    }
}

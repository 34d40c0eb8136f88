using PelviMex.Actions;
using System.Collections.Generic;

namespace PelviMex.View
{
    public interface IToastWindow
    {
        IToastBody Body { get; }
        IAction Action { get; set; }
        int TimeoutInSeconds { get; set; }
        bool IsExpanded { set; }
        string ToastType { get; set; }
        /// <summary>
        /// When this is called the window does a synchronous dialog and handles the timeout for hiding it.
        /// </summary>
        bool? ShowDialogWithTimeout();

        void SetVisibleMessages(IEnumerable<AddOn.IMessageWrapper> visibleMessages);
    }
}

using PelviMex;
using PelviMex.Actions;
using PelviMex.View;

namespace meldanix.interfaces
{
    public enum CursorTypes
    {
        Normal,
        Wait,
        hand,
        arrow = Normal,
        Arrow = Normal,
        NORMAL = Normal,
        SPINNING = Wait
    }

    /// <summary>
    /// The program's user interface, as the controllers drive it.
    /// </summary>
    public interface IViewController
    {
        IActionFactory ActionFactory { get; }
        INavigationManager NavigationManager { get; }
        IPageManager PageManager { get; }

        /// <summary>Opens the main window and runs the user interface until the program ends.</summary>
        void Start();

        bool InvokeRequired { get; }
        void QueueAsynchronousProcess(ExecuteOperationDelegate process);
        void Invoke(ExecuteOperationDelegate process);
        /// <summary>Runs the method with the arguments on the user interface's thread and waits for it.</summary>
        void Invoke(System.Delegate method, params object[] args);

        void SetPage(object page);
        /// <summary>The user interface has a page of that name (home, support, settings, ...).</summary>
        bool PageExists(string pageName);
        /// <summary>Shows the page of that name.</summary>
        void LoadDesignatedPage(string pageName);
        /// <summary>Shows or hides the parts of the main window's layout as the page asks.</summary>
        void SetLayoutRequirement(PelviMex.Actions.ILayoutRequirement requirement);
        void SetCursor(CursorTypes cursor);

        /// <summary>The first page the program starts on has been shown.</summary>
        void OnStartPageShown();
        /// <summary>Lets the user use the sub-link panel and the header bar, or not (while a script runs).</summary>
        void SetEnabledStateOfSublinkPanel(bool enabled);
        void SetEnabledStateOfHeaderBar(bool enabled);

        /// <summary>The size class of the main window, which dialogs and pages follow.</summary>
        FormFactor CurrentFormFactor { get; }
        event System.EventHandler<FormFactorChangedEventArgs> FormFactorChanged;
        void HideMainWindow();
        void BringMainWindowToFront();
        /// <summary>Gives the main window the keyboard focus.</summary>
        void SetFocusOnMainWindow();
        System.Drawing.Point MainWindowLocation();
        System.Drawing.Size MainWindowSize();

        MELDANIXMessageBoxReturn ShowMessageBox(string message);
        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title);
        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option);
        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option,
            MELDANIXMessageBoxLook look, MELDANIXMessageBoxType type);
    }
}

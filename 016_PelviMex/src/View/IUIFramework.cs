namespace PelviMex.View
{
    public interface IUIFramework
    {
        IUIFrameworkType UIFrameworkType { get; }

        MELDANIXMessageBoxReturn ShowMessageBox(string message);

        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title);

        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option);

        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title,
            MELDANIXMessageBoxOption option, MELDANIXMessageBoxLook look);

        MELDANIXMessageBoxReturn ShowMessageBox(string message, string title,
            MELDANIXMessageBoxOption option, MELDANIXMessageBoxLook look, MELDANIXMessageBoxType type);

        void SetHeaderOverlayImage(object image);

        void SetHeaderContent(object content, bool hideButtons);

        /// <summary>
        /// This will walk up the UI tree until it finds an ancestor with the specified tag type, it will then call your function
        /// with that item. 
        /// Note: this will not always call the done function, so you must always do null checks of the target value.
        /// </summary>
        void GetNextTaggedParent<TTagType>(object element, System.Action<TTagType> onElementLoaded) where TTagType : class;

        ITrayIcon TrayIcon { get; }

        event System.EventHandler<FormFactorChangedEventArgs> FormFactorChanged;
        FormFactor CurrentFormFactor { get; }

        IToastWindow GetTypedToastWindow();

        event System.Action<bool> OnWindowVisibilityChanged;
    }
}

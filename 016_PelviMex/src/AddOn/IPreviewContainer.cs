/*
 * A preview with a title, actions, and dismiss and timeout flags; SetViewClickDelegate gives it a
 * WPF RoutedEventHandler for view clicks.
 */
using System.Collections.Generic;
using System.Windows;

namespace PelviMex.AddOn
{
    public interface IPreviewContainer
    {
        string Title { get; }
        IEnumerable<IPreviewAction> Actions { get; }
        bool IsDismissable { get; }
        bool HasTimeOut { get; }
        void SetViewClickDelegate(RoutedEventHandler viewClickedAction);
    }
}

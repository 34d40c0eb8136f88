/*
 * Expandable view exposing WPF routed Expanded and Collapsed events and its current state.
 */
using System.Windows;

namespace PelviMex.View
{
    public interface IExpander
    {
        event RoutedEventHandler Expanded;
        event RoutedEventHandler Collapsed;
        bool IsExpanded { get; }
    }
}

/*
 * Stores and reads click-data strings on WPF dependency objects through an exposed dependency
 * property, and attaches click tracking to elements.
 */
using System.Windows;

namespace PelviMex.View
{
    public interface IUIClickInfoProvider
    {
        void SetClickData(DependencyObject obj, string value);
        string GetClickData(DependencyObject obj);
        string GetClickDataSeparator();
        void AddClickTracking(UIElement uiElement);
        DependencyProperty GetClickDataProperty();
    }
}

/*
 * Builds tooltip content for a WPF element from a localization key.
 */
using System.Windows;

namespace PelviMex.View
{
    public interface ITooltipContentProvider
    {
        object GetToolTipContent(FrameworkElement element, string localizationKey);
    }
}

/*
 * Lays out up to four view elements side by side in a grid: one auto-sized column followed by star
 * columns weighted 3:1:1.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace PelviMex.AddOns.Inc.Templates
{
    internal class AttentionSubItemTemplate : IViewTemplate
    {
        public object CreateUIElement(IViewTemplateData templateData)
        {
            return new WpfAttentionSubItemTemplate(templateData);
        }
    }

    /// <summary>
    /// Element i goes to column i. A null element, or one with no FrameworkElement, leaves its
    /// column empty rather than shifting later elements left. Elements past the fourth are dropped;
    /// for example, with five elements and the second null, columns 0, 2 and 3 are filled and the
    /// fifth is ignored.
    /// </summary>
    internal sealed class WpfAttentionSubItemTemplate : Grid
    {
        public WpfAttentionSubItemTemplate(IViewTemplateData templateData)
        {
            this.Margin = new Thickness(5, 0, 5, 0);
            
            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(3, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            for (var i = 0; i < ColumnDefinitions.Count && i < templateData.Elements.Count(); i++)
            {
                var element = templateData.Elements.ElementAt(i);
                if (element == null)
                    continue;

                var frameworkElement = UIElementHelper.GetFrameworkElement(element);
                if (frameworkElement == null)
                    continue;

                // Every placed element gets the same 5/8 padding, overriding any margin it already
                // had.
                frameworkElement.Margin = new Thickness(5, 8, 5, 8);
                Children.Add(frameworkElement);

                Grid.SetColumn(frameworkElement, i);
            }
        }
    }
}

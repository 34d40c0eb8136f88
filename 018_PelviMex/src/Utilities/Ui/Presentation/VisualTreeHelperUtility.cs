using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation
{
    public static class VisualTreeHelperUtility
    {
        /// <summary>
        /// Every element of type <typeparamref name="T"/> below <paramref name="parent"/> in the visual tree,
        /// the parts its template made included, in depth-first order.
        /// </summary>
        public static List<T> GetElementsInTemplate<T>(DependencyObject parent) where T : DependencyObject
        {
            var found = new List<T>();
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(GetElementsInTemplate<T>(child));
            }
            return found;
        }

        /// <summary>
        /// As above, after applying the element's template so that its parts exist.
        /// </summary>
        public static List<T> GetElementsInTemplate<T>(this FrameworkElement element) where T : DependencyObject
        {
            element.ApplyTemplate();
            return GetElementsInTemplate<T>((DependencyObject)element);
        }
    }
}

/*
 * Helpers for elements inside a ScrollViewer found through the logical tree. One scrolls so an
 * element's margin edge sits at the viewer's top-left, and the other re-raises mouse moves on the
 * viewer. Both do nothing unless the element is a FrameworkElement whose logical-parent
 * ScrollViewer is also its visual ancestor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
	public class ScrollUtility
	{
		public static void ScrollToObject(FrameworkElement objectToBeScrolledTo)
		{
			ScrollViewer parentScrollViewer = ScrollUtility.GetParentScrollViewer(objectToBeScrolledTo);
			if (parentScrollViewer == null)
				return;
			if (parentScrollViewer.IsAncestorOf(objectToBeScrolledTo) == false)
				return;

			// The element's origin in viewer coordinates plus the current offset gives an absolute
			// scroll position, minus the margin so the margin stays in view. For example, Y = 40,
			// offset 100 and top margin 10 give 130.
			Point relativePoint = objectToBeScrolledTo.TransformToAncestor(parentScrollViewer).Transform(new Point(0.0, 0.0));
			parentScrollViewer.ScrollToHorizontalOffset(relativePoint.X + parentScrollViewer.ContentHorizontalOffset - objectToBeScrolledTo.Margin.Left);
			parentScrollViewer.ScrollToVerticalOffset(relativePoint.Y + parentScrollViewer.ContentVerticalOffset - objectToBeScrolledTo.Margin.Top);
		}

		public static void PropagateMouseMoveToParentScrollViewer(object sender, MouseEventArgs args)
		{
			ScrollViewer parentScrollViewer = ScrollUtility.GetParentScrollViewer(sender);
			if (parentScrollViewer == null)
				return;
			if (parentScrollViewer.IsAncestorOf(sender as FrameworkElement) == false)
				return;

			// A fresh MouseMove event with timestamp 0 is raised on the viewer; the original args
			// are not reused.
			var newArgs = new MouseEventArgs(Mouse.PrimaryDevice, 0);
			newArgs.RoutedEvent = UIElement.MouseMoveEvent;
			newArgs.Handled = false;
			parentScrollViewer.RaiseEvent(newArgs);
		}
		/// <summary>
		/// Walks logical parents up to the first ScrollViewer. Returns null if that viewer is not a
		/// visual ancestor, if none is found, or if the element is not a FrameworkElement.
		/// </summary>
		public static ScrollViewer GetParentScrollViewer(object element)
		{
			var frameworkElement = (element as FrameworkElement);
			var parent = frameworkElement as DependencyObject;
			while (parent != null)
			{
				parent = LogicalTreeHelper.GetParent(parent);
				if (parent is ScrollViewer)
				{
					var scrollViewer = (parent as ScrollViewer);
					if (scrollViewer.IsAncestorOf(frameworkElement) == false)
						return null;
					return scrollViewer;
				}
			}
			return null;


		}

	}
}

/*
 * Walks the WPF logical tree upward from an element and collects element names, root first. A
 * variant drops layout and opted-out names for tracking. Another helper finds an ancestor by type
 * and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PelviMex.View
{
	public static class LogicalTreeHelperUtility
	{
		public static List<string> GetElementFullParentChain(DependencyObject element, bool excludeNonTrackingElements = false)
		{
			List<string> parentNames = new List<string>();
			DependencyObject currentElement = element;
			while (currentElement != null)
			{
				string currentElementName;
				FrameworkElement currentElementAsFrameworkElement = currentElement as FrameworkElement;
				FrameworkContentElement currentElementAsFrameworkContentElement = currentElement as FrameworkContentElement;
				if (currentElementAsFrameworkElement != null)
				{
					currentElementName = currentElementAsFrameworkElement.Name;
				}
				else if (currentElementAsFrameworkContentElement != null)
				{
					currentElementName = currentElementAsFrameworkContentElement.Name;
				}
				else
				{
					// The walk stops at the first ancestor that is neither a FrameworkElement nor
					// a FrameworkContentElement, so names above it are left out.
					break;
				}

				// Unnamed elements are never added, even when filtering is off.
				if (!excludeNonTrackingElements || ShouldIncludeElementInParentChain(currentElementName))
				{
					if (!string.IsNullOrEmpty(currentElementName))
					{
						parentNames.Add(currentElementName);
					}
				}

				currentElement = LogicalTreeHelper.GetParent(currentElement);
			}
			// Names are gathered from the element upward, so reversing puts the root first.
			// Example: Window "shell" > StackPanel "mainStackPanel" > Button "ok" gives [shell,
			// mainStackPanel, ok], or [shell, ok] for tracking.
			parentNames.Reverse();
			return parentNames;
		}

		public static readonly List<string> NonTrackedTypeNames = new List<string>() { "grid", "scroller", "stackpanel", "border" };
		public static List<string> GetElementParentChainForTracking(DependencyObject element)
		{
			return GetElementFullParentChain(element, true);
		}

		public static bool ShouldIncludeElementInParentChain(string elementName)
		{
			// Layout words match anywhere in the name, ignoring case ("MyGrid" is dropped); the
			// opt-out prefix must match at the start.
			return !NonTrackedTypeNames.Any(name => elementName.ToLower().Contains(name)) && !elementName.StartsWith(PrefixQualifierForNonTrackedNames);
		}

		public const string PrefixQualifierForNonTrackedNames = "NonTrackedElement";

		/// <summary>
		/// Searches from the parent upward, so currentObject itself is never returned. The result
		/// is null if no ancestor has both the type and the name.
		/// </summary>
		public static T GetAncestorByTypeAndName<T>(DependencyObject currentObject, string parentName) where T:FrameworkElement
		{
			T parent;
			do
			{
				currentObject = LogicalTreeHelper.GetParent(currentObject);
				parent = currentObject as T;
			} while (currentObject != null && (parent == null || parent.Name != parentName));
			return parent;
		}
	}
}

/*
 * Shows support messages as rows of a grid and leaves row 0 to other content, so the item at index
 * i of the items list sits in grid row i+1. Adding and removing re-run themselves on the UI
 * thread, add or delete a fixed-height row definition and shift the later items. Every id ever
 * added or removed is tracked in allItems. That list decides whether the show-dismissed link
 * appears and which dismiss flags its click clears. A message-source line shows the configured
 * country as a link to settings and is rebuilt when that property changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	public partial class WPFSupportMessagesContent : UserControl
	{
		/// <summary>
		/// Sorted by Priority, highest first; an item's index plus one is its grid row.
		/// </summary>
		private List<WPFSupportMessageItem> items = new List<WPFSupportMessageItem>();
		/// <summary>
		/// Ids are only ever added here. The list is locked because RemoveItem can reach it from a
		/// non-UI thread.
		/// </summary>
		private List<IProcessUniqueIdentification> allItems = new List<IProcessUniqueIdentification>();

		public WPFSupportMessagesContent()
		{
			InitializeComponent();
			SetShowDismissedVisibility();
			NoMessagesTextBlock.Text = Core.Instance.Localization.GetAlternateString("cui", "homepage.messages.no.important");
			MessageTextBlock.Text = Core.Instance.Localization.GetAlternateString("cui", "homepage.messages.message");
			DateTextBlock.Text = Core.Instance.Localization.GetAlternateString("cui", "homepage.messages.date");

			ShowDismissedLink.Inlines.Clear();
			ShowDismissedLink.Inlines.Add(Core.Instance.Localization.GetAlternateString("cui", "homepage.messages.show.dismissed"));

			// A change to the country property re-runs OnUpdateMessageSource, so the link text
			// follows it.
			Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string> { "LocalizedSettingsCountry" }, OnUpdateMessageSource);

			ShowDismissedLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple("ShowDismissed", SubpageUpdates.Visible, "")), ShowDismissedLink);
			OnUpdateMessageSource();
		}
		
		/// <summary>
		/// On every render, runs the action tagged on each item's Date, which is the
		/// set-message-viewed action built when the item was created.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			foreach(var item in items)
			{
				ElementTagHelper.ExecuteActionOfTaggedElement(item.Date);
			}
		}
		
		/// <summary>
		/// Splits the localized text at the {country} placeholder around a country-code hyperlink.
		/// For "Messages for {country} users", idx is 13, "Messages for " comes before the link and
		/// " users" follows it. When the placeholder is first or absent (idx 0 or -1), nothing
		/// precedes the link and all remaining text follows it.
		/// </summary>
		private void OnUpdateMessageSource()
		{
			MessageSourceTextBlock.Inlines.Clear();
			string origText = Core.Instance.Localization.GetAlternateString("cui", "homepage.messages.country");
			int idx = origText.IndexOf("{country}");
			origText = origText.Replace("{country}", "");

			if (idx > 0)
			{
				MessageSourceTextBlock.Inlines.Add(new Run(origText.Substring(0, idx)));
				origText = origText.Substring(idx);
			}




			string sourceCountryCode =
				Core.Instance.SystemInformation.GetCustomProperty("LocalizedSettingsCountry", null, false);


			AccessibleHyperlink hl = new AccessibleHyperlink(new Run(sourceCountryCode));
			hl.Name = "MessageSourceLink";

			// Clicking the code opens the application settings page through the tagged action.
			hl.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowApplicationSettingsPageAtIMS()), hl);
			hl.Click +=
				(object sender, RoutedEventArgs e) =>
					{
						ElementTagHelper.ExecuteActionOfTaggedElement(hl);
					};
			MessageSourceTextBlock.Inlines.Add(hl);
			if (origText.Length > 0)
			{
				MessageSourceTextBlock.Inlines.Add(new Run(origText));
			}
		}

	

		/// <summary>
		/// This method is also the IsIgnoredChanged handler, so any flag change re-checks whether
		/// some tracked message is dismissed. Removing the handler before adding it keeps a single
		/// subscription per message.
		/// </summary>
		private void SetShowDismissedVisibility()
		{
			if(Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(SetShowDismissedVisibility);
			}
			else
			{
				bool anyDismissed = false;
				lock(allItems)
				{
					foreach(IProcessUniqueIdentification puid in allItems)
					{
						IViewableAddOnInformation info = Core.Instance.AddOnInformations.FindById<IViewableAddOnInformation>(puid);
						if(info.IsIgnored)
						{
							anyDismissed = true;
							info.IsIgnoredChanged -= SetShowDismissedVisibility;
							info.IsIgnoredChanged += SetShowDismissedVisibility;
						}
					}
					ShowDismissedTextBlock.Visibility = anyDismissed ? Visibility.Visible : Visibility.Collapsed;
					// A hidden link is also taken out of keyboard focus.
					ShowDismissedLink.Focusable = anyDismissed;
				}
			}
		}
		/// <summary>
		/// A new item goes before the first item with lower priority, or before one of equal
		/// priority when the new item is new; otherwise it goes after equal ones. For example,
		/// priorities 5, 3, 3 and a new 4 give index 1 and grid row 2, and the two 3s shift to rows
		/// 3 and 4.
		/// </summary>
		public void AddItem(string category, IContextUniqueIdentification id, ITypeProvider addOn)
		{
			if(Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() => AddItem(category, id, addOn));
				return;
			}
			// Every row has the same 30-pixel height, so appending one definition is enough before
			// the items shift.
			ContentGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(30, GridUnitType.Pixel) });

			WPFSupportMessageItem newItem = new WPFSupportMessageItem(category, id, addOn);

			Core.Instance.AddOnLoader.AddAddOnToContainer(addOn, newItem);

			int row;
			for (row = 0; row < items.Count; row++)
			{
				if (items[row].Priority < newItem.Priority || (items[row].Priority == newItem.Priority && newItem.IsNew))
				{
					break;
				}
			}

			newItem.AddToGrid(ContentGrid, row + 1);

			items.Insert(row, newItem);

			AddToTrackedItems(id);
			for (int i = row + 1; i < items.Count; i++)
			{
				items[i].MoveToRow(i + 1);
			}
			NoMessagesTextBlock.Visibility = Visibility.Collapsed;

		}

		/// <summary>
		/// Compares with ==, which for interface-typed values means reference identity, so only the
		/// same id object matches.
		/// </summary>
		public bool Contains(IContextUniqueIdentification id)
		{
			foreach (var item in items)
			{
				if(item.Id == id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// After a removal, later items move up one row and one row definition goes. Focus passes
		/// to the item now at the same index, to the first item if the last one was removed, or to
		/// the show-dismissed link when none remain. The id is tracked in either case so the
		/// dismissed link reflects it.
		/// </summary>
		public void RemoveItem(IContextUniqueIdentification puid)
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() => RemoveItem(puid));
			}
			else
			{
				for (int i = 0; i < items.Count; i++)
				{
					WPFSupportMessageItem item = items[i];
					if (item.Id == puid)
					{
						items.RemoveAt(i);
						item.RemoveFromGrid(ContentGrid);
						for (int j = i; j < items.Count; j++)
						{
							items[j].MoveToRow(j + 1);
						}
						ContentGrid.RowDefinitions.RemoveAt(i + 1);
						if (items.Count > 0)
						{
							if (i < items.Count)
							{
								items[i].Focus();
							}
							else
							{
								items[0].Focus();
							}

						}
						else
						{
							ShowDismissedLink.Focus();
						}
						break;
					}
				}
				if (items.Count == 0)
				{
					NoMessagesTextBlock.Visibility = Visibility.Visible;
				}
			}
			AddToTrackedItems(puid);
		}

		/// <summary>
		/// Each id is added and subscribed only once, but visibility is recomputed on every call.
		/// </summary>
		private void AddToTrackedItems( IContextUniqueIdentification puid )
		{
			lock(allItems)
			{
				if(!allItems.Contains(puid))
				{
					allItems.Add(puid);
					Core.Instance.AddOnInformations.FindById<IViewableAddOnInformation>(puid).IsIgnoredChanged += SetShowDismissedVisibility;
				}
			}
			SetShowDismissedVisibility();
		}
		
		/// <summary>
		/// Runs the link's subpage action, then clears the dismiss flag of every tracked id. The
		/// actions are built under the lock and executed after it is released.
		/// </summary>
		private void OnShowDismissedClicked(object sender, RoutedEventArgs e)
		{
			ElementTagHelper.ExecuteActionOfTaggedElement(sender);
			List<IAction> actions = new List<IAction>();
			lock(allItems)
			{
				actions.AddRange( allItems.Select( puid => Core.Instance.ActionFactory.CreateSetDismissFlag( puid, false ) ) );
			}
			foreach(IAction action in actions)
			{
				Core.Instance.ActionManager.Execute(action);
			}
		}
	}
}

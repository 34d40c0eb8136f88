/*
 * Builds the home page: a system summary panel in the middle of the grid, a links strip, an
 * accordion of messages, system-information and optional service-script add-ons, and up to seven
 * action-item tiles arranged around the summary. Add-ons arrive asynchronously through the loader
 * and goals. AddToLoadedAddOns collects them under a lock from any thread. AddLoadedItems runs on
 * the UI thread, turns new add-ons into ActionItemSummaryContainer tiles, sorts all tiles by
 * priority and lays out the first seven. Once the category's loaded goal completes, the tiles are
 * refreshed and message loading begins.
 */
namespace PelviMex.AddOns.Pages.Home
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using PelviMex.AddOn;
	using PelviMex.Loader;
	using PelviMex.Utilities;
	using View;
	using System;

	/// <summary>
	/// Description of HomePage.
	/// </summary>
	public partial class HomePage : UserControl
	{
		/// <summary>
		/// Grid cells for tiles in priority order: the whole top row, then the left and right cells
		/// of rows 1 and 2. Column 1 of rows 1 and 2 is left out because the system summary spans
		/// it, so the eighth and later tiles get no cell.
		/// </summary>
		private readonly KeyValuePair<int, int>[] rowColMap = new[]
			{
				new KeyValuePair<int, int>(0, 0),
				new KeyValuePair<int, int>(0, 1),
				new KeyValuePair<int, int>(0, 2),
				new KeyValuePair<int, int>(1, 0),
				new KeyValuePair<int, int>(1, 2),
				new KeyValuePair<int, int>(2, 0),
				new KeyValuePair<int, int>(2, 2)
			};

		/// <summary>
		/// Filled by loader callbacks on any thread, so every access locks on it.
		/// </summary>
		private readonly List<ITypeProvider> loadedAddOns = new List<ITypeProvider>();
		private List<ActionItemSummaryContainer> items = new List<ActionItemSummaryContainer>();
		/// <summary>
		/// itemsWithViewCreated stops a second tile being built for the same add-on;
		/// itemsAddedToPanel stops a tile being added to the panel's children again when the layout
		/// is redone.
		/// </summary>
		private List<ITypeProvider> itemsWithViewCreated = new List<ITypeProvider>();
		private List<ActionItemSummaryContainer> itemsAddedToPanel = new List<ActionItemSummaryContainer>();

		public HomePage()
		{
			InitializeComponent();
			
			Name = "HomePage";
			Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Osd);

			// One specific customer value gets a diagnostics summary panel in place of the default
			// system summary; both go into the same grid cells.
			if (Core.Instance.Configuration.Customer == "veldarex")
			{
				AddSystemSummary(new PelviMex.AddOns.Common.Controls.DiagSummaryPanel());
			}
			else
			{
				AddSystemSummary(new SystemSummaryPanel());
			}

			Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.LinksAddOn"), SetLinks);

			PelviMex.Utilities.AddOn.Messages.MessageManager.GetAsync(OnMessageManagerLoaded);

			LoadCategory("PelviMex.AddOns.Inc.Home");
		}

		/// <summary>
		/// Marshals to the UI thread, then places the summary in column 1, rows 1 and 2, the cells
		/// rowColMap leaves free.
		/// </summary>
		private void AddSystemSummary(UIElement summary)
		{
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() =>
				{
					AddSystemSummary(summary);
				});
				return;
			}
			AddOnPanel.Children.Add(summary);

			Grid.SetColumn(summary, 1);
			Grid.SetRow(summary, 1);
			Grid.SetRowSpan(summary, 2);
		}

		/// <summary>
		/// A null manager skips only the messages preview. System information is always added, and
		/// service scripts only when the setting reads "true" in any letter case.
		/// </summary>
		private void OnMessageManagerLoaded(PelviMex.AddOn.IMessageManager messageManager)
		{
			
			if(messageManager != null)
			{
				
				Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Messages.MessagesPreviewBarAddOn"), accordionContainer.AddLabeledIViewAddOn);
                ITypeProvider messagesPreviewProvider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Messages.MessagesPreviewBarAddOn"));
                if (messagesPreviewProvider != null)
                    accordionContainer.AddInfoDictionary("PelviMex.AddOns.Pages.Messages.MessagesPreviewBarAddOn", messagesPreviewProvider.ProvideType<ILabeled>().Label);
				messageManager.NewMessageCountChanged += NewMessagesCountChanged;
				// Called once directly, so a count that is already above zero is handled without
				// waiting for a change.
				NewMessagesCountChanged();
			}

			Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.SysinfoAddOn"), accordionContainer.AddLabeledIViewAddOn);
            ITypeProvider sysInfoProvider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.SysinfoAddOn"));
            if (sysInfoProvider != null)
                accordionContainer.AddInfoDictionary("PelviMex.AddOns.Pages.Home.SysinfoAddOn", sysInfoProvider.ProvideType<ILabeled>().Label);

			accordionContainer.SetMessagesVisibility();
			
			if(Core.Instance.Configuration.GetSetting("show.service.scripts.on.home").ToLower() == "true")
			{
				Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.ServiceScriptsAddOn"), accordionContainer.AddLabeledIViewAddOn);
                ITypeProvider serviceScriptsProvider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.ServiceScriptsAddOn"));
                if (serviceScriptsProvider != null)
                    accordionContainer.AddInfoDictionary("PelviMex.AddOns.Pages.Home.ServiceScriptsAddOn", serviceScriptsProvider.ProvideType<ILabeled>().Label);
			}
		}

		/// <summary>
		/// Runs once: the first time new messages exist, it unsubscribes and expands the messages
		/// preview, unless service scripts are shown on the home page.
		/// </summary>
		private void NewMessagesCountChanged()
		{
			if(PelviMex.Utilities.AddOn.Messages.MessageManager.Get.NewMessageCount > 0)
			{
				PelviMex.Utilities.AddOn.Messages.MessageManager.Get.NewMessageCountChanged -= NewMessagesCountChanged;
				ITypeProvider provider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Messages.MessagesPreviewBarAddOn"));
				if(Core.Instance.Configuration.GetSetting("show.service.scripts.on.home").ToLower() != "true")
					accordionContainer.ExpandAddOn(provider);	
			}
		}

		private void LoadCategory(string viewCategory)
		{
			
			// The handler ignores the goal it receives; the category is loaded only once the
			// add-on metadata goal allows it.
			GoalEventHandler categoryLoaded = (IGoal goal) => 
				{
					LoadCategoryInternal(viewCategory);
				};

			if (GoalBase<AddOnMetaDataLoaded, AddOnMetaDataLoadedInitializer>.Instance.IfNotCompleteSubscribe(categoryLoaded))
			{
				categoryLoaded(null);
			}
		}

		private void LoadCategoryInternal(string viewCategory)
		{
			// Each add-on found is passed to AddToLoadedAddOns. An unknown category returns here,
			// so OnCategoryLoadedComplete, and with it message loading, is not started from this
			// path.
			PelviMex.Utilities.ViewCategoryLoader.LoadAddOnsInCategory(viewCategory, AddToLoadedAddOns, true);
			var category = Core.Instance.ViewCategories.FindById(new StringToIProcessUniqueIdentification(viewCategory));
			if (category == null)
			{
				return;
			}

			if (category.LoadedGoal.IfNotCompleteSubscribe(OnCategoryLoadedComplete))
			{
				OnCategoryLoadedComplete(category.LoadedGoal);
			}
		}

		private void AddToLoadedAddOns(ITypeProvider addOn)
		{
			// Only add-ons that provide both an IView and an IActionItem become tiles; all others
			// are dropped.
			if (addOn.ProvideType<IView>() == null || addOn.ProvideType<IActionItem>() == null)
			{
				return;
			}

			lock (loadedAddOns)
			{
				loadedAddOns.Add(addOn);
			}

			// The layout is refreshed after every accepted add-on, not only when the whole
			// category finishes.
			AddLoadedItems();
		}

		private static void OnMessageManagerLoadedBeginLoadingMessages(PelviMex.AddOn.IMessageManager mm)
		{
			mm.BeginLoadingMessages();
		}

		private void OnCategoryLoadedComplete(IGoal goal)
		{
			AddLoadedItems();
			PelviMex.Utilities.AddOn.Messages.MessageManager.GetAsync(OnMessageManagerLoadedBeginLoadingMessages);
		}

		private void AddLoadedItems()
		{
			// Re-queued to the UI thread because it creates controls and changes the panel.
			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(AddLoadedItems);
				return;
			}

			lock (loadedAddOns)
			{
				foreach (var addOn in loadedAddOns)
				{
					if (!itemsWithViewCreated.Contains(addOn))
					{
						itemsWithViewCreated.Add(addOn);

						var item = new ActionItemSummaryContainer(addOn) { Margin = new Thickness(0) };
						Core.Instance.AddOnLoader.AddAddOnToContainer(addOn, item);
						items.Add(item);
					}
				}

				// Descending by Priority, so the highest priority takes cell (0,0). List.Sort is
				// not stable, so tiles with equal priority may swap cells between calls.
				items.Sort((ActionItemSummaryContainer a, ActionItemSummaryContainer b) =>
				{
					return b.Priority.CompareTo(a.Priority);
				});

				// Cells are reassigned on every call: with tiles of priority 5 and 3 already
				// placed, a new tile of priority 4 takes the second cell and moves the 3 to the
				// third.
				for (int i = 0; i < items.Count && i < rowColMap.Length; i++)
				{
					int row = rowColMap[i].Key;
					int col = rowColMap[i].Value;
					if(!itemsAddedToPanel.Contains(items[i]))
					{
						AddOnPanel.Children.Add(items[i]);
						itemsAddedToPanel.Add(items[i]);
					}
					Grid.SetRow(items[i], row);
					Grid.SetColumn(items[i], col);
				}
			}
		}



		private void SetLinks(ITypeProvider typeProvider)
		{
			if (typeProvider == null)
				return;

			if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
			{
				Core.Instance.UISynchronization.QueueTask(() =>
				{
					SetLinks(typeProvider);
				});
				return;
			}

			// Replaces whatever the panel held with the links add-on's element.
			LinksPanel.Children.Clear();
			LinksPanel.Children.Add((UIElement)typeProvider
				.ProvideType<IViewElement>().UIElement);
		}
	}
}

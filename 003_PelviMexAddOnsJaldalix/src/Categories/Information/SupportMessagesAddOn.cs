/*
 * Shows a support-messages panel listing the labeled add-ons of one view category, and tracks the
 * status of that category's action items. When the body goes into a presentation container, a UI
 * task creates the content control. Once add-on metadata has loaded, it registers for the support
 * category. Registration sends already loaded and later loaded add-ons through one handler. Each
 * listed item is re-added or removed whenever its ignored flag changes.
 */
using System;
using System.Collections.Generic;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Information
{
	[SingletonAttribute]
	[LogicalCategories(typeof(LogicalCategory<InformationCategoryType>))]
	[Dependencies(typeof(SystemInformationGathered))]
	public class SupportMessagesAddOn : SingletonActionItemBaseWithTemplate2
	{
		private Dictionary<String, Object> actionItems = new Dictionary<String, Object>();
		/// <summary>
		/// Keyed by category id. Each inner map holds the last seen status of every action item in
		/// that category, and also serves as the lock for writes to it.
		/// </summary>
		private Dictionary<String, Dictionary<IActionItem, ActionItemStatus>> categories = new Dictionary<String, Dictionary<IActionItem, ActionItemStatus>>();
		
		public SupportMessagesAddOn()
		{
			Priority	= 2.9926009318;
			Label		= GetLocalizedString( "SupportMessages.title" );
			OmitFromLayout = false;
		}
		
		/// <summary>
		/// Assigned inside the UI task before category registration starts there, so
		/// AddOrRemoveItem sees it set.
		/// </summary>
		private WPFSupportMessagesContent content;

		// The item sets its own content control in the container; it has no template.
		protected override void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus, ViewTemplateData templateData)
		{
		}
		
		public override void AddBodyToContainer( IViewContainer viewContainer )
		{
			Status = ActionItemStatus.NotRun;

			if ( viewContainer is IViewContainerPresentation )
			{
				Core.Instance.UISynchronization.QueueTask( delegate()
				{
					content = new WPFSupportMessagesContent();
					(viewContainer as IViewContainerPresentation).SetContentControl(content);
					
					GoalEventHandler goalEventHandler = delegate
					{
						RegisterForCategoryChange("PelviMex.AddOns.Jaldalix.Support");
					};
				
					
					// When this returns true, registration runs immediately with a null argument.
					if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(goalEventHandler))
					{
						goalEventHandler(null);
					}
				} );
			}
		}
		
		private void RegisterForCategoryChange( String category )
		{
			// Dictionary.Add throws if the same category is registered twice.
			categories.Add( category, new Dictionary<IActionItem, ActionItemStatus>() );
			
			// Status changed
			ActionItemStatusChangedEventHandler actionItemStatusChangedHandler = delegate( ITypeProvider addOn, ActionItemStatus status )
			{
				IActionItem actionItem = addOn.ProvideType<IActionItem>();
				lock( categories[category] )
				{
					categories[category][actionItem] = actionItem.Status;
				}
			};
			
			// Add on loaded
			Loader.AddOnLoadedEventHandler addOnLoaded = delegate (ITypeProvider addOn)
			{
				IActionItem actionItem = addOn.ProvideType<IActionItem>();

				// Action items only have their status recorded and followed; other add-ons are
				// shown in the content list when they expose ILabeled.
				if ( actionItem != null )
				{
					actionItem.StatusChanged += actionItemStatusChangedHandler;
					lock (categories[category]) {
						categories[category][actionItem] = actionItem.Status;
					}
				}
				else
				{
					var item = addOn.ProvideType<ILabeled>();

					if (item != null)
					{
						AddOrRemoveItem(category, addOn);
					}
				}
			};
			
			ICore core = Core.Instance;
			
			// Load everything already in the category
			var viewCategory = core.ViewCategories.FindById(new StringToIProcessUniqueIdentification(category));
			// Already loaded add-ons come back here and go through the same handler below; the
			// others reach it through the subscription.
			var existingAddOns = viewCategory.GetLoadedAndSubscribeToNotLoadedAddons( addOnLoaded );
			
			foreach( var addOn in existingAddOns )
			{
				addOnLoaded(addOn);
			}

			core.ViewCategories.BeginLoading(viewCategory);
		}
		
		private void AddOrRemoveItem(String category, ITypeProvider addOn)
		{
			var contextIdentification = addOn.ProvideType<IContextUniqueIdentification>();
			var viewableAddOnInformation = Core.Instance.AddOnInformations.FindById<IViewableAddOnInformation>(contextIdentification);
			
			Action update = delegate()
			{
				if (viewableAddOnInformation.IsIgnored)
				{
					content.RemoveItem(contextIdentification);
				}
				else
				{
					// The Contains check keeps repeated IsIgnoredChanged events from adding the
					// same item twice.
					if (!content.Contains(contextIdentification))
					{
						content.AddItem(category, contextIdentification, addOn);
					}
				}
			};
			
			viewableAddOnInformation.IsIgnoredChanged += delegate()
			{
				update();
			};		
			
			// Applies the current ignored state once now; the subscription above handles later
			// changes.
			update();
		}
	}
}

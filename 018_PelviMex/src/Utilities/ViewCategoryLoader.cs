/*
 * Hands the add-ons of a view category to a handler once add-on metadata has loaded.
 */
namespace PelviMex.Utilities
{
	public class ViewCategoryLoader
	{
		private static readonly ILog Log = Core.Instance.GetLogger(typeof(ViewCategoryLoader));

		public static void LoadAddOnsInCategory(string viewCategoryId, PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedHandler)
		{
			GoalEventHandler onComplete = delegate(IGoal ignored)
				{
					LoadAddOnsInCategory(viewCategoryId, addOnLoadedHandler, false);
				};

			// If the subscribe call returns true, the handler runs at once here; otherwise it runs
			// later through the subscription.
			if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(onComplete))
			{
				onComplete(null);
			}
		}

		/// <summary>
		/// The metadata-wait overload passes false, so it reports add-ons without starting to load
		/// the category.
		/// </summary>
		public static void LoadAddOnsInCategory(string viewCategoryId, PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedHandler, bool beginLoadingCategory)
		{
			IViewCategory viewCategory = Core.Instance.ViewCategories.FindById(new StringToIProcessUniqueIdentification(viewCategoryId));

			if (viewCategory == null)
			{
				ViewCategoryLoader.Log.Warn("viewCategory is null when it should not be");
				return;
			}

			// Add-ons already loaded go to the handler now; the rest reach it through the
			// subscription as they load.
			foreach (ITypeProvider loadedAddOn in viewCategory.GetLoadedAndSubscribeToNotLoadedAddons(addOnLoadedHandler))
			{
				addOnLoadedHandler(loadedAddOn);
			}

			if (beginLoadingCategory)
			{
				Core.Instance.ViewCategories.BeginLoading(viewCategory);
			}
		}
	}
}

using System.Collections.Generic;
using System.Linq;

namespace PelviMex.Utilities
{
    [ViewCategory]
    public class ViewCategory<T> : CategoryBase<T, ViewCategory<T>, IViewCategory>, IViewCategory, ICategory,
        ITypeIsIdentity, ILabeled, IProcessUniqueIdentification
        where T : IViewLogicalCategories, new()
    {
        private readonly IViewLogicalCategories logicalCategories;

        private readonly List<IProcessUniqueIdentification> logicalCategoriesIds;

        private readonly List<ILogicalCategory> incompleteLogicalCategories;

        /// <summary>
        /// Reads the logical categories of <typeparamref name="T"/> (ids, types or instances) and registers the
        /// category with the view categories; beginning to load it begins to load its logical categories.
        /// </summary>
        public ViewCategory()
        {
            logicalCategories = new T();
            logicalCategoriesIds = new List<IProcessUniqueIdentification>();
            incompleteLogicalCategories = new List<ILogicalCategory>();
            foreach (object idTypeOrInstance in logicalCategories.LogicalCategoryIdsTypesOrInstances)
            {
                logicalCategoriesIds.Add(idTypeOrInstance as IProcessUniqueIdentification ?? new StringToIProcessUniqueIdentification(
                    idTypeOrInstance is System.Type ? ((System.Type)idTypeOrInstance).FullName : idTypeOrInstance.ToString()));
            }

            KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadingPair = Loading.CreateInstanceForCategory(this);
            KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadedPair = Loaded.CreateInstanceForCategory(this);
            loadingPair.Key.IfNotCompleteSubscribe(goal => WaitForLogicalCategories(loadedPair));
            Initialize(new KeyValuePair<ICategoryGoal, CategoryGoalOnComplete>(loadingPair.Key, () => BeginLoading(loadingPair.Value)),
                loadedPair, Core.Instance.ViewCategories.Add);
        }

        /// <summary>Once loading begins, the Loaded goal waits for each of the logical categories there are to finish loading.</summary>
        private void WaitForLogicalCategories(KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadedPair)
        {
            List<ILogicalCategory> categories;
            lock (logicalCategoriesIds)
            {
                categories = logicalCategoriesIds.Select(id => Core.Instance.LogicalCategories.FindById(id)).Where(category => category != null).ToList();
            }
            lock (incompleteLogicalCategories)
            {
                incompleteLogicalCategories.AddRange(categories);
            }
            foreach (ILogicalCategory category in categories)
            {
                if (category.LoadedGoal.IfNotCompleteSubscribe(goal => HandleCompletedLogicalCategories(category, loadedPair)))
                {
                    HandleCompletedLogicalCategories(category, loadedPair);
                }
            }
        }

        /// <summary>
        /// Because logical categories are loaded only on demand, and because view categories initiate on demand
        /// loading, we need this method to be called whenever a reference to an instance of this class is loaded.
        /// Loading a view category should essentially load each of its logical categories on demand.
        /// </summary>
        private void BeginLoadingLogicalCategories()
        {
            lock (logicalCategoriesIds)
            {
                foreach (IProcessUniqueIdentification logicalCategoryId in logicalCategoriesIds)
                {
                    Core.Instance.LogicalCategories.BeginLoading(logicalCategoryId);
                }
            }
        }

        private void HandleCompletedLogicalCategories(ILogicalCategory logicalCategory,
            KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadedPair)
        {
            bool complete;

            lock (incompleteLogicalCategories)
            {
                incompleteLogicalCategories.Remove(logicalCategory);
                complete = (incompleteLogicalCategories.Count == 0);
            }

            if (complete)
            {
                loadedPair.Value();
            }
        }

        private void BeginLoading(CategoryGoalOnComplete loadingDelegate)
        {
            loadingDelegate();
            BeginLoadingLogicalCategories();
        }

        #region IViewCategory implementation

        bool IViewCategory.IsIgnored { get; set; }

        IEnumerable<ITypeProvider> IViewCategory.GetLoadedAndSubscribeToNotLoadedAddons(
            PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedHandler)
        {
            lock (logicalCategoriesIds)
            {
                return Core.Instance.AddOnLoader.
                    GetLoadedAndSubscribeToNotLoadedAddonsForLogicalCategoryIds(logicalCategoriesIds,
                    addOnLoadedHandler);
            }
        }

        #endregion

        #region ILabeled implementation

        string ILabeled.Label
        {
            get { return ((ILabeled)logicalCategories).Label; }
        }

        #endregion

        #region IProcessUniqueIdentification implementation

        string IProcessUniqueIdentification.ClassName
        {
            get { return GetType().FullName; }
        }

        string IProcessUniqueIdentification.Id
        {
            get { return typeof(T).FullName; }
        }

        #endregion
    }
}

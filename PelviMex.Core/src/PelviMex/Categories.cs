/*
 * Keeps a registry keyed by string id in three dictionaries that Add keeps in step: the category
 * and the callbacks for its two goals. BeginLoading runs the loading callback and FinishLoading
 * the loaded callback. Both read the callback under sync and invoke it after the lock is released.
 * The optional beginLoadingId action is run for every BeginLoading by id.
 */
using System;
using System.Collections.Generic;

namespace PelviMex
{
    /// <summary>
    /// The view or logical categories, by id (the id of the category, or its type's full name). A category is added by
    /// its own constructor with the two completions of its goals; beginning to load it completes its loading goal, and
    /// for logical categories has the add-on loader create their add-ons.
    /// </summary>
    public class Categories<T> : ICategories<T> where T : class
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, T> categories = new Dictionary<string, T>();
        private readonly Dictionary<string, CategoryGoalOnComplete> loading = new Dictionary<string, CategoryGoalOnComplete>();
        private readonly Dictionary<string, CategoryGoalOnComplete> loadedGoals = new Dictionary<string, CategoryGoalOnComplete>();
        /// <summary>
        /// Optional; when null, BeginLoading by id only runs the loading callback.
        /// </summary>
        private readonly Action<IProcessUniqueIdentification> beginLoadingId;

        public Categories(Action<IProcessUniqueIdentification> beginLoadingId = null)
        {
            this.beginLoadingId = beginLoadingId;
        }

        private static string IdOf(T category)
        {
            var id = category as IProcessUniqueIdentification;
            // A category that is not an IProcessUniqueIdentification is keyed by its type's full
            // name. Two such categories of one type replace each other, and FindById finds one
            // only when the id passed in equals that type name.
            return id != null ? id.Id : category.GetType().FullName;
        }

        public T FindById(IProcessUniqueIdentification id)
        {
            T category;
            lock (sync)
            {
                return categories.TryGetValue(id.Id, out category) ? category : null;
            }
        }

        public void Add(T category, CategoryGoalOnComplete loadingCategoryGoalOnComplete, CategoryGoalOnComplete loadedCategoryGoalOnComplete)
        {
            string id = IdOf(category);
            lock (sync)
            {
                // Adding an id that is already present replaces the category and both of its
                // callbacks.
                categories[id] = category;
                loading[id] = loadingCategoryGoalOnComplete;
                loadedGoals[id] = loadedCategoryGoalOnComplete;
            }
        }

        public T BeginLoading(IProcessUniqueIdentification categoryId)
        {
            T category = FindById(categoryId);
            if (category != null)
            {
                BeginLoading(category);
            }
            if (beginLoadingId != null)
            {
                // Runs even when no category is registered under the id.
                beginLoadingId(categoryId);
            }
            return category;
        }

        public void BeginLoading(T category)
        {
            CategoryGoalOnComplete onComplete;
            lock (sync)
            {
                // The callback is read under the lock but invoked after it is released, so other
                // threads are not blocked while it runs.
                loading.TryGetValue(IdOf(category), out onComplete);
            }
            if (onComplete != null)
            {
                // The callback stays registered, so every BeginLoading call invokes it again.
                onComplete();
            }
        }

        public Dictionary<string, T> Get()
        {
            lock (sync)
            {
                // Returns a copy, so callers can enumerate it while other threads add categories.
                return new Dictionary<string, T>(categories);
            }
        }

        public void FinishLoading(IProcessUniqueIdentification categoryId)
        {
            CategoryGoalOnComplete onComplete;
            lock (sync)
            {
                // An id with no entry, or with a null callback, does nothing.
                loadedGoals.TryGetValue(categoryId.Id, out onComplete);
            }
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}

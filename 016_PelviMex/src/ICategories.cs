/*
 * Registry of categories of reference type T, keyed by identifier. Loading has two steps:
 * BeginLoading, by identifier or by instance, and then FinishLoading by identifier. Add takes one
 * callback for the loading goal and one for the loaded goal.
 */
using System.Collections.Generic;
namespace PelviMex
{
    public interface ICategories<T> where T:class
    {
        T FindById(IProcessUniqueIdentification id);
        void Add(T category, CategoryGoalOnComplete loadingCategoryGoalOnComplete, CategoryGoalOnComplete loadedCategoryGoalOnComplete);

        T BeginLoading(IProcessUniqueIdentification categoryId);
        void BeginLoading(T category);

        Dictionary<string, T> Get();

        void FinishLoading(IProcessUniqueIdentification categoryId);
    }
}

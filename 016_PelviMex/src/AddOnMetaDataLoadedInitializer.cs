/*
 * Lets a goal built on GoalBase<T, TInitializer> complete together with AddOnMetaDataLoaded. That
 * constructor reads IsAlreadyCompleted first and subscribes its OnComplete only otherwise, because
 * Subscribe adds nothing once the goal is complete.
 */
namespace PelviMex
{
    /// <summary>Completes with the add-on loader's <see cref="AddOnMetaDataLoaded"/> goal.</summary>
    public class AddOnMetaDataLoadedInitializer : IGoalInitializer
    {
        public void Subscribe(OnCompleteEventHandler onComplete)
        {
            AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(goal => onComplete());
        }

        public bool IsAlreadyCompleted
        {
            get { return AddOnMetaDataLoaded.Instance.IsComplete; }
        }
    }
}

/*
 * Checks the goal types. A goal runs its waiters once when it completes and tells late subscribers
 * through its return value. An abandoned goal notifies its abandon-waiters and takes no new ones.
 * A goal with an initializer completes when the initializer calls back. ScanDone and DataReady
 * have no bodies. ReadyLater keeps the completion callback in a static field so the test can call
 * it.
 */
using System.Collections.Generic;
using Xunit;

namespace PelviMex.Tests
{
    public class ScanDone : GoalBase<ScanDone>
    {
    }

    public class ReadyLater : IGoalInitializer
    {
        /// <summary>
        /// Static so the test can complete the goal without holding the initializer. Each Subscribe
        /// overwrites it.
        /// </summary>
        public static OnCompleteEventHandler Finish;

        public void Subscribe(OnCompleteEventHandler onComplete)
        {
            Finish = onComplete;
        }

        public bool IsAlreadyCompleted
        {
            // Always false, so the goal waits until Finish is called.
            get { return false; }
        }
    }

    public class DataReady : GoalBase<DataReady, ReadyLater>
    {
    }

    public class GoalTests
    {
        [Fact]
        public void WaitersRunOnceAtCompletionAndLateComersGoOnAtOnce()
        {
            var goal = new ScanDone();
            var calls = new List<IGoal>();

            // False means the goal was not complete and the handler was added. The second
            // OnComplete does not run the waiters again.
            Assert.False(goal.IfNotCompleteSubscribe(calls.Add));
            goal.OnComplete();
            goal.OnComplete();

            Assert.Equal(new IGoal[] { goal }, calls);
            // True means the goal is already complete. The handler is neither stored nor called,
            // so calls still holds one entry.
            Assert.True(goal.IfNotCompleteSubscribe(calls.Add));
            Assert.Single(calls);
        }

        [Fact]
        public void AnAbandonedGoalTellsItsWaitersAndNoLongerTakesNewOnes()
        {
            var goal = new ScanDone();
            var completed = new List<IGoal>();
            var abandoned = new List<IGoal>();

            Assert.False(goal.IfNotCompleteAndNotAbandonedSubscribe(completed.Add, abandoned.Add));
            goal.Abandon();

            Assert.True(goal.IsAbandoned);
            Assert.Single(abandoned);
            Assert.Empty(completed);
            // After Abandon this returns true without subscribing.
            Assert.True(goal.IfNotCompleteAndNotAbandonedSubscribe(completed.Add, abandoned.Add));
        }

        [Fact]
        public void AGoalWithAnInitializerCompletesWhenTheInitializerSaysSo()
        {
            IGoal goal = DataReady.Instance;
            Assert.False(goal.IsComplete);

            // Finish is only set if getting Instance subscribed to the initializer; otherwise this
            // call would throw.
            ReadyLater.Finish();

            Assert.True(goal.IsComplete);
            // Instance on DataReady and Instance on GoalBase of DataReady are the same object.
            Assert.Same(goal, GoalBase<DataReady>.Instance);
        }
    }
}

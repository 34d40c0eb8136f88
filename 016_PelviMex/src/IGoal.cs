/*
 * A goal is a completion point that others can wait on. The IfNotComplete methods check the goal's
 * state and subscribe in one call, and they return a bool.
 */
using System;

namespace PelviMex
{
    public interface IGoal : ITypeIsIdentity
    {
        bool KeepAlive { get; }
        bool IsComplete { get; }
        event GoalEventHandler Completed;
        [Obsolete]bool IfNotCompleteSubscribe(GoalEventHandler completed, GoalEventHandler ignored);
        bool IfNotCompleteSubscribe(GoalEventHandler completed);

        bool IsAbandoned { get; }
        event GoalEventHandler Abandoned;

        /// <summary>
        /// Also checks for abandonment and takes a separate handler for the abandoned case.
        /// </summary>
        bool IfNotCompleteAndNotAbandonedSubscribe(GoalEventHandler completed, GoalEventHandler abandoned);
    }

    public interface IGoalInitializer
    {
        void Subscribe(OnCompleteEventHandler onComplete);
        bool IsAlreadyCompleted { get; }
    }
}

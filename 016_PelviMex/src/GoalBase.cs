using System;

namespace PelviMex
{
    /// <summary>
    /// A goal is completed once (<see cref="OnComplete"/>) or abandoned once (<see cref="Abandon"/>); handlers that
    /// subscribe before that are called then, callers that come later learn it from the return value.
    /// </summary>
    public abstract class GoalBase : IGoal
    {
        private readonly object sync = new object();
        private event GoalEventHandler completed;
        private event GoalEventHandler abandoned;

        public virtual bool KeepAlive
        {
            get { return false; }
        }

        public bool IsComplete { get; private set; }

        public bool IsAbandoned { get; private set; }

        public event GoalEventHandler Completed
        {
            add { lock (sync) { completed += value; } }
            remove { lock (sync) { completed -= value; } }
        }

        public event GoalEventHandler Abandoned
        {
            add { lock (sync) { abandoned += value; } }
            remove { lock (sync) { abandoned -= value; } }
        }

        /// <summary>
        /// Subscribes <paramref name="completed"/> unless the goal is complete; returns true when it is complete,
        /// so the caller goes on at once.
        /// </summary>
        public bool IfNotCompleteSubscribe(GoalEventHandler completed)
        {
            lock (sync)
            {
                if (IsComplete)
                {
                    return true;
                }
                this.completed += completed;
                return false;
            }
        }

        [Obsolete]
        public bool IfNotCompleteSubscribe(GoalEventHandler completed, GoalEventHandler ignored)
        {
            return IfNotCompleteSubscribe(completed);
        }

        /// <summary>
        /// Subscribes both handlers unless the goal is complete or abandoned; returns true when it is either.
        /// </summary>
        public bool IfNotCompleteAndNotAbandonedSubscribe(GoalEventHandler completed, GoalEventHandler abandoned)
        {
            lock (sync)
            {
                if (IsComplete || IsAbandoned)
                {
                    return true;
                }
                this.completed += completed;
                this.abandoned += abandoned;
                return false;
            }
        }

        public virtual void OnComplete()
        {
            GoalEventHandler handlers;
            lock (sync)
            {
                if (IsComplete)
                {
                    return;
                }
                IsComplete = true;
                handlers = completed;
                completed = null;
                abandoned = null;
            }
            if (handlers != null)
            {
                handlers(this);
            }
        }

        public virtual void Abandon()
        {
            GoalEventHandler handlers;
            lock (sync)
            {
                if (IsComplete || IsAbandoned)
                {
                    return;
                }
                IsAbandoned = true;
                handlers = abandoned;
                abandoned = null;
            }
            if (handlers != null)
            {
                handlers(this);
            }
        }
    }

    /// <summary>
    /// A goal with one process-wide instance, <see cref="Instance"/>.
    /// </summary>
    public abstract class GoalBase<T> : GoalBase, ITypeIsIdentity where T : GoalBase<T>, new()
    {
        public static readonly T Instance = new T();
    }

    /// <summary>
    /// A goal whose instance hands its completion to a <typeparamref name="TInitializer"/>.
    /// </summary>
    public abstract class GoalBase<T, TInitializer> : GoalBase<T>
        where T : GoalBase<T>, new()
        where TInitializer : IGoalInitializer, new()
    {
        protected GoalBase()
        {
            var initializer = new TInitializer();
            if (initializer.IsAlreadyCompleted)
            {
                OnComplete();
            }
            else
            {
                initializer.Subscribe(OnComplete);
            }
        }
    }
}

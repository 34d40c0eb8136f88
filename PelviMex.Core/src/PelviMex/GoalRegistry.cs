using System.Collections.Generic;

namespace PelviMex
{
    /// <summary>The goals added by id (the full name of the goal's type), for those who know a goal by its id only.</summary>
    public class GoalRegistry : IGoals
    {
        private readonly Dictionary<string, IGoal> goals = new Dictionary<string, IGoal>();

        public IGoal FindById(IProcessUniqueIdentification id)
        {
            IGoal goal;
            lock (goals)
            {
                return goals.TryGetValue(id.Id, out goal) ? goal : null;
            }
        }

        public void Add(IGoal goal)
        {
            lock (goals)
            {
                goals[goal.GetType().FullName] = goal;
            }
        }
    }
}

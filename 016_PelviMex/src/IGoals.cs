/*
 * Registry of goals: add a goal, or find one by identifier.
 */
namespace PelviMex
{
    public interface IGoals
    {
        IGoal  FindById(IProcessUniqueIdentification id);
        void Add(IGoal goal);
    }
}

/*
 * A category owns a loading goal and a loaded goal, and each goal refers back to its category.
 */
using PelviMex.Loader;

namespace PelviMex
{
    public interface ICategory : ITypeIsIdentity
    {
        ICategoryGoal LoadingGoal { get; }
        ICategoryGoal LoadedGoal { get; }

    }

    public interface ICategoryGoal : IGoal, ITypeIsIdentity
    {
        ICategory Category { get; }

    }
}

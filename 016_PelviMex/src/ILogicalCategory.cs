/*
 * Joins ICategory and ILabeled into one interface and adds no members of its own.
 */
namespace PelviMex
{
    public interface ILogicalCategory : ICategory, ILabeled
    {
    }
}

/*
 * Untyped sequence whose items may be logical category identifiers, types or instances.
 */
using System.Collections;

namespace PelviMex
{
    public interface IViewLogicalCategories : ILabeled
    {
        IEnumerable LogicalCategoryIdsTypesOrInstances { get; }
    }
}

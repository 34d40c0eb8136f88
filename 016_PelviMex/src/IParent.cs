/*
 * Generic parent that holds children of one type; ChildrenChanged signals that the child set
 * changed, so observers can read Children again.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public interface IParent<TChildType>
    {
        void AddChild(TChildType child);
        void RemoveChild(TChildType child);
        IEnumerable<TChildType> Children { get; }
        event ExecuteOperationDelegate ChildrenChanged;
    }
}

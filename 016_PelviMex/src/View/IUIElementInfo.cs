/*
 * Identified UI element description with a significance, an add-on type provider and parent info,
 * so entries link upward.
 */
using PelviMex.AddOn;
using System.Windows;
using System.Windows.Controls;

namespace PelviMex.View
{
    public interface IUIElementInfo : IContextUniqueIdentification, IProcessUniqueIdentification
    {
        UIElementSignificance Significance { get; }
        ITypeProvider AddOn { get; }
        IUIElementInfo Parent { get; }
    }
}

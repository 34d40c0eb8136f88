/*
 * Registers elements by context id, finds their type provider, or runs a callback immediately or
 * when the element is later added.
 */
using System;

namespace PelviMex.View
{
    public interface IUIElementRegistry
    {
        void Register(IContextUniqueIdentification elementId);

        ITypeProvider FindById(IContextUniqueIdentification elementId);

        void ExecuteOrSubscribeToAddition(IContextUniqueIdentification elementId, Action<ITypeProvider> onAdded);
    }
}

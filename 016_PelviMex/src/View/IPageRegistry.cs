/*
 * Element registry that can also find a page by id and show it.
 */
namespace PelviMex.View
{
    public interface IPageRegistry : IUIElementRegistry
    {
        ITypeProvider FindAndShowById(IContextUniqueIdentification pageId);
    }
}

namespace meldanix.interfaces
{
    /// <summary>
    /// Hands out pages, each made once by its factory and then kept.
    /// </summary>
    public interface IPageManager
    {
        object getPage(IPageFactory factory);
        void preCachePages();
        void ClearCache();
    }

    /// <summary>Makes one kind of page; pages of the same hash are the same page.</summary>
    public interface IPageFactory
    {
        string getHash();
        object getNewPage();
    }

    /// <summary>Marks a page that the page manager may keep.</summary>
    public interface ICachedPage
    {
    }
}

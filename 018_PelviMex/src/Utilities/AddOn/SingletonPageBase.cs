namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A legacy class to initialize elements that are set at a PelviMex 3 page.
    /// </summary>
    /// <typeparam name="TPage">The element you like to display at a view, e.g. a page within a template.</typeparam>
    [System.Obsolete]
    public abstract class SingletonPageBase<TPage> : SingletonViewElementBase<TPage> where TPage : new()
    {
    }
}

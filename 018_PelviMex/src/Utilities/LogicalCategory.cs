namespace PelviMex.Utilities
{
    /// <summary>
    /// The logical category of the marker type <typeparamref name="T"/>: add-ons name it in their
    /// <c>[LogicalCategories]</c>, view categories list it; its id is its full type name.
    /// </summary>
    [LogicalCategory]
    public class LogicalCategory<T> : CategoryBase<T, LogicalCategory<T>, ILogicalCategory>, ILogicalCategory,
        ITypeIsIdentity, IProcessUniqueIdentification
    {
        public LogicalCategory()
        {
            Initialize(Loading.CreateInstanceForCategory(this), Loaded.CreateInstanceForCategory(this),
                Core.Instance.LogicalCategories.Add);
        }

        string ILabeled.Label
        {
            get { return typeof(T).Name; }
        }

        string IProcessUniqueIdentification.ClassName
        {
            get { return GetType().FullName; }
        }

        string IProcessUniqueIdentification.Id
        {
            get { return GetType().FullName; }
        }
    }
}

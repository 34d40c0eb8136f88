namespace PelviMex
{
    /// <summary>
    /// Wraps an id and a name given as strings for the lookups that take an <see cref="IContextUniqueIdentification"/>.
    /// </summary>
    public class StringsToIContextUniqueIdentification : StringToIProcessUniqueIdentification, IContextUniqueIdentification
    {
        public StringsToIContextUniqueIdentification(string id, string name) : base(id)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace PelviMex
{
    /// <summary>
    /// Wraps a process-wide id given as a string (usually a type's full name) for the lookups that take an
    /// <see cref="IProcessUniqueIdentification"/>.
    /// </summary>
    public class StringToIProcessUniqueIdentification : IProcessUniqueIdentification
    {
        private readonly string id;

        public StringToIProcessUniqueIdentification(string id)
        {
            this.id = id;
        }

        public string Id
        {
            get { return id; }
        }

        public string ClassName
        {
            get { return id; }
        }
    }
}

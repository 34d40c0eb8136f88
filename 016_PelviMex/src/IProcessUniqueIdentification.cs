namespace PelviMex
{
    // Process Unique Identification....isn't necessarily a single process
    // can be multiple processes but not concurrently

    public partial interface IProcessUniqueIdentification
    {
        string Id { get; }
    }
}

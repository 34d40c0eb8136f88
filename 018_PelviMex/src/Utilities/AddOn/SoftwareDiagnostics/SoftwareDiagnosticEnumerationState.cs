namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public enum SoftwareDiagnosticEnumerationState
    {
        NotEnumerated,
        Enumerating,
        Enumerated,
        Done
    }

    public delegate void SoftwareDiagnosticEnumerationStateEvent(SoftwareDiagnosticEnumerationState state);

    /// <summary>
    /// What an <see cref="Issue"/> reads from its surroundings; tests hand in their own.
    /// </summary>
    public interface IIssueDependencyProvider
    {
        System.DateTime DateTimeNow { get; }
    }
}

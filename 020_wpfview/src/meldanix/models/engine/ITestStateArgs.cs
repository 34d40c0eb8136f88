namespace meldanix.models.engine
{
    /// <summary>One change of a test run: what happened and the engine's information on the run.</summary>
    public interface ITestStateArgs
    {
        TestRunEventType Type { get; }
        zalnono.TestRunInfo TestRunInfo { get; }
    }
}

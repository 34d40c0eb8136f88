namespace meldanix.models.engine
{
    /// <summary>What happened to a running script, as ScriptObserverWrapper tells it.</summary>
    public enum ScriptEventType
    {
        SCRIPT_START,
        TEST_RUN_START_STAGED,
        TEST_RUN_COMPLETE,
        TEST_START,
        TEST_COMPLETE,
        SCRIPT_ABORTED,
        SCRIPT_CANCELED,
        SCRIPT_TIMEOUT,
        SCRIPT_COMPLETE
    }
}

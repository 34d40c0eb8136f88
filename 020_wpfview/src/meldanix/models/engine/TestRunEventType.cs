namespace meldanix.models.engine
{
    /// <summary>
    /// What happened to a test run, as TestRunObserverWrapper tells it: one member for each engine callback it
    /// passes on, then the names other versions of the views use for the same events.
    /// </summary>
    public enum TestRunEventType
    {
        TEST_RUN_START_STAGED,
        TEST_RUN_START,
        TEST_RUN_PROGRESS,
        TEST_RUN_UPDATE,
        TEST_RUN_COMPLETE,
        TEST_RUN_ABORTING,
        TEST_RUN_ABORTED,
        Timeout,
        TESTING_COMPLETED,

        TABLE_LOADED = TEST_RUN_START_STAGED,
        Running = TEST_RUN_START,
        RE_TEST_RUN_START = TEST_RUN_START,
        TEST_STARTED = TEST_RUN_START,
        USER_STATE = TEST_RUN_PROGRESS,
        RE_TEST_RUN_UPDATE = TEST_RUN_UPDATE,
        RESULT_CHANGED = TEST_RUN_UPDATE,
        Finish = TEST_RUN_COMPLETE,
        TEST_FINISHED = TEST_RUN_COMPLETE,
        RE_TEST_RUN_PASSED = TEST_RUN_COMPLETE,
        RE_TEST_RUN_FAILED = TEST_RUN_COMPLETE,
        RE_TEST_RUN_INCOMPLETE = TEST_RUN_COMPLETE,
        USER_STOPPED = TEST_RUN_ABORTING,
        Killed = TEST_RUN_ABORTED,
        TESTING_CANCELED = TEST_RUN_ABORTED
    }
}

/*
 * Turns the engine's test-run callbacks into one C# event. Each overridden callback maps to a
 * TestRunEventType, and Tell raises OnTestStateChanged with a new args object holding the type and
 * the run information. Handlers run synchronously inside the engine's callback, on the thread the
 * engine calls from.
 */
using zalnono;

namespace meldanix.models.engine
{
    /// <summary>
    /// An engine test-run observer that passes each callback on as one OnTestStateChanged event.
    /// </summary>
    public class TestRunObserverWrapper : TestRunObserver
    {
        public delegate void TestStateChangedHandler(object source, ITestStateArgs args);

        public event TestStateChangedHandler OnTestStateChanged;

        /// <summary>
        /// Private, so subscribers see the args only through the read-only interface.
        /// </summary>
        private class TestStateArgs : ITestStateArgs
        {
            public TestRunEventType Type { get; set; }
            public TestRunInfo TestRunInfo { get; set; }
        }

        private void Tell(TestRunEventType type, TestRunInfo testRun)
        {
            // Copying the event to a local before the null check means a handler removed on
            // another thread between check and call can't cause a null call. With no subscriber,
            // the callback does nothing.
            TestStateChangedHandler handler = OnTestStateChanged;
            if (handler != null)
            {
                handler(this, new TestStateArgs { Type = type, TestRunInfo = testRun });
            }
        }

        /// <summary>
        /// Because the enum's aliases share values, a subscriber comparing with TABLE_LOADED also
        /// matches this staged start, and TEST_FINISHED matches the TEST_RUN_COMPLETE raised below.
        /// </summary>
        public override void handleTestInitializing(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_START_STAGED, testRun); }
        public override void handleTestStart(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_START, testRun); }
        public override void handleTestProgressMessage(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_PROGRESS, testRun); }
        public override void handleTestPercentComplete(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_UPDATE, testRun); }
        public override void handleTestFinished(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_COMPLETE, testRun); }
        public override void handleTestAborting(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_ABORTING, testRun); }
        public override void handleTestAborted(TestRunInfo testRun) { Tell(TestRunEventType.TEST_RUN_ABORTED, testRun); }
    }
}

/*
 * Bundles the inputs for ExponentialBackoffHelper: the check to poll, the first sleep, the cap on
 * any single sleep, and the total sleep budget, all in milliseconds.
 */
namespace PelviMex.Utilities
{
    public class ExponentialBackoffConfig<T>
    {
        public ExponentialBackoffConfig(ExponentialBackoffTarget targetCheckFunc, int startingSleepAmountMillis,
            int maximumIterationSleepAmountMillis, int maximumAlgorithmSleepAmountMillis)
        {
            StartingSleepAmountMillis = startingSleepAmountMillis;
            MaximumIterationSleepAmountMillis = maximumIterationSleepAmountMillis;
            MaximumAlgorithmSleepAmountMillis = maximumAlgorithmSleepAmountMillis;
            TargetCheckFunc = targetCheckFunc;
        }

        public ExponentialBackoffTarget TargetCheckFunc { get; private set; }
        public int StartingSleepAmountMillis { get; private set; }
        public int MaximumIterationSleepAmountMillis { get; private set; }
        public int MaximumAlgorithmSleepAmountMillis { get; private set; }

        /// <summary>
        /// Returns true when polling should stop. The value placed in target becomes the result of
        /// the helper.
        /// </summary>
        public delegate bool ExponentialBackoffTarget(out T target);
    }
}

/*
 * Polls a check while sleeping for longer and longer delays, and returns the value the check
 * produced once it reports success.
 */
using System.Threading;

namespace PelviMex.Utilities
{
    public class ExponentialBackoffHelper<T>
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(ExponentialBackoffHelper<T>));

        public static T PerformPollingBackoff(ExponentialBackoffConfig<T> config)
        {
            Log.Debug("Entering PerformPollingBackoff()");
            T output;
            // The check runs once before any sleep, so a success on the first try returns with no
            // delay.
            bool shouldStopPolling =  config.TargetCheckFunc(out output);
            int maximumIterationClockMillis = config.MaximumAlgorithmSleepAmountMillis;
            int maximumSleepAmountMillis = config.MaximumIterationSleepAmountMillis;
            int currentSleepAmountMillis = config.StartingSleepAmountMillis;
            int counter = 0;

            // The loop is bounded by the total sleep so far, compared with the total budget.
            // Example: start 100, iteration cap 400, budget 1000 gives sleeps of 100, 200, 400 and
            // 400. The total reaches 1100, because the budget is checked only before each sleep.
            while (!shouldStopPolling && counter < maximumIterationClockMillis)
            {
                counter += currentSleepAmountMillis;
                Thread.Sleep(currentSleepAmountMillis);
                currentSleepAmountMillis *= 2;
                currentSleepAmountMillis = currentSleepAmountMillis > maximumSleepAmountMillis
                                               ? maximumSleepAmountMillis
                                               : currentSleepAmountMillis;

                shouldStopPolling = config.TargetCheckFunc(out output);
            }

            Log.Debug("PerformPollingBackoff() completed");
            if (shouldStopPolling)
            {
                return output;
            }

            // failed, return the default value
            return default(T);
        }
    }
}

/*
 * Tells observers, once a day, that a new local day has begun. One thread-pool timer fires a
 * second past each midnight. Each firing first sets the timer for the next midnight and then calls
 * every registered delegate.
 */
using System;
using System.Threading;
using PelviMex;

namespace meldanix.helpers.Utilities
{
    /// <summary>Tells its observers when a new day begins (local midnight).</summary>
    public class DayChange
    {
        public static readonly DayChange Instance = new DayChange();

        private readonly Timer timer;
        private event ExecuteOperationDelegate dateChanged;

        private DayChange()
        {
            timer = new Timer(state => OnMidnight());
            ArmForNextMidnight();
        }

        public void ObserveDateChange(ExecuteOperationDelegate onChange)
        {
            dateChanged += onChange;
        }

        private void ArmForNextMidnight()
        {
            // The extra second makes the timer fire after midnight. Then Today is already the new
            // day when the timer is reset. At 23:00:00 the wait is 1h 0m 1s; at 00:00:01 it is
            // 24h.
            timer.Change(DateTime.Today.AddDays(1) - DateTime.Now + TimeSpan.FromSeconds(1), Timeout.InfiniteTimeSpan);
        }

        private void OnMidnight()
        {
            ArmForNextMidnight();
            var changed = dateChanged;
            if (changed != null)
            {
                changed();
            }
        }
    }
}

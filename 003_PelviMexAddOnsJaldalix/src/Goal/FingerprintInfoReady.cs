/*
 * Completes once the system has reported all three fingerprint-related custom properties.
 * Subscribe stores the completion callback and waits for the SystemInformationGathered goal. It
 * then registers a separate update callback for each of FingerprintReaderAvailable,
 * FingerprintReaderSoftwareInstalled and FingerprintReaderEnrolled. Each callback sets its own
 * flag under lock_ and then checks whether all three flags are set. FingerPrintReaderAddOn and
 * PasswordManagerAddOn depend on this goal.
 */
using System.Collections.Generic;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Goal
{
    /// <summary>
    /// This goal is used to determine when information about the
    /// finger print reader is ready.
    /// </summary>
    public class FingerprintInfoReadyInitializer : IGoalInitializer
    {
        /// <summary>
        /// onComplete must be stored before subscribing, because the handler may run immediately.
        /// </summary>
        public void Subscribe(OnCompleteEventHandler onComplete)
        {
            this.onComplete = onComplete;
            // Although it is named OnGUIDisplayed, the handler is tied to
            // SystemInformationGathered. A true result means that goal is already complete, so the
            // handler is called directly.
            if (SystemInformationGathered.Instance.IfNotCompleteSubscribe(OnGUIDisplayed))
            {
                OnGUIDisplayed(SystemInformationGathered.Instance);
            }
        }

        /// <summary>
        /// Never reports completion up front; completion comes only through onComplete.
        /// </summary>
        public bool IsAlreadyCompleted
        {
            get { return false; }
        }

        /// <summary>
        /// Registers three callbacks, one per property. The arrival order does not matter, because
        /// each callback only sets its own flag.
        /// </summary>
        private void OnGUIDisplayed(IGoal goal) {
            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string> { "FingerprintReaderAvailable" },
                                                               delegate
                                                               {
                                                                   // The lock keeps the flag write and the completeness
                                                                   // check together when callbacks arrive on different
                                                                   // threads.
                                                                   lock(lock_)
                                                                   {
                                                                       gotReaderInfo = true;
                                                                       CheckForCompleteness();
                                                                   }
                                                               });

            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string> { "FingerprintReaderSoftwareInstalled" },
                                                               delegate
                                                               {
                                                                   lock(lock_)
                                                                   {
                                                                       gotSoftwareInfo = true;
                                                                       CheckForCompleteness();
                                                                   }
                                                               });

            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string> { "FingerprintReaderEnrolled" },
                                                               delegate
                                                               {
                                                                   lock(lock_)
                                                                   {
                                                                       gotEnrollmentInfo = true;
                                                                       CheckForCompleteness();
                                                                   }
                                                               });
        }

        private void CheckForCompleteness()
        {
            // C# locks can be re-entered, so taking lock_ again while the callback already holds
            // it does not deadlock.
            lock(lock_)
            {
                // For example, if reader and software info have arrived but enrollment has not,
                // nothing happens. The third callback then makes the check pass. The flags are
                // never reset.
                if(gotReaderInfo && gotSoftwareInfo && gotEnrollmentInfo)
                {
                    onComplete();
                }
            }
        }
        private OnCompleteEventHandler onComplete;
        private object lock_ = new object();
        private bool gotReaderInfo;
        private bool gotSoftwareInfo;
        private bool gotEnrollmentInfo;
    }

    public class FingerprintInfoReady : GoalBase<FingerprintInfoReady, FingerprintInfoReadyInitializer>
    {
    }
}

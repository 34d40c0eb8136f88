using System;
using meldanix.interfaces;

namespace meldanix.controllers
{
    public enum EnumerationState
    {
        NotStarted,
        Enumerating,
        Succeeded,
        Failed,
        ENUMERATED = Succeeded,
        Finished = Succeeded,
        Enumerated = Succeeded
    }

    /// <summary>
    /// The machine's system-information enumeration in the diagnostics engine: its state, and the background
    /// enumeration that pauses while the main window is minimized.
    /// </summary>
    public class EnumerationManager
    {
        public EnumerationState MachineEnumeratedState
        {
            get
            {
                if (zalnono.asapicsharp.isEnumerationComplete())
                {
                    return EnumerationState.Succeeded;
                }
                return zalnono.asapicsharp.isEnumerating() ? EnumerationState.Enumerating : EnumerationState.NotStarted;
            }
        }

        public void RegisterEnumerationObserver(zalnono.EnumerationObserver observer)
        {
            zalnono.asapicsharp.registerEnumerationObserver(observer);
        }

        /// <summary>
        /// Launches the engine's background system information; once it has reported an enumeration, the real-time
        /// system information has started.
        /// </summary>
        public void LaunchBackgroundSystemInformation()
        {
            OnEnumerationFinished += (sender, e) => PelviMex.SystemInformationRealTimeStarted.Instance.OnComplete();
            zalnono.asapicsharp.launchBackgroundSystemInformation();
        }

        public void PauseBackgroundSystemInformation()
        {
            zalnono.asapicsharp.pauseBackgroundSystemInformation();
        }

        public void ResumeSystemInformation()
        {
            zalnono.asapicsharp.resumeBackgroundSystemInformation();
        }

        public bool HasFirstEnumerationHappened
        {
            get { return MachineEnumeratedState == EnumerationState.Succeeded; }
        }

        /// <summary>The enumeration that precedes the first scan has completed.</summary>
        public bool HasPreEnumerationFinished
        {
            get { return PelviMex.PreEnumerationCompleted.Instance.IsComplete; }
        }

        /// <summary>Raised once the enumeration that precedes the first scan has completed; not raised when it is already complete.</summary>
        public event EventHandler OnPreStartEnumeration
        {
            add { PelviMex.PreEnumerationCompleted.Instance.IfNotCompleteSubscribe(goal => value(this, EventArgs.Empty)); }
            remove { }
        }

        private EnumerationFinishedHandler enumerationFinished;
        private FinishedObserver finishedObserver;

        /// <summary>Raised each time the engine finishes enumerating; the engine is watched from the first subscriber on.</summary>
        public event EnumerationFinishedHandler OnEnumerationFinished
        {
            add
            {
                lock (this)
                {
                    if (finishedObserver == null)
                    {
                        finishedObserver = new FinishedObserver(this);
                        zalnono.asapicsharp.registerEnumerationObserver(finishedObserver);
                    }
                    enumerationFinished += value;
                }
            }
            remove { lock (this) { enumerationFinished -= value; } }
        }

        private class FinishedObserver : zalnono.EnumerationObserver
        {
            private readonly EnumerationManager owner;

            public FinishedObserver(EnumerationManager owner)
            {
                this.owner = owner;
            }

            public override void handleEnumerationComplete(bool enumerationDataAvailable)
            {
                var handler = owner.enumerationFinished;
                if (handler != null)
                {
                    handler(owner, new EnumerationFinishedEventArgs());
                }
            }
        }
    }
}

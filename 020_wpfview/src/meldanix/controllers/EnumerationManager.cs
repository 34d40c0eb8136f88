namespace meldanix.controllers
{
    public enum EnumerationState
    {
        NotStarted,
        Enumerating,
        Succeeded,
        Failed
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

        public void PauseBackgroundSystemInformation()
        {
            zalnono.asapicsharp.pauseBackgroundSystemInformation();
        }

        public void ResumeSystemInformation()
        {
            zalnono.asapicsharp.resumeBackgroundSystemInformation();
        }
    }
}

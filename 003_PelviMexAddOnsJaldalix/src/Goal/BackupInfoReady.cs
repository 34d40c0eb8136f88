using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Goal
{
    #region Conditions

    /// <summary>
    /// This goal is used to determine when all information about
    /// the Backup device is ready.
    /// </summary>
    public class BackupInfoReadyInitializer : IGoalInitializer
    {
        public void Subscribe(OnCompleteEventHandler onComplete)
        {
            this.onComplete = onComplete;
            if (GUIDisplayed.Instance.IfNotCompleteSubscribe(OnGUIDisplayed))
            {
                OnGUIDisplayed(GUIDisplayed.Instance);
            }
        }

        public bool IsAlreadyCompleted
        {
            get { return false; }
        }

        private void OnGUIDisplayed(IGoal goal)
		{
            // determine if we already have the data, if not wait till systeminfromation gathered before retriving device from sysinfo

            //Wait until backup device population is complete
            string path = Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "InstallPath");
            if (string.IsNullOrEmpty(path))
            {
                if (SystemInformationGathered.Instance.IfNotCompleteSubscribe(OnSystemInformationGathered))
                {
                    OnSystemInformationGathered(SystemInformationGathered.Instance);
                }
            }
            else
            {
                onComplete(); // if path is avaiable continue
            }
        }

        private void OnSystemInformationGathered(IGoal goal)
        {
            onComplete(); 
        }

        private OnCompleteEventHandler onComplete;
    }

    public class BackupInfoReady : GoalBase<BackupInfoReady, BackupInfoReadyInitializer>
    {

    }
    #endregion
}

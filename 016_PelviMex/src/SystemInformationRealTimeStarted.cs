namespace PelviMex
{
    /// <summary>The real-time system information (the monitoring after the first enumeration) has started.</summary>
    public class SystemInformationRealTimeStarted : GoalBase<SystemInformationRealTimeStarted>
    {
    }
}

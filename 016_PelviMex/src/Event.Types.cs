/*
 * Delegate signatures for callbacks used across these interfaces; DataCollatedEventHandler hands
 * over a batch of TimeStampedData values.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public delegate void ExecuteOperationDelegate();
    public delegate void GoalEventHandler(IGoal goal);
    public delegate void OnCompleteEventHandler();
    public delegate void DataCollatedEventHandler(IEnumerable<TimeStampedData> timeStampedDatas);
    public delegate void CategoryGoalOnComplete();
}

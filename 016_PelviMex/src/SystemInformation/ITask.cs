/*
 * Declares a labelled task with a status, an action, a status update event, a completion time
 * after a given time, whether it can complete, and its key, content and priority.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
   public interface ITask : ILabeled
   {
      string Status { get; }
      PelviMex.Actions.IAction Action { get; }

      event ExecuteOperationDelegate StatusUpdated;

      DateTime? CompletionTime( DateTime afterTime );
      bool CanComplete { get; }

      [Obsolete("No longer in use and it's not clear what purpose this ever served (or that it was doing so correctly)")]
      DateTime? HistoricalCompletionTime( List<DateTime> occurrences, int indexOfOccurence );

      string Key { get; }
      string Content { get; }

      int Priority { get; }
   }
}

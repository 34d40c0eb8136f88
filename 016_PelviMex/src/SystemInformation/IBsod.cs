/*
 * Declares blue screen status values and a labelled blue screen record. The record has a message,
 * bug check, parameters, cause, driver, occurrences, tasks and status. Recording a fix or a view
 * goes through methods, and a status change event is raised.
 */
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
    public enum BsodStatus
    {
        New,
        Open,
        Fixed,
        Viewed,
        Completed
    }

   public interface IBsod : ILabeled
   {
      string Message { get; }
      string BugCheck { get; }
      string Parameters { get; }
      string Cause { get; }
      string Driver { get; }
      IEnumerable<IBsodOccurrence> Occurences { get; }
      IEnumerable<ITask> Tasks { get; }
      BsodStatus Status { get; }
      event ExecuteOperationDelegate StatusChanged;

      void RecordFix();

      void RecordView();

      string Key { get; }
   }
}

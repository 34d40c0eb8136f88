/*
 * Declares a factory that creates tasks and lists the bug checks it applies to.
 */
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public interface ITaskFactory
   {
      List<string> ApplicableBugChecks { get; }

      ITask CreateTask();
   }
}

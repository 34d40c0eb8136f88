/*
 * Declares the int-backed kinds of run event. Start, progress, abort and finish each appear under
 * several spellings, and each spelling is a distinct value.
 */
namespace PelviMex.AddOn
{
   public enum RunEventType: int
   {
      RUN_START,
      RUN_COMPLETED,
      RUN_ABORTED,
      RUN_PROGRESS,
      Started,
      Progress,
      Aborted,
      Complete,
      Closed,
      Start,
      Running,
      Stop,
      FinishSuccess,
      Finish,
      End,
      Canceled,
      RUNNING,
      CANCELLED,
      FINISHED
   }
}

/*
 * Declares two int-backed enums. One lists the result codes a software diagnostic can report. The
 * other lists the states a diagnostic can be in: run, fix or not started.
 */
namespace PelviMex.AddOn
{
   public enum SoftwareDiagResult : int
   {
      Pass,
      Warning,
      Fail,
      Canceled,
      None,
      NotOk,
      NotApplicable,
      Failure,
      OdeRunBelowVersion4,
      OdeAborted,
      Success,
      Passed,
      Failed,
      Aborted,
      Running,
      SKIPPED,
      NA
   }
   public enum SoftwareDiagnosticState : int
   {
      Run,
      Fix,
      NotStarted
   }
}

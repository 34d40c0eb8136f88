namespace PelviMex.AddOn
{
   public enum SoftwareDiagResult : int
   {
      Pass,
      Warning,
      Fail,
      Canceled,
      None
   }
   public enum SoftwareDiagnosticState : int
   {
      Run,
      Fix
   }
}

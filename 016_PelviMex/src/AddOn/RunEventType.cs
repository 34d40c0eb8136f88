namespace PelviMex.AddOn
{
   public enum RunEventType: int
   {
      RUN_START,
      RUN_COMPLETED,
      RUN_ABORTED,
      RUN_PROGRESS
   }
}

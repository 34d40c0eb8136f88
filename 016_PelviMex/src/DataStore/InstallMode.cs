/*
 * Declares int-backed install or run modes, numbered from 0 in declaration order.
 */
namespace PelviMex.DataStore
{
   public enum InstallMode: int
   {
      Interactive,
      Normal,
      Random,
      Sync,
      KOALA,
      ODE,
      SelfImprove,
      FlightCkUI,
      Multicast,
      ScheduledScan,
      FlightCkSandbox
   }
}

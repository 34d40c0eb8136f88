/*
 * Declares one occurrence of a blue screen, comparable to other occurrences, with its parameters,
 * dump location, report id, time, and driver and device details.
 */
using System;


namespace PelviMex.SystemInformation
{
   public interface IBsodOccurrence : IComparable
   {
      string BugCheckParameters { get; }
      string DumpLocation { get; }
      string ReportId { get; }
      DateTime Timestamp { get; }
      string Driver { get; }
      string DriverVersion { get; }
      string Device { get; }
      string DriverManufacturer { get; }
   }
}

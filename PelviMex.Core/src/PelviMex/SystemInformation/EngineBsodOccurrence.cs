/*
 * Copies one engine alert log into a crash record. Every key/value pair is read into a dictionary
 * at construction, together with the message and the timestamp. Each detail property then looks up
 * its fixed key there. Occurrences sort by timestamp.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>One crash of the system: an OS_CRASH alert of the engine's event history, with its details.</summary>
    public class EngineBsodOccurrence : IBsodOccurrence
    {
        /// <summary>
        /// Filled only in the constructor. If a key repeats in the log, the indexer overwrites and
        /// the last value wins.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public EngineBsodOccurrence(zalnono.AlertLog log)
        {
            for (uint i = 0; i < log.keyValueCount(); i++)
                using (var value = log.keyValueAtIndex(i))
                    _values[value.key()] = value.value();
            Message = log.message();
            // The engine gives seconds since the Unix epoch, which are converted to the machine's
            // local time zone.
            Timestamp = DateTimeOffset.FromUnixTimeSeconds(log.timeStamp().getUnixTimeStamp()).LocalDateTime;
        }

        private string Value(string key)
        {
            string value;
            // A key the alert did not carry reads as an empty string rather than throwing.
            return _values.TryGetValue(key, out value) ? value : "";
        }

        public string Message { get; private set; }
        public string BugCheck { get { return Value("CODE"); } }
        public string Cause { get { return Value("CAUSE"); } }
        public string BugCheckParameters { get { return Value("PARAMETERS"); } }
        public string DumpLocation { get { return Value("DUMP_PATH"); } }
        public string ReportId { get { return Value("REPORT_ID"); } }
        public DateTime Timestamp { get; private set; }
        public string Driver { get { return Value("DRIVER"); } }
        public string DriverVersion { get { return Value("DRIVER_VERSION"); } }
        public string Device { get { return Value("DEVICE"); } }
        public string DriverManufacturer { get { return Value("DRIVER_PROVIDER"); } }

        public int CompareTo(object obj)
        {
            // A null obj throws NullReferenceException, and an obj that is not an IBsodOccurrence
            // throws InvalidCastException.
            return Timestamp.CompareTo(((IBsodOccurrence)obj).Timestamp);
        }
    }
}

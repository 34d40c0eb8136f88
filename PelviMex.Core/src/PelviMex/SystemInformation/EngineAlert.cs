/*
 * Builds an alert from one engine AlertLog record, copying every field once in the constructor and
 * mapping the log's type name to an AlertType.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>An alert of the engine's event history, read when it is listed.</summary>
    public class EngineAlert : IAlert
    {
        /// <summary>
        /// Lookups are case-sensitive, so any type name missing here or written in another case
        /// becomes AlertType.Unknown.
        /// </summary>
        private static readonly Dictionary<string, AlertType> Types = new Dictionary<string, AlertType>
        {
            { "HARDWARE_ISSUE", AlertType.Hardware }, { "DRIVER_ISSUE", AlertType.DriverIssue }, { "OS_ISSUE", AlertType.OSIssue },
            { "OS_CRASH", AlertType.OSCrash }, { "OS_UNEXPECTED_SHUTDOWN", AlertType.OSUnexpectedShutdown },
            { "OS_STARTUP_TIME", AlertType.OSStartupTime }, { "SOFTWARE_ISSUE", AlertType.Software },
            { "APPLICATION_CRASH", AlertType.ApplicationCrash }, { "MESSAGE", AlertType.Message }, { "CRITICAL", AlertType.Critical }
        };

        public EngineAlert(zalnono.AlertLog log)
        {
            AlertType type;
            Type = Types.TryGetValue(log.type().toString(), out type) ? type : AlertType.Unknown;
            Key = log.key();
            DeviceName = log.deviceName();
            Message = log.message();
            // The log gives Unix seconds, which are turned into this machine's local time.
            Timestamp = DateTimeOffset.FromUnixTimeSeconds(log.timeStamp().getUnixTimeStamp()).LocalDateTime;
        }

        /// <summary>
        /// Label is the same text as Message.
        /// </summary>
        public string Label { get { return Message; } }
        /// <summary>
        /// Tips is always empty and DeviceGuid always null; neither is read from the log.
        /// </summary>
        public IEnumerable<ITip> Tips { get { return new ITip[0]; } }
        public string Key { get; private set; }
        public AlertType Type { get; private set; }
        public string DeviceName { get; private set; }
        public string DeviceGuid { get { return null; } }
        public string Message { get; private set; }
        public DateTime Timestamp { get; private set; }
    }
}

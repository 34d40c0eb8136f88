using System.Collections.Generic;

namespace PelviMex.DataStore
{
    public interface ISoftwareDiagDataStore
    {
        ISession GetLastSession();
        ISession GetSessionById(long sessionId);

        /// <summary>
        /// Returns a list of sessions sorted by StartTime desc
        /// </summary>
        /// <param name="startUnixUtcTime">Unix timestamp (utc)</param>
        /// <param name="endUnixUtcTime">Unix timestamp (utc)</param>
        List<ISession> GetSessions(long? startUnixUtcTime = null, long? endUnixUtcTime = null);

        ISession StartSession();
    }

    public interface ISession
    {
        long SessionId { get; }
        long StartTime { get; }
        long? EndTime { get; }

        IRunTransaction GetRunTransaction(bool createIfNone=false);
        IFixTransaction GetFixTransaction(bool createIfNone=false);

        bool End();

        List<IFix> GetFixActions();
    }


}

/*
 * Sets up and reads log appenders chosen by a ScriptLogAppender value. Every InitializeAppender
 * overload except the three-argument one is obsolete, so new callers pass the appender, the
 * element filter and the sysinfo filter together. Text is then read back through GetContent.
 */
using System;

namespace PelviMex
{
    public interface IScriptLogAppender
    {
        [Obsolete("Use the three-argument version of this method")]
        void InitializeAppender(ScriptLogAppender appenderInstance);
        [Obsolete("Use the three-argument version of this method")]
        void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter);
        void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter, string sysInfoFilter);
        [Obsolete("Use the three-argument version of this method")]
        void InitializeAppender(ScriptLogAppender appenderInstance, string elementFilter, string sysInfoFilter, bool includeInternalProperties);
        string GetContent(ScriptLogAppender appenderInstance);
    }
}

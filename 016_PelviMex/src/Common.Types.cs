/*
 * Names the appender instances that IScriptLogAppender methods take to choose which log appender
 * to initialize or read.
 */
namespace PelviMex
{
    public enum ScriptLogAppender
    {
        GlobalScriptLogAppender,
        FilteredScriptLogAppender,
        FilteredSysinfoAppender,
        UnfilteredSysinfoAppender,
        UnfilteredScriptLogAppender,
        FactorySnapshotSysinfoAppender,
        CurrentScriptLogAppender,
        SysinfoAppender,
        Unfiltered
    }
}

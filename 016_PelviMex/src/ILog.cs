/*
 * Minimal four-level logging contract; IsDebugEnabled lets callers skip building debug messages.
 */
namespace PelviMex
{
    public interface ILog
    {
        bool IsDebugEnabled { get; }
        void Debug(string msg);
        void Info(string msg);
        void Error(string msg);
        void Warn(string msg);
    }
}

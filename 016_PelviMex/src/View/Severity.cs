/*
 * Severity levels used by IToastBody, where ERROR and Error are distinct values.
 */
namespace PelviMex.View
{
    public enum Severity
    {
        Good,
        Warning,
        Error,
        High,
        Medium,
        None,
        Critical,
        Moderate,
        Normal,
        OK,
        INFO,
        ERROR
    }
}

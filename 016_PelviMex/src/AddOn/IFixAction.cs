/*
 * Defines fix-action statuses and kinds, and IFixAction, an identified UI-element action that
 * reports its status through StatusChanged and carries text, parameters, a timestamp, a priority
 * and keys. FixActionStatus holds 20 positional values, from 0 to 19, so default(FixActionStatus)
 * is NOT_RUN rather than Undefined. Spellings that differ only in case, such as NOT_RUN (0) and
 * Not_run (7), are separate values and compare as different.
 */
using PelviMex.Actions;

namespace PelviMex.AddOn
{
    public enum FixActionStatus
    {
        NOT_RUN,
        EXECUTING,
        NOT_FIXED,
        FIXED,
        Executing,
        Launched,
        Launched_with_errors,
        Not_run,
        WAITING_TO_EXECUTE,
        FINISHED,
        NotNeeded,
        Finished,
        Failed,
        NotFixed,
        Error,
        UserCanceled,
        Pending,
        Running,
        Success,
        Undefined
    }

    public enum FixActionType
    {
        Automatic,
        Interactive,
        UIElement,
        BSODFix,
        Predefined,
        NoAction
    }

    public interface IFixAction : IActionForUIElement, IProcessUniqueIdentification
    {
        FixActionStatus Status { get; }
        FixActionType Type { get; set; } // Automatic or interactive

        SystemInformation.ITask bsodTask { get; set; }
        string DiagnosticId { get; set; }

        event System.Action<FixActionStatus> StatusChanged;

        string Text { get; }
        System.Collections.Generic.IEnumerable<string> Parameters {get;}
        System.DateTime TimeStamp { get; }
        int Priority { get; }

        string Key { get; }
        string BsodKey { get; set; }
    }
}

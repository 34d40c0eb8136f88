/*
 * Lists process exit codes: 0 is Ok, and the negative values run from -1 down to -27, with no
 * member at -4. After UserRestartRequested (3), the next five members carry no initializer, so
 * they take the values 4 through 8. The trailing names add no new numbers: one aliases
 * AuthenticationFailed (-9) and three alias Ok (0). Because these values are shared, Enum.ToString
 * on -9 or 0 may return any of the names that carry that value.
 */
using System;

namespace PelviMex.Actions
{
    public enum MeldanixExitCode
    {
        DataUploadTaskSetupFailed = -27,
        FontIssueFixFailed = -26,
        ScheduledTasksConfigurationFailed  = -25,
        LoadCachedEnumerationFailed = -24,
        CloseOtherInstancesFailed = -23,
        OsRunningInSafeMode = -22,
        DiagnosticSkipped = -21,
        ConfigurationFailed = -20,
        LockHeldByOtherInstance = -19,
        DiagnosticNotFound = -18,
        DeviceNotFound = -17,
        ParentProcessClosed = -16,
        ProfilerFailed = -15,
        TerminatedViaRegistry = -14,
        AdminRightsRequired = -13,
        RebootRequired = -12,
        NoIssue = -11,
        
        [Obsolete("Use DiagnosticNotFound")]
        NoSoftwareDiag = -10,
        
        AuthenticationFailed = -9,

        [Obsolete("Use DeviceNotFound")]
        NoTestRuns = -8,
        InvalidArgument = -7,
        AlreadyRunning = -6,

        NoBackgroundTaskSetting = -5,

        MonthlyScanSetupFailed = -3,
        DailyScanSetupFailed = -2,

        Error = -1,
        Ok = 0,
        Terminated = 1,
        DownloadFailed = 2,
        UserRestartRequested = 3,
        KoalaParentProcessExited,
        RESTART_WITHOUT_RESET,
        FSDiagNoSoftwareIssues,
        SOME_OPTIONAL_TESTS_WERE_SKIPPED,
        UserInitiatedExit,
        RIAPPMAN__FOUND_LICENSING_PROBLEM_OR_LIMIT_ON_STARTUP = AuthenticationFailed,
        Normal = Ok,
        SUCCESS = Ok,
        Success = Ok
    }
}

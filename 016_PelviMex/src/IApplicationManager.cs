/*
 * Tracks an external application's install and run stage as an IStateMachine over
 * ApplicationState. The current stage is read through State, and OnStateChanged announces changes.
 * Downloading and launching the installer are returned as IAction objects. Paths, consent and the
 * installer URL are settable properties.
 */
using PelviMex.Actions;

namespace PelviMex
{
    public enum ApplicationState
    {
        /// <summary>
        /// Unknown is the first member, so it is the default value.
        /// </summary>
        Unknown,
        Installed,
        NotInstalledWithInstallerAvailable,
        NotInstalledAndNoInstallerAvailable,
        DownloadingInstaller,
        RunningInstaller
    }

    public interface IApplicationManager : IStateMachine<ApplicationState>
    {
        bool IsInstalled { get; }
        bool IsRegistered { get; }

        bool IsCurrentlyRunning { get; }
        bool ConsentProvided { get; set; }

        bool HasProgramEverBeenInstalled { get; }
        bool AutomaticInstallationDisabled { get; }

        string VersionInfo { get; }
        string ExecutableLocation { get; set; }

        string InstallerPath { get; set; }
        string UrlToDownloadInstaller { get; set; }

        bool TestCompleteInvokesRemediate { get; set; }

        IAction CreateDownloadApplicationInstaller();
        IAction CreateLaunchApplicationInstallerAction(bool silentInstall);
        bool LaunchWithArguments(params object[] args);
        bool IsVersionInstalled(string version);
    }
}

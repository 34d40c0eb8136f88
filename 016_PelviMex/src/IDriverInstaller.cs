/*
 * Contract for driver scans and installs. InstallDrivers takes a config that holds a silent flag
 * and a criticality level. Status properties report whether an install is in progress, whether a
 * reboot is needed, and a result message.
 */
namespace PelviMex
{
    public interface IDriverInstaller
    {
        void InstallDrivers(IDriverInstallConfig config);
        void ScanDrivers(bool refreshCatalog, bool toastDriven);
        bool InstallationInProgress { get; }
        bool RebootRequired { get; }

        string ResultMessage { get; }

    }

    public interface IDriverInstallConfig
    {
        bool IsSilentInstall { get; }
        InstallCriticality Criticality { get; }
    }

    public enum InstallCriticality
    {
        Optional,
        Recommended,
        Urgent,
        All
    }
}

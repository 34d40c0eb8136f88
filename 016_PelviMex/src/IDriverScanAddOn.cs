/*
 * Reports whether driver scanning is enabled and whether updates are available.
 */
namespace PelviMex
{
    public interface IDriverScanAddOn
    {
        bool DriverScanEnabled();
        bool  UpdatesAvailable();
    }
}

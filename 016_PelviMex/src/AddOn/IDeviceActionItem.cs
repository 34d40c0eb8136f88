/*
 * Exposes the IDevice that an action item belongs to.
 */
using PelviMex.SystemInformation;

namespace PelviMex.AddOn
{
    public interface IDeviceActionItem
    {
        IDevice Device { get; }
    }
}

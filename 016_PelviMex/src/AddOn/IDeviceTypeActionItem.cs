/*
 * Exposes an action item's device type as a string.
 */
using System;

namespace PelviMex.AddOn
{
    public interface IDeviceTypeActionItem
    {
        String DeviceType { get;}
    }
}

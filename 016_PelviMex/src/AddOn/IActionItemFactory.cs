using System;
using System.Collections.Generic;
using PelviMex.SystemInformation;

namespace PelviMex.AddOn
{
    // Is: Factory to create action items for UI
    public interface IActionItemFactory
    {
        String DeviceType { get; }
        IEnumerable<ITypeProvider> GetActionItemsForAllDevices();
        ITypeProvider GetActionItemForSpecificDevice(IDevice device);
    }
}

using zalnono;

namespace meldanix.helpers.Utilities
{
    /// <summary>A property of the engine's first device of a capability, as text; empty where the engine has none.</summary>
    public static class UtilSysinfoProperty
    {
        public static string GetProperty(DeviceCapability capability, string propertyKey)
        {
            DeviceProperty property = asapicsharp.findDeviceProperty(capability, propertyKey);
            return property == null ? string.Empty : property.value().toString();
        }
    }
}

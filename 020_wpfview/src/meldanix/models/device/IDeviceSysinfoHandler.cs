namespace meldanix.models.device
{
    /// <summary>
    /// Receives one device's system information as DeviceSysinfoIterator walks it: the device's properties, then each
    /// sub-device and its properties, one indent level deeper per generation.
    /// </summary>
    public interface IDeviceSysinfoHandler
    {
        void HandleDevice(zalnono.Device device, int indentLevel);
        void HandleProperty(string name, string value, int indentLevel);
        void HandleProperty(string name, zalnono.Table table, int indentLevel);
        /// <summary>Adds the program's version (to a saved report).</summary>
        void AddVersion();
    }
}

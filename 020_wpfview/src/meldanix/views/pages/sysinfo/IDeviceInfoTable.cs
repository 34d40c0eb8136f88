namespace meldanix.views.pages.sysinfo
{
    /// <summary>
    /// A table that shows a device's system information: its sub-devices and properties, indented by level.
    /// </summary>
    public interface IDeviceInfoTable
    {
        string DeviceName { get; set; }
        string IconName { get; set; }
        void AddDevice(string deviceName, string deviceIconName, int indentLevel);
        void AddProperty(string key, string value, int indentLevel);
        void AddTableProperty(string key, zalnono.Table table, int indentLevel);
    }
}

namespace PelviMex.Utilities.SystemInformation
{
    /// <summary>
    /// The battery's health as the system information reports it, as a number (the order is the value).
    /// </summary>
    public enum BatteryHealthStatus
    {
        Health_Unknown,
        Health_Normal,
        Health_Warning,
        Health_Caution
    }

    public enum WarrantyState
    {
        Unknown,
        UnderWarranty,
        OutOfWarranty
    }
}

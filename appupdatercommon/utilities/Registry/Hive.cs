namespace appupdatercommon.utilities.Registry
{
    /// <summary>The registry roots the product reads and writes.</summary>
    public enum Hive
    {
        HKCU,
        LOCAL_MACHINE
    }
}

/*
 * Lists the places a backup can be kept, plus an Unknown member.
 */
namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    internal enum BackupLocation
    {
        LocalHDD,
        Network,
        SecondHDD,
        USBDrive,
        Unknown
    }
}

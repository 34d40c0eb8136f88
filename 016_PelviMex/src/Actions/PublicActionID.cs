/*
 * Names two network-share operations: Network_Share_Remove (0) and Network_Share_Settings (1).
 */
namespace PelviMex.Actions
{
    public enum PublicActionID
    {
        Network_Share_Remove,
        Network_Share_Settings,
    }
}

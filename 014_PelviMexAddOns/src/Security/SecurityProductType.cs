namespace PelviMex.Security
{
    /// <summary>The kinds of protection a security product gives; a start-menu definition lists those of its product.</summary>
    public enum SecurityProductType
    {
        AntiVirus,
        AntiSpyware,
        Firewall
    }
}

/*
 * The values start at 1, so a zero default value matches none of these members.
 */
namespace PelviMex
{
    public enum InstallMode
    {
        CleanInstall = 1,
        FactoryInstall = 2,
        Upgrade = 3,
        Undefined = 4
    }
}

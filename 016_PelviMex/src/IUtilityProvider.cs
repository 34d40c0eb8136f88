/*
 * Thread-safe file and directory copy operations, each with an overwrite flag.
 */
namespace PelviMex
{
    public interface IUtilityProvider
    {
        void CopyFileThreadSafe(string sourceFileName, string destFileName, bool overwrite);
        void CopyDirectoryThreadSafe(string sourceDirName, string destDirName, bool overwrite);
    }
}

using System.Collections.Generic;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// A scanned folder: its path, the files and bytes under it (subfolders included) and the paths of its subfolders.
    /// </summary>
    public class DirectoryDetail
    {
        public DirectoryDetail(string path, string name, long size, int fileCount)
        {
            Path = path;
            Name = name;
            Size = size;
            FileCount = fileCount;
            SubDirectories = new List<string>();
        }

        public string Path { get; private set; }
        public string Name { get; private set; }
        public long Size { get; private set; }
        public int FileCount { get; private set; }
        public List<string> SubDirectories { get; private set; }
    }
}

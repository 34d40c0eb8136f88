/*
 * Holds one scanned file's folder, name, size and last change time, and derives its upper-case
 * extension and its name without extension once, in the constructor.
 */
using System;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// A file that the drive scan found, as the file list shows it.
    /// </summary>
    public class FileData
    {
        public FileData(string directory, string name, long size, DateTime lastChangeDate)
        {
            Directory = directory;
            Name = name;
            Size = size;
            LastChangeDate = lastChangeDate;
            // E.g. "report.tar.gz" gives ".GZ", dot included, and a display name of "report.tar";
            // a name without an extension gives an empty extension.
            Extension = System.IO.Path.GetExtension(name).ToUpperInvariant();
            DisplayName = System.IO.Path.GetFileNameWithoutExtension(name);
        }

        public string Name { get; private set; }
        public string DisplayName { get; private set; }
        public string Extension { get; private set; }
        public string Directory { get; private set; }
        public DateTime LastChangeDate { get; private set; }
        public long Size { get; private set; }
    }
}

/*
 * Wraps one path of a scan cache shared by all entries. It looks up the path's detail once and
 * reports the folder's name and size from it. On first use it builds its child entries from the
 * same cache.
 */
using System.Collections.Generic;
using System.Linq;

namespace meldanix.apps.diskutilityapp.TreeMap
{
    /// <summary>
    /// A folder of a drive scan as the treemap shows it: its size, and its subfolders with any bytes, largest first.
    /// </summary>
    public class DiskTreemapEntry
    {
        private readonly Dictionary<string, DirectoryDetail> cache;
        private readonly DirectoryDetail detail;
        private List<DiskTreemapEntry> children;

        public DiskTreemapEntry(Dictionary<string, DirectoryDetail> cache, string path)
        {
            this.cache = cache;
            Path = path;
            // A path missing from the cache leaves detail null, so the entry shows its path as its
            // name, with size 0 and no children.
            cache.TryGetValue(path, out detail);
        }

        public string Path { get; private set; }

        public string Name
        {
            get { return detail == null ? Path : detail.Name; }
        }

        public long Size
        {
            get { return detail == null ? 0 : detail.Size; }
        }

        public List<DiskTreemapEntry> Children
        {
            get
            {
                // The list is built once and then kept; empty folders are dropped.
                return children ?? (children = detail == null ? new List<DiskTreemapEntry>() :
                    detail.SubDirectories.Select(path => new DiskTreemapEntry(cache, path))
                        .Where(entry => entry.Size > 0).OrderByDescending(entry => entry.Size).ToList());
            }
        }
    }
}

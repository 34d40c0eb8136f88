using System;
using System.Collections.Generic;
using System.IO;
using libDiskScanner;
using PelviMex.DataStore;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// Sorts a drive scan into the file categories: a folder's size and file count go to its path in folderData, and
    /// each file to one category of categoryData. Everything under the drive's Windows folder goes to "Windows", under
    /// its Program Files folders to "Programs"; any other file goes to the category that lists its extension, else to
    /// "Other". "Free space" is the drive's free space, "Unscanned" the used space the scan did not reach.
    /// </summary>
    public class DriveInfoCategorizer
    {
        public readonly List<CategoryData> categoryData = new List<CategoryData>();
        public readonly Dictionary<string, DirectoryDetail> folderData = new Dictionary<string, DirectoryDetail>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, CategoryData> byExtension = new Dictionary<string, CategoryData>();
        private readonly string root;

        public DriveInfoCategorizer(DriveInfo drive, IEnumerable<ICategoryInfo> categories, Func<string, string> localizedName)
            : this(drive.RootDirectory.FullName, categories, localizedName)
        {
            Drive = drive;
        }

        public DriveInfoCategorizer(string root, IEnumerable<ICategoryInfo> categories, Func<string, string> localizedName)
        {
            this.root = root;
            foreach (var category in categories)
            {
                var data = new CategoryData(category, localizedName(category.Name));
                categoryData.Add(data);
                foreach (var extension in category.Extensions)
                {
                    byExtension[extension.ToUpperInvariant()] = data;
                }
            }
        }

        public DriveInfo Drive { get; private set; }

        public DirectoryDetail GetRootFolderData()
        {
            DirectoryDetail detail;
            return folderData.TryGetValue(root, out detail) ? detail : null;
        }

        /// <summary>Takes the scanner's tree of the whole drive, and the drive's used and free bytes.</summary>
        public void AddScan(FolderData top, long usedSpace, long freeSpace)
        {
            var detail = AddFolder(top, root, root, null);
            Find("Unscanned", category => category.Size = Math.Max(0, usedSpace - detail.Size));
            Find("Free space", category => category.Size = freeSpace);
        }

        private DirectoryDetail AddFolder(FolderData folder, string path, string name, CategoryData place)
        {
            var detail = new DirectoryDetail(path, name, folder.m_totalFileSizeUnderMe, (int)folder.m_totalFileCountUnderMe);
            folderData[path] = detail;
            var files = folder.m_fileArray;
            for (uint i = 0; files != null && i < files.Length(); i++)
            {
                var file = files.GetAt(i);
                var data = new FileData(path, file.GetFileName(), (long)file.m_fileSize, ToDateTime(file.m_ftLastWrite));
                var category = place;
                if (category != null || byExtension.TryGetValue(data.Extension, out category) || (category = Find("Other", null)) != null)
                {
                    category.Add(data);
                }
            }
            var folders = folder.m_folderArray;
            for (uint i = 0; folders != null && i < folders.Length(); i++)
            {
                var child = folders.GetAt(i);
                var childName = child.GetDirectoryName();
                var childPath = path.EndsWith("\\") ? path + childName : path + "\\" + childName;
                detail.SubDirectories.Add(childPath);
                AddFolder(child, childPath, childName, place ?? (path == root ? FolderCategory(childName) : null));
            }
            return detail;
        }

        private CategoryData FolderCategory(string name)
        {
            if (name.Equals("Windows", StringComparison.OrdinalIgnoreCase))
            {
                return Find("Windows", null);
            }
            if (name.Equals("Program Files", StringComparison.OrdinalIgnoreCase) || name.Equals("Program Files (x86)", StringComparison.OrdinalIgnoreCase))
            {
                return Find("Programs", null);
            }
            return null;
        }

        private CategoryData Find(string nameKey, Action<CategoryData> action)
        {
            var category = categoryData.Find(data => data.NameKey == nameKey);
            if (category != null && action != null)
            {
                action(category);
            }
            return category;
        }

        private static DateTime ToDateTime(FileTime time)
        {
            return time.m_year < 1 ? DateTime.MinValue : new DateTime(time.m_year, time.m_month, time.m_day, time.m_hour, time.m_minute, 0);
        }
    }
}

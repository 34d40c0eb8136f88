/*
 * One slice of a drive's chart. It is built from a category's settings under its localized name
 * and collects files through Add, which keeps Size equal to the sum of their sizes, and it reports
 * that size as the slice value and in its tooltip.
 */
using System.Collections.Generic;
using PelviMex.DataStore;
using PelviMex.Utilities.Numeric;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// A file category's share of a drive: the bytes and the files the scan put in it.
    /// </summary>
    public class CategoryData : ISliceData
    {
        public CategoryData(ICategoryInfo category, string name)
        {
            NameKey = category.Name;
            Name = name;
            Color = category.Color;
            Visible = category.IsVisible;
            Files = new List<FileData>();
        }

        public string NameKey { get; private set; }
        public string Name { get; private set; }
        public PelviMex.View.Color Color { get; private set; }
        public bool Visible { get; private set; }
        /// <summary>
        /// The public setter lets a category hold bytes without files, as DriveInfoCategorizer does
        /// for the unscanned and free-space categories, whose NumberFiles stays zero.
        /// </summary>
        public long Size { get; set; }
        public List<FileData> Files { get; private set; }

        public int NumberFiles
        {
            get { return Files.Count; }
        }

        public double Value
        {
            get { return Size; }
        }

        public string Tooltip
        {
            get { return Name + ": " + SizeFormatter.SizeToString(Size, 1); }
        }

        public void Add(FileData file)
        {
            Files.Add(file);
            Size += file.Size;
        }
    }
}

using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.DataStore
{
    /// <summary>A file category of the drive space manager: its name, color and the file extensions it holds.</summary>
    public class CategoryInfo : ICategoryInfo
    {
        public CategoryInfo(string name, Color color, bool isCustom, params string[] extensions)
        {
            Name = name;
            Color = color;
            IsCustom = isCustom;
            IsVisible = true;
            Extensions = new List<string>(extensions);
        }

        public string Name { get; set; }
        public Color Color { get; set; }
        public List<string> Extensions { get; set; }
        public bool IsCustom { get; set; }
        public bool IsVisible { get; set; }

        /// <summary>The space a scan finds for the category, not the used or free space of the drive itself.</summary>
        public bool IsSavable
        {
            get { return Name != DriveSpaceManagerInfo.FreeSpace && Name != DriveSpaceManagerInfo.Unscanned; }
        }
    }
}

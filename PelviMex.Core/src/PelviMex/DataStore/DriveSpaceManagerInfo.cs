/*
 * Keeps the drive space manager's category list as text under one store key and rebuilds new
 * objects from it on every read. The getter parses the stored text line by line, or returns fresh
 * defaults when nothing is stored yet. The setter formats the new list and compares it with the
 * formatted stored list. It writes only on a difference, then calls the category listeners before
 * the visual listeners. Display names come from the core's localization only for non-custom
 * default categories, and GetCategoryNameKey maps a display name back by searching the defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.View;

namespace PelviMex.DataStore
{
    /// <summary>
    /// The file categories of the drive space manager, kept in the data store as the user saved them (the defaults until
    /// then). Each read gives new objects, so a list being edited can be compared with what is stored.
    /// </summary>
    public class DriveSpaceManagerInfo : IDriveSpaceManagerInfo
    {
        /// <summary>
        /// These two names are default category names, and CategoryInfo.IsSavable also tests for
        /// them.
        /// </summary>
        public const string FreeSpace = "Free space";
        public const string Unscanned = "Unscanned";
        /// <summary>
        /// The whole list lives under this single key, written in the "settings" group.
        /// </summary>
        private const string Key = "settings.DriveSpaceManagerCategories";
        private readonly MetaDataStore _store;
        /// <summary>
        /// These events are private, so handlers are added and removed only through the Register
        /// and Unregister methods below.
        /// </summary>
        private event ExecuteOperationDelegate VisualChanged;
        private event ExecuteOperationDelegate CategoryChanged;

        public DriveSpaceManagerInfo(MetaDataStore store)
        {
            _store = store;
        }

        public List<ICategoryInfo> DefaultCategories
        {
            get
            {
                // Each call builds a new list of new objects, so a caller may edit the result
                // without changing later defaults. The custom categories start with no extensions,
                // and the list order is the order later stored.
                return new List<ICategoryInfo>
                {
                    new CategoryInfo("Windows", new Color(0, 114, 198), false),
                    new CategoryInfo("Programs", new Color(255, 153, 0), false),
                    new CategoryInfo("Documents", new Color(102, 170, 0), false, ".DOC", ".DOCX", ".XLS", ".XLSX", ".PPT", ".PPTX", ".PDF", ".TXT", ".RTF", ".ODT"),
                    new CategoryInfo("Pictures", new Color(204, 0, 102), false, ".JPG", ".JPEG", ".PNG", ".GIF", ".BMP", ".TIF", ".TIFF"),
                    new CategoryInfo("Music", new Color(153, 51, 204), false, ".MP3", ".WMA", ".WAV", ".AAC", ".FLAC", ".M4A"),
                    new CategoryInfo("Videos", new Color(0, 170, 170), false, ".AVI", ".MP4", ".WMV", ".MOV", ".MKV", ".MPG", ".MPEG"),
                    new CategoryInfo("Backups", new Color(153, 102, 51), false, ".BAK", ".BKF", ".WBCAT"),
                    new CategoryInfo("Custom 1", new Color(255, 204, 0), true),
                    new CategoryInfo("Custom 2", new Color(102, 102, 255), true),
                    new CategoryInfo("Other", new Color(128, 128, 128), false),
                    new CategoryInfo(Unscanned, new Color(192, 192, 192), false),
                    new CategoryInfo(FreeSpace, new Color(230, 230, 230), false)
                };
            }
        }

        /// <summary>Setting them stores them and tells those registered for category and visual changes.</summary>
        public List<ICategoryInfo> Categories
        {
            get
            {
                string text = _store.GetValue(Key);
                // An empty value counts as "never saved". Storing an empty list also writes "", so
                // it reads back as the defaults. A stored line with fewer than five tab fields, or
                // a color that is not three integers, throws inside Parse.
                return text.Length == 0 ? DefaultCategories : text.Split('\n').Select(Parse).ToList();
            }
            set
            {
                // Returns before writing when the text would be the same, so an unchanged list
                // triggers no write and no notifications.
                if (!CategoriesChanged(value)) return;
                _store.WriteValue(Key, Format(value), "settings");
                // Category listeners run first, then visual listeners; an event with no handler is
                // null and is skipped.
                foreach (var changed in new[] { CategoryChanged, VisualChanged })
                {
                    if (changed != null) changed();
                }
            }
        }

        public bool CategoriesChanged(List<ICategoryInfo> categories)
        {
            // Two lists are equal only when every field matches and the categories and their
            // extensions are in the same order. The stored side comes from the getter, so it is
            // the defaults when nothing is stored.
            return Format(categories) != Format(Categories);
        }

        /// <summary>One line a category: name, color, custom, visible and the extensions, tab-separated.</summary>
        private static string Format(List<ICategoryInfo> categories)
        {
            // Pictures formats as "Pictures", "204,0,102", "False", "True" and ".JPG;.JPEG;…"
            // joined by tabs. bool.ToString gives "True"/"False", which bool.Parse reads back.
            return string.Join("\n", categories.Select(c => string.Join("\t", c.Name, c.Color.Red + "," + c.Color.Green + "," + c.Color.Blue,
                c.IsCustom, c.IsVisible, string.Join(";", c.Extensions))));
        }

        private static ICategoryInfo Parse(string line)
        {
            string[] fields = line.Split('\t');
            // The color field is split on commas into red, green and blue, in the order Format
            // writes them.
            int[] rgb = fields[1].Split(',').Select(int.Parse).ToArray();
            return new CategoryInfo(fields[0], new Color(rgb[0], rgb[1], rgb[2]), bool.Parse(fields[2]),
                fields[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) { IsVisible = bool.Parse(fields[3]) };
        }

        /// <summary>A default category's name in the user's language ("drivespace.pie.category.&lt;name&gt;"); others as named.</summary>
        public string GetLocalizedCategoryName(string name)
        {
            // A custom name such as "Custom 1", a user-made name, or a call made with no core or
            // localization loaded returns the name unchanged.
            if (Core.Instance == null || Core.Instance.Localization == null || !DefaultCategories.Any(c => c.Name == name && !c.IsCustom))
            {
                return name;
            }
            // Spaces are removed and the text is lowercased, so "Free space" looks up
            // "drivespace.pie.category.freespace".
            string key = "drivespace.pie.category." + name.Replace(" ", "").ToLowerInvariant();
            string text = Core.Instance.Localization.GetString(key);
            // An empty lookup, or one that echoes the key back, falls back to the stored name.
            return string.IsNullOrEmpty(text) || text == key ? name : text;
        }

        /// <summary>The name under which a category shown with this text is kept: the inverse of GetLocalizedCategoryName.</summary>
        public string GetCategoryNameKey(string name)
        {
            // Localizes each non-custom default and takes the first whose display text equals the
            // argument. Any other text, such as a renamed custom category, is already its own key.
            var category = DefaultCategories.FirstOrDefault(c => !c.IsCustom && GetLocalizedCategoryName(c.Name) == name);
            return category == null ? name : category.Name;
        }

        /// <summary>
        /// Handlers are multicast: one added twice runs twice, and each removal drops one instance.
        /// </summary>
        public void RegisterForVisualChange(ExecuteOperationDelegate onChanged)
        {
            VisualChanged += onChanged;
        }

        public void UnregisterForVisualChange(ExecuteOperationDelegate onChanged)
        {
            VisualChanged -= onChanged;
        }

        public void RegisterForCategoryChange(ExecuteOperationDelegate onChanged)
        {
            CategoryChanged += onChanged;
        }

        public void UnregisterForCategoryChange(ExecuteOperationDelegate onChanged)
        {
            CategoryChanged -= onChanged;
        }
    }
}

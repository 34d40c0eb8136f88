using System;
using System.Collections.Generic;
using System.IO;

namespace meldanix.models.properties
{
    /// <summary>
    /// A "key=value" file under resources/ beside the program ('#' starts a comment line), read once and cached.
    /// Settings are in "&lt;name&gt;.properties", strings in "&lt;name&gt;_strings[_&lt;language&gt;].properties".
    /// </summary>
    public static class ResourceFile
    {
        private static readonly Dictionary<string, Dictionary<string, string>> Cache =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private static string _directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources");

        /// <summary>The folder of the resource files; setting it drops what was read.</summary>
        public static string Directory
        {
            get { return _directory; }
            set
            {
                lock (Cache)
                {
                    _directory = value;
                    Cache.Clear();
                }
            }
        }

        /// <summary>The value of the key in the file, or null where the file or the key is absent.</summary>
        public static string Get(string fileName, string key)
        {
            string value;
            return Read(fileName).TryGetValue(key, out value) ? value : null;
        }

        private static Dictionary<string, string> Read(string fileName)
        {
            lock (Cache)
            {
                Dictionary<string, string> values;
                if (!Cache.TryGetValue(fileName, out values))
                {
                    values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string path = Path.Combine(_directory, fileName + ".properties");
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int separator = line.IndexOf('=');
                            if (line.TrimStart().StartsWith("#") || separator < 0)
                            {
                                continue;
                            }
                            values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim().Replace("\\n", "\n");
                        }
                    }
                    Cache[fileName] = values;
                }
                return values;
            }
        }
    }
}

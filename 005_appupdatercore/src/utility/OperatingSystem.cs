/*
 * Builds platform, OS-version and architecture strings by looking up values in OS_Values.xml, a
 * file of Key/Value pairs that is read from the current working directory on every
 * GetCurrentOperatingSystem call. Each property starts empty, so a failure while reading leaves
 * the remaining properties empty and only logs the error.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace appupdatercore.utility
{
    /// <summary>
    /// Get current platform values such as Windows.Net.2008.32
    /// </summary>
    public class OperatingSystem
    {
        public string Platform { get; private set; }

        /// <summary>
        /// CLR major version.
        /// </summary>
        public string MajorVersion { get; private set; }

        /// <summary>
        /// Architecture (32/64)
        /// </summary>
        public string Architecture { get; private set; }

        private OperatingSystem() {

            try
            {
                // Set arch values.
                Platform = "";
                MajorVersion = "";
                Architecture = "";

                // When a key appears more than once, only its first occurrence is kept.
                Dictionary<string, string> settings = new Dictionary<string, string>();
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load("OS_Values.xml");
                XmlNodeList nodes = xml.SelectNodes("/ArrayOfPair/pair");
                foreach (XmlNode node in nodes)
                {
                    var key = node.SelectSingleNode("Key");
                    var value = node.SelectSingleNode("Value");
                    if ((key != null) && (value != null))
                    {
                        string littleKey = key.InnerText ?? "";
                        string littleValue = value.InnerText ?? "";
                        if (!settings.ContainsKey(littleKey))
                        {
                            settings.Add(littleKey, littleValue);
                        }
                    }
                }

                // The indexer throws if Platform is absent; the catch below then logs the error
                // and the later properties stay empty.
                Platform = settings["Platform"] ?? "";

                // Major Version.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    // The key is built from the OS version, so version 6.1 looks up
                    // MajorVersion_6_1, and a version the file does not list leaves MajorVersion
                    // empty.
                    string majorVer = string.Format("MajorVersion_{0}_{1}", Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor);
                    string majorValue;
                    MajorVersion = settings.TryGetValue(majorVer, out majorValue) ? (majorValue ?? "") : "";
                }

                // Architecture.
                if (UIntPtr.Size == 4)
                {
                    // A pointer size of 4 bytes means the process runs as 32-bit, so a 32-bit
                    // process on a 64-bit OS still picks Architecture_32.
                    Architecture = settings["Architecture_32"] ?? "";
                }
                else
                {
                    Architecture = settings["Architecture_64"] ?? "";
                }
            } catch (Exception ex) {
                Logger.Instance.Error(ex.Source + ex.StackTrace);
            }
        }

        /// <summary>
        /// Get an instance of the current operating system.
        /// </summary>
        /// <returns></returns>
        public static OperatingSystem GetCurrentOperatingSystem() {
            return new OperatingSystem();
        }

        /// <summary>
        /// Is this XP, which can't get UserTasks
        /// </summary>
        public bool IsXp()
        {
            // Any NT version whose major number is 5 counts here, whatever its minor number.
            if ((Environment.OSVersion.Platform == PlatformID.Win32NT) && (Environment.OSVersion.Version.Major == 5))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Formats parts of the version of the assembly that contains this class, read afresh on each call.
 * For example, version 5.2.1234.7 gives "5", "1234", "5.2.1234.7" and "5.2 (build 1234.7)".
 */
using System;

namespace meldanix.models.version
{
    /// <summary>
    /// The program's version, read from its assembly version (major.minor.build.revision; the build is the build ID).
    /// </summary>
    public class VersionUtility
    {
        private static Version Version
        {
            get { return typeof(VersionUtility).Assembly.GetName().Version; }
        }

        public static string GetMajorVersionNumberOnly()
        {
            return Version.Major.ToString();
        }

        public static string GetBuildIDOnly()
        {
            return Version.Build.ToString();
        }

        public static string GetMajorMinorBuildIDRevisionNumberOnly()
        {
            return Version.ToString(4);
        }

        public static string GetMajorMinorBuildIDRevision()
        {
            return Version.Major + "." + Version.Minor + " (build " + Version.Build + "." + Version.Revision + ")";
        }
    }
}

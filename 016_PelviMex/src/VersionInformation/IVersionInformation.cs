using System;

namespace PelviMex.VersionInformation
{
    public interface IVersionInformation
    {
        /// <summary>
        /// Returns something such as: xxxx.1005
        /// </summary>
        [Obsolete("Just use the default GetBuildIdRevision()")]
        string GetBuildIdRevision(String separator);

        /// <summary>
        /// Returns something such as: xxxx.1005
        /// </summary>
        string GetBuildIdRevision();

        /// <summary>
        /// Returns something such as: 7.2.1005.1
        /// </summary>
        string GetFullVersion();

        /// <summary>
        /// Returns something such as: 6.2.862.1
        /// </summary>
        String GetFullVersionString();

        /// <summary>
        /// Returns something such as: 7.2
        /// </summary>
        String GetMajorMinorVersion();

        /// <summary>
        /// Returns something such as: 7
        /// </summary>
        String GetMajorVersion();

        /// <summary>
        /// Returns something such as: 7.2.1005
        /// </summary>
        String GetBuildId();
    }
}

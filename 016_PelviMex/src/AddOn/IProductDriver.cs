/*
 * An obsolete driver record holding a title, description, type, version string, release date and
 * its IDriverFile entries.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;

namespace PelviMex.AddOn
{
    [Obsolete]
    public interface IProductDriver
    {
        String Description { get; }
        IEnumerable<IDriverFile> DriverFiles { get; }
        DateTime ReleaseDate { get; }
        String Title { get; }
        string Type { get; }
        string Version { get; }
    }
}

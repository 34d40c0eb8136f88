/*
 * Describes an issue by its names, description, timestamp, fix status and trigger check, and
 * returns its fixes and its parameters as key/value pairs.
 */
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public interface IIssue
    {
        string Name { get; }
        string LocalizedName { get; }
        bool Triggers();
        string Description {get;}
        System.DateTime TimeStamp { get; }
        FixActionStatus Status { get; }
        IEnumerable<IFixAction> GetFixes();
        IEnumerable<KeyValuePair<string, string>> GetParameters();
    }
}

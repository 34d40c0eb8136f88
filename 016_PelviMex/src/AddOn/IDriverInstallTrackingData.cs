/*
 * A tracking record with a type, an ID, inner element strings, and all of its fields as a
 * string-to-string dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace PelviMex.AddOn
{
    public interface IDriverInstallTrackingData
    {
        String TrackType { get; }
        Dictionary<string, string> GetAllFieldsAndData();
        string Id { get; }
        IEnumerable<string> InnerElements { get; }
    }
}

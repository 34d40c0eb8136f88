/*
 * Declares a general log store. Logs are written or updated one at a time, and read back either
 * all at once or through a filter on type, guid, categories, time range, result count and required
 * key values. Each log carries categories, flags, a tracked state, and keyed values that each have
 * their own tracked flag and update time.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.DataStore
{
    public interface IGeneralDataStore
    {
        bool LogOrUpdate(IGenericLog log);

        IEnumerable<IGenericLog> GetLogs();        
        IEnumerable<IGenericLog> GetLogs(IGenericLogFilter filter);
    }

    public interface IGenericLog
    {
        string TypeUuid { get; }
        string Category { get; }
        string SubCategory { get; }
        string Guid { get; }

        DateTime CreationTime { get; }
        DateTime UpdateTime { get; }
        
        uint Flags { get; set; }

        bool Tracked { get; }
        Dictionary<String, ILogKeyValue> KeyValues { get; }

        void SetTracked();
        void SetTracked(bool tagKeys);

        void SetCategories(string category);
        void SetCategories(string category, string subCategory);
    }

    public interface IGenericLogFilter
    {
        string AlertTypeUuid { get; }
        string Guid { get; }
        string Category { get; }
        string SubCategory { get; }
        DateTime FromTime { get; }
        DateTime ToTime { get; }
        /// <summary>
        /// Declared uint, so zero is the smallest limit it can hold and a negative limit can't be
        /// expressed.
        /// </summary>
        uint ResultLimit { get; }

        IDictionary<string, string> KeyValueRequirements { get; }

        void AddKeyValueRequirement(string key, string value);
    }

    public interface ILogKeyValue
    {
        string Key { get; }
        string Value { get; }
        bool Tracked { get; set; }
        DateTime UpdateTime { get; }
    }
}

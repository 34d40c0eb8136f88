/*
 * Holds a user setting change as key, value and previous value, plus identified tracking data as a
 * string.
 */
using System;

namespace PelviMex.AddOn
{
    public interface IUserSettingData
    {
        string Key { get;}
        string Value { get; }
        string Previous { get; }
    }
    public interface ITrackingData : IProcessUniqueIdentification
    {
        String Data { get; }
    }
}

/*
 * Answers typed reads from the dictionary of property values built by EngineDevices.Accumulate.
 * The dictionary is kept as given.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>The values of one device's properties that a caller asked for; a property the device lacks reads as null.</summary>
    public class EngineProperties : IProperties
    {
        private readonly IDictionary<string, IValue> _values;

        public EngineProperties(IDictionary<string, IValue> values)
        {
            _values = values;
        }

        public bool ContainsProperty(string propertyName)
        {
            // True only for keys the device had. Accumulate leaves out optional properties that
            // the device lacks.
            return _values.ContainsKey(propertyName);
        }

        public IValue GetValue(string propertyName)
        {
            IValue value;
            return _values.TryGetValue(propertyName, out value) ? value : null;
        }

        public bool? GetBoolValue(string propertyName)
        {
            // Null when the property is absent. A present value is converted by its EngineValue.
            return GetValue(propertyName)?.ToBool();
        }

        public int? GetIntValue(string propertyName)
        {
            return GetValue(propertyName)?.ToInt32();
        }

        public string GetStringValue(string propertyName)
        {
            return GetValue(propertyName)?.Text;
        }
    }
}

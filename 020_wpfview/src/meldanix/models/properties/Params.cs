using System.Collections.Generic;

namespace meldanix.models.properties
{
    /// <summary>The values of a localised string's {name} placeholders, by name.</summary>
    public class Params : Dictionary<string, string>
    {
        public Params()
        {
        }

        /// <summary>The names and values in turn: name, value, name, value...</summary>
        public Params(params string[] namesAndValues)
        {
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                Add(namesAndValues[i], namesAndValues[i + 1]);
            }
        }
    }
}

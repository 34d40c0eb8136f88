using System.Collections.Generic;

namespace meldanix.models.properties
{
    /// <summary>The values of a localised string's {name} placeholders, by name.</summary>
    public class Params : Dictionary<string, string>
    {
    }
}

using System.Collections.Generic;

namespace meldanix.interfaces
{
    /// <summary>The named values put into a localized string's "{name}" placeholders (MeldanixLocalization.GetString).</summary>
    public class Params : Dictionary<string, string>
    {
    }
}

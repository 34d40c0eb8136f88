using System.Collections.Generic;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>The scripts and groups of scripts offered for the devices of one type.</summary>
    public class ScriptSpecification
    {
        public ScriptSpecification(string deviceType)
        {
            DeviceType = deviceType;
            Children = new List<IScriptSpecificationElement>();
        }

        public string DeviceType { get; private set; }
        public List<IScriptSpecificationElement> Children { get; private set; }
    }
}

using System.Collections.Generic;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>The tests a kind of device offers on its test confirmation: its script groups.</summary>
    public class ScriptSpecification
    {
        public ScriptSpecification()
        {
            Children = new List<IScriptSpecificationElement>();
        }

        public List<IScriptSpecificationElement> Children { get; private set; }
    }
}

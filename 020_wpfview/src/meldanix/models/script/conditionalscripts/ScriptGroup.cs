using System.Collections.Generic;
using meldanix.models.properties;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>Scripts of a specification of which the user chooses one (radio buttons) or any (check boxes).</summary>
    public class ScriptGroup : IScriptSpecificationElement
    {
        public enum ScriptGroupType
        {
            CHOOSE_ONE,
            CHOOSE_ANY
        }

        public ScriptGroup(ScriptGroupType type, string key)
        {
            Type = type;
            Key = key;
            Children = new List<IScriptSpecificationElement>();
        }

        public ScriptGroupType Type { get; private set; }

        public string Key { get; private set; }

        public string Name
        {
            get { return string.IsNullOrEmpty(Key) ? "" : MeldanixLocalization.GetString(Key); }
        }

        public List<IScriptSpecificationElement> Children { get; private set; }
    }
}

/*
 * Holds a named group of offered scripts. Its Name is looked up from the key through
 * MeldanixLocalization, and the caller fills Children after construction with scripts or nested
 * groups.
 */
using System.Collections.Generic;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>A named group of offered scripts, of which one or any may be chosen.</summary>
    public class ScriptGroup : IScriptSpecificationElement
    {
        /// <summary>
        /// ScriptSpecificationCache turns the XML type attribute into this value by member name, so
        /// renaming a member changes which attribute text is accepted.
        /// </summary>
        public enum ScriptGroupType
        {
            CHOOSE_ONE,
            CHOOSE_ANY
        }

        public ScriptGroup(string key, ScriptGroupType type)
        {
            Key = key;
            Name = properties.MeldanixLocalization.GetString(key);
            Type = type;
            Children = new List<IScriptSpecificationElement>();
        }

        public string Key { get; private set; }
        public string Name { get; private set; }
        public ScriptGroupType Type { get; private set; }
        public List<IScriptSpecificationElement> Children { get; private set; }
    }
}

using meldanix.models.properties;
using zalnono;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>
    /// A script a device's test confirmation offers, under its string key: a global one always runs with the
    /// chosen ones, one locked to the device runs on that device only, a checked one starts chosen.
    /// </summary>
    public class ScriptContainer : IScriptSpecificationElement
    {
        public ScriptContainer(string key, Script script, bool global, bool lockToDevice, bool isChecked)
        {
            Key = key;
            Script = script;
            Global = global;
            LockToDevice = lockToDevice;
            Checked = isChecked;
        }

        public string Key { get; private set; }

        public string Name
        {
            get { return MeldanixLocalization.GetString(Key); }
        }

        public Script Script { get; private set; }

        public bool Global { get; private set; }

        public bool LockToDevice { get; private set; }

        public bool Checked { get; private set; }
    }
}

using zalnono;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>
    /// A script offered for a device: its name (localized from its key), whether it is chosen at first, whether it
    /// always runs (global) and whether it runs on that device alone.
    /// </summary>
    public class ScriptContainer : IScriptSpecificationElement
    {
        public ScriptContainer(string key, Script script, bool isChecked, bool global, bool lockToDevice)
        {
            Key = key;
            Name = properties.MeldanixLocalization.GetString(key);
            Script = script;
            Checked = isChecked;
            Global = global;
            LockToDevice = lockToDevice;
        }

        public string Key { get; private set; }
        public string Name { get; private set; }
        public Script Script { get; private set; }
        public bool Checked { get; set; }
        public bool Global { get; private set; }
        public bool LockToDevice { get; private set; }
    }
}

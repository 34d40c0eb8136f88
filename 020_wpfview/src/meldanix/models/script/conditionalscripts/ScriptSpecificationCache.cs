using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using zalnono;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>
    /// The script specifications of the kinds of device, read once each from scripts/specifications/&lt;device type&gt;.xml:
    /// &lt;specification&gt; holds &lt;group type="CHOOSE_ONE|CHOOSE_ANY" key=".."&gt; elements, which hold groups and
    /// &lt;script key=".." global=".." lockToDevice=".." checked=".."&gt; elements in the engine's script form.
    /// A device type without a file has no specification (null), and its device runs its own tests.
    /// </summary>
    public class ScriptSpecificationCache
    {
        private static readonly ScriptSpecificationCache instance = new ScriptSpecificationCache();
        private readonly Dictionary<string, ScriptSpecification> specifications = new Dictionary<string, ScriptSpecification>();

        public static ScriptSpecificationCache Instance
        {
            get { return instance; }
        }

        private static readonly string SpecificationsFolder = Path.Combine("scripts", "specifications");

        public ScriptSpecification GetSpecificationByDevice(Device device)
        {
            string deviceType = device.deviceType().toString();
            lock (specifications)
            {
                ScriptSpecification specification;
                if (!specifications.TryGetValue(deviceType, out specification))
                {
                    string file = Path.Combine(SpecificationsFolder, deviceType + ".xml");
                    specification = File.Exists(file) ? Read(XDocument.Load(file).Root) : null;
                    specifications[deviceType] = specification;
                }
                return specification;
            }
        }

        private static ScriptSpecification Read(XElement root)
        {
            var specification = new ScriptSpecification();
            foreach (XElement group in root.Elements("group"))
            {
                specification.Children.Add(ReadGroup(group));
            }
            return specification;
        }

        private static ScriptGroup ReadGroup(XElement element)
        {
            var group = new ScriptGroup((ScriptGroup.ScriptGroupType)Enum.Parse(typeof(ScriptGroup.ScriptGroupType), (string)element.Attribute("type")), (string)element.Attribute("key"));
            foreach (XElement child in element.Elements())
            {
                if (child.Name == "group")
                {
                    group.Children.Add(ReadGroup(child));
                }
                else if (child.Name == "script")
                {
                    var script = new Script();
                    script.loadFromString(child.ToString());
                    group.Children.Add(new ScriptContainer((string)child.Attribute("key"), script,
                        (bool?)child.Attribute("global") ?? false, (bool?)child.Attribute("lockToDevice") ?? false, (bool?)child.Attribute("checked") ?? false));
                }
            }
            return group;
        }
    }
}

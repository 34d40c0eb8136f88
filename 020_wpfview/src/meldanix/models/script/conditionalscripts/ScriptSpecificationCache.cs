/*
 * Reads script specifications from an XML file into a dictionary keyed by device type and looks
 * one up for a device. Scripts and nested groups are built recursively from each specification's
 * child elements. The shared Instance reads scripts\specifications.xml on its first use and keeps
 * the result for the rest of the process. Every script file named in the XML is loaded while the
 * cache is built, not when a specification is later asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using zalnono;

namespace meldanix.models.script.conditionalscripts
{
    /// <summary>
    /// The script specifications of the device types, read once from scripts\specifications.xml:
    /// &lt;specification deviceType="Optical"&gt; holding &lt;script key file checked global lockToDevice/&gt; entries and
    /// &lt;group key type="CHOOSE_ONE|CHOOSE_ANY"&gt; of them; each script file lies in the scripts folder.
    /// </summary>
    public class ScriptSpecificationCache
    {
        private const string ScriptFolder = "scripts";
        /// <summary>
        /// Set by the first read of Instance and returned by every later read, so the file is read
        /// only once through Instance.
        /// </summary>
        private static ScriptSpecificationCache _instance;
        private readonly Dictionary<string, ScriptSpecification> _specifications;

        public static ScriptSpecificationCache Instance
        {
            get { return _instance ?? (_instance = new ScriptSpecificationCache(Path.Combine(ScriptFolder, "specifications.xml"))); }
        }

        public ScriptSpecificationCache(string fileName)
        {
            // Device-type keys compare without regard to case, so deviceType="optical" in the file
            // matches a device whose type string is "Optical".
            _specifications = new Dictionary<string, ScriptSpecification>(StringComparer.OrdinalIgnoreCase);
            // A missing file leaves the dictionary empty, so every lookup returns null; the
            // constructor does not throw.
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (XElement element in XDocument.Load(fileName).Root.Elements("specification"))
            {
                var specification = new ScriptSpecification((string)element.Attribute("deviceType"));
                specification.Children.AddRange(element.Elements().Select(ReadElement));
                // A repeated deviceType replaces the earlier entry, so the last specification in
                // the file for that type wins.
                _specifications[specification.DeviceType] = specification;
            }
        }

        private static IScriptSpecificationElement ReadElement(XElement element)
        {
            string key = (string)element.Attribute("key");
            // Any element not named group is read as a script, whatever its name. Group children
            // are read by this same method, so groups can nest to any depth.
            if (element.Name == "group")
            {
                // Enum.Parse here is case-sensitive, so type must read CHOOSE_ONE or CHOOSE_ANY
                // exactly. A missing or different value throws, and the whole constructor fails.
                var group = new ScriptGroup(key, (ScriptGroup.ScriptGroupType)Enum.Parse(typeof(ScriptGroup.ScriptGroupType), (string)element.Attribute("type")));
                group.Children.AddRange(element.Elements().Select(ReadElement));
                return group;
            }
            var script = new Script();
            script.loadFromFile(Path.Combine(ScriptFolder, (string)element.Attribute("file")));
            // A missing checked, global or lockToDevice attribute means false. Text that is not a
            // valid XML boolean makes the bool? cast throw a FormatException.
            return new ScriptContainer(key, script, (bool?)element.Attribute("checked") ?? false,
                                       (bool?)element.Attribute("global") ?? false, (bool?)element.Attribute("lockToDevice") ?? false);
        }

        /// <summary>The specification for the device's type, or null when there is none.</summary>
        public ScriptSpecification GetSpecificationByDevice(Device device)
        {
            ScriptSpecification specification;
            // The lookup uses the string form of the device's type, which must match a deviceType
            // in the file apart from case.
            return _specifications.TryGetValue(device.deviceType().toString(), out specification) ? specification : null;
        }
    }
}

/*
 * Adapts one engine device property to the framework's IProperty. The key, names and value are
 * read from the engine on each access.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>A device property of the diagnostics engine.</summary>
    public class EngineProperty : IProperty
    {
        private readonly zalnono.DeviceProperty _property;

        public EngineProperty(zalnono.DeviceProperty property)
        {
            _property = property;
        }

        public string Id { get { return _property.key(); } }
        /// <summary>
        /// The wrapper's own type name.
        /// </summary>
        public string ClassName { get { return GetType().FullName; } }
        public string Label { get { return _property.localizedName(); } }
        public string Description { get { return _property.localizedDescription(); } }
        /// <summary>
        /// Each read builds a new value wrapper.
        /// </summary>
        public IValue Value { get { return new EngineValue(_property.value()); } }
        /// <summary>
        /// Engine properties are flat, so this is always an empty array.
        /// </summary>
        public IEnumerable<IProperty> ChildProperties { get { return new IProperty[0]; } }
    }
}

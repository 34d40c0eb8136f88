namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// A property of a changed device whose value changed: the value before and after.
    /// </summary>
    public class PropertyValueChange
    {
        public PropertyValueChange(zalnono.Value oldValue, zalnono.Value newValue)
            : this(null, oldValue, newValue)
        {
        }

        public PropertyValueChange(string name, zalnono.Value oldValue, zalnono.Value newValue)
        {
            Name = name;
            OldValue = oldValue;
            NewValue = newValue;
        }

        /// <summary>The property's localized name.</summary>
        public string Name { get; }
        public zalnono.Value OldValue { get; }
        public zalnono.Value NewValue { get; }
    }
}

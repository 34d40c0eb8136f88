namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// A property of a changed device whose value changed: the value before and after.
    /// </summary>
    public class PropertyValueChange
    {
        public PropertyValueChange(zalnono.Value oldValue, zalnono.Value newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public zalnono.Value OldValue { get; }
        public zalnono.Value NewValue { get; }
    }
}

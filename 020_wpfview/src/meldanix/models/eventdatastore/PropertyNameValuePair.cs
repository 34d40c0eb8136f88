namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// One property of a changed device, as the history shows it: its localized name and value, and whether it is
    /// internal (not shown).
    /// </summary>
    public class PropertyNameValuePair
    {
        public PropertyNameValuePair(string localizedName, string value, bool isInternal)
        {
            LocalizedName = localizedName;
            Value = value;
            Internal = isInternal;
        }

        public string LocalizedName { get; }
        public string Value { get; }
        public bool Internal { get; }
    }
}

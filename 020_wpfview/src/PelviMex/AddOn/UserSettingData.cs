namespace PelviMex.AddOn
{
    /// <summary>
    /// A setting the user changed, as handed to the data redistributor: its key, new and previous value.
    /// </summary>
    public class UserSettingData : IUserSettingData
    {
        public UserSettingData(string key, object value, object previous)
        {
            Key = key;
            Value = value == null ? null : value.ToString();
            Previous = previous == null ? null : previous.ToString();
        }

        public string Key { get; private set; }
        public string Value { get; private set; }
        public string Previous { get; private set; }
    }
}

namespace PelviMex.Utilities.SystemInformation
{
    /// <summary>The names of the engine's custom properties that the add-ons read.</summary>
    public static class CustomPropertyNames
    {
        public const string FingerprintReaderAvailable = "FingerprintReaderAvailable";
        public const string FingerprintReaderSoftwareInstalled = "FingerprintReaderSoftwareInstalled";
        public const string FingerprintReaderEnrolled = "FingerprintReaderEnrolled";
    }
}

namespace appupdatercore.utility
{
    /// <summary>
    /// A single application name. Optional language annotation.
    /// </summary>
    public class LocalizedName
    {
        /// <summary>
        /// Empty string for a non-localized name.
        /// </summary>
        public string LanguageID = "";
        
        public string AppName = "";
    }
}

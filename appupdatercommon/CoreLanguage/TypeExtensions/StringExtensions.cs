namespace appupdatercommon.CoreLanguage.TypeExtensions
{
    public static partial class StringExtensions
    {
        /// <summary>The text as a bool ("true"/"false", any case), or null if it is none.</summary>
        public static bool? Parse(this string value)
        {
            bool result;
            return bool.TryParse(value, out result) ? result : (bool?)null;
        }
    }
}

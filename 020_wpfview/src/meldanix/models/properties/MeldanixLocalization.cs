using System;

namespace meldanix.models.properties
{
    /// <summary>
    /// The program's strings, from the string resource "cui_strings" in the current language, falling back to English.
    /// A missing key reads as the key itself.
    /// </summary>
    public static class MeldanixLocalization
    {
        public const string DefaultResource = "cui";
        private static string _language = "en";

        /// <summary>The current language, set from the command line.</summary>
        public static string Language
        {
            get { return _language; }
            set { _language = string.IsNullOrEmpty(value) ? "en" : value.ToLowerInvariant(); }
        }

        public static bool IsRTLLanguage
        {
            get { return _language == "ar" || _language == "he"; }
        }

        public static string GetLanguage()
        {
            return _language;
        }

        public static string GetString(string key)
        {
            return GetAlternateStringInLang(DefaultResource, key, _language);
        }

        /// <summary>The string with each {name} placeholder replaced by its value.</summary>
        public static string GetString(string key, System.Collections.Generic.Dictionary<string, string> parameters)
        {
            string text = GetString(key);
            foreach (var parameter in parameters)
            {
                text = text.Replace("{" + parameter.Key + "}", parameter.Value);
            }
            return text;
        }

        public static string GetStringInLang(string key, string language)
        {
            return GetAlternateStringInLang(DefaultResource, key, language);
        }

        public static string GetAlternateString(string resourceName, string key)
        {
            return GetAlternateStringInLang(resourceName, key, _language);
        }

        public static string GetAlternateStringInLang(string resourceName, string key, string language)
        {
            string file = resourceName + "_strings";
            return ResourceFile.Get(file + "_" + language, key) ?? ResourceFile.Get(file, key) ?? key;
        }
    }
}

/*
 * Forwards string lookups and the current language to the static MeldanixLocalization. Lookups
 * read the resource "cui_strings" in that language, fall back to the base file, and then to the
 * key itself. Language is shared static state, so setting it here changes the strings every other
 * caller gets.
 */
using System.Collections.Generic;
using PelviMex.DataStore;

namespace meldanix.models.properties
{
    /// <summary>
    /// The framework's view of the program's strings (MeldanixLocalization).
    /// </summary>
    public class CoreLocalization : ILocalization
    {
        public string GetString(string key)
        {
            return MeldanixLocalization.GetString(key);
        }

        /// <summary>The string with each "{name}" replaced by the parameter of that name.</summary>
        public string GetString(string key, Dictionary<string, string> parameters)
        {
            string text = MeldanixLocalization.GetString(key);
            // Replaces in the dictionary's order. For example, "Found {n} devices" with n=3
            // becomes "Found 3 devices", and a placeholder the text lacks is simply left out.
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                text = text.Replace("{" + parameter.Key + "}", parameter.Value);
            }
            return text;
        }

        public string GetStringInLang(string key, string lang)
        {
            return MeldanixLocalization.GetStringInLang(key, lang);
        }

        public string GetAlternateString(string resourceName, string key)
        {
            return MeldanixLocalization.GetAlternateString(resourceName, key);
        }

        public string GetAlternateStringInLang(string resourceName, string key, string lang)
        {
            return MeldanixLocalization.GetAlternateStringInLang(resourceName, key, lang);
        }

        /// <summary>The English string, whatever the language.</summary>
        public string GetHardcodedString(string key)
        {
            // A key missing from the English file still falls back to the base file and then to
            // the key.
            return MeldanixLocalization.GetStringInLang(key, "en");
        }

        public string Language
        {
            get { return MeldanixLocalization.Language; }
            // The setter lower-cases the value and maps null or empty to "en".
            set { MeldanixLocalization.Language = value; }
        }

        public IScopedLocalization ScopedLocalization(string resourceDirectory)
        {
            // No scoped localization is given, so callers receive null.
            return null;
        }

        public bool IsRtlLanguage
        {
            // This is true only for "ar" and "he", which the setter has already lower-cased.
            get { return MeldanixLocalization.IsRTLLanguage; }
        }
    }
}

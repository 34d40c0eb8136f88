/*
 * Declares localized string lookup by key, with optional parameters, a chosen language, an
 * alternate resource name, or hardcoded strings. It holds the current language, reports whether
 * that language is right-to-left, and hands out lookups scoped to a resource directory.
 */
namespace PelviMex.DataStore
{
   /// <summary>
   /// I lovingly called this domain logic, but it's really localization information
   /// </summary>
   public interface ILocalization
   {
      string GetString(string key);
      string GetString(string key, System.Collections.Generic.Dictionary<string,string> parameters);
      string GetStringInLang(string key, string lang);
      string GetAlternateString(string resourceName, string key);
      string GetAlternateStringInLang(string resourceName, string key, string lang);
      string GetHardcodedString(string key);

      string Language { get; set; }

      PelviMex.DataStore.IScopedLocalization   ScopedLocalization( string resourceDirectory );
      bool                                     IsRtlLanguage { get; }
   }
}

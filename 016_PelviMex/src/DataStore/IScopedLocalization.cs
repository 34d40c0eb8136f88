namespace PelviMex.DataStore
{
   /// <summary>
   /// Same as the ILocalization but sets the directory path automatically so it's easier to use from
   /// traditional windows that got their paths replaced.
   /// </summary>
   public interface IScopedLocalization
   {
      string GetString( string key );
      string GetStringInLang( string key, string lang );
      string GetAlternateString(string resourceName, string key);
      string GetAlternateStringInLang(string resourceName, string key, string lang);
   }
}

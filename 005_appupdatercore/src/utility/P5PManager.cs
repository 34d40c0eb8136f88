/*
 * Serves localized strings as a process-wide singleton loaded from strings_<module><ext> for the
 * current customer, variant and language. Value expands placeholder tokens recursively, some to
 * fixed values and some to other string keys, and tracks which tokens are being expanded. A cycle
 * therefore ends in an exception, which the public Value logs before returning the key.
 */
using System;
using System.Collections.Generic;
using appupdatercore.controllers;

namespace appupdatercore.utility
{
	/// <summary>
	/// A resource manager class for P5P strings.
	/// </summary>
	public class P5PManager
    {
        // This object must be a singleton.
        private P5PManager() {
			module = ApplicationController.Instance.Settings.ModuleName;
			ext = ApplicationController.Instance.Settings.ResourceExtension;

            // The strings are loaded before BDID is set in the lines below.
            LoadStringWithCustomerVariantLanguage();

            var parts = ApplicationController.Instance.Settings.MyBuildID.Split("/".ToCharArray());
            // When the build ID contains a slash, the part after the first slash is used. For
            // example, x/a.b.c.d gives a.b.c.d, whose third dot-separated part, c, becomes BDID. A
            // build ID of a.b has fewer than four parts, so it gives a.
            string buildId = (parts.Length <= 1) ? parts[0] : parts[1];

            parts = buildId.Split(".".ToCharArray());
            this.BDID = (parts.Length >= 4) ? parts[2] : parts[0];
		}

        // Instance is your singleton.
        static volatile P5PManager instance;
        static object syncRoot = new Object();

        void LoadStringWithCustomerVariantLanguage()
        {
            string customer = ApplicationController.Instance.Settings.MyCustomer  ;
            if( customer.ToLowerInvariant() == "generic" ) {
                customer = "";
            }

            string variant = ApplicationController.Instance.Settings.MyVariant  ;
            string language = CustomerFileSupport.GetLanguage(ApplicationController.Instance.Settings.MyLanguage, true) ;
            string file = "strings_" + module + ext;

            CustomerFileSupport.LoadStrings(file, customer, variant, language, keys);
        }

		readonly string module;
		readonly string ext;
		public readonly string BDID;
        readonly Dictionary<string, string> keys = new Dictionary<string,string>();

		public string Value(string key)
		{
            try {
                // A fresh set is made for each top-level call, so only tokens on the current
                // expansion chain count as repeats.
                Dictionary<string, string> keysUsed = new Dictionary<string, string>();
                return Value(keysUsed, key);
            } catch (Exception ex) {
                Logger.Instance.Error(ex.Message + ex.StackTrace);
                // On a recursion error or any other failure, the caller gets the key name back.
                return key;
            }
		}

        string Value(Dictionary<string, string> keysUsed, string key)
		{
			string value;
			if (keys.TryGetValue(key, out value))
			{
                value =  TokenReplace(keysUsed, value);
                // Expanded values are trimmed, while a missing key is returned unchanged and
                // unexpanded.
                return value.Trim();
			}

            return key;
		}

        string TokenReplace(Dictionary<string, string> keysUsed, string source)
		{
            if( source == null || source.ToLowerInvariant() == "null") {
                return "";
            }
            source = TokenReplaceGenericFixed(keysUsed, source, "{bdid}", Instance.BDID);
            // {title}, {shortTitle} and {appName} all expand to the application.name string, while
            // the literal forms point at their own keys.
            source = TokenReplaceGenericValue(keysUsed, source, "{title}", "application.name");
            source = TokenReplaceGenericValue(keysUsed, source, "{shortTitle}", "application.name");
            source = TokenReplaceGenericValue(keysUsed, source, "{appName}", "application.name");
            source = TokenReplaceGenericValue(keysUsed, source, "{StartMenuFolder}", "startMenuFolderName");
            source = TokenReplaceGenericValue(keysUsed, source, "{BackgroundMon.title}", "settings.BackgroundMon.title");

            source = TokenReplaceGenericValue(keysUsed, source, "{name.full}", "name.full");
            source = TokenReplaceGenericValue(keysUsed, source, "{name.short}", "name.short");
            source = TokenReplaceGenericValue(keysUsed, source, "{literal.title}", "title");
            source = TokenReplaceGenericValue(keysUsed, source, "{literal.shortTitle}", "shortTitle");
            source = TokenReplaceGenericValue(keysUsed, source, "{literal.application.name}", "application.name");

            // The token is removed together with one adjacent space, so "App {majorVersion} Setup"
            // becomes "App Setup".
            if (source.Contains("{majorVersion}"))
            {
                source = source.Replace(" {majorVersion}", "");
                source = source.Replace("{majorVersion} ", "");
                source = source.Replace("{majorVersion}", "");
            }

            return source;
        }

        string TokenReplaceGenericFixed(Dictionary<string, string> keysUsed, string source, string key, string value)
        {
            if (!source.Contains(key))
            {
                return source;
            }
            if (keysUsed.ContainsKey(key))
            {
                throw new Exception("String key infinite recursion");
            }
            keysUsed.Add(key, key);
            string result = source.Replace(key, value);
            keysUsed.Remove(key);
            return result;
        }

        string TokenReplaceGenericValue(Dictionary<string, string> keysUsed, string source, string key, string valueKey)
        {
            if (!source.Contains(key))
            {
                return source;
            }
            if( keysUsed.ContainsKey(key) ) {
                throw new Exception("String key infinite recursion");
            }
            keysUsed.Add(key, key);
            // Expanding the referenced key runs TokenReplace again with this token marked. If
            // application.name itself contains {title}, that inner pass finds {title} already
            // marked and throws.
            string replacement = Value(keysUsed, valueKey);
            // Unmarking after the lookup lets the same token expand again in a separate branch
            // without being taken for a cycle.
            keysUsed.Remove(key);
            return source.Replace(key, replacement);
        }

		/// <summary>
		/// Gets the instance of our singleton.
		/// </summary>
		public static P5PManager Instance
		{
			get
			{			
				if (instance == null)					// Ensure only one thread locks.
				{
					lock (syncRoot)						// Ensure only one thread creates at a time.
					{
						if (instance == null)			// Ensure only one thread creats.
						{
							instance = new P5PManager();
						}
					}

				}


				
				return instance;
			}
		}
	}
}

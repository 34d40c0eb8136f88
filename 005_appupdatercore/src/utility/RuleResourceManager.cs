/*
 * Loads a settings file and a strings file whose names are supplied at construction, using the
 * same customer, variant and language selection as the singleton managers but held per instance.
 * Lookups return the raw stored values without token replacement, or the key itself when it is
 * absent.
 */
using System;
using System.Collections.Generic;
using appupdatercore.controllers;


namespace appupdatercore.utility
{

    /// <summary>
    /// A container for clients that dont know what their filenames will be until after runtime has a chance to gather important data.
    /// </summary>
    public class RuleResourceManager
    {
        Dictionary<string, string> setting_keys = new Dictionary<string, string>();
        Dictionary<string, string> string_keys = new Dictionary<string, string>();

        public RuleResourceManager(string settingFile, string stringFile)
        {
            LoadCustomerInfo(settingFile, stringFile);
        }

        void LoadCustomerInfo(string settingFile, string stringFile)
        {
            string customer = ApplicationController.Instance.Settings.MyCustomer;
            // A customer named generic, in any letter case, is loaded as no customer.
            if (customer.ToLowerInvariant() == "generic")
            {
                customer = "";
            }

            string variant = ApplicationController.Instance.Settings.MyVariant;
            string language = CustomerFileSupport.GetLanguage(ApplicationController.Instance.Settings.MyLanguage, true);

            // An empty or null file name skips that load and leaves its dictionary empty, so every
            // lookup on it returns the key.
            if (!string.IsNullOrEmpty(settingFile))
            {
                CustomerFileSupport.LoadSettings(settingFile, customer, variant, setting_keys);
            }

            if (!string.IsNullOrEmpty(stringFile))
            {
                CustomerFileSupport.LoadStrings(stringFile, customer, variant, language, string_keys);
            }
        }

        public string P5IValue(string key)
        {
            string value;
            if (setting_keys.TryGetValue(key, out value))
            {
                return value;
            }

            return key;
        }

        public string P5PValue(string key)
        {
            string value;
            if ( string_keys.TryGetValue(key, out value) )
            {
                return value;
            }

            return key;
        }
    }
}

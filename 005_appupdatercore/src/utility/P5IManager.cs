/*
 * Holds the customer- and variant-specific settings as a process-wide singleton, loaded once from
 * the settings_<module><ext> file when Instance is first read. Lookups return the stored value
 * after token replacement, or, when the key is absent, the key itself or a default the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using appupdatercore.controllers;

namespace appupdatercore.utility
{
	public class P5IManager
    {
        // This object must be a singleton.
        private P5IManager() {
			// module and ext must be set before LoadCustomerInfo runs, because it builds the file
			// name from them.
			module = ApplicationController.Instance.Settings.ModuleName;
			ext = ApplicationController.Instance.Settings.ResourceExtension;

			LoadCustomerInfo();
		}

        // Instance is your singleton.
        static volatile P5IManager instance;
        static object syncRoot = new Object(); 

		void LoadCustomerInfo()
		{
			string customer  = ApplicationController.Instance.Settings.MyCustomer ;
			// A customer named generic, in any letter case, is loaded as an empty customer.
			if (customer.ToLowerInvariant() == "generic")
            {
				customer = "";
			}

			string variant   = ApplicationController.Instance.Settings.MyVariant  ;
			string file = "settings_" + module + ext;

			CustomerFileSupport.LoadSettings (file, customer, variant, keys);
		}

		readonly string module;
		readonly string ext;
		Dictionary<string, string> keys = new Dictionary<string, string>();

		public string Value (string key)
		{
			string value;
			if (keys.TryGetValue(key, out value))
            {
				return TokenReplace(value);
			}

			// A missing key comes back as its own name, so callers see the key rather than null.
			return key;
		}

		public bool ValueAsBool(string key)
		{
			string value = Value(key);
			bool localvalue;
			// Boolean.TryParse accepts true or false in any letter case; anything else, including
			// the key name returned for a missing setting, gives false.
			if (Boolean.TryParse(value, out localvalue))
            {
				return localvalue;
			}
			return false;
		}

		public bool ValueAsBool(string key, bool otherwise)
		{
			string value = Value(key);
			bool localvalue;
			if (Boolean.TryParse(value, out localvalue))
            {
				return localvalue;
			}
			return otherwise;
		}

		public string Value (string key, string otherwise)
		{
			string value;
			if (keys.TryGetValue(key, out value))
            {
				return TokenReplace(value);
			}

			return otherwise;
		}

		public string TokenReplace(string source)
		{
			if (source.Contains("{bdid}"))
			{
				// Reading BDID creates the P5PManager singleton if it does not exist yet.
				source = source.Replace("{bdid}", P5PManager.Instance.BDID);
			}

			// A value of null, in any letter case, stands for an empty string.
			if (source.ToLowerInvariant() == "null")
			{
				source = "";
			}

			return source;
		}

		/// <summary>
		/// Gets the instance of our singleton.
		/// </summary>
		public static P5IManager Instance
		{
			get
			{			
				if (instance == null)					// Ensure only one thread locks.
				{
					lock (syncRoot)						// Ensure only one thread creates at a time.
					{
						if (instance == null)			// Ensure only one thread creats.
						{
							instance = new P5IManager();
						}
					}

				}


				
				return instance;
			}
		}
	}
}

using System;
using System.Collections.Generic;

namespace appupdatercore.utility
{
    /// <summary>
    /// Record of an installed application: build, customer, variant and localized names.
    /// </summary>
    public class InstalledApplicationRecord
    {
        /// <summary>
        /// Based on the input language, choose the preferred title to return.
        /// Otherwize, return the default title. 
        /// </summary>
        /// <param name="language">language id</param>
        /// <returns></returns>
		public string Title(string language)
		{
            string preferredTitle = "";
            string defaultTitle = "";

			foreach (LocalizedName title in ApplicationNames)
			{
				if (String.IsNullOrEmpty(title.LanguageID))
				{
					defaultTitle = title.AppName;
				}

                if (title.LanguageID.ToLowerInvariant() == language.ToLowerInvariant())
				{
					preferredTitle = title.AppName;
					break;
				}
			}

            if (!string.IsNullOrEmpty(preferredTitle))
			{
				return preferredTitle;
			}

			return defaultTitle;
		}
		
		public string BuildID = "";
		public string Customer = "";
		public string Variant = "";
        public string Schema = "1";

        /// <summary>
        /// List of localized names for the game.
        /// </summary>
        public List<LocalizedName> ApplicationNames = new List<LocalizedName>();
    }
}

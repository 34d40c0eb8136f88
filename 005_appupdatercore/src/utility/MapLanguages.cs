/*
 * Maps the current UI culture to a language code by looking up its LCID in a key=value text file
 * named in the application settings, and returns an empty string when no line matches.
 */
using System;
using System.IO;
using System.Globalization;
using appupdatercore.controllers;

namespace appupdatercore.utility
{
	class MapLanguages
	{
		public static string FindLanguage(bool bStripEnglish)
		{
			string language = "";
			char[] delim = {'='};
			CultureInfo ci = CultureInfo.CurrentUICulture;
			// The LCID is formatted as 0x plus four uppercase hex digits, so 1036 becomes 0x040C;
			// both sides are lowercased before they are compared.
			string lID = string.Format("0x{0:X4}", ci.LCID);
			// Microsoft formats LCIDs incorrectly according to their standards but we will match it here.
			TextReader reader = File.OpenText ( ApplicationController.Instance.Settings.LangIDFileName.Trim());
			
			try
			{
				string line = reader.ReadLine ();

				while(line != null)
				{
					string lineBuffer = line.ToLowerInvariant () ;

					lineBuffer = lineBuffer.Trim();
					string[] tokens = lineBuffer.Split(delim, 2);
					if (tokens.Length < 2)
					{
						line = reader.ReadLine ();
						continue;
					}
					string key = tokens[0].Trim();
					string value = tokens[1].Trim();

					if(key.ToLowerInvariant () == lID.ToLowerInvariant ())
					{
						// Text after a # counts as a comment, so the line "0x040c = xx # note"
						// yields "xx".
						int ic = value.IndexOf('#', 0);
						language = (ic >= 0) ? value.Substring (0, ic) : value;
						language = language.Trim();
						break;
					}
		
					line = reader.ReadLine ();
				}
			}
			finally
			{
				if (reader != null)
                {
					reader.Close ();
				}
			}

			// Because every line is lowercased before parsing, the result is lowercase, and only
			// an exact "en" is stripped.
			if (language == "en")
            {
				if (bStripEnglish)
                {
					language = "";
				}
			}

			return language;
		}
	}
}

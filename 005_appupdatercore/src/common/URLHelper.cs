/*
 * Builds language-specific URLs from the application's language setting.
 */
using System;

using appupdatercommon.utilities;
using appupdatercore.controllers;
using appupdatercore.managers;
using appupdatercore.utility;

namespace appupdatercore.common
{
	public class URLHelper
	{
		public static string LocalizedURL(string url, string lang, string fileName)
		{
			// url is expected to end with a separator: "base/" + "de" + "/" + "help.htm" gives
			// "base/de/help.htm".
			return url + lang + "/" + fileName;
		}
		
		public static string LocalizedURL(string url)
		{
			// Only a URL ending in the displaylang= key gets the current language appended; any
			// other URL is returned unchanged.
			if (url.EndsWith("displaylang="))
			{
				return url + Language;
			}
			return url;
		}

		public static string Language
		{
			get
			{
				return CustomerFileSupport.GetLanguage(ApplicationController.Instance.Settings.MyLanguage, false);
			}
		}
	}
}

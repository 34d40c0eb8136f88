/*
 * Replaces every character other than an ASCII letter or digit with "_", so "my-item 2" becomes
 * "my_item_2"; null gives "".
 */
using System;
using System.Text.RegularExpressions;

namespace PelviMex.Utilities.Ui
{
	public static class NameUtility
	{
		public static string GetValidName(string name)
		{
			if (name == null)
			{
				return "";
			}
			return Regex.Replace(name, "[^0-9a-zA-Z]", "_");
		}
	}
}

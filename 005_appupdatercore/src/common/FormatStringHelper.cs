using System;
using System.Linq;
using System.Text;

using appupdatercommon.utilities;
using appupdatercore.managers;
using appupdatercore.utility;

namespace appupdatercore.common
{
	public class FormatStringHelper
	{
		public static string ExtractStringArray(string[] array)
		{
			return ExtractStringArray(array, "");
		}
		
		/// <summary>
		/// Extract a string array into a bash and command line safe quoted string of 
		/// the items with a specified delimiter.
		/// </summary>
		/// <description>
		/// command line look like this:
		/// 
		/// &gt; test1 &quot;test2 te\&quot;st3&quot; test4 test5
		/// 
		/// Converts to the following string:
		/// 
		/// test1 &quot;test2 te\&quot;st3&quot; test4 test5
		/// </description>
		public static string ExtractStringArray(string[] array, string delim)
		{
			StringBuilder output = new StringBuilder();
			bool first = true;
			foreach (string argument in array)
			{
				if (!first)
				{
					output.Append(delim);
				}
				if (argument.Contains("\""))
					output.Append("\"" + DoubleTrailingBackslashes(argument.Replace("\"", "\\\"")) + "\"");
				else if (argument.IndexOfAny(" \t\r\n".ToCharArray()) >= 0)
					output.Append("\"" + DoubleTrailingBackslashes(argument) + "\"");
				else
					output.Append(argument);
				first = false;
			}
			return output.ToString();
		}
		
		private static string DoubleTrailingBackslashes(string s)
		{
			int count = s.Length - s.TrimEnd('\\').Length;
			return s + new string('\\', count);
		}
		
		public static string FormatKBorMB (long p)
		{
			string resKB = P5PManager.Instance.Value("kb");
			string resMB = P5PManager.Instance.Value("mb");
			
			double sizeInMB =  Convert.ToDouble(p)/ 1000000;
			string s = string.Format("{0:F1} ", sizeInMB);
			
			if (sizeInMB >= 1)
				s = s + resMB;
			else
				s = string.Format("{0:F1} ", Convert.ToDouble(p) / 1000) + resKB;
			
			return s;
		}
	}
}

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using appupdatercore.controllers;

namespace appupdatercore.utility
{
	public class LookAndFeelManager
	{
		LookAndFeelManager()
		{
		}
		
		public static FontFamily FindInstalledFontFamily(string settingsBaseName)
		{
			string lang = ApplicationController.Instance.GetLanguage(true);
			
			string fontnames = "";
			if (!string.IsNullOrEmpty(lang))
			{
				fontnames = fontnames + P5IManager.Instance.Value(settingsBaseName + "." + lang) + ",";
			}
			
			fontnames = fontnames + P5IManager.Instance.Value(settingsBaseName);
			
			string[] candidateFontFamilyNames = fontnames.ToLowerInvariant().Split(",".ToCharArray());
			using (InstalledFontCollection installedFonts = new InstalledFontCollection())
			foreach (string candidate in candidateFontFamilyNames)
			{
				FontFamily foundFont = LookAndFeelManager.FindFontFamily(candidate, installedFonts);
				if (foundFont != null)
				{
					return foundFont;
				}
			}
			return FontFamily.GenericSansSerif;
		}
		
		private static FontFamily FindFontFamily(string lowerCaseName, InstalledFontCollection fontCollection)
		{
			foreach (FontFamily fontFamily in fontCollection.Families)
			{
				if (lowerCaseName == fontFamily.Name.ToLowerInvariant())
				{
					return fontFamily;
				}
			}
			return null;
		}

		/// <summary>
		/// Create a font from the following substring used by P5IManager.
		/// </summary>
		/// <param name="fontFamily">The font family to use for the created font.</param>
		/// <param name="style">Contains any integer and any of the following case insensitive 
		/// (space separated) words Regular, Italic, Bold, Strikeout, Underline</param>
		/// <returns>A system Drawing Font</returns>
		public static Font CreateFont(FontFamily fontFamily, string style)
		{
			return CreateFont(fontFamily, style, 0);
		}

		/// <summary>
		/// Create a font from the following substring used by P5IManager.
		/// </summary>
		/// <param name="fontFamily">The font family to use for the created font.</param>
		/// <param name="style">Contains any integer and any of the following case insensitive 
		/// (space separated) words Regular, Italic, Bold, Strikeout, Underline</param>
		/// <param name="sizeAdjust">Increases size over the size parsed from the style string.</param>
		/// <returns>A system Drawing Font</returns>
		public static Font CreateFont(FontFamily fontFamily, string style, float sizeAdjust)
		{
			return CreateFont(fontFamily, style, sizeAdjust, null);
		}
		
		/// <summary>
		/// Create a font from the following parameters equivalent to P5IManager settings.
		/// </summary>
		/// <param name="fontFamily">The font family to use for the created font.</param>
		/// <param name="style">Contains any integer and any of the following case insensitive 
		/// (space separated) words Regular, Italic, Bold, Strikeout, Underline</param>
		/// <param name="sizeAdjust">Increases size over the size parsed from the style string.</param>
		/// <param name="styleOverride">Specify a specific font style to favor over the style string.</param>
		/// <returns>A system Drawing Font</returns>
		public static Font CreateFont(FontFamily fontFamily, string style, float sizeAdjust, FontStyle? styleOverride)
		{
			float size ;
			FontStyle fontStyle;
			ParseStyleString(style, out size, out fontStyle);
			return new Font(fontFamily, size + sizeAdjust, styleOverride.HasValue ? styleOverride.Value : fontStyle);
		}
		
		static void ParseStyleString(string style, out float size, out FontStyle fontStyle)
		{
			size = 10F;
			fontStyle = FontStyle.Regular;
			string[] array = style.Split(" ,".ToCharArray());
			foreach (string str in array)
			{
				string text = str.Trim();
				if (!text.Equals(""))
				{
					if (char.IsDigit(text[0]))
					{
						float.TryParse(text, out size);
					}
					else
					{
						try
						{
							fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), text, true);
						} 
						catch
						{
						}
					}
				}
			}
		}
		
		public static Color ColorFromString(string value)
		{
			Color color = Color.FromName(AutoCorrectSettingValue(value));
			if (color.IsKnownColor)
			{
				return color;
			}
			try
			{
				color = Color.FromArgb(Convert.ToInt32("FF" + AutoCorrectSettingValue(value).Substring(0, 6), 16));
			}
			catch 
			{
				color = Color.Black;
			}
			return color;
		}
		
		private static string AutoCorrectSettingValue(string value)
		{
			if (value == "NULL")
			{
				return null;
			}
			if (value == "EMPTY")
			{
				return "";
			}
			return value;
		}
		
		public static string GetRtlFormatted(bool rtl, string text)
		{
			if (rtl)
			{
				return text.Replace("(", '\u200f' + "(" + '\u200f').Replace(")", '\u200f' + ")" + '\u200f');
			}
			return text.Replace("(", '\u200e' + "(" + '\u200e').Replace(")", '\u200e' + ")" + '\u200e');
		}
	}
}

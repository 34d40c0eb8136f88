using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using Microsoft.Win32;

namespace appupdatercore.Win32
{
	public class NativeMethods
	{
		// Some constants for the ShowWindow API
		private const int SW_HIDE = 0;
		private const int SW_SHOWNORMAL = 1;
		private const int SW_NORMAL = 1;
		private const int SW_SHOWMINIMIZED = 2;
		private const int SW_SHOWMAXIMIZED = 3;
		private const int SW_MAXIMIZE = 3;
		private const int SW_SHOWNOACTIVATE = 4;
		private const int SW_SHOW = 5;
		private const int SW_MINIMIZE = 6;
		private const int SW_SHOWMINNOACTIVE = 7;
		private const int SW_SHOWNA = 8;
		private const int SW_RESTORE = 9;
		private const int SW_SHOWDEFAULT = 10;
		private const int SW_FORCEMINIMIZE = 11;
		private const int SW_MAX = 11;

		// GetDeviceCaps index for the horizontal logical pixels per inch
		private const int LOGPIXELSX = 88;

		// GDI+ functions
		[DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		public static extern IntPtr CreateRoundRectRgn(
			int x1, int y1, // X and Y coordinates of upper-left corner
			int x2, int y2, // X and Y coordinates of lower-right corner
			int cx, int cy  // Win98/2000: Height and width of the ellipse used to create rounded corners // WinME: should be 0,0
		);

		[DllImport("gdi32.dll", EntryPoint = "CreateRectRgn")]
		public static extern IntPtr CreateRectRgn(
			int nLeftRect, int nTopRect, // x and y coordinate of upper left corner
			int nRightRect, int nBottomRect // x and y coordinate of lower right corner
		);

		[DllImport("gdi32.dll", EntryPoint = "CreateEllipticRgn")]
		public static extern IntPtr CreateEllipticRgn(
			int nLeftRect, int nTopRect, // x and y coordinate of upper left corner
			int nRightRect, int nBottomRect // x and y coordinate of lower right corner
		);

		[DllImport("gdi32.dll", EntryPoint = "CombineRgn")]
		public static extern int CombineRgn(
			IntPtr hrgnDest,
			IntPtr hrgnSrc1,
			IntPtr hrgnSrc2,
			int fnCombineMode // (RGN_STATE) RGN_COMBINE_MODE 2=UnionRgn combine source regions
		);

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		public static extern bool DeleteObject(
			IntPtr hObject
		);

		[DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
		public static extern int SetWindowRgn(
			IntPtr hWnd, // handle to window
			IntPtr hRgn, // handle to region
			bool bRedraw // window display option
		);

		[DllImport("user32", EntryPoint = "EnableMenuItem")]
		public static extern int EnableMenuItem(
			IntPtr hMenu,        // handle to menu
			int wIDEnableItem,  // menu item to enable or disable
			int wEnable  // menu item flags
		);

		[DllImport("user32.dll", EntryPoint = "DestroyIcon")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		[DllImport("user32", EntryPoint = "GetSystemMenu")]
		public static extern IntPtr GetSystemMenu(
			IntPtr hWnd,      // handle to window that owns drop-down menu
			bool bRevert      // reset
		);

		/// <summary>
		/// Get DPI factor for window
		/// </summary>
		/// <param name="dpiFactor"> contains DPI factor after this function returns </param>
		/// <returns></returns>
		public static float GetDPIFactor(ref float dpiFactor)
		{
			// Initialize the DPI factor only 1st time
			if (dpiFactor == 0)
			{
				IntPtr hdc = Win32.GetDC(IntPtr.Zero);
				float dpiX = Win32.GetDeviceCaps(hdc, LOGPIXELSX);
				Win32.ReleaseDC(IntPtr.Zero, hdc);
				dpiFactor = dpiX / 96;
			}
			// Else just return its value
			return dpiFactor;
		}

		/// <summary>
		/// Extracts an icon from a file
		/// </summary>
		/// <param name="FileExeName">A file to extract the icon from</param>
		/// <param name="SmallIcon">true if the small icon if preferred</param>
		/// <returns>Icon from file</returns>
		public static Icon ExtractIcon(string fileExeName, bool smallIcon)
		{
			if(string.IsNullOrEmpty(fileExeName))
			{
				return null;
			}
			//First make sure the file exists
			if(!File.Exists(fileExeName))
			{
				return null;
			}
			//File exists so create shell file info object with default values
			SHFILEINFO shinfo = new SHFILEINFO();
			Win32.SHGetFileInfo(fileExeName, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), Win32.SHGFI_ICON | (smallIcon ? Win32.SHGFI_SMALLICON : Win32.SHGFI_LARGEICON));
			Icon icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
			DestroyIcon(shinfo.hIcon);
			return icon;
		}

		/// <summary>
		/// Brings the main form to the foreground
		/// </summary>
		public static void BringWindowToFront(IntPtr handle)
		{
			Win32.ShowWindow(handle, SW_SHOWMINIMIZED);
			Win32.ShowWindow(handle, SW_RESTORE);
		}

		/// <summary>
		/// Reads a string value from the given keyname and key value name
		/// </summary>
		/// <param name="keyName">the key name to read from</param>
		/// <param name="keyValue">the specific key value of the key name</param>
		/// <returns>the string value from keyname/keyvaluename</returns>
		public static string GetHKLMRegistryValue(string keyName, string keyValue)
		{
			using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(keyName))
			if (hklm != null)
			{
				return hklm.GetValue(keyValue) as string;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Reads a nullable int value from the given keyname and key value name
		/// </summary>
		/// <param name="keyName">the key name to read from</param>
		/// <param name="keyValue">the specific key value of the key name</param>
		/// <returns>the string value from keyname/keyvaluename</returns>
		public static int? GetHKLMRegistryValueIntNullable(string keyName, string keyValue)
		{
			using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(keyName))
			if (hklm != null)
			{
				object keyValueObject = hklm.GetValue(keyValue);
				return (keyValueObject != null) ? (int?)(int)keyValueObject : null;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// returns a list of subkeys in the given key name
		/// </summary>
		/// <param name="keyName">key name to read subkeys from</param>
		/// <returns>the list of subkeys</returns>
		public static List<string> GetHKLMSubKeyNames(string keyName)
		{
			var subkeys = new List<string>();
			using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(keyName))
			if (hklm != null)
			{
				subkeys.AddRange(hklm.GetSubKeyNames());
			}

			return subkeys;
		}
	}
}

/*
 * Declares P/Invoke signatures and constants for shell icon lookup, window display, screen
 * device-context queries and registry access, plus the SHFILEINFO structure that SHGetFileInfo
 * fills. NativeMethods.ExtractIcon passes a SHFILEINFO by ref together with its marshalled size,
 * and combines SHGFI_ICON with either the small-icon or large-icon flag. GetDPIFactor calls GetDC,
 * GetDeviceCaps and then ReleaseDC, in that order, so the screen DC is released after it is read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace appupdatercore.Win32
{
	/// <summary>
	/// From http://msdn.microsoft.com/en-us/library/ms647252.aspx
	/// </summary>
	public struct SHFILEINFO
	{
		/// <summary>
		/// Receives a native icon handle; ExtractIcon clones it into a managed Icon before calling
		/// DestroyIcon on it.
		/// </summary>
		internal IntPtr hIcon;
		internal int iIcon;
		public uint dwAttributes;
		/// <summary>
		/// SizeConst makes the string an inline buffer of that many characters, so Marshal.SizeOf
		/// gives the struct's full fixed size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	}

	public class Win32
	{
		/// <summary>
		/// SHGFI_LARGEICON is zero, so OR-ing it in adds no bit and only the small-icon flag
		/// changes the icon size.
		/// </summary>
		public const uint SHGFI_ICON = 0x100;
		public const uint SHGFI_LARGEICON = 0x0;
		public const uint SHGFI_SMALLICON = 0x1;

		public static Int32 KEY_QUERY_VALUE = 0x0001;
		public static Int32 KEY_WOW64_32KEY = 0x0200;
		public static Int32 KEY_WOW64_64KEY = 0x0100;
		public static UInt32 RRF_RT_ANY = 0x0000ffff;
		/// <summary>
		/// This is the predefined local-machine root key handle, passed as hKey to RegOpenKeyEx.
		/// </summary>
		internal static UIntPtr HKEY_LOCAL_MACHINE = (UIntPtr)0x80000002u;

		public static int ERROR_NO_MORE_ITEMS = 259;

		public static Int32 KEY_ENUMERATE_SUB_KEYS = 0x0008;


		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr ptr);

		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		[DllImport("user32.dll")]
		public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

		[DllImport("Advapi32.dll", CharSet = CharSet.Unicode)]
		public static extern int RegOpenKeyEx(
			UIntPtr hKey,
			String subKey,
			UInt32 options,
			int sam,
			out IntPtr phkResult
			);

		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern int RegGetValue(
			IntPtr hkey,
			string lpSubKey,
			string lpValue,
			UInt32 dwFlags,
			out IntPtr pdwType,
			out IntPtr pvData,
			ref Int32 lpcbData
			);

		[DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int RegQueryValueEx(
			IntPtr hKey,
			string lpValueName,
			int lpReserved,
			out uint lpType,
			StringBuilder lpData,
			ref uint lpcbData
			);

		[DllImport("advapi32.dll")]
		public static extern int RegEnumKey(
			IntPtr hKey,
			UInt32 dwIndex,
			StringBuilder lpName,
			UInt32 cchName
			);
	}
}

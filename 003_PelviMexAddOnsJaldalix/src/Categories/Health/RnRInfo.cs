/*
 * Reads the RescueAndRecovery backup tool's state from device properties and from the registry,
 * trying the plain SOFTWARE path first and the Wow6432Node path second. Date properties return
 * DateTime.MinValue for "no value", and IsConfigured and DaysSinceLastBackup rely on that
 * sentinel. The space properties combine backup sizes stored in the registry with free and total
 * space on the drive named by the local backup folder's first letter.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.Extensions;


namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
	internal class RnRInfo
	{
		public static int NumberCancelledBackups
		{
			get
			{
				return Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupsCancelled", false).ToInt();
			}
		}


		/// <summary>
		/// Tries NextRunTime as US-culture text first; only when that is empty does it fall back to
		/// NextRunTimeMs in millisecond form.
		/// </summary>
		public static DateTime NextBackup
		{
			get
			{
				// try to retrieve NextRunTime
				String next = Core.Instance.SystemInformation.Devices.GetFirstProperty ("RescueAndRecovery", "NextRunTime", false);

				if (String.IsNullOrEmpty (next)) // if empty, try NextRunTimeMs
				{

					next = Core.Instance.SystemInformation.Devices.GetFirstProperty ("RescueAndRecovery", "NextRunTimeMs", false);
					// "0" is treated the same as an empty value.
					if (String.IsNullOrEmpty (next) || next == "0")
					{
						return DateTime.MinValue;
					}
					else
					{
						DateTime parsed;
						if (BackupAndRecovery.DateFromMS(next, out parsed))
						{
							return parsed;
						}
						else
						{
							return DateTime.MinValue;
						}
					}
				}
				else if (next == "00:00:00")
				{
					// The literal "00:00:00" is treated like an empty value and yields MinValue.
					return DateTime.MinValue;
				}
				else
				{
					// parse time according to en_US culture
					DateTime dt;
					if (DateTimeParser.TryParseDateWithUSCulture(next, out dt))
					{
						return dt;
					}
					else
					{
						return DateTime.MinValue;
					}
				}
			}
		}


		/// <summary>
		/// Same parsing order as NextRunTimeMs plus a US-culture text fallback: millisecond form
		/// first, then text, with MinValue for missing, "0" or unparsable values.
		/// </summary>
		public static DateTime LastBackup
		{
			get
			{
				String last = Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "LastBackupTime", false);

				if (String.IsNullOrEmpty(last) || last == "0")
				{
					return DateTime.MinValue;
				}
				else
				{
					DateTime parsed;
					if (BackupAndRecovery.DateFromMS(last, out parsed))
					{
						return parsed;
					}
					else if (DateTimeParser.TryParseDateWithUSCulture(last, out parsed))
					{
						return parsed;
					}
					else
					{
						return DateTime.MinValue;
					}
				}
			}
		}


		public static bool IsInstalled
		{
			get
			{
				String installPath = Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "InstallPath", false);
				
				if (String.IsNullOrEmpty(installPath))
				{
					return false;
				}

				return true;
			}
		}


		public static bool IsInstallerPresent
		{
			get
			{
				String installerPath = RnRInfo.InstallerPath;
				// A null path short-circuits before File.Exists is called.
				if (installerPath != null && File.Exists(installerPath))
					return true;
				return false;
			}
		}


		/// <summary>
		/// Reads the file name (W7_CmdInst) and the folder (Path) from the App Paths key. If either
		/// is empty, both are re-read from Wow6432Node, so the pair always comes from one view.
		/// Example: Path "C:\Tools" and W7_CmdInst "setup.exe" give "C:\Tools\setup.exe"; if either
		/// is still missing, null is returned.
		/// </summary>
		public static string InstallerPath
		{
			get
			{
				String filename = (String)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows" +
				                               "\\CurrentVersion\\App Paths\\rnr_install.exe", "W7_CmdInst", "");
				String path = (String)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows"
					+ "\\CurrentVersion\\App Paths\\rnr_install.exe", "Path", "");
				
				if (String.IsNullOrEmpty(path) || String.IsNullOrEmpty(filename))
				{
					filename = (String) Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows"
						+ "\\CurrentVersion\\App Paths\\rnr_install.exe", "W7_CmdInst", "");
					path = (String) Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows"
						+ "\\CurrentVersion\\App Paths\\rnr_install.exe", "Path", "");
					
					if (String.IsNullOrEmpty(path) || String.IsNullOrEmpty(filename))
					{
						return null;
					}
				}
				
				return path + "\\" + filename;
			}
		}


		/// <summary>
		/// Flags are checked case-insensitively in the order local, network, second disk, USB, and
		/// the first "true" wins.
		/// </summary>
		public static BackupLocation BackupLocation
		{
			get
			{
				if (Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupToLocal", false).ToLowerInvariant() == "true")
				{
					return BackupLocation.LocalHDD;
				}
				else if (Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupToNetwork", false).ToLowerInvariant() == "true")
				{
					return BackupLocation.Network;
				}
				else if (Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupToSecond", false).ToLowerInvariant() == "true")
				{
					return BackupLocation.SecondHDD;
				}
				else if (Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupToUSB", false).ToLowerInvariant() == "true")
				{
					return BackupLocation.USBDrive;
				}
				else
				{
					return BackupLocation.Unknown;
				}
			}
		}

		/// <summary>
		/// A tool that is not installed is never configured; otherwise any one of a known location,
		/// a last date, a next date or a schedule is enough.
		/// </summary>
		public static bool IsConfigured
		{
			get 
			{
				if (!RnRInfo.IsInstalled)
				{
					return false;
				}

				return RnRInfo.IsRnRBackupLocationCfg() || LastBackup != DateTime.MinValue || NextBackup != DateTime.MinValue || AutomaticBackup;
			}
		}

		private static bool IsRnRBackupLocationCfg()
		{
			return !(RnRInfo.BackupLocation == BackupLocation.Unknown);
		}

		public static bool AutomaticBackup
		{
			get
			{
				return Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "BackupScheduled", false).ToLowerInvariant() == "true";
			}
		}


		/// <summary>
		/// Each LastBackup access reads and parses the property again; TimeSpan.Days truncates to
		/// whole days.
		/// </summary>
		public static int? DaysSinceLastBackup
		{
			get
			{
				if (LastBackup == DateTime.MinValue)
				{
					return null;
				}
				else
				{
					return DateTime.Now.Subtract(LastBackup).Days;
				}
			}
		}
		

		/// <summary>
		/// The result is in bytes: the SizeInMB values of Local\0 and Local\1, summed and
		/// multiplied by 1024*1024. It returns 0 when the entry numbered by
		/// NumberOfIncrementalBackups is missing. Example: 3 incrementals checks Local\3; sizes 500
		/// and 200 give 700 MB, which is 734003200 bytes.
		/// </summary>
		public static long RequiredSpaceForBackup
		{
			get
			{
				long sizeInMB = 0;

                int backups = NumberOfIncrementalBackups;
                object size = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\Rescue and Recovery\\Backups\\Local\\"
                    + backups, "SizeInMB", null)
                    ?? Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\Rescue and Recovery\\Backups\\Local\\"
                    + backups, "SizeInMB", null);


				if(size == null)
				{
					return 0;
				}

				object size1 = Registry.GetValue ("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\Rescue and Recovery\\Backups\\Local\\0", "SizeInMB", null)
                    ?? Registry.GetValue ("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\Rescue and Recovery\\Backups\\Local\\0", "SizeInMB", null);

				object size2 = Registry.GetValue ("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\Rescue and Recovery\\Backups\\Local\\1", "SizeInMB", null)
				    ?? Registry.GetValue ("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\Rescue and Recovery\\Backups\\Local\\1", "SizeInMB", null);

                Core.Instance.GetLogger(typeof(RnRInfo)).Debug("Size 1: " + size1 + " Size 2: " + size2);

				// When Local\0 is missing, the result stays 0 even if Local\1 exists.
				if (size1 != null)
				{
					if (size2 != null)
					{
						sizeInMB = (int) size1 + (int) size2;
					}
					else
					{
						sizeInMB = (int) size1;
					}
				}
				
				// sizeInMB is a long, so the multiplication is done in 64 bits.
				return sizeInMB * 1024 * 1024;
			}
		}

		/// <summary>
		/// Falls back to 3 when MaxNumberIncrementals is missing from both registry views.
		/// </summary>
		private static int NumberOfIncrementalBackups
		{
			get
			{
				object backups = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\Rescue and Recovery\\Settings\\Backup", "MaxNumberIncrementals", null)
					?? Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\Rescue and Recovery\\Settings\\Backup", "MaxNumberIncrementals", null);
				if (backups != null)
					return (int) backups;
				return 3;
			}
		}

		/// <summary>
		/// Only a folder that starts with a letter gives a drive, so an empty or non-drive path
		/// yields 0; an exception from the drive is logged and also yields 0.
		/// </summary>
		public static long AvailableSpaceForBackup
		{
			get
			{
				long spaceAvailable = 0;

				string backupFolder = LocalBackupFolder;
				
				if (!String.IsNullOrEmpty(backupFolder) && Char.IsLetter(backupFolder [0]))
				{
					DriveInfo di = new DriveInfo (backupFolder [0].ToString ());

					try
					{
						spaceAvailable = di.TotalFreeSpace;
					}
					catch (Exception e)
					{
						Core.Instance.GetLogger (typeof(PelviMex.AddOns.Jaldalix.Categories.Health.ZalneRiaRescueAndRecoveryAddOn)).Error ("Drive " + di.Name + " threw an exception on access: " + e.GetType() + e.Message + e.StackTrace);
					}
				}
				
				return spaceAvailable;
			}
		}


		/// <summary>
		/// Uses the same drive derivation as AvailableSpaceForBackup, returning the drive's total
		/// size instead of its free space.
		/// </summary>
		public static long TotalSizeBackupDrive
		{
			get
			{
				long driveSize = 0;

				string backupFolder = LocalBackupFolder;
				
				if (!String.IsNullOrEmpty(backupFolder) && Char.IsLetter(backupFolder [0]))
				{
					DriveInfo di = new DriveInfo (backupFolder [0].ToString ());

					try
					{
						driveSize = di.TotalSize;
					}
					catch (Exception e)
					{
						Core.Instance.GetLogger (typeof(PelviMex.AddOns.Jaldalix.Categories.Health.ZalneRiaRescueAndRecoveryAddOn)).Error ("Drive " + di.Name + " threw an exception on access: " + e.GetType() + e.Message + e.StackTrace);
					}
				}
				
				return driveSize;
			}
		}


		/// <summary>
		/// May return null when neither registry view holds the value.
		/// </summary>
		public static String LocalBackupFolder
		{
			get 
			{
				String backupFolder = (String)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\Rescue and Recovery", "Local Backup Folder", null);
				
				if (String.IsNullOrEmpty(backupFolder))
				{
					backupFolder = (String)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\Rescue and Recovery", "Local Backup Folder", null);
				}
				
				Core.Instance.GetLogger(typeof(RnRInfo)).Debug("RnR Backup folder: " + backupFolder);
				return backupFolder;
			}
		}
		
		/// <summary>
		/// A fixed fraction, 15%.
		/// </summary>
		public static double PercentageRequiredFreeSpace
		{
			get 
			{
				return 0.15;
			}
		}
	}
}

/*
 * Reads the recovery tool's state from the Software device properties. LastBackup tries the
 * millisecond form first, then US-culture text, and returns DateTime.MinValue for a missing, "0"
 * or unparsable value. IsInstalled is true whenever a non-empty install path is present.
 */
using System;
using PelviMex.AddOn;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
	internal class OneKeyRecoveryInfo
	{
		public static DateTime LastBackup
		{
			get
			{
				String last = Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "OneKeyRecoveryLastBackupTime", false);
				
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
				String installPath = Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "OneKeyRecoveryInstallPath", false);
				
				if (String.IsNullOrEmpty(installPath))
				{
					return false;
				}

				return true;
			}
		}
	}
}

/*
 * Reads configuration settings as booleans. Only a case-insensitive "true" gives true; a missing
 * setting or any other text gives false.
 */
namespace PelviMex.Utilities
{
	public class Configuration
	{
		public static bool GetSettingAsBoolean(string settingKey)
		{
			string value = Core.Instance.Configuration.GetSetting(settingKey);
			if (value != null && value.ToLowerInvariant() == "true")
			{
				return true;
			}
			return false;
		}

		public static bool ForceShow {
			get
			{
				// Example: "TRUE" gives true, while "yes" or no value at all gives false.
				return GetSettingAsBoolean("force.enable.addons");
			}
		}
	}
}

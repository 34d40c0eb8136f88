using System.Configuration;
using appupdatercore.interfaces;

namespace appupdatercore.Example
{
	/// <summary>The updater's settings, read from this program's settings file (appupdatercore.Example.exe.config).</summary>
	public class FileSettings : ISettings
	{
		private static string Get(string key)
		{
			return ConfigurationManager.AppSettings[key] ?? "";
		}

		public string ModuleName { get { return Get("ModuleName"); } }
		public string OverrideFileName { get { return Get("OverrideFileName"); } }
		public string ResourceExtension { get { return Get("ResourceExtension"); } }
		public string LangIDFileName { get { return Get("LangIDFileName"); } }
		public string RegistryInstallKey { get { return Get("RegistryInstallKey"); } }
		public string RegistryInstallPath { get { return Get("RegistryInstallPath"); } }
		public string RegistryInstallVersion { get { return Get("RegistryInstallVersion"); } }
		public string MyCustomer { get { return Get("MyCustomer"); } }
		public string MyVariant { get { return Get("MyVariant"); } }
		public string MyBuildID { get { return Get("MyBuildID"); } }
		public string MyLanguage { get { return Get("MyLanguage"); } }
	}
}

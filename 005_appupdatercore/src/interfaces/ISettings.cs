/*
 * Read-only settings: module, override, resource and language-ID file names, registry install key,
 * path and version names, and customer, variant, build and language values.
 */
namespace appupdatercore.interfaces
{
	public interface ISettings
	{
		string ModuleName { get; }
		string OverrideFileName { get; }
		string ResourceExtension { get; }
		string LangIDFileName { get; }
		string RegistryInstallKey { get; }
		string RegistryInstallPath { get; }
		string RegistryInstallVersion { get; }
		string MyCustomer { get; }
		string MyVariant { get; }
		string MyBuildID { get; }
		string MyLanguage { get; }
	}
}

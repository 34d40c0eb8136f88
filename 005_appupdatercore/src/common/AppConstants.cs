using System.Security.Cryptography.X509Certificates;

namespace appupdatercore.common
{
	/// <summary>
	/// Constants for appupdaterwindows
	/// </summary>
	public static class AppConstants
	{
		#region AppConfig keys

		public const string URL_MASTER_RECORD = "url.master.record";
		public const string URL_FOOTER = "url.footer";
		public const string URL_PUBLIC_KEY = "url.public.key";

		#endregion

		#region Certificate Store constants

		public const string CERT_STORE_NAME = "PelviMex, Inc.";
		public const StoreLocation CERT_STORE_LOCATION = StoreLocation.LocalMachine;

		#endregion

		#region Folders

		public const string LOG_FOLDER_FORMAT						= @"{0}\MelvaTo\Update\Logs\"; 
		public const string RULE_ROOT_DOWNLOAD_FOLDER_FORMAT		= @"{0}\MelvaTo\Update\Rules\";
		public const string RULE_DOWNLOAD_FOLDER_FORMAT				= @"{0}{1}\{2}";		//This combines with RULE_ROOT_DOWNLOAD_FOLDER_FORMAT
		public const string RULE_FUNCTION_NAME						= "IsRequirementMet";
		public const int RULE_LEGACY_API_VERSION					= 1;
		public const string RULE_METHOD_NAME_GET_API_VERSION		= "GetApiVersion";
		public const string RULE_METHOD_NAME_GET_LOGGING_DATA		= "GetLoggingData";
		
		public const string BILLBOARD_ROOT_DOWNLOAD_PATH_FORMAT		= @"{0}\MelvaTo\Update\Billboards\";
		public const string BILLBOARD_DOWNLOAD_FOLDER_FORMAT		= @"{0}{1}\{2}";
		public const string BUILDUPDATE_ROOT_DOWNLOAD_FOLDER_FORMAT = @"{0}\MelvaTo\Update\Binaries\";
		public const string BUILDUPDATE_ARCHIVE_PATH_FORMAT			= @"{0}\MelvaTo\Update\Archive\";

		/// <summary>
		/// format for the billboard path in the client (if the skin allows for one)
		/// formatted args are:
		/// 0. the application (module) name
		/// 1. the language
		/// </summary>
		public const string BILLBOARD_DEFAULT_PATH_FORMAT = @"{0}\boards\updater_local_{1}.html";
		
		#endregion
	}
}

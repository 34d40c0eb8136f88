using System;
using System.Windows;
using System.Windows.Interop;
using PelviMex.Data;

namespace PelviMex.Internet
{
   public enum InternetAccessDownloadLevel
   {
      NotYetSet,
      None,
      All,
      Denied,
      Custom,
      Unrestricted,
      InternetAccessForPelviMexAllowed,
      InternetAccessForPelviMexNotAllowed,
      INTERNET_DOWNLOADLEVEL_INTERNET,
      INTERNET_DOWNLOADLEVEL_NONE,
      ALLOWED_INSTALL_REPAIR,
      Basic,
      Disabled
   }

   public enum InternetAccessUploadLevel
   {
      NotYetSet,
      None,
      NotPossiblyUserIdentifiable,
      MachineIdentifiable,
      UserIdentifiable,
      Full,
      InternetAccessForPelviMexAllowed,
      InternetAccessForPelviMexNotAllowed,
      INTERNET_UPLOADLEVEL_SENDREPORTPACKAGE,
      INTERNET_UPLOADLEVEL_NONE,
      ALLOWED_TEST_RESULTS,
      Basic,
      Disabled
   }

   public enum AccessChangeSource
   {
      UserSettingsPanel, // Means the user opted in or out using the settings panel
      InceptionWelcomeDialog, // The user saw the inception dialog and opted in or out
      PermanentOptInViaPrompt, // Internet access was blocked at the list of activated addons due to privacy setting and the user chose to opt in permanently
      TemporaryOptInViaPrompt, // Same as above but only for this run of the application. Has no effect on persisted privacy setting
      OptInViaInstallConfigXML, // The installer says to download over Internet.
      OptInViaConsentXML, // A consent.xml file due to SA communicates the level.
      OptInViaRegistry, // Addon downloader has reg tokens for privacy
      OptInViaFirstRun, // The Addon Watcher sets to opt in to support if this is the last item
      CareCenterPrivacyNotice, // The CareCenter changes the level
      TestFramework, // Test suites change download level.
      OnlineDiagnosticsEngine, // Automatically opts in digital services.
      OptInViaNotYetSetFix, // The user acknowledges the Internet not yet set error
      Koala, // KOALA set it
      Local,
      Temporary,
      UNKNOWN,
      User

   }

   /// <summary>
   /// Model the operation of a downloader
   /// </summary>
   public enum BitsJobPriority
   {
      Foreground, // 0 = Foreground priority. Transfers data in the foreground at the expense of other jobs.
      High,       //1 = High priority. Transfers data in the foreground or background.
      Normal,     //2   = Normal priority. Transfers data in the background.
      Low         //3   = Low priority. Transfers data in the background only when the computer is idle and transfers are not throttled.
   };

   [System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
   public struct BackgroundDownloaderJobProgress  
   {
      public ulong BytesTotal;
      public ulong BytesTransferred;
      public uint FilesTotal;
      public uint FilesTransferred;
   };

   /// <summary>
   /// Responsible for determining if communication to and from the backend service is
   /// allowed given user choice and the current state of the machine.  There should be one of these
   /// per application.  Addons should not instantiate their own or store them without checking the
   /// current user choice at all available moments to make a network request.
   /// </summary>
   public interface IAccess
   {
      // Responsible for determining whether a upload is allowed at present
      InternetAccessDownloadLevel DownloadLevelAllowed { get; set; }
      InternetAccessUploadLevel UploadLevelAllowed { get; set; }
      void SetOptInToDownloads(InternetAccessDownloadLevel level, AccessChangeSource reason);
      void SetOptInToUploads(InternetAccessUploadLevel level, AccessChangeSource reason);

      /// <summary>
      /// Indicates that there is a connection to the network from which the Internet can be reached
      /// </summary>
      bool IsConnected { get; }

      /// <summary>
      /// Attempt to subscribe to connection state checking - this is a non-UI thread check at it's root
      /// </summary>
      void SubscribeConnectionChecking (ExecuteOperationDelegate onChange);
      void UnsubscribeConnectionChecking (ExecuteOperationDelegate onChange);

      event ExecuteOperationDelegate DownloadLevelChanged;
      event ExecuteOperationDelegate UploadLevelChanged;
      bool? DownloadMarketingContent { get; set; }
      bool? DownloadSupportContent { get; set; }
      bool? UploadSerialNumber { get; set; }
      [Obsolete]
      bool? UploadMarketingContent { get; set; }

      [Obsolete]
      void RegisterIsAllowedObserver(ExecuteOperationDelegate onChange);
      [Obsolete]
      void RegisterSupportDownloadEnabledObserver(ExecuteOperationDelegate onChange);
      [Obsolete]
      void RegisterMarketingDownloadEnabledObserver(ExecuteOperationDelegate onChange);
      [Obsolete]
      void IsAllowedChanged();
   }

   public enum UrlResult
   {
      Success,
      ValidationError,
      DownloadError,
      Unknown
   }
}

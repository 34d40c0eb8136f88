/*
 * Declares the application's key-value store. It also exposes first-run and install facts, refresh
 * timestamps and refresh callbacks, settings, per-add-on data, and the software diagnostic and
 * general log stores.
 */
using System;

namespace PelviMex.DataStore
{
   /// <summary>
   /// Service for RW acces to the key-value metadata store
   /// </summary>
   public interface IDataStore
   {
      double GetOrCreateRandomNumberForName(String name);
      void WriteValue(String key, String value);
      String GetValue(String key);
      Boolean ContainsKey(String key);
      [Obsolete]
      Boolean IsAddOnNew(IProcessUniqueIdentification id, ExecuteOperationDelegate onChange);
      [Obsolete]
      Boolean IsAddOnDismissed(IProcessUniqueIdentification id, ExecuteOperationDelegate onChange);
      DateTime GetFirstRunDate();
      DateTime GetFirstDailyScanDate();
      InstallMode GetOriginalInstallMethod();

      DateTime LastRefreshDate { get; set; }
      /// <summary>
      /// These two timestamps are held as long values, unlike LastRefreshDate, which is a DateTime.
      /// </summary>
      long AddonsMostRecentlyDownloadedTimeStamp { get; set; }
      long AlertsWereMostRecentlyEvaluatedTimeStamp { get; set; }

      /// <summary>
      /// Paired with UnregisterForRefreshNotification, which takes the delegate that was
      /// registered.
      /// </summary>
      void RegisterForRefreshNotification(ExecuteOperationDelegate onRefresh);
      void UnregisterForRefreshNotification(ExecuteOperationDelegate onRefresh);
      void Remove( String key );

      ISettings Settings { get; }
      IAddOnData GetAddOnData(IProcessUniqueIdentification id);

      ISoftwareDiagDataStore SoftwareDiagnostic { get; }
      IGeneralDataStore General { get; }
  }
}

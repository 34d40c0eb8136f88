/*
 * Contract for an agent that records per-script completion times as long timestamps, collects
 * files to back up and raises BackupComplete with a long value.
 */
using System;

namespace PelviMex.Utility
{
    public interface ICacheArchiveAgent
    {
         event Action<long> BackupComplete;
         void SetLastScriptCompletionTime(String scriptName, long timeStamp);
         /// <summary>
         /// The nullable result lets a script with no recorded time be reported.
         /// </summary>
         long? GetLastScriptCompletionTime(String scriptName);
         void StartMonitoring();
         long? PerformBackup();
         void AddFileToBackup(String filename);
         void CheckForOutdatedArchiveFolders(long unixTimestamp = 0);
    }
}

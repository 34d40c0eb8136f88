using System;

namespace PelviMex.Internet
{
   public interface IBackgroundDownloaderCallback
   {
      void OnDownloadComplete();
      void OnDownloadError();
   }

   public interface IBackgroundDownloader
   {
      bool        IsEnabled { get; }

      /// <summary>
      /// Starts a background download with Foreground priority and returns the
      /// Job Guid if successful
      /// </summary>
      string      StartDownload(string url, string outFile, IBackgroundDownloaderCallback callback);

      /// <summary>
      /// Starts a background download with the Priority setting to the boolean parameter
      /// highPriority (true means High Priority, false means Low priority).  This method
      /// returns a job GUID if successfully started.
      /// </summary>
      string      StartDownload(string url, string outFile, IBackgroundDownloaderCallback callback, bool highPriority);

      /// <summary>
      /// Cancels an outstanding job and returns true if successfully cancelled,
      /// does not indicate whether the job previously existed or not, only a
      /// communication failure or BITS failure that prevented the job from being
      /// cancelled.  If the job didn't previously exist it has nevertheless been
      /// cancelled and this method returns true.
      /// </summary>
      bool        Cancel(string guid);

      /// <summary>
      /// Completes an outstanding job, for example, the file download BITS starts can 
      /// be "cached" and only available on a temporary download.  This completes the 
      /// job and freeds that file to be available.  Returns true if successfully set
      /// into "Complete" state otherwise false.
      /// </summary>
      bool        Complete(string guid);

      BackgroundDownloaderJobProgress? GetDownloadProgress(string guid);

      /// <summary>
      /// If a job is in progress, adds the specified callback object to it's list of
      /// callbacks.  The standard behavior for BITS is to automatically complete jobs
      /// which are owned by a mortal process once the entire job graph is done
      /// downloading.  This can be used by processes which receive a guid back from 
      /// this class to set their own callback onto outstanding transient jobs.
      /// </summary>
      void        AddCallback(string guid, IBackgroundDownloaderCallback callback);

      /// <summary>
      /// If a job is in progress, moves the download to the specified priority
      /// </summary>
      bool        SetJobPriority(string jobGuid, BitsJobPriority priority);

      /// <summary>
      /// Returns the priority of the specified job
      /// </summary>
      BitsJobPriority? GetJobPriority(string jobGuid);
   }
}

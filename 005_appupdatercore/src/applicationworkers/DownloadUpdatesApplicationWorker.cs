/*
 * Downloads the update package for each selected build whose update record is not yet ready to
 * install, one build at a time. On success it marks the record ready so the install step picks it
 * up. Each download runs through a ChunkedFileDownloader whose progress events are throttled
 * before they reach the application controller. A null status skips the throttle, so a status push
 * happens before and after each build and once at the end. Invalid chunks are logged by index
 * whatever the download result.
 */
using System;
using System.ComponentModel;
using System.IO;
using appupdatercore.controllers;
using appupdatercore.managers;
using appupdatercore.models;
using appupdatercore.utility;

namespace appupdatercore.applicationworkers
{
    internal class DownloadUpdatesApplicationWorker : ApplicationWorkerBase
    {
        private const int StatusUpdateThreshold = 500; // no more than 1 update every x milliseconds

        private ChunkedFileDownloader _current;
        private object _syncRoot;
        private DateTime _lastStatusUpdate;

        protected override void DoWork(object sender, DoWorkEventArgs e)
        {
            _syncRoot = new object();
            // Starting at MinValue lets the first real progress event pass the throttle.
            _lastStatusUpdate = DateTime.MinValue;

            foreach (var build in ApplicationController.Instance.ExecutionRequest.Builds)
            {
                // Builds already marked ready are skipped, so a repeated run does not download
                // them again.
                if (build.SelectedForInstall && build.HasUpdateRecord && !build.UpdateRecord.ReadyToInstall)
                {
                    var folder = BuildUpdateManager.GetRootDownloadFolder();
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    lock (_syncRoot)
                    {
                        _current = new ChunkedFileDownloader(build, ApplicationController.Instance.DownloadUtility.Proxy);
                        _current.Progress += OnProgress;
                    }

                    OnProgress(null);

                    var result = _current.Download();

                    for (var index = 0; index < build.UpdateRecord.Chunks.Length; index++)
                    {
                        var chunk = build.UpdateRecord.Chunks[index];
                        if (!chunk.Valid)
                        {
                            Logger.Instance.Info("DownloadUpdatesApplicationWorker chunk(" + index + ") failed validation: build(" + build.ID + ") chunk(" + chunk + ")");
                        }
                    }

                    // A failed download leaves ReadyToInstall false, so the install worker ignores
                    // this build.
                    if (result)
                    {
                        if (ApplicationController.Instance.ExecutionRequest.ArchiveUpdates)
                        {
                            BuildUpdateManager.ArchivePatch(build);
                        }

                        build.UpdateRecord.ReadyToInstall = true;
                    }

                    OnProgress(null);
                }
            }

            OnProgress(null);
        }

        private void OnProgress(DownloadStatusInfo info)
        {
            if (info != null)
            {
                // With the 500 ms threshold, events at 0, 300 and 600 ms pass only the first and
                // the last. A null status always goes through.
                if (DateTime.Now.Subtract(_lastStatusUpdate).TotalMilliseconds < StatusUpdateThreshold)
                {
                    return;
                }
            }

            _lastStatusUpdate = DateTime.Now;
            ApplicationController.Instance.SetDownloadStatusInfo(info);
        }
    }
}

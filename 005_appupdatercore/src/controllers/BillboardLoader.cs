/*
 * Loads billboard packages for the selected builds on a background worker. For each build with a
 * billboards URL it downloads a master XML, checks its signature and reads every Billboard_Info
 * node. It keeps only billboards in the controller's current language, downloads and verifies each
 * zip, adds the billboard to the build's update record under that record's lock, and notifies the
 * controller. A failure for one build or billboard is logged and the loop moves on. Cancellation
 * is checked before each build and each node.
 */
using appupdatercore.models;
using appupdatercore.utility;
using appupdatercommon.utilities;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace appupdatercore.controllers
{
    internal class BillboardLoader
    {
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Marking the field volatile, together with the double-checked lock in Instance, creates
        /// the singleton at most once and makes it visible to every thread once set.
        /// </summary>
        private static volatile BillboardLoader _instance;
        private static object _syncRoot = new object();

        public static BillboardLoader Instance {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                            _instance = new BillboardLoader();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// The worker does not report progress; each loaded billboard is signalled through
        /// NotifyBillboardLoaded instead.
        /// </summary>
        private BillboardLoader()
        {
            _backgroundWorker = new BackgroundWorker
                                    {
                                        WorkerSupportsCancellation = true,
                                        WorkerReportsProgress = false
                                    };
            _backgroundWorker.DoWork += LoadBillboardsAsync_DoWork;
        }

        public void LoadAsync()
        {
            // BackgroundWorker throws if RunWorkerAsync is called while a run is still in
            // progress.
            _backgroundWorker.RunWorkerAsync();
        }

        public void CancelAsync()
        {
            // Cancellation is only a request: the running loop notices it at its next check,
            // before the next build or node.
            if (_backgroundWorker.IsBusy)
            {
                _backgroundWorker.CancelAsync();
            }
        }

        private static void LoadBillboardsAsync_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var language = ApplicationController.Instance.GetLanguage(false);
            foreach (var build in ApplicationController.Instance.ExecutionRequest.Builds)
            {
                if (worker.CancellationPending)
                {
                    // Setting e.Cancel marks the run as cancelled in the worker's completed event
                    // rather than as finished.
                    e.Cancel = true;
                    return;
                }

                if (build.SelectedForInstall && build.HasUpdateRecord && !string.IsNullOrEmpty(build.UpdateRecord.BillboardsUrl))
                {
                    var xml = ApplicationController.DownloadText(build.UpdateRecord.BillboardsUrl);
                    if (string.IsNullOrEmpty(xml))
                    {
                        Logger.Instance.Error("Empty billboard master record: " + build.UpdateRecord.BillboardsUrl);
                        continue;
                    }

                    if (!ApplicationController.ValidateSignature(xml, "Billboard_Master"))
                    {
                        Logger.Instance.Error("BillboardManager.LoadBillboards failed on Billboard_Master signature, xml = " + xml);
                        continue;
                    }

                    // A null XmlResolver keeps the parser from fetching external resources
                    // referenced by the document.
                    var doc = new XmlDocument { XmlResolver = null };
                    doc.LoadXml(xml);
                    var namespaces = XmlUtility.CreateXmlNamespaceManager(doc);
                    var nodes = doc.SelectNodes("/Billboard_Master/billboards/Billboard_Info", namespaces);
                    foreach (XmlNode node in nodes)
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        var billboard = Billboard.CreateFromXml(build, node, namespaces);
                        // The language is read once before the loop, so every build's billboards
                        // are filtered against the same value, and other languages are skipped
                        // before any download.
                        if (billboard.Language != language)
                        {
                            continue;
                        }

                        if (!DownloadBillboard(billboard))
                        {
                            Logger.Instance.Info("Billboard download failed for " + billboard.ZipUrl);
                            continue;
                        }

                        // Adding under the record's BillboardSyncRoot lets code on other threads
                        // that takes the same lock read Billboards without racing this add.
                        lock (build.UpdateRecord.BillboardSyncRoot)
                        {
                            build.UpdateRecord.Billboards.Add(billboard);
                        }

                        ApplicationController.Instance.NotifyBillboardLoaded(billboard);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the zip to the billboard's folder, checks the hash of the file against the
        /// billboard's Signature, deletes it on mismatch, and unzips it into the same folder.
        /// Returns false when the download is null, writing fails or the hash does not match.
        /// </summary>
        private static bool DownloadBillboard(Billboard billboard)
        {
            Logger.Instance.Info("Billboard download url = " + billboard.ZipUrl);
            var zip = ApplicationController.DownloadZipfile(billboard.ZipUrl);
            if (zip == null)
            {
                Logger.Instance.Error(billboard.ZipUrl + " returned a null byte array");
                return false;
            }

            try
            {
                Directory.CreateDirectory(billboard.DownloadFolder);
                Logger.Instance.Info("Set zip file path = " + billboard.DownloadZipPath);
                File.WriteAllBytes(billboard.DownloadZipPath, zip);
            }
            catch (System.Exception ex)
            {
                Logger.Instance.Error(ex.Message + ex.StackTrace);
                return false;
            }

            // Hashing the bytes read back from disk, not the downloaded array, checks exactly the
            // file that is then unzipped.
            if (!SignatureUtility.ValidateFileHash(File.ReadAllBytes(billboard.DownloadZipPath), billboard.Signature))
            {
                Logger.Instance.Error("Billboard file failed signature validation: " + billboard.DownloadZipPath + ", hash = " + billboard.Signature);
                FileSystemHelper.DeleteFile(billboard.DownloadZipPath);
                return false;
            }

            Logger.Instance.Info("Unzip file " + billboard.DownloadZipPath + " to " + billboard.DownloadFolder);
            FileSystemHelper.Unzip(billboard.DownloadZipPath, billboard.DownloadFolder);

            return true;
        }
    }
}

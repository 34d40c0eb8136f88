using libDiskScanner;

namespace meldanix.controllers
{
    /// <summary>
    /// Runs the disk scanner on one drive at a time. ProgressData is the folder the scan is in; the scanned tree lives
    /// until ClearObserverData or the next scan.
    /// </summary>
    public class DiskScannerManager
    {
        private DiskScanner scanner;
        private Results results;
        private Progress progress;

        public string ProgressData { get; private set; }
        public bool IsScanningInternal { get; private set; }

        /// <summary>Scans the drive ("C:") and gives its tree, or null when the scan was stopped.</summary>
        public DiskScannerObserverData Scan(string driveLetter)
        {
            ClearObserverData();
            scanner = new DiskScanner();
            scanner.Add(results = new Results());
            scanner.AddProgress(progress = new Progress { Manager = this });
            IsScanningInternal = true;
            try
            {
                return scanner.ScanDrive(driveLetter, false) ? results.Data : null;
            }
            finally
            {
                IsScanningInternal = false;
                ProgressData = null;
            }
        }

        public void Stop()
        {
            var running = scanner;
            if (running != null)
            {
                running.Stop();
            }
        }

        public void ClearObserverData()
        {
            if (IsScanningInternal || scanner == null)
            {
                return;
            }
            scanner.Dispose();
            results.Dispose();
            progress.Dispose();
            scanner = null;
        }

        private class Results : NamedDiskScannerObserver
        {
            public DiskScannerObserverData Data;

            public override void ReceiveData(DiskScannerObserverData data)
            {
                Data = data;
            }
        }

        private class Progress : NamedProgresssObserver
        {
            public DiskScannerManager Manager;

            public override void ReceiveData(ProgressObserverData data)
            {
                Manager.ProgressData = data.GetUpdate();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using libDiskScanner;
using Xunit;

public class DiskScannerTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "diskscanner-tests-" + Guid.NewGuid().ToString("N"));

    class Results : NamedDiskScannerObserver
    {
        public List<DiskScannerObserverData> Received = new List<DiskScannerObserverData>();
        public override void ReceiveData(DiskScannerObserverData data) => Received.Add(data);
    }

    class Progress : NamedProgresssObserver
    {
        public List<string> Paths = new List<string>();
        public Action<string> OnUpdate = path => { };
        public override void ReceiveData(ProgressObserverData data)
        {
            Paths.Add(data.GetUpdate());
            OnUpdate(data.GetUpdate());
        }
    }

    public DiskScannerTests()
    {
        // The tree: root/a.txt (100 bytes), root/docs/b.bin (2000), root/docs/deep/c.log (30), root/empty/
        Directory.CreateDirectory(Path.Combine(root, "docs", "deep"));
        Directory.CreateDirectory(Path.Combine(root, "empty"));
        File.WriteAllBytes(Path.Combine(root, "a.txt"), new byte[100]);
        File.WriteAllBytes(Path.Combine(root, "docs", "b.bin"), new byte[2000]);
        File.WriteAllBytes(Path.Combine(root, "docs", "deep", "c.log"), new byte[30]);
        Environment.SetEnvironmentVariable("MELDANIX_DRIVE_T", root);
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    static FolderData Child(FolderData folder, string name)
    {
        for (uint i = 0; i < folder.m_folderArray.Length(); i++)
            if (folder.m_folderArray.GetAt(i).GetDirectoryName() == name) return folder.m_folderArray.GetAt(i);
        return null;
    }

    [Fact]
    public void ScanningADriveTotalsItsFolderTree()
    {
        using (var scanner = new DiskScanner())
        {
            var results = new Results();
            var progress = new Progress();
            scanner.Add(results);
            scanner.AddProgress(progress);

            Assert.True(scanner.ScanDrive("T:", false));

            var data = Assert.Single(results.Received);
            Assert.Equal("T:", data.GetDriveLetter());
            Assert.Equal(3ul, data.m_FileCount);
            Assert.Equal(2130ul, data.m_FileSize);
            var top = data.m_Directory;
            Assert.Equal(3, top.m_totalDirectoriesUnderMe);
            Assert.Equal("a.txt", data.m_DriveFileArray.GetAt(0).GetFileName());
            var docs = Child(top, "docs");
            Assert.Equal(2030, docs.m_totalFileSizeUnderMe);
            Assert.Equal(2, docs.m_totalFileCountUnderMe);
            Assert.Equal(1, docs.m_depth);
            var file = Child(docs, "deep").m_fileArray.GetAt(0);
            Assert.Equal(30ul, file.m_fileSize);
            Assert.Equal(DateTime.Now.Year, file.m_ftLastWrite.m_year);
            Assert.Equal(0x20u, file.m_Attributes & 0x20u);
            Assert.Equal(0, Child(top, "empty").m_totalFileCountUnderMe);

            Assert.Equal(4, progress.Paths.Count);
            Assert.Contains(Path.Combine(root, "docs", "deep"), progress.Paths);
        }
    }

    [Fact]
    public void StopEndsTheScanWithoutAResult()
    {
        using (var scanner = new DiskScanner())
        {
            var results = new Results();
            var progress = new Progress();
            progress.OnUpdate = path => scanner.Stop();
            scanner.Add(results);
            scanner.AddProgress(progress);

            Assert.False(scanner.ScanDrive("T:", false));
            Assert.Single(progress.Paths);
            Assert.Empty(results.Received);
        }
    }

    [Fact]
    public void StopCachingDropsTheFileRecordsOfTheRestOfTheScan()
    {
        using (var scanner = new DiskScanner())
        {
            var results = new Results();
            var progress = new Progress();
            progress.OnUpdate = path => { if (path.EndsWith("docs")) scanner.StopCaching(); };
            scanner.Add(results);
            scanner.AddProgress(progress);

            Assert.True(scanner.ScanDrive("T:", false));
            var top = Assert.Single(results.Received).m_Directory;
            Assert.Equal(1u, top.m_fileArray.Length());
            Assert.Equal(0u, Child(top, "docs").m_fileArray.Length());
            Assert.Equal(2030, Child(top, "docs").m_totalFileSizeUnderMe);
        }
    }

    [Fact]
    public void ADriveWithNoFolderIsAnError()
    {
        Environment.SetEnvironmentVariable("MELDANIX_DRIVE_Q", Path.Combine(root, "missing"));
        Assert.Throws<ApplicationException>(() => new DiskScanner().ScanDrive("Q:", false));
    }
}

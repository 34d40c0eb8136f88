/*
 * Exercises the updater against the fixture's server, mostly in process. Each test calls Prepare
 * to build an ExecutionRequest from command-line arguments, then runs the application workers
 * synchronously in the order check, download, install. A worker returns null on success or a
 * result carrying a MeldanixExitCode. The workers and the tests share state through the
 * controller, whose single build Record reaches. Other tests start the example executable, which
 * yields only a process exit code, so expected codes are masked with ExitCode. Tests that change
 * served files restore them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using appupdatercommon.utilities;
using appupdatercore.applicationworkers;
using appupdatercore.controllers;
using appupdatercore.managers;
using appupdatercore.models;
using appupdatercore.utility;
using appupdaterrules;
using Xunit;

[Collection("updater")]
public class UpdaterTests
{
    /// <summary>
    /// One fixture is shared by all tests of the collection, so files written into its folders
    /// remain for later tests.
    /// </summary>
    private readonly UpdaterFixture _f;

    public UpdaterTests(UpdaterFixture fixture)
    {
        _f = fixture;
    }

    private static ApplicationWorkerResult Check()
    {
        // Returns null when the check succeeded, otherwise a result whose ExitCode says why.
        return new CheckForUpdatesApplicationWorker().RunSynchronously(null);
    }

    private static BuildUpdateRecord Record(ApplicationController controller)
    {
        // Single throws unless the request holds exactly one build, which every Prepare here sets
        // up.
        return controller.ExecutionRequest.Builds.Single().UpdateRecord;
    }

    /// <summary>A process's exit code as the system keeps it (its low 8 bits).</summary>
    private static int ExitCode(MeldanixExitCode code)
    {
        // Example: a code of 259 (0x103) comes back as 3, the value RunExample reports.
        return (int)code & 0xff;
    }

    private string DownloadedPatch(string name)
    {
        // Joined by plain concatenation onto the updater's root download folder.
        return BuildUpdateManager.GetRootDownloadFolder() + name;
    }

    [Fact]
    public void CheckFindsTheSignedUpdateRecordOfTheBuild()
    {
        var controller = _f.Prepare("-d", "1.0.100.0");

        Assert.Null(Check());
        BuildUpdateRecord record = Record(controller);
        // The 10000-byte patch at chunkSize 4096 gives the 3 chunks below.
        Assert.Equal("patch-100.bin", record.PatchFilename);
        Assert.Equal(10000, record.FileSize);
        Assert.Equal(3, record.Chunks.Length);
        Assert.Equal(1, controller.ExecutionRequest.GetBuildUpdatesReadyToDownloadCount());
    }

    [Fact]
    public void CheckFindsNoUpdateForAnUnknownBuildOrAnotherOperatingSystem()
    {
        // Not in the catalog at all.
        _f.Prepare("-d", "7.7.777.0");
        Assert.Equal(MeldanixExitCode.UpdateNotFound, Check().ExitCode);

        // Listed, but its os element names a system other than this one.
        _f.Prepare("-d", "1.0.800.0");
        Assert.Equal(MeldanixExitCode.UpdateNotFound, Check().ExitCode);
    }

    [Fact]
    public void CheckOnlyRunExitsWithUpdateFoundOrUpdateNotFound()
    {
        // Runs through the example executable, so the result is only the masked process exit code.
        Assert.Equal(ExitCode(MeldanixExitCode.UpdateFound), UpdaterFixture.RunExample(_f.Work, "-c", "1.0.300.0", "-dmic"));
        Assert.Equal(ExitCode(MeldanixExitCode.UpdateNotFound), UpdaterFixture.RunExample(_f.Work, "-c", "7.7.777.0", "-dmic"));
    }

    /// <summary>Runs the check-only example in a folder whose settings fetch one URL from a file of the server instead.</summary>
    private int CheckWithServedFile(string folderName, string url, string file, Func<string, string> spoil)
    {
        string folder = Path.Combine(_f.Work, folderName);
        UpdaterFixture.WriteUpdaterFiles(folder, _f.Server.BaseUrl);
        string settings = Path.Combine(folder, "settings_appupdater.xml");
        File.WriteAllText(settings, File.ReadAllText(settings).Replace(_f.Server.BaseUrl + url + "\"", _f.Server.BaseUrl + "/files/" + file + "\""));
        // The genuine document is fetched from the server and altered by spoil before being served
        // from Content.
        File.WriteAllText(Path.Combine(_f.Content, file), spoil(new WebClient().DownloadString(_f.Server.BaseUrl + url)));
        return UpdaterFixture.RunExample(folder, "-c", "1.0.300.0", "-dmic");
    }

    [Fact]
    public void CheckRefusesAKeyOrARecordThatWasNotSignedByTheTrustedKeys()
    {
        // Changes the character at index 30: a '0' becomes '1' and anything else becomes '0', so
        // it always differs.
        Assert.Equal(ExitCode(MeldanixExitCode.InvalidPublicKeyFormat),
            CheckWithServedFile("forged-key", "/key", "forged-key.xml", key => key.Substring(0, 30) + (key[30] == '0' ? '1' : '0') + key.Substring(31)));
        // The master record's signature no longer covers the altered version text.
        Assert.Equal(ExitCode(MeldanixExitCode.InvalidMasterSignature),
            CheckWithServedFile("forged-master", "/master", "forged-master.xml", master => master.Replace("1.0.300.0", "1.0.300.1")));
    }

    [Fact]
    public void CommandLineBecomesTheRequest()
    {
        // -prompts lists the prompts to show; Select is not among them, so ShouldPrompt(Select) is
        // false.
        var request = _f.Prepare("-d", "1.0.100.0", "-name", "Example", "-show", "-prompts", "Download,Install", "-billboard").ExecutionRequest;
        Assert.Equal(ExecutionRequest.PrimaryFunction.DownloadAndInstall, request.Function);
        Assert.Equal("1.0.100.0", request.Builds.Single().ID);
        Assert.Equal("Example", request.Builds.Single().LocalizedApplicationName);
        Assert.True(request.VisibleUI && request.ShowBillboards && request.ExecuteRules);
        Assert.True(request.ShouldPrompt(Prompts.Install));
        Assert.False(request.ShouldPrompt(Prompts.Select));

        // The single semicolon-separated argument form; here it yields a visible check for one
        // build.
        request = _f.Prepare("c;1.0.100.0;Example;;true").ExecutionRequest;
        Assert.Equal(ExecutionRequest.PrimaryFunction.CheckForUpdates, request.Function);
        Assert.True(request.VisibleUI);
        Assert.Equal("1.0.100.0", request.Builds.Single().ID);
    }

    [Fact]
    public void CommandLineRefusesIncompatibleAndUnknownOptions()
    {
        var clm = new CommandLineManager();
        CommandLineHelper.InitCommandLineManager(clm);
        // -c and -d together are incompatible (-14); an unknown option, even one close to a known
        // one, gives -13.
        Assert.Equal(-14, CommandLineHelper.ParseArguments(clm, new[] { "-c", "1.0.100.0", "-d", "1.0.100.0" }));
        Assert.Equal(-13, CommandLineHelper.ParseArguments(clm, new[] { "-check" }));
        Assert.Equal(-13, CommandLineHelper.ParseArguments(clm, new[] { "-nosuchoption" }));
    }

    [Fact]
    public void RulesAreDownloadedVerifiedAndRunAndARetryRunsThemAgain()
    {
        string requirement = Path.Combine(_f.Work, "requirement.txt");
        // The rule DLL passes only when this file exists, so the file starts out absent.
        File.Delete(requirement);
        var controller = _f.Prepare("-d", "1.0.200.0");

        Assert.Null(Check());
        BuildUpdateRule rule = Record(controller).Rules.Single();
        // The rule zip was downloaded and checked before it ran; the run itself still failed.
        Assert.True(rule.Validated);
        Assert.False(controller.ExecutionRequest.DidAllRulesPass());
        Assert.Equal(MeldanixExitCode.RuleExecutionFailure, controller.ExecutionRequest.GetFirstRuleFailureCode());

        File.WriteAllText(requirement, "met");
        // The retry worker runs the rules again without a new check, and now they pass.
        Assert.Null(new RetryRulesApplicationWorker().RunSynchronously(null));
        Assert.True(controller.ExecutionRequest.DidAllRulesPass());
        Assert.Equal(MeldanixExitCode.Success, controller.ExecutionRequest.GetFirstRuleFailureCode());
    }

    [Fact]
    public void ChunkedDownloadResumesAndRefusesAChunkThatChanged()
    {
        var controller = _f.Prepare("-d", "1.0.300.0");
        Assert.Null(Check());
        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.True(Record(controller).ReadyToInstall);
        string patch = DownloadedPatch("patch-300.bin");
        Assert.Equal(File.ReadAllBytes(Path.Combine(_f.Content, "patch-300.bin")), File.ReadAllBytes(patch));

        // Resume: one chunk spoilt locally is fetched again, the others stay.
        using (var file = new FileStream(patch, FileMode.Open)) { file.Seek(5000, SeekOrigin.Begin); file.WriteByte(0); }
        // Clearing the flag makes the next download look at the file again; byte 5000 falls in the
        // second chunk (bytes 4096 to 8191).
        Record(controller).ReadyToInstall = false;
        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.True(Record(controller).ReadyToInstall);
        Assert.Equal(File.ReadAllBytes(Path.Combine(_f.Content, "patch-300.bin")), File.ReadAllBytes(patch));

        // The server's file changes after the record was read: its chunks no longer match the signed hashes.
        File.Delete(patch);
        string served = Path.Combine(_f.Content, "patch-300.bin");
        byte[] original = File.ReadAllBytes(served);
        try
        {
            File.WriteAllBytes(served, original.Select(b => (byte)(b ^ 0xff)).ToArray());
            Record(controller).ReadyToInstall = false;
            new DownloadUpdatesApplicationWorker().RunSynchronously(null);
            Assert.False(Record(controller).ReadyToInstall);
            // Not even the short last chunk is accepted.
            Assert.All(Record(controller).Chunks, c => Assert.False(c.Valid));
        }
        finally
        {
            // Restored even on failure, since later tests check and download builds whose file is
            // patch-300.bin.
            File.WriteAllBytes(served, original);
        }
    }

    [Fact]
    public void DownloadRefusesToWriteThroughALink()
    {
        var controller = _f.Prepare("-d", "1.0.110.0");
        Assert.Null(Check());
        string elsewhere = Path.Combine(_f.Work, "elsewhere.txt");
        File.WriteAllText(elsewhere, "keep");
        Directory.CreateDirectory(BuildUpdateManager.GetRootDownloadFolder());
        // Plants a symbolic link where the patch will be written, pointing at a file outside the
        // download folder; ln is given forward slashes.
        System.Diagnostics.Process.Start("ln", "-s \"" + elsewhere + "\" \"" + DownloadedPatch("patch-110.bin").Replace('\\', '/') + "\"").WaitForExit();

        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.False(Record(controller).ReadyToInstall);
        // The linked file keeps its content, so nothing was written through the link.
        Assert.Equal("keep", File.ReadAllText(elsewhere));
    }

    [Fact]
    public void InstallRunsTheSignedInstallerAndReadsItsExitCode()
    {
        // Cleared first because the fixture is shared and an earlier run may have left the marker.
        File.Delete(Path.Combine(_f.Work, "installed.txt"));
        var controller = _f.Prepare("-d", "1.0.500.0");
        Assert.Null(Check());
        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.Null(new InstallUpdatesApplicationWorker().RunSynchronously(null));
        Assert.True(controller.InstallationSuccess);
        Assert.Equal("1.0.500.0", File.ReadAllText(Path.Combine(_f.Work, "installed.txt")));
        // The installer download is removed after a successful install.
        Assert.False(File.Exists(DownloadedPatch("setup-ok.exe")));

        controller = _f.Prepare("-d", "1.0.600.0");
        Assert.Null(Check());
        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.Null(new InstallUpdatesApplicationWorker().RunSynchronously(null));
        // setup-fail exits with 3, which counts as a failed install while the worker itself still
        // returns null.
        Assert.False(controller.InstallationSuccess);
    }

    [Fact]
    public void InstallRefusesAnInstallerWithoutTheTrustedSignature()
    {
        var controller = _f.Prepare("-d", "1.0.700.0");
        Assert.Null(Check());
        Assert.Null(new DownloadUpdatesApplicationWorker().RunSynchronously(null));
        Assert.Equal(MeldanixExitCode.UnhandledGeneralException, new InstallUpdatesApplicationWorker().RunSynchronously(null).ExitCode);
        // Refused before running: the marker the unsigned installer would write is absent.
        Assert.False(File.Exists(Path.Combine(_f.Work, "unsigned-ran.txt")));
    }

    [Fact]
    public void BillboardsOfTheLanguageAreLoadedAfterTheCheck()
    {
        var controller = _f.Prepare("-d", "1.0.400.0", "-billboard");
        var loaded = new ManualResetEvent(false);
        Billboard board = null;
        // The event may fire on another thread, hence the wait handle.
        controller.BillboardLoaded += b => { board = b; loaded.Set(); };

        Assert.Null(Check());
        // Waits up to 30 seconds for the billboard download that follows the check.
        Assert.True(loaded.WaitOne(30000));
        Assert.Equal("en", board.Language);
        Assert.Contains("New in 1.1", File.ReadAllText(board.DownloadHtmlPath));
    }

    [Fact]
    public void AZipSentInChunksWithoutALengthIsDownloadedWhole()
    {
        _f.Prepare("-d", "1.0.400.0");
        string url = "http://127.0.0.1:" + UpdaterFixture.FreePort() + "/";
        // A one-shot HttpListener on a fresh loopback port answers a single request with a chunked
        // body, which carries no Content-Length.
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        try
        {
            listener.BeginGetContext(r =>
            {
                HttpListenerResponse response = listener.EndGetContext(r).Response;
                response.SendChunked = true;
                response.OutputStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                response.Close();
            }, null);
            // All three bytes arrive although the length was never announced.
            Assert.Equal(new byte[] { 1, 2, 3 }, ApplicationController.DownloadZipfile(url + "board.zip"));
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void CleaningDeletesOrphanedDownloadsButKeepsThoseOfTheRequest()
    {
        _f.Prepare("-d", "1.0.900.0");
        Assert.Null(Check());
        string root = BuildUpdateManager.GetRootDownloadFolder();
        // Named after the request's patch, so it counts as in use and must survive.
        Directory.CreateDirectory(root + "patch-900");
        Directory.CreateDirectory(root + "orphan");
        File.WriteAllText(root + "orphan.bin", "");
        // Just over a second, so the new entries are already older than the zero-day setting in
        // the fixture's settings.
        Thread.Sleep(1100);

        BuildUpdateManager.CleanOrphanedDownloads();

        Assert.True(Directory.Exists(root + "patch-900"));
        Assert.False(Directory.Exists(root + "orphan"));
        Assert.False(File.Exists(root + "orphan.bin"));
    }

    [Fact]
    public void CleaningDeletesALinkInOrAsAnOrphanedFolderButNotWhatItLinksTo()
    {
        _f.Prepare("-d", "1.0.900.0");
        string root = BuildUpdateManager.GetRootDownloadFolder();
        string outside = Path.Combine(_f.Work, "outside");
        Directory.CreateDirectory(outside);
        File.WriteAllText(Path.Combine(outside, "keep.txt"), "keep");
        Directory.CreateDirectory(root + "linking");
        // One link sits inside an orphaned folder and one link is itself the orphan, both pointing
        // to outside.
        System.Diagnostics.Process.Start("ln", "-s \"" + outside + "\" \"" + (root + "linking/outside").Replace('\\', '/') + "\"").WaitForExit();
        System.Diagnostics.Process.Start("ln", "-s \"" + outside + "\" \"" + (root + "linked").Replace('\\', '/') + "\"").WaitForExit();
        Thread.Sleep(1100);

        BuildUpdateManager.CleanOrphanedDownloads();

        Assert.False(Directory.Exists(root + "linking") || Directory.Exists(root + "linked"));
        // Deleting the links did not follow them into the outside folder.
        Assert.Equal("keep", File.ReadAllText(Path.Combine(outside, "keep.txt")));
    }

    [Fact]
    public void AProxyThatAnswers407StopsTheCheckWithProxy407()
    {
        var proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        // A minimal proxy on a background thread: it reads each request up to the blank line
        // ending its headers and answers 407 with a Basic challenge.
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = proxy.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        var request = new StringBuilder();
                        var buffer = new byte[4096];
                        while (!request.ToString().Contains("\r\n\r\n")) request.Append(Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                        byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"proxy\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        stream.Write(answer, 0, answer.Length);
                    }
                }
            }
            catch (Exception)
            {
            }
        }) { IsBackground = true }.Start();
        try
        {
            int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
            string folder = Path.Combine(_f.Work, "proxy");
            // The .invalid name never resolves, so any answer can only come from the proxy.
            UpdaterFixture.WriteUpdaterFiles(folder, "http://updates.invalid");

            // The proxy option turns off system settings and routes through the local listener.
            Assert.Equal(ExitCode(MeldanixExitCode.Proxy407), UpdaterFixture.RunExample(folder, "-c", "1.0.100.0", "-dmic",
                "-proxy", "UseSystemSettings=false;DirectConnection=false;Server=127.0.0.1;Port=" + port));
        }
        finally
        {
            // Stopping the listener makes AcceptTcpClient throw, which ends the thread through its
            // empty catch.
            proxy.Stop();
        }
    }
}

/*
 * Builds one shared environment for the updater tests: a temporary working folder and an
 * UpdateServer on a loopback port serving content/, with a trusted signing certificate. It also
 * creates seeded patch files, installers and a rule DLL compiled and signed at run time, zipped
 * rule and billboard, and a catalog.xml of builds that each point at one served file. xUnit
 * creates it once for the "updater" collection and disposes it afterwards. Prepare re-initializes
 * the ApplicationController for each scenario, and RunExample starts the example executable as a
 * separate process.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Linq;
using appupdatercore.controllers;
using appupdatercore.Example;
using appupdatercore.interfaces;
using Ionic.Zip;
using updateserver;
using Xunit;

/// <summary>
/// Every class marked [Collection("updater")] shares one UpdaterFixture instance, and xUnit runs
/// the collection's tests one after another.
/// </summary>
[CollectionDefinition("updater")]
public class UpdaterCollection : ICollectionFixture<UpdaterFixture> { }

/// <summary>
/// One working folder (the updater's settings, strings and OS files; its downloads under config/), the update
/// server stand-in on a free port of 127.0.0.1 serving content/ (catalog below), and its signing certificate
/// trusted the way the updater checks it. The installers and the rule DLL are compiled here and signed with it.
/// </summary>
public class UpdaterFixture : IDisposable
{
    /// <summary>
    /// Work is a unique temp folder per run; Content holds what the server serves, and Config the
    /// updater's config root.
    /// </summary>
    public readonly string Work, Content, Config;
    public readonly UpdateServer Server;
    public readonly MainForm Form;
    private readonly Signer _signer;

    public UpdaterFixture()
    {
        Work = Path.Combine(Path.GetTempPath(), "appupdater-tests-" + Guid.NewGuid().ToString("N"));
        Content = Path.Combine(Work, "content");
        Config = Path.Combine(Work, "config");
        Directory.CreateDirectory(Content);
        // Points the XDG config location at Config so the updater's downloads land inside Work.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Config);

        _signer = new Signer(Path.Combine(Work, "signer"));
        // Trusted before anything is signed or checked; Dispose removes the trust again.
        _signer.Trust();
        Server = new UpdateServer(FreePort(), Content, _signer);
        WriteUpdaterFiles(Work, Server.BaseUrl);
        Environment.CurrentDirectory = Work;

        // A fixed seed gives the same patch bytes on every run.
        var random = new Random(5);
        foreach (string patch in new[] { "patch-100.bin", "patch-200.bin", "patch-300.bin", "patch-400.bin", "patch-800.bin", "patch-900.bin", "patch-110.bin" })
        {
            // 10000 bytes with chunkSize 4096 gives three chunks: 4096, 4096 and 1808 bytes.
            var bytes = new byte[10000];
            random.NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(Content, patch), bytes);
        }
        // Exits 0 and writes installed.txt with the version the install test expects.
        Compile("setup-ok.exe", "class Setup { static int Main() { System.IO.File.WriteAllText(\"installed.txt\", \"1.0.500.0\"); return 0; } }", true);
        // A non-zero exit that the install test expects to be reported as a failed installation.
        Compile("setup-fail.exe", "class Setup { static int Main() { return 3; } }", true);
        // Compiled straight into Content without a signature; the marker file shows whether it
        // ever ran.
        Compile("setup-unsigned.exe", "class Setup { static int Main() { System.IO.File.WriteAllText(\"unsigned-ran.txt\", \"\"); return 0; } }", false);
        // Reports pass with errorCode 0 when the path it is given exists and fail with -34
        // otherwise; the rule test toggles this by creating requirement.txt.
        Compile("CheckRule.dll", @"public class CheckRule {
            public static void IsRequirementMet(string xmlIn, out string xmlOut) {
                bool pass = System.IO.File.Exists(xmlIn);
                xmlOut = ""<XmlData><errorCode>"" + (pass ? 0 : -34) + ""</errorCode><pass>"" + (pass ? ""true"" : ""false"") + ""</pass></XmlData>"";
            } }", true);
        Zip("rule.zip", "CheckRule.dll", Path.Combine(Content, "CheckRule.dll"));
        File.WriteAllText(Path.Combine(Work, "index.html"), "<html><body>New in 1.1</body></html>");
        Zip("board.zip", "index.html", Path.Combine(Work, "index.html"));

        new XElement("catalog",
            Build("1.0.100.0", "patch-100.bin"),
            Build("1.0.200.0", "patch-200.bin", new XElement("rule", new XAttribute("zip", "rule.zip"), new XAttribute("dll", "CheckRule.dll"),
                new XAttribute("class", "CheckRule"), new XAttribute("order", "1"), Path.Combine(Work, "requirement.txt"))),
            Build("1.0.300.0", "patch-300.bin"),
            Build("1.0.400.0", "patch-400.bin", new XElement("billboard", new XAttribute("lang", "en"), new XAttribute("zip", "board.zip"), new XAttribute("html", "index.html"))),
            Build("1.0.500.0", "setup-ok.exe"),
            Build("1.0.600.0", "setup-fail.exe"),
            Build("1.0.700.0", "setup-unsigned.exe"),
            Build("1.0.800.0", "patch-800.bin", new XElement("os", "BeOS 5 32")),
            Build("1.0.900.0", "patch-900.bin"),
            Build("1.0.110.0", "patch-110.bin")).Save(Path.Combine(Content, "catalog.xml"));

        ApplicationController.Initialize(new TestSettings());
        Form = new MainForm();
    }

    public void Dispose()
    {
        Server.Dispose();
        _signer.Distrust();
        // Moves out of Work so it is no longer the current directory when it is deleted.
        Environment.CurrentDirectory = Path.GetTempPath();
        try
        {
            Directory.Delete(Work, true);
        }
        catch (Exception)
        {
            // a rule DLL may still be loaded
        }
    }

    private static XElement Build(string id, string patch, params XElement[] more)
    {
        // Every build gets chunkSize 4096 and language en; any extra elements are appended as
        // children.
        return new XElement("build", new XAttribute("id", id), new XAttribute("patch", patch), new XAttribute("chunkSize", 4096), new XElement("language", "en"), more);
    }

    /// <summary>The updater's settings (pointing at the server), strings and OS names in a working folder.</summary>
    public static void WriteUpdaterFiles(string folder, string serverUrl)
    {
        Directory.CreateDirectory(folder);
        // Both URLs are built from the server's base, and days.delete.orphan.downloads is 0, which
        // the cleaning tests rely on after waiting just over a second.
        new XElement("settings", new XElement("module", new XAttribute("cust", "default"), new XAttribute("var", "default"),
            Key("url.public.key", serverUrl + "/key"), Key("url.master.record", serverUrl + "/master"),
            Key("days.delete.orphan.downloads", "0"), Key("log.level", "info"))).Save(Path.Combine(folder, "settings_appupdater.xml"));
        foreach (string file in new[] { "strings_appupdater.xml", "OS_Values.xml" })
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file), true);
        }
    }

    private static XElement Key(string name, string value)
    {
        return new XElement("key", new XAttribute("name", name), new XAttribute("value", value));
    }

    /// <summary>Prepares the controller for a run with these arguments, behind the OS gate (as the example does here).</summary>
    public ApplicationController Prepare(params string[] args)
    {
        // Re-initialized on every call, so a scenario does not start from the previous one's
        // settings.
        ApplicationController.Initialize(new TestSettings());
        return BehindTheGate.Prepare(args, Form);
    }

    /// <summary>Runs the example program in <paramref name="folder"/> and returns its exit code.</summary>
    public static int RunExample(string folder, params string[] args)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appupdatercore.Example.exe");
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
        {
            UseShellExecute = false, WorkingDirectory = folder, RedirectStandardOutput = true,
        };
        using (Process process = Process.Start(info))
        {
            // Output is drained before waiting so a full pipe cannot block the child; the wait is
            // capped at 60 seconds.
            process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000));
            return process.ExitCode;
        }
    }

    public static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is read back and released for the caller
        // to bind.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private void Compile(string name, string source, bool sign)
    {
        // Signed builds are compiled into Work and only the signed copy goes to Content; unsigned
        // ones are compiled straight into Content.
        string output = Path.Combine(sign ? Work : Content, name);
        var parameters = new CompilerParameters { OutputAssembly = output, GenerateExecutable = name.EndsWith(".exe") };
        CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
        Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
        if (sign)
        {
            // osslsigncode signs the file with the fixture's certificate and key, reading from
            // Work and writing into Content.
            var info = new ProcessStartInfo("osslsigncode", "sign -certs \"" + _signer.CertificateFile + "\" -key \"" + _signer.KeyFile
                + "\" -in \"" + output + "\" -out \"" + Path.Combine(Content, name) + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }

    private void Zip(string zipName, string entryName, string file)
    {
        using (var zip = new ZipFile())
        {
            // The empty directory path puts the entry at the archive root, renamed to entryName.
            zip.AddFile(file, "").FileName = entryName;
            zip.Save(Path.Combine(Content, zipName));
        }
    }
}

/// <summary>What the host hands the updater: module "appupdater", English, the generic customer.</summary>
public class TestSettings : ISettings
{
    public string ModuleName { get { return "appupdater"; } }
    public string OverrideFileName { get { return "overrides.txt"; } }
    public string ResourceExtension { get { return ".xml"; } }
    public string LangIDFileName { get { return "langid.txt"; } }
    public string RegistryInstallKey { get { return @"SOFTWARE\PelviMex\Tests"; } }
    public string RegistryInstallPath { get { return "Path"; } }
    public string RegistryInstallVersion { get { return "Version"; } }
    public string MyCustomer { get { return "generic"; } }
    public string MyVariant { get { return "default"; } }
    /// <summary>
    /// Same id as the first build in the catalog.
    /// </summary>
    public string MyBuildID { get { return "1.0.100.0"; } }
    public string MyLanguage { get { return "en"; } }
}

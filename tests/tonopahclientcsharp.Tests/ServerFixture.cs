using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using tonopahserver;
using Xunit;

namespace tonopahclientcsharp.Tests
{
    /// <summary>
    /// Starts the local Tonopah server stand-in on 127.0.0.1 with a key made here. Its port is the server.port
    /// setting of the client settings file, which the client stand-in reads through TONOPAH_CLIENT_SETTINGS.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "tonopah-" + Guid.NewGuid().ToString("N"));
        public readonly RSA Key = RSA.Create();
        public readonly string SettingsFile;
        public readonly TonopahServer Server;

        public ServerFixture()
        {
            Key.KeySize = 2048;
            Directory.CreateDirectory(Path.Combine(Folder, "content"));
            SettingsFile = Path.Combine(Folder, "client.settings");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File.WriteAllText(SettingsFile, "server.port=" + port + "\n");
            Environment.SetEnvironmentVariable("TONOPAH_CLIENT_SETTINGS", SettingsFile);
            Server = new TonopahServer(Program.PortFromSettings(SettingsFile), Path.Combine(Folder, "content"), Key);
        }

        public string Url(string path) => Server.BaseUrl + path;

        public string Put(string path, string text)
        {
            string file = Path.Combine(Folder, "content", path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return Url(path);
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}

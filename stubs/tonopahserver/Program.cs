// Starts the Tonopah server stand-in (TonopahServer.cs): tonopahserver.exe <client settings file> <content folder> <key.xml>.
// The port is the server.port setting of the client settings file (key=value lines, the file the client stand-in
// reads); key.xml is the RSA signing key in .NET XML form. The server listens on 127.0.0.1 only.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace tonopahserver
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: tonopahserver.exe <client settings file> <content folder> <key.xml>");
                return 2;
            }
            var key = RSA.Create();
            key.FromXmlString(File.ReadAllText(args[2]));
            using (var server = new TonopahServer(PortFromSettings(args[0]), args[1], key))
            {
                Console.WriteLine("Tonopah server stand-in on " + server.BaseUrl + "; press Enter to stop");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite); // no console: runs until it is ended
                }
            }
            return 0;
        }

        /// <summary>The server.port setting of a client settings file.</summary>
        public static int PortFromSettings(string settingsFile)
        {
            string line = File.ReadAllLines(settingsFile).First(l => l.StartsWith("server.port="));
            return int.Parse(line.Substring("server.port=".Length));
        }
    }
}

// Starts the update server stand-in (UpdateServer.cs): updateserver.exe <updater settings file> <content folder>.
// The port is the one of url.public.key in the updater's settings file; the server listens on 127.0.0.1 only.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace updateserver
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: updateserver.exe <settings_<module>.xml> <content folder>");
                return 2;
            }

            var signer = new Signer(Path.Combine(Path.GetTempPath(), "updateserver-signer"));
            signer.Trust();
            using (var server = new UpdateServer(PortFromSettings(args[0]), args[1], signer))
            {
                Console.WriteLine("update server stand-in on " + server.BaseUrl + "; press Enter to stop");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite); // no console: runs until it is ended
                }
            }
            signer.Distrust();
            return 0;
        }

        /// <summary>The port of the url.public.key setting (any module section of the settings file).</summary>
        public static int PortFromSettings(string settingsFile)
        {
            string url = XDocument.Load(settingsFile).Descendants("key")
                .Where(k => (string)k.Attribute("name") == "url.public.key")
                .Select(k => (string)k.Attribute("value")).First();
            return new Uri(url).Port;
        }
    }
}

/*
 * Runs TbrHelper against a small HTTP service on a loopback port and checks the connection states
 * it reports. The service answers only for /systems/SYS1: a POST stores the request body as the
 * connected token, and another method returns 404 until a token arrives and 200 afterwards. Every
 * other path gets 403. ResourceFile.Directory points at a temporary folder whose cui.properties
 * sets toolboxremote.url to that service, and the shipped folder is restored afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using meldanix.controllers;
using meldanix.helpers.toolboxremote;
using meldanix.models.properties;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The toolbox remote connection of the Inception main window, against a service started here.</summary>
    [Collection("MainController")]
    public class ToolboxRemoteTests
    {
        [Fact]
        public async Task TokenFromTheUrlStartOpensTheDialogOnceAndConnectsTheSystem()
        {
            // Port 0 lets the system choose a free port, which is read and released so that
            // HttpListener can take it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string connectedToken = null;
            var http = new HttpListener();
            http.Prefixes.Add("http://localhost:" + port + "/");
            http.Start();
            var serving = new Thread(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext context;
                    // Closing the listener makes GetContext throw one of these exceptions, which
                    // ends the serving thread.
                    try { context = http.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    string path = context.Request.Url.AbsolutePath;
                    if (path != "/systems/SYS1")
                    {
                        context.Response.StatusCode = 403;
                    }
                    else if (context.Request.HttpMethod == "POST")
                    {
                        connectedToken = new StreamReader(context.Request.InputStream).ReadToEnd();
                    }
                    else
                    {
                        context.Response.StatusCode = connectedToken == null ? 404 : 200;
                    }
                    // Each response is closed so the client's request completes.
                    context.Response.Close();
                }
            }) { IsBackground = true };
            serving.Start();

            string shipped = ResourceFile.Directory;
            string folder = Path.Combine(Path.GetTempPath(), "wpfview.Tests." + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "cui.properties"), "toolboxremote.url=http://localhost:" + port + "/\n");
            ResourceFile.Directory = folder;
            try
            {
                // The -tbr argument supplies the token that tbr.Token holds below.
                MainController.InitCommandLineManagerWithArgs(new[] { "-tbr", "ABC1234" });
                TbrHelper tbr = TbrHelper.Instance;
                int dialogs = 0;
                tbr.OnTriggerTbrDialog += () => dialogs++;

                tbr.SystemId = "SYS1";
                // A 404 reads as NotConnected, and that check triggers the dialog once.
                Assert.Equal(TbrConnectionStatus.NotConnected, await tbr.GetConnectionStatus());
                Assert.Equal(1, dialogs);
                // Connect posts 'token=' followed by the token as the request body.
                Assert.True((await tbr.Connect(tbr.Token)).IsSuccessStatusCode);
                Assert.Equal("token=ABC1234", connectedToken);
                Assert.Equal(TbrConnectionStatus.CONNECTED, await tbr.GetConnectionStatus());

                tbr.SystemId = "SYS2";
                // The 403 for another system id reads as BelongsToSomeoneElse.
                Assert.Equal(TbrConnectionStatus.BelongsToSomeoneElse, await tbr.GetConnectionStatus());
                tbr.SystemId = "";
                // An empty system id is refused with BadSystemIdException, and the dialog count
                // has stayed at one through every later check.
                await Assert.ThrowsAsync<BadSystemIdException>(() => tbr.Connect("ABC1234"));
                Assert.Equal(1, dialogs);
            }
            finally
            {
                // Restored even on failure, so later tests in the collection see the shipped
                // resources.
                ResourceFile.Directory = shipped;
                Directory.Delete(folder, true);
                http.Close();
            }
        }
    }
}

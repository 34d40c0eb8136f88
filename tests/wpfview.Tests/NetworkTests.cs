/*
 * Runs the network page's ping, trace route and ipconfig helpers against the loopback address
 * 127.0.0.1. Ping and trace route report through events, so each of those tests sets a
 * ManualResetEventSlim in its handler and waits up to ten seconds for it. The ipconfig test reads
 * adapter data straight from the helper.
 */
using System.Threading;
using meldanix.apps.networkapp;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The network page's tools, on this machine's own address.</summary>
    public class NetworkTests
    {
        [Fact]
        public void PingOfThisMachineSucceeds()
        {
            var ping = new PingHelper();
            var done = new ManualResetEventSlim();
            PingReplyEventArgs reply = null;
            ping.PingCompleted += (s, e) => { reply = e; done.Set(); };

            // True only means the ping was started; the reply comes later through PingCompleted.
            Assert.True(ping.DoPing("127.0.0.1", 2000, 32, 64, null));

            // Wait returns false on timeout, so a missing reply fails the test instead of hanging
            // it.
            Assert.True(done.Wait(10000));
            Assert.Equal("127.0.0.1", reply.Address);
            Assert.Equal("Success", reply.Status);
            Assert.EndsWith(" ms", reply.RoundTripString);
        }

        [Fact]
        public void TraceRouteToThisMachineEndsAtTheFirstHop()
        {
            var tracert = new Tracert();
            var done = new ManualResetEventSlim();
            TracertEventArgs hop = null;
            // Reply is raised for each hop and only the Complete one sets the event, so hop holds
            // the last hop seen.
            tracert.Reply += (s, e) => { hop = e; if (e.Complete) done.Set(); };

            Assert.True(tracert.Run("127.0.0.1", 5, 2000, false, null));

            Assert.True(done.Wait(10000));
            // Loopback is reached at the first hop.
            Assert.Equal(1, hop.HopNumber);
            Assert.Equal("127.0.0.1", hop.IPAddress);
        }

        [Fact]
        public void TraceRouteToAnUnknownHostReportsAnError()
        {
            var tracert = new Tracert();
            var done = new ManualResetEventSlim();
            string error = null;
            tracert.Error += (s, e) => { error = e.ErrorMessage; done.Set(); };

            // Run still returns true when the name cannot resolve; the failure arrives through
            // Error. The reserved .invalid domain never resolves.
            Assert.True(tracert.Run("no-such-host.invalid", 5, 2000, false, null));

            Assert.True(done.Wait(10000));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void IpconfigNamesTheAdapterOfAnAddress()
        {
            var ipconfig = new Ipconfig();

            // The name of the adapter holding the given IPv4 address. Update maps adapter names to
            // property names to values, and an address no adapter holds gives "".
            string loopback = ipconfig.GetAdapterName4("127.0.0.1");

            Assert.Equal("127.0.0.1", ipconfig.Update()[loopback]["IPv4 Address"]);
            Assert.Equal("", ipconfig.GetAdapterName4("0.0.0.0"));
        }
    }
}

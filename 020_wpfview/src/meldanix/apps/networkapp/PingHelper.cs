using System;
using System.Net.NetworkInformation;

namespace meldanix.apps.networkapp
{
    public delegate void PingReplyHandler(object sender, PingReplyEventArgs e);

    /// <summary>The outcome of one ping: the address asked, the status and the round trip.</summary>
    public class PingReplyEventArgs : EventArgs
    {
        public string Address { get; set; }
        public string Status { get; set; }
        public string RoundTripString { get; set; }
        public object UserState { get; set; }
    }

    /// <summary>Sends one echo request at a time, in the background, and reports it in PingCompleted.</summary>
    public class PingHelper
    {
        public event PingReplyHandler PingCompleted;

        /// <summary>Starts a ping of the address; false when the address is empty.</summary>
        public bool DoPing(string address, int timeout, int numBytes, int ttl, object userState)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }
            var ping = new Ping();
            ping.PingCompleted += (s, e) =>
            {
                var args = new PingReplyEventArgs { Address = address, UserState = userState };
                if (e.Error != null)
                {
                    args.Status = (e.Error.InnerException ?? e.Error).Message;
                    args.RoundTripString = "";
                }
                else
                {
                    args.Status = e.Reply.Status.ToString();
                    args.RoundTripString = e.Reply.Status == IPStatus.Success ? e.Reply.RoundtripTime + " ms" : "";
                }
                ping.Dispose();
                PingCompleted?.Invoke(this, args);
            };
            ping.SendAsync(address, timeout, new byte[numBytes], new PingOptions(ttl, true), userState);
            return true;
        }
    }
}

/*
 * Traces the route to an address on a background thread. Each pass sends one echo request whose
 * time-to-live is the hop number, so the router at that distance answers TtlExpired and the
 * destination answers Success. Each hop is reported through Reply and failures through Error. Run
 * refuses a new trace while IsRunning is true. Cancel only sets a flag, which the loop checks
 * before each send and before each report.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace meldanix.apps.networkapp
{
    public delegate void TracertEventHandler(object sender, TracertEventArgs e);
    public delegate void TracertErrorEventHandler(object sender, TracertErrorEventArgs e);

    /// <summary>One hop of a trace: its number, its address (and name when resolved) and the round trip in ms.</summary>
    public class TracertEventArgs : EventArgs
    {
        public int HopNumber { get; set; }
        public string IPAddress { get; set; }
        public string Address { get; set; }
        public long Time { get; set; }
        /// <summary>The hop is the destination: the trace ends with it.</summary>
        public bool Complete { get; set; }
        public object UserState { get; set; }
    }

    public class TracertErrorEventArgs : EventArgs
    {
        public string ErrorMessage { get; set; }
        public object UserState { get; set; }
    }

    /// <summary>Trace route: echo requests with a growing time-to-live; each router on the way answers "TTL expired".</summary>
    public class Tracert
    {
        /// <summary>
        /// Volatile, so the worker thread sees a write that Cancel makes from another thread.
        /// </summary>
        private volatile bool cancelled;

        public event TracertEventHandler Reply;
        public event TracertErrorEventHandler Error;

        public bool IsRunning { get; private set; }

        /// <summary>Starts the trace in the background; false when one is running or the address is empty.</summary>
        public bool Run(string address, int maxHops, int timeout, bool resolveDns, object userState)
        {
            if (IsRunning || string.IsNullOrEmpty(address))
            {
                return false;
            }
            // Set before the thread starts, so a second Run right after this one returns false;
            // the worker clears it in its finally block.
            IsRunning = true;
            cancelled = false;
            new Thread(() => Trace(address, maxHops, timeout, resolveDns, userState)) { IsBackground = true }.Start();
            return true;
        }

        public void Cancel()
        {
            cancelled = true;
        }

        private void Trace(string address, int maxHops, int timeout, bool resolveDns, object userState)
        {
            try
            {
                IPAddress target;
                if (!System.Net.IPAddress.TryParse(address, out target))
                {
                    // A host name is resolved and its first IPv4 address is taken; a name with
                    // none makes First throw InvalidOperationException, which the catch below
                    // reports through Error.
                    target = Dns.GetHostAddresses(address).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                }
                using (var ping = new Ping())
                {
                    for (int hop = 1; hop <= maxHops && !cancelled; hop++)
                    {
                        var clock = Stopwatch.StartNew();
                        // Sends 32 zero bytes with TTL equal to hop and don't-fragment set; for
                        // hop 3 the third router on the path drops the packet and answers
                        // TtlExpired.
                        PingReply reply = ping.Send(target, timeout, new byte[32], new PingOptions(hop, true));
                        clock.Stop();
                        // Any other status, such as a timeout, is shown as "*" with time 0.
                        bool answered = reply.Status == IPStatus.Success || reply.Status == IPStatus.TtlExpired;
                        // Time is the Stopwatch span around Send. Complete is set on a Success
                        // reply or on the last allowed hop, so with maxHops 30 the trace ends at
                        // hop 30 even if the target never answered.
                        var args = new TracertEventArgs
                        {
                            HopNumber = hop,
                            IPAddress = answered ? reply.Address.ToString() : "*",
                            Time = answered ? clock.ElapsedMilliseconds : 0,
                            Complete = reply.Status == IPStatus.Success || hop == maxHops,
                            UserState = userState
                        };
                        // A failed reverse lookup leaves Address null, and the hop is still
                        // reported.
                        if (answered && resolveDns)
                        {
                            try { args.Address = Dns.GetHostEntry(reply.Address).HostName; }
                            catch (SocketException) { }
                        }
                        // A cancel that arrives during the send or lookup drops this hop without
                        // raising Reply.
                        if (cancelled)
                        {
                            break;
                        }
                        Reply?.Invoke(this, args);
                        if (args.Complete)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is PingException || e is InvalidOperationException || e is ArgumentException)
            {
                // The inner exception's message is preferred, since PingException wraps the
                // underlying error. Exception types not listed in the filter are not caught here.
                Error?.Invoke(this, new TracertErrorEventArgs { ErrorMessage = (e.InnerException ?? e).Message, UserState = userState });
            }
            finally
            {
                // Cleared on every exit path, including errors, so Run can start again.
                IsRunning = false;
            }
        }
    }
}

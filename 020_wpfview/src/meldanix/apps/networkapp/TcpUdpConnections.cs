using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace meldanix.apps.networkapp
{
    public delegate void TcpConnectionEventHandler(object sender, TcpConnectionEventArgs e);

    /// <summary>One TCP connection of this machine.</summary>
    public class TcpRow
    {
        public string LocalAddr { get; set; }
        public int LocalPort { get; set; }
        public string RemoteAddr { get; set; }
        public int RemotePort { get; set; }
        public string State { get; set; }
        /// <summary>The owning program; .NET's connection list does not name it, so it stays "" with Pid 0.</summary>
        public string Executable { get; set; }
        public int Pid { get; set; }
    }

    public class TcpConnectionEventArgs : EventArgs
    {
        public TcpRow TcpRow { get; set; }
    }

    /// <summary>Lists the TCP connections in the background, one AddedTcpConnection each, then Finished.</summary>
    public class TcpUdpConnections
    {
        public event TcpConnectionEventHandler AddedTcpConnection;
        public event EventHandler Finished;

        /// <summary>The view's table that the rows go to; handed back to the event handlers.</summary>
        public object TcpGrid { get; set; }

        public bool IsRunning { get; private set; }

        /// <summary>Starts the listing; with resolve, remote addresses are shown as host names where DNS knows them.</summary>
        public void GetTcpConnections(bool resolve)
        {
            IsRunning = true;
            new Thread(() =>
            {
                try
                {
                    foreach (TcpConnectionInformation connection in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections())
                    {
                        string remote = connection.RemoteEndPoint.Address.ToString();
                        if (resolve)
                        {
                            try { remote = Dns.GetHostEntry(connection.RemoteEndPoint.Address).HostName; }
                            catch (SocketException) { }
                        }
                        AddedTcpConnection?.Invoke(this, new TcpConnectionEventArgs
                        {
                            TcpRow = new TcpRow
                            {
                                LocalAddr = connection.LocalEndPoint.Address.ToString(),
                                LocalPort = connection.LocalEndPoint.Port,
                                RemoteAddr = remote,
                                RemotePort = connection.RemoteEndPoint.Port,
                                State = connection.State.ToString(),
                                Executable = ""
                            }
                        });
                    }
                }
                finally
                {
                    IsRunning = false;
                    Finished?.Invoke(this, EventArgs.Empty);
                }
            }) { IsBackground = true }.Start();
        }
    }
}

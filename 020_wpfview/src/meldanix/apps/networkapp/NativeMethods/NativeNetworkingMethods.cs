/*
 * Calls Windows networking functions through P/Invoke and copies the results into managed lists.
 * GetRoutingTable asks GetIpForwardTable for the size it needs, allocates that much unmanaged
 * memory, reads the count and the rows, and frees the memory. GetWorkstations lets NetServerEnum
 * allocate an array of SERVER_INFO_101 records, reads each one, looks up the name's IPv4
 * addresses, and returns the buffer to netapi32. The private structs must match the native layouts
 * field for field, because records are read by stepping through memory by their marshalled size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace meldanix.apps.networkapp.NativeMethods
{
    /// <summary>The Windows networking calls .NET has no API for: the IPv4 routing table (iphlpapi) and the computers
    /// of the network neighbourhood (netapi32's NetServerEnum).</summary>
    public static class NativeNetworkingMethods
    {
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>
        /// -1 tells NetServerEnum to allocate as much as all the entries need.
        /// </summary>
        private const int MAX_PREFERRED_LENGTH = -1;
        private const uint SV_TYPE_WORKSTATION = 0x1;

        /// <summary>A computer on the network: its name, domain, comment and IPv4 addresses.</summary>
        public class Workstation
        {
            public string Name { get; set; }
            public string Domain { get; set; }
            public string Comment { get; set; }
            public List<string> IPAddresses { get; set; }
        }

        /// <summary>One IPv4 route: destination, mask and next hop as dotted addresses, the interface index and metric.</summary>
        public class Route
        {
            public string Destination { get; set; }
            public string Mask { get; set; }
            public string NextHop { get; set; }
            public int Index { get; set; }
            public int Metric { get; set; }
        }

        /// <summary>
        /// Fourteen 32-bit fields, so the rows sit 56 bytes apart in the table.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MIB_IPFORWARDROW
        {
            public uint dwForwardDest, dwForwardMask, dwForwardPolicy, dwForwardNextHop, dwForwardIfIndex, dwForwardType,
                dwForwardProto, dwForwardAge, dwForwardNextHopAS, dwForwardMetric1, dwForwardMetric2, dwForwardMetric3,
                dwForwardMetric4, dwForwardMetric5;
        }

        /// <summary>
        /// Unicode marshalling reads the two string fields from wide-character pointers in each
        /// record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SERVER_INFO_101
        {
            public int sv101_platform_id;
            public string sv101_name;
            public int sv101_version_major;
            public int sv101_version_minor;
            public uint sv101_type;
            public string sv101_comment;
        }

        [DllImport("iphlpapi.dll")]
        private static extern int GetIpForwardTable(IntPtr pIpForwardTable, ref int pdwSize, bool bOrder);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetServerEnum(string servername, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread,
            out int totalentries, uint servertype, string domain, IntPtr resume_handle);

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr buffer);

        /// <summary>The IPv4 routing table, sorted by destination.</summary>
        public static List<Route> GetRoutingTable()
        {
            var routes = new List<Route>();
            int size = 0;
            // The first call passes no buffer and a size of 0 just to learn the size it needs; any
            // result other than insufficient buffer returns an empty list.
            if (GetIpForwardTable(IntPtr.Zero, ref size, true) != ERROR_INSUFFICIENT_BUFFER)
            {
                return routes;
            }
            IntPtr table = Marshal.AllocHGlobal(size);
            try
            {
                if (GetIpForwardTable(table, ref size, true) == 0)
                {
                    // The table begins with a 32-bit row count, which is why the rows start at
                    // offset 4.
                    int count = Marshal.ReadInt32(table);
                    int rowSize = Marshal.SizeOf(typeof(MIB_IPFORWARDROW));
                    for (int i = 0; i < count; i++)
                    {
                        var row = (MIB_IPFORWARDROW)Marshal.PtrToStructure(table + 4 + i * rowSize, typeof(MIB_IPFORWARDROW));
                        // Addresses are built from the raw 32-bit values so they print in dotted
                        // form; only the first metric is kept.
                        routes.Add(new Route
                        {
                            Destination = new IPAddress(row.dwForwardDest).ToString(),
                            Mask = new IPAddress(row.dwForwardMask).ToString(),
                            NextHop = new IPAddress(row.dwForwardNextHop).ToString(),
                            Index = (int)row.dwForwardIfIndex,
                            Metric = (int)row.dwForwardMetric1
                        });
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(table);
            }
            return routes;
        }

        /// <summary>The workstations of this machine's domain or workgroup, as the network browser lists them.</summary>
        public static List<Workstation> GetWorkstations()
        {
            var workstations = new List<Workstation>();
            IntPtr buffer;
            int read, total;
            // A null server and a null domain ask the local machine about its primary domain at
            // level 101; any nonzero result returns an empty list.
            if (NetServerEnum(null, 101, out buffer, MAX_PREFERRED_LENGTH, out read, out total, SV_TYPE_WORKSTATION, null, IntPtr.Zero) != 0)
            {
                return workstations;
            }
            try
            {
                int size = Marshal.SizeOf(typeof(SERVER_INFO_101));
                for (int i = 0; i < read; i++)
                {
                    // The records sit Marshal.SizeOf apart in the buffer, and read counts how many
                    // it holds.
                    var info = (SERVER_INFO_101)Marshal.PtrToStructure(buffer + i * size, typeof(SERVER_INFO_101));
                    List<string> addresses;
                    try
                    {
                        // A name that DNS cannot resolve gets an empty address list instead of
                        // ending the enumeration.
                        addresses = Dns.GetHostAddresses(info.sv101_name).Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString()).ToList();
                    }
                    catch (SocketException)
                    {
                        addresses = new List<string>();
                    }
                    // Every entry gets the current user's domain name, not a domain read from the
                    // record.
                    workstations.Add(new Workstation { Name = info.sv101_name, Domain = Environment.UserDomainName, Comment = info.sv101_comment, IPAddresses = addresses });
                }
            }
            finally
            {
                // The buffer belongs to netapi32, so it is released with NetApiBufferFree rather
                // than FreeHGlobal.
                NetApiBufferFree(buffer);
            }
            return workstations;
        }
    }
}

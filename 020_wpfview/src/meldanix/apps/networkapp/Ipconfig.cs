using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace meldanix.apps.networkapp
{
    /// <summary>What "ipconfig /all" shows, read from the network interfaces: per adapter, its details by label.</summary>
    public class Ipconfig
    {
        /// <summary>Each adapter's name with its details (description, physical address, IPv4 addresses, gateways, DNS).</summary>
        public Dictionary<string, Dictionary<string, string>> Update()
        {
            var result = new Dictionary<string, Dictionary<string, string>>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties properties = adapter.GetIPProperties();
                var details = new Dictionary<string, string>
                {
                    { "Description", adapter.Description },
                    { "Status", adapter.OperationalStatus.ToString() },
                    { "Physical Address", string.Join("-", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) }
                };
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    details["IPv4 Address"] = address.Address.ToString();
                    details["Subnet Mask"] = address.IPv4Mask == null ? "" : address.IPv4Mask.ToString();
                }
                details["Default Gateway"] = string.Join(", ", properties.GatewayAddresses.Select(g => g.Address.ToString()));
                details["DNS Servers"] = string.Join(", ", properties.DnsAddresses.Select(d => d.ToString()));
                result[adapter.Name] = details;
            }
            return result;
        }

        /// <summary>The name of the adapter with that IPv4 interface index, or "".</summary>
        public string GetAdapterName4(int index)
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a => a.Supports(NetworkInterfaceComponent.IPv4) && a.GetIPProperties().GetIPv4Properties()?.Index == index);
            return adapter == null ? "" : adapter.Name;
        }

        /// <summary>The name of the adapter that holds that IPv4 address, or "".</summary>
        public string GetAdapterName4(string address)
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a => a.GetIPProperties().UnicastAddresses.Any(u => u.Address.ToString() == address));
            return adapter == null ? "" : adapter.Name;
        }
    }
}

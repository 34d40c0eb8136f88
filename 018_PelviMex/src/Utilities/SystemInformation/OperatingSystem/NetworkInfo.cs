/*
 * Tracks the network adapters reported as "NetworkCard" devices and derives one status from them.
 * When OnPropertyUpdates is called, it rebuilds the adapter list and sets Configured if any
 * adapter has a non-empty IP address. NetworkCard copies one adapter's properties into its own
 * fields, and the boolean ones stay nullable. GetSortedNetworkCards can also be called directly to
 * list the adapters, with connected ones first.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// Contains Action Item Monitor handlers for the network adapters ("NetworkCard" devices): the network is
    /// configured once an adapter has an IP address.
    /// </summary>
    public sealed class NetworkInfo : ActionItemHandlerBase
    {
        private const string NetworkDevice = "NetworkCard";

        /// <summary>
        /// Description must stay first: GetSortedNetworkCards passes it as the first property list
        /// and Skip(1) passes the rest as the second.
        /// </summary>
        private static readonly string[] CardProperties =
        {
            "Description", "AdapterConnectionStatus", "WirelessLAN", "RadioHardwareEnabled", "RadioSoftwareEnabled", "SSID", "WirelessSecurity",
            "WirelessEncryption", "IPAddress", "IPSubnet", "Gateway", "DHCPServer", "WINSPrimaryServer", "Speed", "MACAddress"
        };

        public enum Statuses
        {
            Enumerating,
            Unconfigured,
            Configured
        }

        /// <summary>
        /// Starts as Enumerating, the enum's default value, and keeps it until the first property
        /// update sets it.
        /// </summary>
        public Statuses Status;

        public NetworkInfo(bool performUpdateUponRegister) : base(performUpdateUponRegister, NetworkDevice, CardProperties) { }

        protected override void OnPropertyUpdates()
        {
            Status = GetSortedNetworkCards().Any(card => !string.IsNullOrEmpty(card.IP)) ? Statuses.Configured : Statuses.Unconfigured;
        }

        /// <summary>The adapters, the connected ones first, then by name.</summary>
        public List<NetworkCard> GetSortedNetworkCards()
        {
            var cards = new List<NetworkCard>();
            // The card list is rebuilt from the devices on every call, so each call returns a new
            // list.
            Core.Instance.SystemInformation.Devices.Accumulate(NetworkDevice, new[] { "Description" },
                properties => cards.Add(new NetworkCard(properties)), CardProperties.Skip(1).ToList());
            // A null Connected sorts together with the disconnected cards, and ties within each
            // group are broken by Name in ascending order.
            return cards.OrderByDescending(card => card.Connected ?? false).ThenBy(card => card.Name).ToList();
        }
    }

    public class NetworkCard
    {
        public NetworkCard(IProperties properties)
        {
            Name = properties.GetStringValue("Description");
            // The nullable results are kept as they are, so callers must handle null separately
            // from false for every boolean property.
            Connected = properties.GetBoolValue("AdapterConnectionStatus");
            Wireless = properties.GetBoolValue("WirelessLAN");
            RadioHardwareEnabled = properties.GetBoolValue("RadioHardwareEnabled");
            RadioSoftwareEnabled = properties.GetBoolValue("RadioSoftwareEnabled");
            SSID = properties.GetStringValue("SSID");
            Security = properties.GetStringValue("WirelessSecurity");
            Encryption = properties.GetStringValue("WirelessEncryption");
            IP = properties.GetStringValue("IPAddress");
            Mask = properties.GetStringValue("IPSubnet");
            Gateway = properties.GetStringValue("Gateway");
            DHCP = properties.GetStringValue("DHCPServer");
            WINS = properties.GetStringValue("WINSPrimaryServer");
            Speed = properties.GetStringValue("Speed");
            MACAddress = properties.GetStringValue("MACAddress");
        }

        public string Name { get; private set; }
        public bool? Connected { get; private set; }
        public bool? Wireless { get; private set; }
        public bool? RadioHardwareEnabled { get; private set; }
        public bool? RadioSoftwareEnabled { get; private set; }
        public string SSID { get; private set; }
        public string Security { get; private set; }
        public string Encryption { get; private set; }
        public string IP { get; private set; }
        public string Mask { get; private set; }
        public string Gateway { get; private set; }
        public string DHCP { get; private set; }
        public string WINS { get; private set; }
        public string Speed { get; private set; }
        public string MACAddress { get; private set; }
    }
}

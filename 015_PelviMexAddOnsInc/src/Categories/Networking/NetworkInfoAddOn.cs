/*
 * Shows the machine's network adapters as an action item in the network category, using a
 * NetworkInfo handler created at construction. The handler's Status drives the flow. When it is
 * unconfigured, the item proposes Attention and shows one line linking to the network connections
 * settings. Otherwise it proposes no status, and the information view shows one table per sorted
 * card. The mini summary reports the first sorted card's name and connection state, and every text
 * comes from localized strings.
 */
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using Margin = PelviMex.Utilities.AddOn.Margin;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Inc.Categories.Networking
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<NetworkCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class NetworkInfoAddOn : SingletonMiniActionItemBase
    {
        /// <summary>
        /// Localized change-settings link text, fetched once in the constructor and used for the
        /// attention line.
        /// </summary>
        private readonly string changeSettings;

        public NetworkInfoAddOn()
            : base(new NetworkInfo(true))
        {
            Target = typeof(NetworkAddOn).GetProcessUniqueIdentification();
            Label = GetLocalizedString("Network.title");
            Priority = 100;
            changeSettings = GetLocalizedString("label.change-settings");
        }

        /// <summary>
        /// The base handler cast to NetworkInfo. It is null if the handler is of another type, so
        /// callers depend on the NetworkInfo passed to the base constructor.
        /// </summary>
        private NetworkInfo LocalHandler
        {
            get { return Handler as NetworkInfo; }
        }

        #region Summary

        /// <summary>
        /// Only the first card of the sorted list is summarized, as "Name: connected text".
        /// Statuses other than the two handled, and a configured machine with no cards, give an
        /// empty summary.
        /// </summary>
        protected override string GetMiniSummary()
        {
            switch (LocalHandler.Status)
            {
                case NetworkInfo.Statuses.Unconfigured:
                    return GetLocalizedString("Network.text.not-configured");

                case NetworkInfo.Statuses.Configured:
                    var cards = LocalHandler.GetSortedNetworkCards();
                    if (cards.Count < 1)
                    {
                        return string.Empty;
                    }
                    return cards[0].Name + ": " + GetConnectedText(cards[0]);
            }
            return string.Empty;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // Until content is ready, the base status is returned and the handler's Status is not
            // consulted.
            if (!IsContentReady)
            {
                return base.GetProposedStatus();
            }

            if (LocalHandler.Status == NetworkInfo.Statuses.Unconfigured)
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "NotConfigured");
            }

            // Any status other than Unconfigured, including Configured, proposes no attention.
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }

        #endregion

        #region Templates

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // Nothing is added for any other status.
            if (LocalHandler.Status == NetworkInfo.Statuses.Unconfigured)
            {
                AddAttentionLine(templateData, proposedStatus, GetLocalizedString("Network.text.not-configured"), changeSettings,
                                 Core.Instance.ActionFactory.CreateNetworkConnections(), "ChangeSettings");
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            // Each card gets its own table with a margin of 10, in the handler's sort order. No
            // cards means no tables.
            foreach (var card in LocalHandler.GetSortedNetworkCards())
            {
                var table = new InformationTable {Margin = new Margin(10)};
                AddCardToTable(table, card);
                templateData.AddElement(table);
            }
        }

        private string GetConnectedText(NetworkCard card)
        {
            // A null Connected flag reads as not connected, the same as false.
            var connectText = card.Connected != null && (bool) card.Connected ? "Network.text.connected" : "Network.text.notConnected";
            return GetLocalizedString(connectText);
        }

        private void AddCardToTable(InformationTable table, NetworkCard card)
        {
            var connected = GetConnectedText(card);
            var label = GetLocalizedString("Network.text.adapter");
            table.AddRow(label, card.Name + ": " + connected, GetLocalizedString("label.change-settings"),
                         Core.Instance.ActionFactory.CreateNetworkConnections(), "ChangeSettings");

            // Wireless rows appear only when Wireless is true. A null flag counts as not wireless.
            if (card.Wireless ?? false)
            {
                string radioText;
                // The hardware check comes first, so a card disabled in both hardware and software
                // reports hardware disabled. A null flag counts as disabled.
                if (!(card.RadioHardwareEnabled ?? false))
                {
                    radioText = GetLocalizedString("Network.text.radio.hardwareDisabled");
                }
                else if (!(card.RadioSoftwareEnabled ?? false))
                {
                    radioText = GetLocalizedString("Network.text.radio.softwareDisabled");
                }
                else
                {
                    radioText = GetLocalizedString("Network.text.radio.enabled");
                }
                table.AddRow(GetLocalizedString("Network.text.wirelessRadio"), radioText);

                // The network name, security and encryption rows need a connected card, and each
                // is skipped when its value is empty.
                if (card.Connected ?? false)
                {
                    if (!string.IsNullOrEmpty(card.SSID))
                    {
                        table.AddRow(GetLocalizedString("Network.text.wirelessNetwork"), card.SSID);
                    }
                    if (!string.IsNullOrEmpty(card.Security))
                    {
                        table.AddRow(GetLocalizedString("Network.text.wirelessSecurity"), card.Security);
                    }
                    if (!string.IsNullOrEmpty(card.Encryption))
                    {
                        table.AddRow(GetLocalizedString("Network.text.networkEncryption"), card.Encryption);
                    }
                }
            }

            // These address, speed and MAC rows are added for every card, whatever their values
            // hold.
            table.AddRow(GetLocalizedString("Network.text.ip"), card.IP);
            table.AddRow(GetLocalizedString("Network.text.ip.mask"), card.Mask);
            table.AddRow(GetLocalizedString("Network.text.gateway"), card.Gateway);
            table.AddRow(GetLocalizedString("Network.text.dhcpServer"), card.DHCP);
            table.AddRow(GetLocalizedString("Network.text.primaryWins"), card.WINS);
            table.AddRow(GetLocalizedString("Network.text.currentSpeed"), card.Speed);
            table.AddRow(GetLocalizedString("Network.text.mac"), card.MACAddress);
        }

        #endregion
    }
}

/*
 * Returns the cached DisabledDevices alerts, dropping those whose tips point to network handling
 * but whose label matches no reported network card.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelviMex.SystemInformation;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    public static class DisabledDevices
    {
        public static List<IAlert> Get()
        {
            IEnumerable<IAlert> disabledAlerts = (Core.Instance.SystemInformation.Alerts.CachedAlerts().Where(alert => alert.Type == AlertType.DisabledDevices)).ToList();
            var networkCards = new List<string>();
            DeviceAccumulatorCallback accumulator = ((properties) =>
            {
                AddToNetworkCards(properties, networkCards);

            });
            Core.Instance.SystemInformation.Devices.Accumulate("NetworkCard", new[] { "Description" }, accumulator, new string[0]);
            return disabledAlerts.Where(alert => IsRealAdapter(alert, networkCards)).ToList();
        }

        private static bool IsRealAdapter(IAlert alert, IEnumerable<string> networkCards)
        {
            // Kept when no tip's ActionText contains the case-sensitive text NET, or when the
            // label equals a NetworkCard Description. For example, an alert whose tip mentions NET
            // and whose label is no card's description is dropped.
            return alert.Tips.Where(MatchTip).ToList().Count == 0 || networkCards.Any(card => alert.Label == card);
        }

        private static bool MatchTip(ITip tip)
        {
            // A null ActionText never matches.
            return tip.ActionText != null && Regex.Match(tip.ActionText, "NET").Success;
        }

        private static void AddToNetworkCards(IProperties properties, ICollection<string> networkCards)
        {
            string description = properties.GetStringValue("Description");
            networkCards.Add(description);
        }

    }
}

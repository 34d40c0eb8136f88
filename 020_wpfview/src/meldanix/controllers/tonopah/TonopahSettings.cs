using System.Globalization;

namespace meldanix.controllers.tonopah
{
    /// <summary>
    /// The settings of the content (offers and messages) service: whether the program shows its content at all
    /// (setting tonopah.display.content) and the user's country (a locale id, kept in the data store).
    /// </summary>
    public class TonopahSettings
    {
        private const string CountryKey = "tonopah.country";
        private static readonly TonopahSettings Instance = new TonopahSettings();

        public static TonopahSettings Get
        {
            get { return Instance; }
        }

        public bool GlobalDisplayContent
        {
            get { return models.properties.AppSetting.TONOPAH_DISPLAY_CONTENT.BoolValue; }
        }

        public int Country
        {
            get
            {
                int id;
                string value = MainController.Instance.Core.DataStore.GetValue(CountryKey);
                return int.TryParse(value, out id) ? id : CultureInfo.CurrentCulture.LCID;
            }
            set
            {
                MainController.Instance.Core.DataStore.WriteValue(CountryKey, value.ToString(CultureInfo.InvariantCulture));
                var changed = countryChanged;
                if (changed != null)
                {
                    changed();
                }
            }
        }

        private event PelviMex.ExecuteOperationDelegate countryChanged;

        /// <summary>Calls onChange each time the country is set.</summary>
        public void RegisterCountryChangedObserver(PelviMex.ExecuteOperationDelegate onChange)
        {
            countryChanged += onChange;
        }

        /// <summary>The days a dismissed critical message stays aside (setting tonopah.critical.message.dismiss.days).</summary>
        public int CriticalMessageDismissDays
        {
            get { return models.properties.AppSetting.TONOPAH_CRITICAL_MESSAGE_DISMISS_DAYS.IntValue; }
        }

        public string LocalizedCountryString
        {
            get { return new RegionInfo(Country).DisplayName; }
        }
    }
}

/*
 * Builds the pane for the marketing-content opt-in together with a country choice. The constructor
 * fills the country combo box from a configured list of hex locale ids, grouping ids whose regions
 * share a display name under one entry. It then loads the stored values through Reset and only
 * afterwards attaches the change handlers, so the initial load runs no tagged actions and raises
 * no SavableUpdated. Savable, Save and Reset compare, write and reload the checkbox against the
 * stored DownloadMarketingContent flag, the same flag the internet-access pane's offers box edits,
 * and the selection against TonopahSettings.Get.Country.
 */
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using wpfview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.controllers.tonopah;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.View;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for IncTonopahSettingsPane.xaml
    /// </summary>
    public partial class IncTonopahSettingsPane : UserControl, IApplicationSettingPane
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(IncTonopahSettingsPane));

        /// <summary>
        /// Maps each region display name to every locale id that produced it; SortedList keeps the
        /// combo entries ordered by name, and the list per name lets one entry stand for several
        /// ids.
        /// </summary>
        private readonly SortedList<string, List<int>> regions = new SortedList<string, List<int>>();

        public IncTonopahSettingsPane()
        {
            InitializeComponent();
            Name = "DownloadMarketingContent";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.HasKeyAction);

            // Countries must be loaded before Reset, which selects among the combo items.
            LoadCountries();

            CheckBoxText.Text = MeldanixLocalization.GetString("settings.Tonopah.EnableText");
            DescriptionTextBlock.Text = MeldanixLocalization.GetString("settings.Tonopah.Description");

            CountryTextBlock.Text = MeldanixLocalization.GetString("settings.Tonopah.Country.Message");

            LearnMoreText.Text = MeldanixLocalization.GetString("settings.InternetAccess.Description.LearnMore");
            LearnMoreLink.Tag =
                ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPrivacyNotice(true, false)),
                                                   LearnMoreLink);

            // When the download level changes, the checkbox is refreshed from the marketing flag;
            // once the handlers below are attached, such a refresh also runs CheckboxChecked if
            // the value changes.
            MainController.Instance.Core.Internet.Access.DownloadLevelChanged += OnIsInternetAccessAllowedChanged;

            Reset();

            // Attached only after Reset, so the values set there trigger no actions or
            // SavableUpdated.
            CheckBox.Checked += CheckboxChecked;
            CheckBox.Unchecked += CheckboxChecked;
            CheckBox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("EnableCheckBox", SubpageUpdates.RefreshAction)), CheckBox);
            CountryComboBox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("CountryComboBox", SubpageUpdates.RefreshAction)), CountryComboBox);
            CountryComboBox.SelectionChanged += CountryComboBox_SelectionChanged;
        }

        private void LoadCountries()
        {
            var countriesString = AppSetting.IMS_SUPPORTED_COUNTRIES.StringValue;

            if (!string.IsNullOrEmpty(countriesString))
            {
                // An empty or missing setting leaves the combo box empty; empty entries between
                // commas are dropped.
                var possibleLocaleIds = countriesString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var localeId in possibleLocaleIds)
                {
                    int id;
                    // Ids are read as hex, so an entry "10" becomes 16; NumberStyles.HexNumber
                    // allows surrounding whitespace but no 0x prefix, and entries that fail to
                    // parse are skipped without a log.
                    if (int.TryParse(localeId, NumberStyles.HexNumber, CultureInfo.InvariantCulture.NumberFormat, out id)
                        )
                    {
                        try
                        {
                            // RegionInfo throws for ids it cannot map to a region; those ids are
                            // logged and skipped instead of stopping the load.
                            var region = new RegionInfo(id);

                            var name = region.DisplayName;
                            // Ids whose regions share a display name collect under one key: two
                            // ids resolving to the same name give one combo entry backed by a
                            // two-element list.
                            if (!regions.ContainsKey(name))
                            {
                                regions.Add(name, new List<int>());
                            }
                            regions[name].Add(id);
                        }
                        catch (Exception e)
                        {
                            LOG.Info("Swallowed exception: " + e);
                        }
                    }
                }
            }

            // Each entry's Content is the display name, which SelectedCountry and Reset later
            // match as a string.
            foreach (var cbi in regions.Select(kvp => new ComboBoxItem
                                                      {
                                                          Name = NameUtility.GetValidName(kvp.Key),
                                                          Content = kvp.Key
                                                      }))
            {
                cbi.Tag =
                    ElementTagHelper.CreateFromElement(
                        new ElementTagWithAction(new SubpageSimple(cbi.Name, SubpageUpdates.RefreshAction)), cbi);
                CountryComboBox.Items.Add(cbi);
            }
        }

        private void CheckboxChecked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        private void CountryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection yields null and runs nothing.
            var cbi = CountryComboBox.SelectedItem as ComboBoxItem;
            if (cbi == null)
            {
                return;
            }

            ElementTagHelper.ExecuteActionOfTaggedElement(cbi);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        /// <summary>
        /// Returns the id list stored for the selected display name (the same list instance, not a
        /// copy), or a new empty list when nothing is selected or the name is unknown.
        /// </summary>
        private List<int> SelectedCountry
        {
            get
            {
                if (CountryComboBox.SelectedItem == null)
                {
                    return new List<int>();
                }

                var region = (string)((ComboBoxItem)CountryComboBox.SelectedItem).Content;

                if (!string.IsNullOrEmpty(region) && regions.ContainsKey(region))
                {
                    return regions[region];
                }

                return new List<int>();
            }
        }

        private void OnIsInternetAccessAllowedChanged()
        {
            // GetValueOrDefault reads a null stored flag as unchecked.
            CheckBox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false);
        }

        /// <summary>
        /// Unchanged only when the checkbox equals the stored flag and the stored country id is
        /// anywhere in the selected entry's list; with nothing selected the list is empty, so the
        /// pane always reports savable.
        /// </summary>
        public bool Savable
        {
            get
            {
                return !(CheckBox.IsChecked ==
                         MainController.Instance.Core.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false) &&
                         SelectedCountry.Contains(TonopahSettings.Get.Country));
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null) SavableUpdated(this, e);
        }

        public void Save()
        {
            // we should unset the flag that says we've prompted the user not to show anymore
            MainController.Instance.Core.DataStore.WriteValue("UserEnabledOffersFromMessagePage", false.ToString());
            MainController.Instance.Core.Internet.Access.DownloadMarketingContent = CheckBox.IsChecked.GetValueOrDefault(false);
            // Stores the first id of the selected entry, or 1033 when nothing is selected; if the
            // stored id was a later member of the same group, saving replaces it with the first
            // one.
            TonopahSettings.Get.Country = SelectedCountry.Count > 0 ? SelectedCountry[0] : 1033;
        }

        public void Reset()
        {
            CheckBox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false);
            var countrString = TonopahSettings.Get.LocalizedCountryString;

            // Selects the first item whose display text equals the stored country's localized
            // string; with no match the current selection is left as it was.
            foreach (var cbi in from ComboBoxItem cbi in CountryComboBox.Items where (string) cbi.Content == countrString select cbi)
            {
                CountryComboBox.SelectedItem = cbi;
                break;
            }
        }

        public void ScrollToSection(string name)
        {

        }

        private void LearnMoreLink_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
    }
}

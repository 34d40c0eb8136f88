/*
 * Shows a warranty panel when the warranty add-on reports cached warranty data, and hides itself
 * otherwise. The add-on's warranty object is looked up once through the static WarrantyInfo
 * property and shared by all instances. The constructor fills the fixed labels and wires the
 * renewal button. SetContent then fills in the status, start date and expiry message, and
 * registers itself to run again when the CurrentDay property updates, so the expired state can
 * change from one day to the next.
 */
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.Utilities.Numeric;
using PelviMex.SystemInformation;
using PelviMex.View;
using PelviMex.Utilities.Ui;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for WarrantyRenewalAlert.xaml
    /// </summary>
    public partial class WarrantyRenewalAlert : UserControl
    {
        private static IWarrantyInfo _warrantyInfo;
        /// <summary>
        /// Resolves the warranty interface from the loaded add-on on first use. While the add-on is
        /// not loaded, the field stays null and the lookup is repeated on the next access.
        /// </summary>
        private static IWarrantyInfo WarrantyInfo
        {
            get
            {
                if (_warrantyInfo == null)
                {
                    ITypeProvider provider = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Utilities.WarrantyInfoAddOn"));
                    if (provider != null)
                    {
                        _warrantyInfo = provider.ProvideType<IWarrantyInfo>();
                    }
                }
                return _warrantyInfo;
            }
        }

        public WarrantyRenewalAlert()
        : base()
        {
            InitializeComponent();
            // Labels and link actions are set only when cached data exists; otherwise SetContent
            // collapses the control and they stay empty.
            if (WarrantyInfo != null && WarrantyInfo.HasCachedWarranty)
            {
                Title.Text = MeldanixLocalization.GetAlternateString("scriptlets", "BatteryStatus.table.header.warranty");
                // The caption's {system} placeholder is replaced with the trimmed product name
                // from the BIOS cache.
                DescriptionText.Inlines.Add(MeldanixLocalization.GetString("gethelp.warranty.caption").Replace("{system}", PelviMex.Utilities.SystemInformation.BiosInfoCache.Instance.Product().Trim()));
                WarrantyStatusLink.Inlines.Add(MeldanixLocalization.GetString("gethelp.warranty"));
                WarrantyStatusLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(AppSetting.GetSetting("gethelp.warranty.url"))), WarrantyStatusLink);
                WarrantyRenewalButton.Content = MeldanixLocalization.GetAlternateString("scriptlets", "alerts.warranty.button.renew");
                WarrantyRenewalButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.ViewController.ActionFactory.CreateLaunchWebPage(AppSetting.GetSetting("warranty.renewal.url"))), WarrantyRenewalButton);
                WarrantyRenewalButton.Click += Button_Click;
                StatusLabel.Text = MeldanixLocalization.GetAlternateString("scriptlets", "alerts.warranty.text.status");
                StartDateLabel.Text = MeldanixLocalization.GetAlternateString("scriptlets", "alerts.warranty.text.startdate");
            }
            SetContent();
        }

        private void SetContent()
        {
            RegisterForUpdates();
            if (WarrantyInfo != null && WarrantyInfo.HasCachedWarranty)
            {
                bool hasExpired = WarrantyInfo.HasExpired;
                WarrantyRenewalButton.Visibility = Visibility.Visible;
                WarrantyRenewalButton.IsEnabled = true;
                StatusValue.Text = MeldanixLocalization.GetAlternateString("scriptlets", hasExpired ? "alerts.warranty.text.expired" : "alerts.warranty.text.active");
                StartDateValue.Text = WarrantyInfo.StartDate.ToShortDateString();
                // An expired warranty and a minimum end date both show the expired emphasis;
                // otherwise the end date is put into the {date} placeholder.
                WarrantyExpiryMessage.Text = hasExpired || DateTimeUtility.IsMinDateTime(WarrantyInfo.EndDate) ? MeldanixLocalization.GetAlternateString("scriptlets", "alerts.warranty.emphasis.expired") : MeldanixLocalization.GetAlternateString("scriptlets", "alerts.warranty.emphasis.date").Replace("{date}", WarrantyInfo.EndDate.ToShortDateString());
            }
            else
                Visibility = Visibility.Collapsed;
        }
        private void RegisterForUpdates()
        {
            // SetContent is the update callback, so the whole panel is recomputed when the
            // CurrentDay property changes.
            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new string[]{
                        "CurrentDay",
                     }, SetContent);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            MainController.Instance.ActionManager.Execute(action);
        }
    }
}

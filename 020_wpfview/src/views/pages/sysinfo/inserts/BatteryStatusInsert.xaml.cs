/*
 * Shows a battery's current charge as percentage text and a progress bar, and refreshes them when
 * the device collection reports changes. The constructor that takes a device sets the header,
 * renders once, and then registers UpdateValues for two property keys. The registration name is
 * built from the type name and the battery id after NameUtility.GetValidName. Each refresh looks
 * the device up again by id and replaces the held device before reading the charge.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using PelviMex;
using PelviMex.SystemInformation;

namespace wpfview.views.pages.sysinfo.inserts
{
    public partial class BatteryStatusInsert : UserControl
    {
        private static ILog Log = Core.Instance.GetLogger(typeof(BatteryStatusInsert));

        private IDevice battery;

        public BatteryStatusInsert()
        {
            InitializeComponent();
        }

        public BatteryStatusInsert(IDevice device)
            : this()
        {
            DescriptionTextBlock.Text = GetLocalizedString("alerts.battery.insert.charge.header");

            battery = device;
            // Renders right away, so the controls show a value before any update notification
            // arrives.
            UpdateValues();

            string[] keys = "{GUID},BatteryCurrentChargePercentage".Split(new char[] { ',' });
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties
            (
                "Battery",
                keys,
                UpdateValues,
                GetType().ToString() + PelviMex.Utilities.Ui.NameUtility.GetValidName(battery.Id)
            );
        }

        #region Methods

        private void UpdateValues()
        {
            // Notifications can arrive on a worker thread, but the controls may only be touched on
            // the UI thread. The call is queued there and this pass returns, so the work runs
            // once.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(UpdateValues);
                return;
            }

            try
            {
                var deviceWithNewValues = Core.Instance.SystemInformation.Devices.GetDeviceByGuid(battery.Id);
                if (deviceWithNewValues == null)
                {
                    Log.Error("Could not locate a battery with the ID " + battery.Id);
                    return;
                }

                // The fresh device replaces the held one, and later refreshes still look up by the
                // same id.
                battery = deviceWithNewValues;

                // A missing property or value falls back to 0. A charge of 57 shows "57%" and sets
                // the bar to 57, while a missing charge shows "0%".
                var batteryChargePercentage = battery.GetProperty("BatteryCurrentChargePercentage")?.Value?.ToInt32() ?? 0;
                ChargeValue.Text = string.Concat(batteryChargePercentage, "%");
                ChargeProgressBar.Value = batteryChargePercentage;
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the controls keep whatever they last showed.
                Log.Error("Encountered an error when updating battery status:  " + ex);
            }
        }

        private static string GetLocalizedString(string key)
        {
            return Core.Instance.Localization.GetAlternateString("scriptlets", key);
        }

        #endregion
    }
}

/*
 * Provides a settings pane with one checkbox which, when saved, clears the ignored flag on every
 * collected add-on. Add-ons arrive through the category loader callback and are kept only if they
 * provide both IActionItem and IIgnoreable; the pane also subscribes to their IsIgnoredChanged
 * events. Each load, change or save queues a UI-side refresh. The refresh enables the pane only
 * while at least one kept add-on is ignored, unchecking the box otherwise, and then reports
 * Savable. Savable is true only while the box is checked, and every access to the shared add-on
 * list takes a lock on the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using meldanix.models.properties;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.View;
using PelviMex.Loader;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for IgnoredItemsSettingPane.xaml
    /// </summary>
    public partial class IgnoredItemsSettingPane : UserControl, IApplicationSettingPane
    {
        /// <summary>
        /// Add-ons that offer both IActionItem and IIgnoreable; it is read by IgnoredAddonsExist
        /// and Save and filled by AddOnLoadedEventHandler, always under a lock on the list itself.
        /// </summary>
        private readonly List<ITypeProvider> ignoreableAddOns = new List<ITypeProvider>();
        public IgnoredItemsSettingPane()
        {
            this.InitializeComponent();

            this.Name = "ResetIgnoredWarnings";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.High);

            resetIgnoredWarningsCbxText.Text = MeldanixLocalization.GetString("ignore.warnings.reset");
            resetIgnoredWarningsText.Text = MeldanixLocalization.GetString("ignore.warnings.reset.explanation");

            // Both Checked and Unchecked go to the same handler, so listeners get a fresh Savable
            // value on either change.
            resetIgnoredWarningsCbx.Checked += new RoutedEventHandler(resetIgnoredWarningsCbx_Checked);
            resetIgnoredWarningsCbx.Unchecked += new RoutedEventHandler(resetIgnoredWarningsCbx_Checked);

            // Each call hands AddOnLoadedEventHandler every add-on found in the named category.
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Security", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Network", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Hardware", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Performance", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Storage", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Updates", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Security", AddOnLoadedEventHandler, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Backup", AddOnLoadedEventHandler, true);

            // Starts with the box unchecked, so the pane is not savable until the user checks it.
            Reset();
        }

        void resetIgnoredWarningsCbx_Checked(object sender, RoutedEventArgs e)
        {
            if (SavableUpdated != null)
            {
                SavableUpdated(this, new SavableUpdateEventArgs(Savable));
            }
        }

        private void AddOnLoadedEventHandler(ITypeProvider addOn)
        {
            // An add-on is kept only when it provides both types; one that lacks either is skipped
            // but still triggers the refresh below.
            var actionItem = addOn.ProvideType<IActionItem>();
            var ignoreable = addOn.ProvideType<IIgnoreable>();
            if (actionItem != null && ignoreable != null)
            {
                lock (ignoreableAddOns)
                {
                    ignoreableAddOns.Add(addOn);
                }
                ignoreable.IsIgnoredChanged += IgnoreableIsIgnoredChanged;
            }
            // Refreshes after every loaded add-on, so the enabled state reflects all the add-ons
            // seen so far.
            IgnoreableIsIgnoredChanged(null, false);
        }

        private void IgnoreableIsIgnoredChanged(ITypeProvider addOn, bool isIgnored)
        {
            // The add-on and flag arguments are not used; the parameterless overload is queued on
            // the core UI synchronization queue instead of touching controls here.
            Core.Instance.UISynchronization.QueueTask(new UITaskDelegate(IgnoreableIsIgnoredChanged));
        }

        private void IgnoreableIsIgnoredChanged()
        {
            if (IgnoredAddonsExist())
            {
                this.IsEnabled = true;
            }
            else
            {
                // Unchecking while disabling means a pane with nothing left to reset can never
                // stay savable.
                this.IsEnabled = false;
                resetIgnoredWarningsCbx.IsChecked = false;
            }

            if (SavableUpdated != null)
            {
                SavableUpdated(this, new SavableUpdateEventArgs(Savable));
            }
        }

        private bool IgnoredAddonsExist()
        {
            lock (ignoreableAddOns)
            {
                // Asks each stored add-on for its IIgnoreable again and stops at the first ignored
                // one; an empty list gives false.
                if (ignoreableAddOns.Select(addOn => addOn.ProvideType<IIgnoreable>())
                                    .Any(ignoreable => ignoreable.IsIgnored))
                {
                    return true;
                }
            }
            return false;
        }

        public void Reset()
        {
            // The programmatic uncheck happens while tracking is paused, and tracking then resumes
            // for the checkbox under the name "ResetIgnoredWarningsCheckBox".
            TrackingHelper.PauseTracking(resetIgnoredWarningsCbx);
            resetIgnoredWarningsCbx.IsChecked = false;
            TrackingHelper.TrackElement(resetIgnoredWarningsCbx, "ResetIgnoredWarningsCheckBox");
        }

        public bool Savable
        {
            get
            {
                // An indeterminate (null) check state counts as not savable.
                return resetIgnoredWarningsCbx.IsChecked != null && (bool) resetIgnoredWarningsCbx.IsChecked;
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {
            if (resetIgnoredWarningsCbx.IsChecked != null)
            {
                if ((bool) (resetIgnoredWarningsCbx.IsChecked))
                {
                    lock (ignoreableAddOns)
                    {
                        // ToList materializes the projection so ForEach can clear the flag on
                        // every stored add-on while the lock is held.
                        ignoreableAddOns.Select(addOn => addOn.ProvideType<IIgnoreable>()).ToList().ForEach(x => x.IsIgnored = false);
                    }
                }
            }
            // Runs the same refresh after saving, so the pane can disable itself and uncheck the
            // box once nothing is ignored.
            IgnoreableIsIgnoredChanged(null, false);
        }

        public void ScrollToSection(string name)
        {

        }

    }
}

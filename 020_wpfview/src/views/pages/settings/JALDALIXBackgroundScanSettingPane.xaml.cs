/*
 * Shows and edits the schedule of a background task: whether it is enabled, its frequency (weekly,
 * monthly or quarterly), its day and its hour. The constructor fills the three combo boxes, takes
 * the task from the data store settings and copies its state into the controls before it attaches
 * the change handlers. After that, each user change asks the task whether the chosen next run,
 * frequency and enabled flag differ from what it holds. It then refreshes the next-scan text and
 * raises SavableUpdated. Save turns the choices into feature flags, creates or changes the task,
 * and reloads the controls from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

using PelviMex.DataStore;
using PelviMex.GAPI;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Actions;
using PelviMex.View;

using meldanix.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.properties;
using PelviMex.AddOn;

using LOG = meldanix.interfaces.MeldanixLog;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for JALDALIXBackgroundScanSettingPane.xaml
    /// </summary>
    public partial class JALDALIXBackgroundScanSettingPane : UserControl, IApplicationSettingPane
    {
        #region Private Member Variables
        /// <summary>
        /// Source of truth for the schedule. populateFields reads it, updateSavable compares
        /// against it and Save writes to it, so it must be set before any of them runs.
        /// </summary>
        private IMeldanixTask backgroundTask;
        private static LOG LOG = LOG.GetLogger(typeof(JALDALIXBackgroundScanSettingPane));
        /// <summary>
        /// Cached result that Savable returns. It is set true for a misconfigured task, recomputed
        /// by updateSavable, cleared after a successful save, and it also decides whether the
        /// next-scan text is italic.
        /// </summary>
        private bool savable;
        #endregion

        #region Constructor and Methods
        public JALDALIXBackgroundScanSettingPane() : base()
        {
            InitializeComponent();

            Name = "BackgroundScan";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.MAJOR);
            
            // Accessibility
            if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WW_ACCESSIBLE)
            {
                // In the accessible page style, all three combos get the accessible combo style.
                frequencyCombo.Style = runonCombo.Style = runatCombo.Style = UIElementHelper.FindResource("ColorAccessibleComboBox") as Style;
            }
            
            // The localized text holds a {BackgroundMon.title} placeholder, which is replaced with
            // the localized title; the same pattern recurs below.
            enableTaskCbxText.Text =
                MeldanixLocalization.GetString("settings.BackgroundMon.EnableText")
                    .Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
            frequencyLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Frequency");
            runonLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Runon");
            runatLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Runat");
            nextScanTitle.Text = MeldanixLocalization.GetString("settings.BackgroundMon.NextScan");
            descriptionLabel.Text =
                MeldanixLocalization.GetString("settings.BackgroundMon.Description")
                    .Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));

            // The lists must exist before populateFields selects indexes in them; runonCombo
            // starts with the monthly list to match the default frequency index 1.
            fillFrequency(frequencyCombo);
            fillMonthlyRunOn(runonCombo);
            fillRunAt(runatCombo);
            // Must be assigned before populateFields, which dereferences it.
            backgroundTask = MainController.Instance.Core.DataStore.Settings.ScheduledTask;
            populateFields();
            // Runs after populateFields because the text is derived from the current combo
            // selections.
            updateNextScanValueText();
            
            //automationpeer stuff
            AutomationProperties.SetName(frequencyCombo, frequencyLabel.Text);
            // Screen readers announce each combo with the same localized text as its visible
            // label.
            AutomationProperties.SetName(runonCombo, runonLabel.Text);
            AutomationProperties.SetName(runatCombo, runatLabel.Text);

            runonCombo.SelectionChanged += runatCombo_SelectionChanged;
            runonCombo.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("RunOn", SubpageUpdates.TOGGLED, "")),
                    runonCombo);
            runatCombo.SelectionChanged += runonCombo_SelectionChanged;
            runatCombo.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("RunAt", SubpageUpdates.TOGGLED, "")),
                    runatCombo);
            frequencyCombo.SelectionChanged += frequencyCombo_SelectionChanged;
            frequencyCombo.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("Frequency", SubpageUpdates.TOGGLED, "")),
                    frequencyCombo);
            
            enableTaskCbx.Checked += enableTaskCbx_CheckChanged;
            enableTaskCbx.Unchecked += enableTaskCbx_CheckChanged;

            enableTaskCbx.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("EnableCheckBox", SubpageUpdates.TOGGLED, "")),
                    enableTaskCbx);
        }

        /// <summary>
        /// Resets the checkbox and the message label, then either mirrors a correctly configured
        /// task or shows a warning and fills in defaults.
        /// </summary>
        private void populateFields()
        {
            // Only the configured branch overwrites this, so a misconfigured task is shown as
            // enabled.
            enableTaskCbx.IsChecked = true;
            messageLabel.Visibility = Visibility.Hidden;
            
            if (backgroundTask.IsCorrectlyConfigured())
            {
                frequencyCombo.IsEnabled = runonCombo.IsEnabled = runatCombo.IsEnabled = backgroundTask.Enabled;
                enableTaskCbx.IsChecked = backgroundTask.Enabled;
                
                DateTime nextrun = backgroundTask.NextRun;
                // A MinValue next run gives no date to copy, so the combos keep their current
                // selections.
                if (nextrun != DateTime.MinValue)
                {
                    if (backgroundTask.Frequency == TaskFrequency.WEEKLY)
                    {
                        // The weekly list starts at Sunday, so (int)DayOfWeek is the item index;
                        // the hour 0 to 23 is also the runatCombo index.
                        frequencyCombo.SelectedIndex = 0;
                        fillWeeklyRunOn(runonCombo);
                        runonCombo.SelectedIndex = ((int)nextrun.DayOfWeek);
                        runatCombo.SelectedIndex = nextrun.Hour;
                    }
                    if (backgroundTask.Frequency == TaskFrequency.MONTHLY)
                    {
                        frequencyCombo.SelectedIndex = 1;
                        // Day 1 maps to index 0 in the 1 to 31 monthly list.
                        runonCombo.SelectedIndex = nextrun.Day - 1;
                        runatCombo.SelectedIndex = nextrun.Hour;
                    }
                    if (backgroundTask.Frequency == TaskFrequency.QUARTERLY)
                    {
                        frequencyCombo.SelectedIndex = 2;
                        // The index is the day within the quarter, minus one. For example, 10
                        // February gives (2-1)%3 = 1, so the 31 days of January are added and the
                        // index is 9 + 31 = 40, which is day 41.
                        fillQuarterlyRunOn(runonCombo);
                        // add the days in full months
                        runonCombo.SelectedIndex = nextrun.Day - 1;
                        if ((nextrun.Month - 1) % 3 >= 1) // last month
                            runonCombo.SelectedIndex += DateTime.DaysInMonth(nextrun.AddMonths(-1).Year, nextrun.AddMonths(-1).Month);
                        if ((nextrun.Month - 1) % 3 >= 2) // first month
                            runonCombo.SelectedIndex += DateTime.DaysInMonth(nextrun.AddMonths(-2).Year, nextrun.AddMonths(-2).Month);
                        runatCombo.SelectedIndex = nextrun.Hour;
                    }
                    // ONCE_ON is shown as monthly with the final "last day" entry; the frequency
                    // getter maps that pair back to ONCE_ON.
                    if (backgroundTask.Frequency == TaskFrequency.ONCE_ON)
                    {
                        frequencyCombo.SelectedIndex = 1;
                        runonCombo.SelectedIndex = runonCombo.Items.Count - 1; // last
                        runatCombo.SelectedIndex = nextrun.Hour;
                    }
                }
            }
            else
            {
                // For a misconfigured task, the pane shows a warning and preselects monthly.
                messageLabel.Visibility = Visibility.Visible;
                messageLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Misconfigured")
                    .Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
                frequencyCombo.SelectedIndex = 1;

                if (AppSetting.BACKGROUND_SETTING_STYLE.BoolValue)
                { 
                    // Random.Next(count) returns 0 to count-1, so both picks are valid indexes.
                    Random r = new Random();
                    runonCombo.SelectedIndex = r.Next(runonCombo.Items.Count);
                    runatCombo.SelectedIndex = r.Next(runatCombo.Items.Count);

                }
                else
                {
                    // The last entry is the "last day" item, and index 10 is 10:00 because
                    // fillRunAt puts hour i at index i.
                    runonCombo.SelectedIndex = runonCombo.Items.Count - 1; // last
                    runatCombo.SelectedIndex = 10; // 10:00 AM
                }

                // the options we selected are popular, so the form should be savable
                savable = true;
            }
        }

        /// <summary>
        /// Shows the disabled text when the checkbox is unchecked or indeterminate, otherwise the
        /// computed next run as a long date and time.
        /// </summary>
        private void updateNextScanValueText()
        {
            // Computed even when disabled, where it goes unused.
            DateTime nextRun = this.nextRun;

            if (!enableTaskCbx.IsChecked.HasValue || !enableTaskCbx.IsChecked.Value)
            {
                nextScanValue.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Disabled")
                    .Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
            }
            else
            {
                nextScanValue.Text = nextRun.ToLongDateString() + " " + nextRun.ToLongTimeString();
            }
            
            //automationpeer stuff
            nextScanTitle.OverriddenContent = nextScanTitle.Text + " - " + nextScanValue.Text; 

            // Italic marks values that differ from the stored task, so updateSavable has to run
            // before this method.
            if (savable)
            {
                nextScanValue.FontStyle = FontStyles.Italic;
            }
            else
            {
                nextScanValue.FontStyle = FontStyles.Normal;
            }
        }

        #region Initial Combobox filling methods

        /// <summary>
        /// The index order (0 weekly, 1 monthly, 2 quarterly) is what nextRun, populateFields and
        /// the selection handler test; the Tag is what the frequency getter reads.
        /// </summary>
        private void fillFrequency(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Display Text, Value
            comboBox.Items.Add(new ComboBoxItem { Tag = TaskFrequency.WEEKLY, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Weekly") });
            comboBox.Items.Add(new ComboBoxItem { Tag = TaskFrequency.MONTHLY, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Monthly") });
            comboBox.Items.Add(new ComboBoxItem { Tag = TaskFrequency.QUARTERLY, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Quarterly") });
            comboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Sunday comes first so that each index equals (int)DayOfWeek, which both populateFields
        /// and nextRun depend on.
        /// </summary>
        private void fillWeeklyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Display Text, Value
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Sunday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Sunday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Monday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Monday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Tuesday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Tuesday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Wednesday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Wednesday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Thursday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Thursday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Friday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Friday") });
            comboBox.Items.Add(new ComboBoxItem { Tag = DayOfWeek.Saturday, Content = MeldanixLocalization.GetString("settings.BackgroundMon.Saturday") });
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Days 1 to 31, then a "last day" item tagged 32. nextRun clamps any tag to the month's
        /// length, so 32 always lands on the last day.
        /// </summary>
        private void fillMonthlyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Display Text, Value
            for (int i = 1; i <= 31; i++)
            {
                comboBox.Items.Add(new ComboBoxItem { Tag = i, Content = i.ToString() });
            }
            comboBox.Items.Add(new ComboBoxItem { Tag = 32, Content = MeldanixLocalization.GetString("settings.BackgroundMon.LastDay") });

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The tag is the day within the quarter, from 1 to 90, which nextRun adds to the quarter's
        /// first day.
        /// </summary>
        private void fillQuarterlyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Display Text, Value
            for (int i = 1; i <= 90; i++)
            {
                comboBox.Items.Add(new ComboBoxItem { Tag = i, Content = i.ToString() });
            }
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The tag is today's date at hour i; nextRun uses only its Hour.
        /// </summary>
        private void fillRunAt(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Display Text, Value
            for (int i = 0; i < 24; i++)
            {
                DateTime time = DateTime.Today.AddHours(i);
                comboBox.Items.Add(new ComboBoxItem { Tag = time, Content = time.ToLongTimeString() });
            }
            comboBox.SelectedIndex = 0;
        }

        #endregion
        /// <summary>
        /// Returns MinValue when any combo has no selection. Otherwise it gives the first time
        /// after now that matches the chosen frequency, day and hour.
        /// </summary>
        private DateTime nextRun
        {
            get
            {
                if (frequencyCombo.SelectedItem == null || runonCombo.SelectedItem == null || runatCombo.SelectedItem == null)
                    return DateTime.MinValue;

                DateTime retVal, desiredTime = (DateTime)((ComboBoxItem)runatCombo.SelectedItem).Tag;
                DateTime now = DateTime.Now;

                if (frequencyCombo.SelectedIndex == 0)
                {
                    DayOfWeek desiredDay = (DayOfWeek)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    // Midnight of the current week's Sunday. If now is Wednesday 14:00 and Monday
                    // 09:00 is wanted, that Monday has passed, so 7 days are added.
                    DateTime sunday = now.AddDays(-((int)now.DayOfWeek)).Date;
                    LOG.Debug("sunday: " + sunday);

                    DateTime desiredDate = sunday.AddDays((int)desiredDay);
                    LOG.Debug("desiredDate: " + desiredDate);

                    DateTime desiredDateTime = desiredDate.AddHours(desiredTime.Hour);
                    LOG.Debug("desiredDateTime: " + desiredDateTime);

                    retVal = (desiredDateTime > now) ? desiredDateTime : desiredDateTime.AddDays(7);
                }
                else if (frequencyCombo.SelectedIndex == 1)
                {
                    int desiredDay = (int)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    // The day is clamped to the month length, so 31 in April gives 30 April. If
                    // that is already past, the same clamp is applied to next month.
                    DateTime firstOfMonth = now.AddDays(1 - now.Day).Date;
                    LOG.Debug("firstOfMonth: " + firstOfMonth);

                    DateTime desiredDate =
                        firstOfMonth.AddDays(Math.Min(desiredDay, DateTime.DaysInMonth(firstOfMonth.Year, firstOfMonth.Month)) - 1);
                    LOG.Debug("desiredDate: " + desiredDate);

                    DateTime desiredDateTime = desiredDate.AddHours(desiredTime.Hour);
                    LOG.Debug("desiredDateTime: " + desiredDateTime);

                    DateTime firstOfNextMonth = firstOfMonth.AddMonths(1);
                    retVal = desiredDateTime > now ? desiredDateTime :
                        firstOfNextMonth.AddDays(Math.Min(desiredDay, DateTime.DaysInMonth(firstOfNextMonth.Year, firstOfNextMonth.Month)) - 1).AddHours(desiredTime.Hour);
                }
                else if (frequencyCombo.SelectedIndex == 2)
                {
                    int desiredDay = (int)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    DateTime firstOfMonth = now.AddDays(1 - now.Day).Date;
                    LOG.Debug("firstOfMonth: " + firstOfMonth);
                    // Moves back to the first month of the quarter. May gives (5-1)%3 = 1, so 1
                    // April, and day 41 is then 11 May; a past result is moved 3 months on.
                    DateTime firstOfQuarter = firstOfMonth.AddMonths(-((firstOfMonth.Month - 1) % 3));
                    LOG.Debug("firstOfQuarter: " + firstOfQuarter);
                    DateTime desiredDate = firstOfQuarter.AddDays(desiredDay - 1);
                    LOG.Debug("desiredDate: " + desiredDate);
                    DateTime desiredDateTime = desiredDate.AddHours(desiredTime.Hour);
                    LOG.Debug("desiredDateTime: " + desiredDateTime);
                    retVal = desiredDateTime > now ? desiredDateTime : desiredDateTime.AddMonths(3);
                }
                else
                {
                    // Reached only for a frequency index other than 0, 1 or 2 with all three
                    // selections present.
                    throw new Exception("sanity check");
                }

                return retVal;
            }
        }

        /// <summary>
        /// With no selection it falls back to MONTHLY. A monthly choice with the final "last day"
        /// entry becomes ONCE_ON, which is what updateSavable and Save receive.
        /// </summary>
        private TaskFrequency frequency
        {
            get
            {
                ComboBoxItem selectedItem = frequencyCombo.SelectedItem as ComboBoxItem;
                if (selectedItem == null || selectedItem.Tag == null)
                    return TaskFrequency.MONTHLY;
                TaskFrequency retVal = (TaskFrequency)selectedItem.Tag;
                if (retVal == TaskFrequency.MONTHLY && runonCombo.SelectedIndex == (runonCombo.Items.Count - 1))
                    retVal = TaskFrequency.ONCE_ON;
                return retVal;
            }
        }

        /// <summary>
        /// Runs on both Checked and Unchecked. It recomputes savable before refreshing the text,
        /// because the font style depends on it, then enables the combos only when the box is
        /// checked.
        /// </summary>
        private void enableTaskCbx_CheckChanged(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            updateSavable();
            updateNextScanValueText();

            ComboBox[] sets = { frequencyCombo, runonCombo, runatCombo };
            bool taskEnabled = enableTaskCbx.IsChecked.HasValue ? enableTaskCbx.IsChecked.Value : false;
            Array.ForEach(sets, x => x.IsEnabled = taskEnabled);
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        /// <summary>
        /// Replaces the run-on list to suit the new frequency, which resets its selection to the
        /// first item.
        /// </summary>
        private void frequencyCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            if (frequencyCombo.SelectedIndex == 0)
            {
                fillWeeklyRunOn(runonCombo);
            }
            else if (frequencyCombo.SelectedIndex == 1)
            {
                fillMonthlyRunOn(runonCombo);
            }
            else if (frequencyCombo.SelectedIndex == 2)
            {
                fillQuarterlyRunOn(runonCombo);
            }
            else if (frequencyCombo.SelectedIndex == -1) // select failed
            {
                // Index -1 means nothing is selected, so the pane neither recomputes nor raises
                // the event.
                return;
            }
            else
            {
                throw new Exception("Sanity check");
            }

            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void runatCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void runonCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        /// <summary>
        /// Without a task the pane is never savable; otherwise the task compares the computed next
        /// run, frequency and enabled flag with its own state.
        /// </summary>
        private void updateSavable()
        {
            savable = false;

            if (backgroundTask != null)
            {
                savable = backgroundTask.IsChanged(nextRun, frequency,
                    enableTaskCbx.IsChecked.HasValue && enableTaskCbx.IsChecked.Value);
            }
        }
        #endregion

        #region IApplicationSettingPane implementation
        /// <summary>
        /// Returns the cached field; the handlers keep it current.
        /// </summary>
        public bool Savable
        {
            get
            {
                return savable;
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        /// <summary>
        /// Raises SavableUpdated with this pane as sender, only when there are subscribers.
        /// </summary>
        protected void OnSavableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null)
            {
                SavableUpdated(this, e);
            }
        }

        public void Save()
        {
            // Disabling is expressed through the DISABLE_TASK flag rather than by skipping the
            // write, so the schedule is still stored when unchecked or indeterminate.
            TaskFeatures tf = TaskFeatures.NONE;
            if (enableTaskCbx.IsChecked == null || !enableTaskCbx.IsChecked.Value)
            {
                tf |= TaskFeatures.DISABLE_TASK;
            }
            // The INHIBIT_WAKE_UP flag is added unless the customization manager reports IsHP.
            if (!MainController.Instance.CustomizationManager.IsHP)
            {
                tf |= TaskFeatures.INHIBIT_WAKE_UP;
            }

            var enableBoo = enableTaskCbx.IsChecked.GetValueOrDefault();
            // A setting change is submitted only when the enabled state actually changes; the two
            // values passed are the new state and its opposite.
            if (backgroundTask.Enabled != enableBoo)
            {
                MainController.Instance.Core.DataRedistributor.SubmitData(
                    new UserSettingData("MonthlyScanEnabled", enableBoo, !enableBoo));
            }

            if (backgroundTask.Exists())
            {
                // savable is cleared only when the call returns true, so a failed write leaves the
                // form savable.
                if (backgroundTask.ChangeExisting(nextRun, frequency, tf))
                {
                    savable = false;
                }
            }
            else
            {
                if (backgroundTask.CreateNew(nextRun, frequency, tf))
                {
                    savable = false;
                }
            }

            // Reloads the controls from the task so they show what was stored.
            populateFields();
            updateNextScanValueText();
        }

        public void Reset()
        {
            // Discards the user's edits by reloading from the task; savable is not recomputed
            // here.
            populateFields();
            updateNextScanValueText();
        }

        public void ScrollToSection(string name)
        {
            //do nothing
        }
        #endregion
    }
}

/*
 * Settings pane that edits one scheduled background task: whether it is enabled, how often it
 * repeats (weekly, monthly or quarterly), which day it runs on and at which hour. The constructor
 * fills the three combo boxes and reads the task from the data store settings. populateFields then
 * copies the task's next run and frequency back into combo selections. Each control change
 * recomputes Savable through updateSavable, refreshes the next-scan text through the nextRun
 * property, and raises SavableUpdated. Save writes the chosen schedule to the task and then
 * reloads the controls from it, as Reset does without writing.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelviMex;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.GAPI;
using PelviMex.Utilities.Numeric;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.properties;

namespace wpfview.views.pages.settings {
    /// <summary>
    /// Interaction logic for IncBackgroundScanSettingPane.xaml
    /// </summary>
    public partial class IncBackgroundScanSettingPane : IApplicationSettingPane {
        /// <summary>
        /// Used only for debug traces of the intermediate dates inside nextRun.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof( IncBackgroundScanSettingPane ) );

        /// <summary>
        /// Read once in the constructor, and populateFields, updateSavable and Save all go through
        /// this one object, so it must be assigned before populateFields runs.
        /// </summary>
        private readonly IMeldanixTask backgroundTask;

        public IncBackgroundScanSettingPane() {
            InitializeComponent();

            Name = "BackgroundScan";
            Tag = ElementTagHelper.CreateFromElement( this, UIElementSignificance.PageInitializer );

            // The localized text carries a {BackgroundMon.title} placeholder that is replaced by
            // the localized title; the same substitution recurs for the description, the
            // misconfigured message and the disabled text.
            enableTaskCbxText.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.EnableText" )
                .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );
            frequencyLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Frequency" );
            runonLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Runon" );
            runatLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Runat" );
            nextScanTitle.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.NextScan" );
            descriptionLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Description" )
                .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );

            // The lists must be filled before populateFields, which selects entries in them by
            // index; the run-on list starts as the monthly 1 to 28 list so it matches the default
            // Monthly frequency.
            fillFrequency( frequencyCombo );
            fillMonthlyRunOn( runonCombo );
            fillRunAt( runatCombo );

            backgroundTask = MainController.Instance.Core.DataStore.Settings.ScheduledTask;

            // The selection and check handlers are attached only after this call, so the
            // selections made here raise no events; when Save or Reset call populateFields later,
            // the handlers are attached and do run.
            populateFields();
            updateNextScanValueText();

            // Screen readers get the visible label text as each combo box's accessible name.
            AutomationProperties.SetName( frequencyCombo, frequencyLabel.Text );
            AutomationProperties.SetName( runonCombo, runonLabel.Text );
            AutomationProperties.SetName( runatCombo, runatLabel.Text );

            // Each combo box change recomputes Savable, refreshes the next-scan text and notifies
            // listeners; each tag gives the control a named subpage action that the handlers
            // execute first.
            runonCombo.SelectionChanged += runatCombo_SelectionChanged;
            runonCombo.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "RunOn" ) ), runonCombo );
            runatCombo.SelectionChanged += runonCombo_SelectionChanged;
            runatCombo.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "RunAt" ) ), runatCombo );
            frequencyCombo.SelectionChanged += frequencyCombo_SelectionChanged;
            frequencyCombo.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "Frequency" ) ), frequencyCombo );

            // Checked and Unchecked share one handler, so both directions update the dependent
            // controls.
            enableTaskCbx.Checked += enableTaskCbx_CheckChanged;
            enableTaskCbx.Unchecked += enableTaskCbx_CheckChanged;
            enableTaskCbx.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "EnableCheckBox" ) ), enableTaskCbx );
        }

        /// <summary>
        /// Copies the stored task into the controls; when the task is not correctly configured it
        /// shows the misconfigured message instead and selects a default monthly schedule marked as
        /// Savable.
        /// </summary>
        private void populateFields() {
            // A misconfigured task always shows as unchecked, whatever its Enabled flag says.
            enableTaskCbx.IsChecked = backgroundTask.IsCorrectlyConfigured() && backgroundTask.Enabled;
            messageLabel.Visibility = Visibility.Collapsed;

            if ( backgroundTask.IsCorrectlyConfigured() ) {
                // The schedule combos are editable only while the task is enabled.
                frequencyCombo.IsEnabled = runonCombo.IsEnabled = runatCombo.IsEnabled = backgroundTask.Enabled;

                enableTaskCbx.IsChecked = backgroundTask.Enabled;

                DateTime dateTime = backgroundTask.NextRun;
                // A minimum date means no next run is known, so the combos keep the selections
                // they already have.
                if ( !DateTimeUtility.IsMinDateTime( dateTime ) ) {
                    if ( backgroundTask.Frequency == TaskFrequency.WEEKLY ) {
                        frequencyCombo.SelectedIndex = 0;
                        fillWeeklyRunOn( runonCombo );
                        // DayOfWeek counts from Sunday as 0, matching the order in
                        // fillWeeklyRunOn, and the run-at list has one item per hour starting at
                        // 0, so the hour is the index.
                        runonCombo.SelectedIndex = (int) dateTime.DayOfWeek;
                        runatCombo.SelectedIndex = dateTime.Hour;
                    }
                    if ( backgroundTask.Frequency == TaskFrequency.MONTHLY ) {
                        frequencyCombo.SelectedIndex = 1;
                        fillMonthlyRunOn( runonCombo );
                        // The monthly list only offers days 1 to 28, so a next run on day 29, 30
                        // or 31 has no entry; the last entry (28) is chosen, the message is shown
                        // and the pane is marked Savable.
                        if ( runonCombo.Items.Count < dateTime.Day ) { //ex: repeat the task on the 29th day of each month, but current month doesn't have a 29th day
                            runonCombo.SelectedIndex = runonCombo.Items.Count - 1;
                            messageLabel.Visibility = Visibility.Visible;
                            messageLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Misconfigured" )
                                .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );
                            Savable = true;
                        } else {
                            runonCombo.SelectedIndex = dateTime.Day - 1;
                        }
                        runatCombo.SelectedIndex = dateTime.Hour;
                    }
                    if ( backgroundTask.Frequency == TaskFrequency.QUARTERLY ) {
                        frequencyCombo.SelectedIndex = 2;
                        fillQuarterlyRunOn( runonCombo );
                        // Converts the next run into a zero-based day of its quarter by adding the
                        // lengths of the earlier months of the same quarter. Example: the 10th of
                        // the third month of a quarter whose earlier months have 30 and 31 days
                        // gives 9 + 31 + 30 = 70, which selects day 71.
                        int dayOfQuarterIndex = dateTime.Day - 1;
                        if ( ( dateTime.Month - 1 ) % 3 >= 1 ) {
                            dayOfQuarterIndex += DateTime.DaysInMonth( dateTime.AddMonths( -1 ).Year, dateTime.AddMonths( -1 ).Month );
                        }
                        if ( ( dateTime.Month - 1 ) % 3 >= 2 ) {
                            dayOfQuarterIndex += DateTime.DaysInMonth( dateTime.AddMonths( -2 ).Year, dateTime.AddMonths( -2 ).Month );
                        }
                        // A quarter can have 92 days but the list stops at 90, so indexes 90 and
                        // 91 fall back to the last entry and show the misconfigured message.
                        if ( runonCombo.Items.Count <= dayOfQuarterIndex ) { //ex: task runs on a day of the quarter beyond the listed days
                            runonCombo.SelectedIndex = runonCombo.Items.Count - 1;
                            messageLabel.Visibility = Visibility.Visible;
                            messageLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Misconfigured" )
                                .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );
                            Savable = true;
                        } else {
                            runonCombo.SelectedIndex = dayOfQuarterIndex;
                        }
                        runatCombo.SelectedIndex = dateTime.Hour;
                    }
                    // The frequency list has no last-day entry, so this case shows as Monthly on
                    // day 28, the last listed day; the frequency property then reports MONTHLY.
                    if ( backgroundTask.Frequency == TaskFrequency.MONTHLY_LASTDAY ) {
                        frequencyCombo.SelectedIndex = 1;
                        fillMonthlyRunOn( runonCombo );
                        runonCombo.SelectedIndex = runonCombo.Items.Count - 1;
                        runatCombo.SelectedIndex = dateTime.Hour;
                    }
                }

            } else {
                // No usable task: show the message and preselect a default Monthly schedule.
                messageLabel.Visibility = Visibility.Visible;
                messageLabel.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Misconfigured" )
                    .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );

                frequencyCombo.SelectedIndex = 1;
                // When this application setting is on, the default day and hour are picked at
                // random from the lists; otherwise day 28 is used with index 10, which is the
                // 10:00 entry.
                if ( AppSetting.BACKGROUND_SETTING_STYLE.BoolValue ) {
                    var random = new Random();
                    runonCombo.SelectedIndex = random.Next( runonCombo.Items.Count );
                    runatCombo.SelectedIndex = random.Next( runatCombo.Items.Count );
                } else {
                    runonCombo.SelectedIndex = runonCombo.Items.Count - 1;
                    runatCombo.SelectedIndex = 10;
                }
                // Marked savable so the default can be written even though the user changed
                // nothing.
                Savable = true;
            }
        }

        /// <summary>
        /// Shows either the disabled text or the computed nextRun in long date and time form, and
        /// builds a combined title and value string for OverriddenContent.
        /// </summary>
        private void updateNextScanValueText() {
            DateTime dateTime = nextRun;
            if ( !enableTaskCbx.IsChecked.HasValue || !enableTaskCbx.IsChecked.Value ) {
                nextScanValue.Text = MeldanixLocalization.GetString( "settings.BackgroundMon.Disabled" )
                    .Replace( "{BackgroundMon.title}", MeldanixLocalization.GetString( "settings.BackgroundMon.title" ) );
            } else {
                nextScanValue.Text = dateTime.ToLongDateString() + " " + dateTime.ToLongTimeString();
            }
            nextScanTitle.OverriddenContent = nextScanTitle.Text + " - " + nextScanValue.Text;

            // Italic marks a schedule that differs from the stored task, so Savable must be
            // updated before this is called.
            nextScanValue.FontStyle = Savable ? FontStyles.Italic : FontStyles.Normal;
        }

        /// <summary>
        /// Item order matters: nextRun and frequencyCombo_SelectionChanged switch on the index (0
        /// weekly, 1 monthly, 2 quarterly), while the frequency property reads the Tag.
        /// </summary>
        private static void fillFrequency( Selector selector ) {
            selector.Items.Clear();
            selector.Items.Add( new ComboBoxItem {
                Tag = TaskFrequency.WEEKLY,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Weekly" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = TaskFrequency.MONTHLY,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Monthly" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = TaskFrequency.QUARTERLY,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Quarterly" )
            } );
            selector.SelectedIndex = 1;
        }

        /// <summary>
        /// Each Tag is the DayOfWeek that nextRun reads, and the Sunday-first order makes each
        /// index equal to its DayOfWeek value.
        /// </summary>
        private static void fillWeeklyRunOn( Selector selector ) {
            selector.Items.Clear();
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Sunday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Sunday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Monday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Monday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Tuesday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Tuesday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Wednesday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Wednesday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Thursday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Thursday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Friday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Friday" )
            } );
            selector.Items.Add( new ComboBoxItem {
                Tag = DayOfWeek.Saturday,
                Content = MeldanixLocalization.GetString( "settings.BackgroundMon.Saturday" )
            } );
            selector.SelectedIndex = 0;
        }

        /// <summary>
        /// Day numbers 1 to 28 serve as both Tag and text, so the index is the day minus 1.
        /// </summary>
        private static void fillMonthlyRunOn( Selector selector ) {
            selector.Items.Clear();
            for ( int i = 1; i <= 28; ++i ) {
                selector.Items.Add( new ComboBoxItem {
                    Tag = i,
                    Content = i.ToString()
                } );
            }
            selector.SelectedIndex = 0;
        }

        /// <summary>
        /// Days 1 to 90 of a quarter, counted from the first day of its first month.
        /// </summary>
        private static void fillQuarterlyRunOn( Selector selector ) {
            selector.Items.Clear();
            for ( int i = 1; i <= 90; ++i ) {
                selector.Items.Add( new ComboBoxItem {
                    Tag = i,
                    Content = i.ToString()
                } );
            }
            selector.SelectedIndex = 0;
        }

        /// <summary>
        /// Each Tag is today's date at hour i; nextRun uses only its Hour, so the date part of the
        /// Tag is never used. The text uses the current culture's long time pattern.
        /// </summary>
        private static void fillRunAt( Selector selector ) {
            selector.Items.Clear();
            for ( int i = 0; i < 24; ++i ) {
                DateTime dateTime = DateTime.Today.AddHours( i );
                selector.Items.Add( new ComboBoxItem {
                    Tag = dateTime,
                    Content = dateTime.ToLongTimeString()
                } );
            }
            selector.SelectedIndex = 0;
        }

        /// <summary>
        /// Computes the next run of the selected schedule: it builds the slot in the current week,
        /// month or quarter and moves it one period later when that slot is not after now. It
        /// returns the minimum UTC date while any combo has no selection.
        /// </summary>
        private DateTime nextRun {
            get {
                if ( frequencyCombo.SelectedItem == null ||
                     runonCombo.SelectedItem == null ||
                     runatCombo.SelectedItem == null ) {

                    return DateTimeUtility.GetMinUtcDateTime();
                }
                
                DateTime time = (DateTime) ((ComboBoxItem) runatCombo.SelectedItem).Tag;
                DateTime now = DateTime.Now;
                DateTime result;

                switch ( frequencyCombo.SelectedIndex ) {
                    case 0:
                        //the day of the week
                        var runOnWeeklyRunon = (DayOfWeek) ((ComboBoxItem) runonCombo.SelectedItem).Tag;
                        // Example: now is Wednesday 15:00 and Monday at 10:00 is chosen; Sunday
                        // midnight plus one day plus ten hours gives Monday 10:00 of this week,
                        // which is not after now, so seven days are added.
                        var sunday = now.AddDays( -(int)now.DayOfWeek ).Date; //this gives us the starting day of the week
                        LOG.Debug( string.Format( "sunday: {0}", sunday ) );
                        var runOnDate = sunday.AddDays( (int) runOnWeeklyRunon ); //move to the desired day of the week
                        LOG.Debug( string.Format( "desiredDate: {0}", runOnDate ) );
                        var runOnDateTime = runOnDate.AddHours( time.Hour ); //move to the desired time
                        LOG.Debug( string.Format( "desiredDateTime: {0}", runOnDateTime ) );
                        result = runOnDateTime > now ? runOnDateTime : runOnDateTime.AddDays( 7 );
                        break;
                    case 1:
                        //the day of the month
                        int runOnMonthlyRunon = (int) ((ComboBoxItem) runonCombo.SelectedItem).Tag;
                        // Midnight on day 1 of the current month.
                        var firstDayOfTheMonth = now.AddDays( 1-now.Day ).Date; 
                        LOG.Debug( string.Format( "firstOfMonth: {0}", firstDayOfTheMonth ) );
                        // The clamp to the month length leaves the listed values 1 to 28
                        // unchanged, since every month has at least 28 days. Example: day 28 at
                        // 10:00 while now is the 30th gives the 28th of this month, which is
                        // already past, so AddMonths(1) yields the 28th of next month.
                        var runOnMonthlyDate = firstDayOfTheMonth.AddDays( Math.Min( runOnMonthlyRunon, DateTime.DaysInMonth( firstDayOfTheMonth.Year, firstDayOfTheMonth.Month ) ) -1 );
                        LOG.Debug( string.Format( "desiredDate: {0}", runOnMonthlyDate ) );
                        var runOnMonthlyDateTime = runOnMonthlyDate.AddHours( time.Hour );
                        LOG.Debug( string.Format( "desiredDateTime: {0}", runOnMonthlyDateTime ) );
                        result = runOnMonthlyDateTime > now ? runOnMonthlyDateTime : runOnMonthlyDateTime.AddMonths( 1 );
                        break;
                    case 2:
                        //the day of the quarter
                        int runOnQuarterlyRunon = (int) ((ComboBoxItem) runonCombo.SelectedItem).Tag;
                        // This is the first day of the current month; the next line steps back to
                        // the start of the quarter.
                        var firstDayOfTheQuarter = now.AddDays( 1 - now.Day ).Date;
                        LOG.Debug( string.Format( "firstOfMonth: {0}", firstDayOfTheQuarter ) );
                        // The unary minus binds before %, so the offset is 0, -1 or -2 months.
                        // Example: in May, (5 - 1) % 3 = 1, so the quarter starts on the first of
                        // April and day 45 lands on the 15th of May.
                        var firstMonthOfTheQuarter = firstDayOfTheQuarter.AddMonths( -(firstDayOfTheQuarter.Month - 1) % 3 );
                        LOG.Debug( string.Format( "firstOfQuarter: {0}", firstMonthOfTheQuarter ) );

                        var runOnQuarterlyDate = firstMonthOfTheQuarter.AddDays( runOnQuarterlyRunon - 1 );
                        LOG.Debug( string.Format( "desiredDate: {0}", runOnQuarterlyDate ) );
                        var runOnQuarterlyDateTime = runOnQuarterlyDate.AddHours( time.Hour );
                        LOG.Debug( string.Format( "desiredDateTime: {0}", runOnQuarterlyDateTime ) );
                        result = runOnQuarterlyDateTime > now ? runOnQuarterlyDateTime : runOnQuarterlyDateTime.AddMonths( 3 );
                        break;
                    default:
                        // Reached only if the frequency list held an index other than 0, 1 or 2.
                        throw new Exception( "sanity check" );
                }
                
                return result;
            }
        }

        /// <summary>
        /// Reads the TaskFrequency from the selected item's Tag, falling back to MONTHLY when
        /// nothing is selected.
        /// </summary>
        private TaskFrequency frequency {
            get {
                var item = frequencyCombo.SelectedItem as ComboBoxItem;
                if ( item == null || item.Tag == null ) {
                    return TaskFrequency.MONTHLY;
                }

                return (TaskFrequency) item.Tag;
            }
        }

        /// <summary>
        /// Runs the tagged action first, then recomputes Savable before refreshing the text,
        /// because the italic style in updateNextScanValueText reads Savable.
        /// </summary>
        private void enableTaskCbx_CheckChanged( object sender, RoutedEventArgs e ) {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            updateSavable();
            updateNextScanValueText();

            // A null IsChecked counts as unchecked and disables the schedule combos.
            runatCombo.IsEnabled = runonCombo.IsEnabled = frequencyCombo.IsEnabled =
                enableTaskCbx.IsChecked.HasValue && enableTaskCbx.IsChecked.Value;
            OnSavableUpdated( new SavableUpdateEventArgs( Savable ) );
        }

        private void frequencyCombo_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            // The run-on list depends on the frequency, so it is rebuilt for the new choice;
            // rebuilding resets it to its first entry, which also raises the run-on combo's own
            // selection handler.
            switch ( frequencyCombo.SelectedIndex ) {
                case 0:
                    fillWeeklyRunOn( runonCombo );
                    break;
                case 1:
                    fillMonthlyRunOn( runonCombo );
                    break;
                case 2:
                    fillQuarterlyRunOn( runonCombo );
                    break;
                // -1 means the selection was cleared, so there is nothing to rebuild or report.
                case -1:
                    return;
                default:
                    throw new Exception( "Sanity check" );
            }

            updateSavable();
            updateNextScanValueText();

            OnSavableUpdated( new SavableUpdateEventArgs( Savable ) );
        }

        private void runatCombo_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            updateSavable();
            updateNextScanValueText();

            OnSavableUpdated( new SavableUpdateEventArgs( Savable ) );
        }

        private void runonCombo_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            updateSavable();
            updateNextScanValueText();

            OnSavableUpdated( new SavableUpdateEventArgs( Savable ) );
        }

        /// <summary>
        /// Savable follows the task's own comparison of its stored schedule with the current
        /// nextRun, frequency and check state; it stays false when there is no task.
        /// </summary>
        private void updateSavable() {
            Savable = false;

            if ( backgroundTask == null ) {
                return;
            }

            Savable = backgroundTask.IsChanged( nextRun, frequency, enableTaskCbx.IsChecked.HasValue && enableTaskCbx.IsChecked.Value );
        }

        public bool Savable { get; private set; }
        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;
        private void OnSavableUpdated( SavableUpdateEventArgs e ) {
            if ( SavableUpdated != null )
                SavableUpdated( this, e );
        }

        /// <summary>
        /// Builds the feature flags, records a changed enabled state as a user setting, writes the
        /// schedule by updating or creating the task, then reloads the controls from the task.
        /// </summary>
        public void Save() {
            TaskFeatures f = 0;

            // Allows is added only when the box is not checked; Report is always added.
            if ( !enableTaskCbx.IsChecked.HasValue || !enableTaskCbx.IsChecked.Value ) {
                f = f | TaskFeatures.Allows;
            }

            f = f | TaskFeatures.Report;

            // A null IsChecked counts as false, and the user setting is submitted only when this
            // differs from the task's current Enabled flag.
            bool isChecked = enableTaskCbx.IsChecked.GetValueOrDefault();
            //wants to change the user setting
            if ( backgroundTask.Enabled != isChecked ) {
                //update preferences
                MainController.Instance.Core.DataRedistributor.SubmitData( new PelviMex.AddOn.UserSettingData( "MonthlyScanEnabled", isChecked, !isChecked ) );
            }

            // Savable is cleared only when the update or creation call reports success.
            if ( backgroundTask.Exists() ) {
                if ( backgroundTask.ChangeExisting( nextRun, frequency, f ) ) {
                    Savable = false;
                }
            } else {
                if ( backgroundTask.CreateNew( nextRun, frequency, f ) ) {
                    Savable = false;
                }
            }

            // Reloading shows the task's values after the write rather than the edited selections.
            populateFields();
            updateNextScanValueText();
        }

        /// <summary>
        /// Discards edits by reloading the controls from the task without writing anything.
        /// </summary>
        public void Reset() {
            populateFields();
            updateNextScanValueText();
        }


        public void ScrollToSection( string name ) {
        }
    }
}

/*
 * Shows and edits the schedule of one recurring background task. The constructor localizes the
 * labels, fills the three drop-downs, attaches handlers, loads the task from the SCHEDULED_TASKS
 * setting and then maps the task's next run back onto the drop-downs. Each change a user makes
 * recomputes nextRun and frequency from the current selections, asks the task through IsChanged
 * whether they differ, stores the answer in savable, refreshes the next-scan text and raises
 * SavableUpdated. Save writes the selections into the task, either changing an existing task or
 * creating a new one, and Reset only reloads the fields; both rely on backgroundTask, which
 * Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.taskscheduler;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.advancedtools;
using meldanix.controllers;
using DateTime = System.DateTime;
using TimeSpan = System.TimeSpan;

// ReSharper disable LocalizableElement

namespace formsview.views.pages.advancedtools
{
    internal partial class BackgroundScanSettingPane : UserControl, IApplicationSettingPane
    {
        /// <summary>
        /// Pairs a typed value with its display text; ToString returns the text so the ComboBox
        /// shows it, while nextRun and frequency cast Tag back to a TaskFrequency, DayOfWeek, int
        /// or DateTime depending on which list filled the combo.
        /// </summary>
        private class ComboBoxItem
        {
            private readonly object tag;
            private readonly string display;

            public object Tag { get { return tag; } }
            public string Display { get { return display; } }
            public override string ToString() { return display; }

            public ComboBoxItem(object tag, string display)
            {
                this.tag = tag;
                this.display = display;
            }
        }

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(BackgroundScanSettingPane));
        /// <summary>
        /// Loaded in the constructor and read by populateFields, updateSavable and Save; Dispose
        /// releases it and sets it to null.
        /// </summary>
        private MeldanixTask backgroundTask;
        /// <summary>
        /// True when the selections differ from the task (set by updateSavable) or when
        /// populateFields finds a misconfigured task; Save clears it only if creating or changing
        /// the task returns true.
        /// </summary>
        private bool savable = false;

        public BackgroundScanSettingPane()
        {
            InitializeComponent();
            // The same BACKGROUND_SETTING_STYLE flag also picks the fonts for the checkbox and the
            // next-scan value below.
            if (AppSetting.BACKGROUND_SETTING_STYLE.BoolValue)
                Font = new SmartFont(SmartFontSize.SmallBold).Font;
            
            // The localized text holds a {BackgroundMon.title} placeholder that is replaced with
            // the localized title; the description, misconfigured and disabled texts do the same.
            enableTaskCbx.Text = MeldanixLocalization.GetString("settings.BackgroundMon.EnableText").
                                            Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
            frequencyLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Frequency");
            runonLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Runon");
            runatLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Runat");
            nextScanTitle.Text = MeldanixLocalization.GetString("settings.BackgroundMon.NextScan");
            descriptionLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Description").
                Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
            // Combos carry no visible text of their own, so they reuse their labels' strings as
            // accessible names.
            frequencyCombo.AccessibleName = MeldanixLocalization.GetString("settings.BackgroundMon.Frequency");
            runatCombo.AccessibleName = MeldanixLocalization.GetString("settings.BackgroundMon.Runat");
            runonCombo.AccessibleName = MeldanixLocalization.GetString("settings.BackgroundMon.Runon");

            if (AppSetting.BACKGROUND_SETTING_STYLE.BoolValue)
                enableTaskCbx.SmartFont = new SmartFont(SmartFontSize.SmallBold, SmartFontStyle.Bold);
            else
                enableTaskCbx.SmartFont = new SmartFont(SmartFontStyle.Bold);

            messageLabel.SmartColor = System.Drawing.Color.OrangeRed;

            // The combos are filled before any handler is attached, so the SelectedIndex
            // assignments inside the fill methods trigger none of this pane's handlers.
            fillFrequency(frequencyCombo);
            fillMonthlyRunOn(runonCombo);
            fillRunAt(runatCombo);

            // Handlers are attached before populateFields runs, so its selections do trigger them;
            // in particular, changing the frequency selection refills runonCombo before
            // populateFields picks a day in it.
            enableTaskCbx.CheckedChanged += enableTaskCbx_CheckedChanged;
            frequencyCombo.SelectedIndexChanged += frequencyCombo_SelectedIndexChanged;
            runonCombo.SelectedIndexChanged += runonCombo_SelectedIndexChanged;
            runatCombo.SelectedIndexChanged += runatCombo_SelectedIndexChanged;

            // populateFields calls methods on this task without a null check.
            backgroundTask = MeldanixTask.TaskFromAppSettingString(AppSetting.SCHEDULED_TASKS.StringValue);
            populateFields();
            updateNextScanValueText();
        }

        /// <summary>
        /// Frequency is selected before the run-on day because that selection refills the run-on
        /// list, and a day index set earlier would be lost.
        /// </summary>
        private void populateFields()
        {
            doubleBufferedTableLayoutPanel1.SuspendLayout();
            enableTaskCbx.Checked = true;
            messageLabel.Visible = false;
            if (backgroundTask.IsCorrectlyConfigured())
            {
                // Chained assignment: the three combos are enabled only when the task is enabled,
                // and the checkbox mirrors that state.
                frequencyCombo.Enabled = runonCombo.Enabled = runatCombo.Enabled = enableTaskCbx.Checked = backgroundTask.Enabled;
                var next = backgroundTask.NextRun;
                // A next run of DateTime.MinValue leaves the drop-downs at their current
                // selections.
                if (next != DateTime.MinValue)
                {
                    if (backgroundTask.Frequency == MeldanixTask.TaskFrequency.Weekly)
                    {
                        frequencyCombo.SelectedIndex = 0;
                        // DayOfWeek runs from Sunday = 0, which matches the Sunday-to-Saturday
                        // order of fillWeeklyRunOn.
                        runonCombo.SelectedIndex = (int)next.DayOfWeek;
                        runatCombo.SelectedIndex = next.Hour;
                    }
                    if (backgroundTask.Frequency == MeldanixTask.TaskFrequency.Monthly)
                    {
                        frequencyCombo.SelectedIndex = 1;
                        runonCombo.SelectedIndex = next.Day - 1; // am assuming one-base
                        runatCombo.SelectedIndex = next.Hour;
                    }
                    if (backgroundTask.Frequency == MeldanixTask.TaskFrequency.Quarterly)
                    {
                        frequencyCombo.SelectedIndex = 2;
                        // Converts the date into a day of the quarter by adding the lengths of the
                        // earlier months in the quarter. Example: 10 May, month 5, gives (5-1)%3 =
                        // 1, so 9 + 30 days of April = 39, which selects item "40"; 10 June adds
                        // May and April, giving 9 + 61 = 70.
                        var dayIndex = next.Day - 1; // am assuming one-base
                        if ((next.Month - 1) % 3 >= 1) { dayIndex += DateTime.DaysInMonth(next.AddMonths(-1).Year, next.AddMonths(-1).Month); }
                        if ((next.Month - 1) % 3 >= 2) { dayIndex += DateTime.DaysInMonth(next.AddMonths(-2).Year, next.AddMonths(-2).Month); }
                        // Days past the end of the list (91 or 92) select its last item.
                        runonCombo.SelectedIndex = Math.Min(dayIndex, runonCombo.Items.Count - 1);
                        runatCombo.SelectedIndex = next.Hour;
                    }
                    if (backgroundTask.Frequency == MeldanixTask.TaskFrequency.LastDay)
                    {
                        // A last-day task is shown as Monthly with the final "last day" item (tag
                        // 32) selected; the frequency getter turns that pair back into LastDay.
                        frequencyCombo.SelectedIndex = 1;
                        runonCombo.SelectedIndex = runonCombo.Items.Count - 1;
                        runatCombo.SelectedIndex = next.Hour;
                    }
                }
            }
            else
            {
                messageLabel.Visible = true;
                messageLabel.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Misconfigured").
                    Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
                // For a misconfigured task Monthly is selected, and either a random day and hour
                // or the last day at the hour in item 10 are chosen, depending on the style flag.
                frequencyCombo.SelectedIndex = 1;
                if (AppSetting.BACKGROUND_SETTING_STYLE.BoolValue)
                {
                    var rand = new Random();
                    runonCombo.SelectedIndex = rand.Next(runonCombo.Items.Count);
                    runatCombo.SelectedIndex = rand.Next(runatCombo.Items.Count);
                }
                else
                {
                    runonCombo.SelectedIndex = runonCombo.Items.Count - 1; // LastDayItem
                    // Item 10 of fillRunAt is today plus ten hours.
                    runatCombo.SelectedIndex = 10; // 10am
                }

                // Set after the selections, so the handler calls they trigger cannot clear it,
                // which leaves the proposed defaults ready to save.
                savable = true;
            }
            doubleBufferedTableLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Index order 0 = Weekly, 1 = Monthly, 2 = Quarterly is what nextRun, populateFields and
        /// frequencyCombo_SelectedIndexChanged test by number.
        /// </summary>
        private void fillFrequency(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(new ComboBoxItem(MeldanixTask.TaskFrequency.Weekly, MeldanixLocalization.GetString("settings.BackgroundMon.Weekly")));
            comboBox.Items.Add(new ComboBoxItem(MeldanixTask.TaskFrequency.Monthly, MeldanixLocalization.GetString("settings.BackgroundMon.Monthly")));
            comboBox.Items.Add(new ComboBoxItem(MeldanixTask.TaskFrequency.Quarterly, MeldanixLocalization.GetString("settings.BackgroundMon.Quarterly")));
            comboBox.SelectedIndex = 1;
        }

        private void fillWeeklyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Sunday, MeldanixLocalization.GetString("settings.BackgroundMon.Sunday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Monday, MeldanixLocalization.GetString("settings.BackgroundMon.Monday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Tuesday, MeldanixLocalization.GetString("settings.BackgroundMon.Tuesday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Wednesday, MeldanixLocalization.GetString("settings.BackgroundMon.Wednesday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Thursday, MeldanixLocalization.GetString("settings.BackgroundMon.Thursday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Friday, MeldanixLocalization.GetString("settings.BackgroundMon.Friday")));
            comboBox.Items.Add(new ComboBoxItem(DayOfWeek.Saturday, MeldanixLocalization.GetString("settings.BackgroundMon.Saturday")));
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Items 0 to 30 carry tags 1 to 31 and item 31 carries 32 for the last day; nextRun clamps
        /// any tag to the month's length, so 32 lands on the last day.
        /// </summary>
        private void fillMonthlyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            for (int i = 1; i <= 31; i++)
                comboBox.Items.Add(new ComboBoxItem(i, i.ToString()));
            comboBox.Items.Add(new ComboBoxItem(32, MeldanixLocalization.GetString("settings.BackgroundMon.LastDay")));
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Tags 1 to 90 count days from the first day of the quarter.
        /// </summary>
        private void fillQuarterlyRunOn(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            for (int i = 1; i <= 90; i++)
                comboBox.Items.Add(new ComboBoxItem(i, i.ToString()));
            comboBox.SelectedIndex = 0;
        }
    
        /// <summary>
        /// Each tag is today at hour i; only its Hour is used later, and the display follows the
        /// current culture's long time format.
        /// </summary>
        private void fillRunAt(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            for (int i = 0; i < 24; i++)
            {
                var dt = DateTime.Today.AddHours(i);
                comboBox.Items.Add(new ComboBoxItem(dt, dt.ToLongTimeString()));
            }
            comboBox.SelectedIndex = 0;
        }

        ///<summary>Compute the date of the next run based on the scheduling drop-downs.</summary>
        private DateTime nextRun
        {
            get
            {
                // Returns DateTime.MinValue only when all three conditions hold; in every other
                // case the selected items are cast below.
                if (frequencyCombo.SelectedIndex < 0 && runonCombo.SelectedIndex < 1 && runatCombo.SelectedIndex < 1)
                    return DateTime.MinValue;
                DateTime ret;
                var runAtTag = (DateTime)((ComboBoxItem)runatCombo.SelectedItem).Tag;
                var now = DateTime.Now;
                if (frequencyCombo.SelectedIndex == 0)
                {
                    // need to compute a week-date and then apply the hour
                    var runOnTag = (DayOfWeek)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    // Example: now is Wednesday 14:00 (3), run on Monday (1) at 10:00. Monday
                    // 10:00 of this week is already past, so seven days are added and the next
                    // Monday is returned.
                    var nowOfWeek = (int)now.DayOfWeek;
                    var thisSunday = now.AddDays(-nowOfWeek).Date;
                    LOG.Debug(string.Format("sunday: {0}", thisSunday));
                    var desiredDate = thisSunday.AddDays((int)runOnTag);
                    LOG.Debug(string.Format("desiredDate: {0}", desiredDate));
                    var desiredDateTime = desiredDate.AddHours(runAtTag.Hour);
                    LOG.Debug(string.Format("desiredDateTime: {0}", desiredDateTime));
                    ret = desiredDateTime > now ? desiredDateTime : desiredDateTime.AddDays(7.0);
                }
                else if (frequencyCombo.SelectedIndex == 1)
                {
                    // monthly; need to compute a date in this month and then apply the hour
                    var runOnTag = (int)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    // Moves back to day 1 of the current month at midnight, e.g. on the 17th it
                    // adds -16 days.
                    var firstOfMonth = now.AddDays(1 - now.Day).Date;
                    LOG.Debug(string.Format("firstOfMonth: {0}", firstOfMonth));
                    // Clamps the chosen day to this month's length, so 31 in a 30-day month
                    // becomes the 30th and tag 32 becomes the last day.
                    var desiredDate = firstOfMonth.AddDays((Math.Min(runOnTag, DateTime.DaysInMonth(firstOfMonth.Year, firstOfMonth.Month)) - 1));
                    LOG.Debug(string.Format("desiredDate: {0}", desiredDate));
                    var desiredDateTime = desiredDate.AddHours(runAtTag.Hour);
                    LOG.Debug(string.Format("desiredDateTime: {0}", desiredDateTime));
                    // If this month's run time has passed, AddMonths keeps the day number and
                    // lowers it only when the next month is shorter.
                    ret = desiredDateTime > now ? desiredDateTime : desiredDateTime.AddMonths(1);
                }
                else if (frequencyCombo.SelectedIndex == 2)
                {
                    // quarterly; need to compute a "quarter-date" and then apply the hour
                    var runOnTag = (int)((ComboBoxItem)runonCombo.SelectedItem).Tag;
                    var firstOfMonth = now.AddDays(1 - now.Day).Date;
                    LOG.Debug(string.Format("firstOfMonth: {0}", firstOfMonth));
                    // Steps back to the first month of the quarter, e.g. May: (5-1)%3 = 1, so
                    // April 1.
                    var firstOfQuarter = firstOfMonth.AddMonths(-((firstOfMonth.Month - 1) % 3));
                    LOG.Debug(string.Format("firstOfQuarter: {0}", firstOfQuarter));
                    // Tag 40 from April 1 adds 39 days, giving May 10, the inverse of the
                    // quarterly branch of populateFields.
                    var desiredDate = firstOfQuarter.AddDays((runOnTag - 1));
                    LOG.Debug(string.Format("desiredDate: {0}", desiredDate));
                    var desiredDateTime = desiredDate.AddHours(runAtTag.Hour);
                    LOG.Debug(string.Format("desiredDateTime: {0}", desiredDateTime));
                    // A passed quarter date moves three months later, keeping the day number as
                    // AddMonths does.
                    ret = desiredDateTime > now ? desiredDateTime : desiredDateTime.AddMonths(3);
                }
                else
                {
                    throw new Exception("sanity check");
                }
                return ret;
            }
        }

        ///<summary>Compute the frequency, possibly promoting monthly to last-day-of-month based upon selection of Day 32.</summary>
        private MeldanixTask.TaskFrequency frequency
        {
            get
            {
                // The last item of the monthly list turns Monthly into LastDay, so Save and
                // IsChanged see the right frequency.
                var ret = (MeldanixTask.TaskFrequency)((ComboBoxItem)frequencyCombo.SelectedItem).Tag;
                if (ret == MeldanixTask.TaskFrequency.Monthly && runonCombo.SelectedIndex == runonCombo.Items.Count - 1) { ret = MeldanixTask.TaskFrequency.LastDay; }
                return ret;
            }
        }

        #region UIEvents

        private void enableTaskCbx_CheckedChanged(object sender, EventArgs e)
        {
            // updateSavable runs first because updateNextScanValueText picks its italic font from
            // savable.
            updateSavable();
            updateNextScanValueText();
            frequencyCombo.Enabled = runonCombo.Enabled = runatCombo.Enabled = enableTaskCbx.Checked;
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void frequencyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilling resets the run-on selection to the first item, so a day chosen for one
            // frequency is not carried into another list.
            if (frequencyCombo.SelectedIndex == 0)
                fillWeeklyRunOn(runonCombo);
            else if (frequencyCombo.SelectedIndex == 1)
                fillMonthlyRunOn(runonCombo);
            else if (frequencyCombo.SelectedIndex == 2)
                fillQuarterlyRunOn(runonCombo);
            else
                throw new ApplicationException("Sanity check");
            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void runonCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void runatCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateSavable();
            updateNextScanValueText();
            OnSavableUpdated(new SavableUpdateEventArgs(savable));
        }

        private void updateNextScanValueText()
        {
            // Computed even when the task is disabled, in which case the text shows the disabled
            // message instead.
            var nowDateTime = nextRun;
            if (!enableTaskCbx.Checked)
                nextScanValue.Text = MeldanixLocalization.GetString("settings.BackgroundMon.Disabled").
                    Replace("{BackgroundMon.title}", MeldanixLocalization.GetString("settings.BackgroundMon.title"));
            else
                nextScanValue.Text = nowDateTime.ToLongDateString() + " " + nowDateTime.ToLongTimeString();
            if (AppSetting.BACKGROUND_SETTING_STYLE.BoolValue)
            {
                // Italic marks a next run that differs from the saved task.
                if (savable)
                    nextScanValue.SmartFont = new SmartFont(SmartFontSize.SmallBold, SmartFontStyle.Italic);
                else
                    nextScanValue.SmartFont = new SmartFont(SmartFontSize.SmallBold);
            }
            else
            {
                if (savable)
                    nextScanValue.SmartFont = new SmartFont(SmartFontStyle.Italic);
                else
                    nextScanValue.SmartFont = new SmartFont();
            }
        }

        private void updateSavable()
        {
            savable = false;
            // With no task, savable stays false.
            if (backgroundTask != null)
                savable = backgroundTask.IsChanged(nextRun, frequency, enableTaskCbx.Checked);
        }
        #endregion

        #region IApplicationSettingPane Members
        public bool Savable { get { return savable; } }
        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;
        protected void OnSavableUpdated(SavableUpdateEventArgs e)
        {
            // Raised by every handler after savable is recomputed, passing its current value.
            if (SavableUpdated != null)
                SavableUpdated(this, e);
        }

        public void Save()
        {
            // Features start empty; Disabled is added when the checkbox is cleared, and the second
            // flag depends on the customization manager.
            MeldanixTask.TaskFeatures features = 0;
            if (!enableTaskCbx.Checked) features |= MeldanixTask.TaskFeatures.Disabled;
            if (!(MainController.Instance.CustomizationManager.IsHP)) features |= MeldanixTask.TaskFeatures.IsTorritix;
            // An existing task is changed in place, otherwise a new one is created; on failure
            // savable stays as it was.
            if (backgroundTask.Exists())
            {
                if (backgroundTask.ChangeExisting(nextRun, frequency, features))
                    savable = false;
            }
            else
            {
                if (backgroundTask.CreateNew(nextRun, frequency, features))
                    savable = false;
            }
            // Fields are reloaded from backgroundTask so the drop-downs show the stored schedule
            // afterwards.
            populateFields();
            updateNextScanValueText();
        }

        public void Reset()
        {
            // Discards unsaved edits by reloading the drop-downs from backgroundTask; the handlers
            // this triggers recompute savable.
            populateFields();
            updateNextScanValueText();
        }
        #endregion
    }
}

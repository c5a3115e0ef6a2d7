/*
 * Lets a user edit an instrument power schedule and its sleep, wake and conditioning methods, as a
 * WinForms control. The schedule type picked in the combo box decides which editors are visible:
 * two time editors for the simpler patterns, or a per-day table for custom schedules. The Schedule
 * property converts between those editors and a list of PowerOptionDay entries in both directions.
 * A caller hands in a GCContextualMethod with SetConfigSettings before any edit button is used,
 * and reads the object back with GetConfigSettings, since an accepted edit may replace it. Each
 * edit button opens a modal SleepMethodHost; its requests go out through RequestResponse, and
 * replies come back through ReturnedRequestResponse while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class SleepSchedule : UserControl
    {
        /// <summary>
        /// Shared by the three edit handlers. Each dialog is seeded with its XML, and an accepted
        /// dialog replaces it, so SetConfigSettings must be called before any edit button is
        /// clicked.
        /// </summary>
        private GCContextualMethod m_config = null;
        /// <summary>
        /// Holds the open dialog only between its creation and disposal in an edit handler.
        /// ReturnedRequestResponse routes replies through it and does nothing while it is null.
        /// </summary>
        private SleepMethodHost mth = null;
        public SleepSchedule()
        {
            InitializeComponent();
            // The designer code fills the combo with three resource strings. Clearing them leaves
            // only PowerScheduleComboBoxItem entries, which the SleepMode setter needs because it
            // casts every item.
            cmbPowerMode.Items.Clear();
            // Both handlers are attached before the items are added, so selecting index 0 below
            // already runs the visibility switch and lays out the panels for the first schedule
            // type.
            chkLastBeforeSleep.CheckedChanged += chkLastBeforeSleep_CheckedChanged;
            cmbPowerMode.SelectedIndexChanged += cmbPowerMode_SelectedIndexChanged;
            PowerScheduleComboBoxItem[] combo = PowerSchedule.GetPowerComboItems();
            // A null list leaves the combo empty. SleepMode then reports Custom, and the Schedule
            // getter reads the per-day table.
            if (combo != null)
            {
                cmbPowerMode.Items.AddRange(combo);
                cmbPowerMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This method permits configuring the control with the contextual method to work with.
        /// </summary>
        /// <param name="config">The contextual method.</param>
        public void SetConfigSettings(GCContextualMethod config)
        {
            //  keep a reference.
            m_config = config;
            //  At this point the flags are not used, and should be used just for UI stuff,
            //  i.e. enable/disable methods or the edit button.
            m_config.configuration.ConditioningMethodChanged = false;
            m_config.configuration.SleepMethodChanged = false;
            m_config.configuration.WakeMethodChanged = false;
        }

        /// <summary>
        /// Returns the contextual method *modified* by the user.
        /// It must be retrieved after a successfull ShowDialog.
        /// </summary>
        /// <returns></returns>
        public GCContextualMethod GetConfigSettings()
        {
            // After an accepted edit dialog this is a different instance from the one passed to
            // SetConfigSettings, so callers must read the result here rather than keep their own
            // reference.
            return m_config;
        }

        #region Notebook wrapper

        /// <summary>
        /// Returns the Icon used in the Notebook.
        /// </summary>
        public static Image TabIcon
        {
            // Static, so a host can get the tab image without creating the control.
            get { return i18N.Agilent_Eco_Label___16x16___24___Trans; }
        }

        #endregion Notebook wrapper

        #region Wake option panel

        /// <summary>
        /// Setting this fires the check box's CheckedChanged only when the value actually changes;
        /// that handler enables or disables the wake edit button.
        /// </summary>
        public bool WakeToActiveMethod
        {
            get { return chkLastBeforeSleep.Checked; }
            set { chkLastBeforeSleep.Checked = value; }
        }

        /// <summary>
        /// Raised with the sync button as sender and the click's arguments. The control does
        /// nothing else toward the clocks.
        /// </summary>
        public event EventHandler SyncClocks;

        /// <summary>
        /// Re-lays out the editors whenever the schedule type changes, including when the SleepMode
        /// or Schedule setters select an item. A null or non-schedule selection leaves the layout
        /// as it was.
        /// </summary>
        private void cmbPowerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            PowerScheduleComboBoxItem cboItem = cmbPowerMode.SelectedItem as PowerScheduleComboBoxItem;
            if (cboItem == null)
            {
                return;
            }
            switch (cboItem.ScheduleType)
            {
                case PowerScheduleType.Workweek:
                    // workweek style has separate times for weekdays and weekend
                    powerOptionTable1.Visible = false;
                    grpWeekdays.Text = i18N.ScheduleWeekdays;
                    grpWeekdays.Visible = true;
                    grpWeekend.Visible = true;
                    pnlMethodSelection.Visible = true;
                    break;
                // Daily and Weekly share one editor, powerOption1, and keep the weekend group
                // hidden; only the group title differs.
                case PowerScheduleType.Daily:
                case PowerScheduleType.Weekly:
                    powerOptionTable1.Visible = false;
                    if (cboItem.ScheduleType == PowerScheduleType.Daily)
                    {
                        // daily style has same sleep and wake for each day
                        grpWeekdays.Text = i18N.ScheduleDaily;
                    }
                    else
                    {
                        // weekly style only runs on weekdays
                        grpWeekdays.Text = i18N.ScheduleWeekdays;
                    }
                    grpWeekdays.Visible = true;
                    grpWeekend.Visible = false;
                    pnlMethodSelection.Visible = true;
                    break;
                // Only the per-day table is shown, so the Schedule getter reads the table instead
                // of the two time editors.
                case PowerScheduleType.Custom:
                    // custom style allows defining any arbitrary schedule
                    grpWeekdays.Visible = false;
                    grpWeekend.Visible = false;
                    powerOptionTable1.Visible = true;
                    pnlMethodSelection.Visible = true;
                    break;
                // AlwaysOn and any type not listed above hide every time editor and the method
                // panel as well.
                default:
                    grpWeekdays.Visible = false;
                    grpWeekend.Visible = false;
                    powerOptionTable1.Visible = false;
                    pnlMethodSelection.Visible = false;
                    break;
            }
        }

        private void chkLastBeforeSleep_CheckedChanged(object sender, EventArgs e)
        {
            // wake with active method requires editing of the wake method
            btnWakeEdit.Enabled = !chkLastBeforeSleep.Checked;
        }

        internal InstrumentSchedule.WakeOptions WakeUpOptions
        {
            get
            {
                // Builds a new WakeOptions from the two check boxes on each read.
                return new InstrumentSchedule.WakeOptions()
                {
                    RunConditioning = chkConditioningRun.Checked,
                    WakeToActive = chkLastBeforeSleep.Checked
                };
            }
            set
            {
                chkLastBeforeSleep.Checked = value.WakeToActive;
                chkConditioningRun.Checked = value.RunConditioning;
                // Set directly because CheckedChanged does not fire when the box already holds the
                // value, which would leave the edit button out of step with the check box.
                btnConditioningEdit.Enabled = value.RunConditioning;
            }
        }

        public IEnumerable<PowerOptionDay> Schedule
        {
            get
            {
                // Builds seven days from the visible editors according to SleepMode. Example in
                // Workweek: a weekday editor of 07:00/19:00 and a weekend editor of 09:00/12:00
                // give Monday to Friday at 07:00/19:00 and Saturday and Sunday at 09:00/12:00.
                switch (this.SleepMode)
                {
                    case PowerScheduleType.Custom:
                        return powerOptionTable1.Schedule;
                    case PowerScheduleType.AlwaysOn:
                        // An empty list stands for the schedule with no sleep or wake times.
                        return new PowerOptionDay[0];
                    case PowerScheduleType.Daily: // daily style has same sleep and wake for each day
                        return new PowerOptionDay[]
                        {
                            new PowerOptionDay(DayOfWeek.Sunday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Monday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Tuesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Wednesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Thursday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Friday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Saturday, true, powerOption1.Wake, true, powerOption1.Sleep),
                        };
                    case PowerScheduleType.Workweek: // workweek style has separate times for weekdays and weekend
                        return new PowerOptionDay[]
                        {
                            new PowerOptionDay(DayOfWeek.Sunday, true, powerOption2.Wake, true, powerOption2.Sleep),
                            new PowerOptionDay(DayOfWeek.Monday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Tuesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Wednesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Thursday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Friday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Saturday, true, powerOption2.Wake, true, powerOption2.Sleep),
                        };
                    // Saturday and Sunday reuse the weekday editor's times but pass both boolean
                    // flags as false, while every other pattern built here passes true.
                    case PowerScheduleType.Weekly: // weekly style has same sleep and wake for each weekday
                        // note weekly style assumes sleeping on the weekend
                        return new PowerOptionDay[]
                        {
                            new PowerOptionDay(DayOfWeek.Sunday, false, powerOption1.Wake, false, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Monday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Tuesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Wednesday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Thursday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Friday, true, powerOption1.Wake, true, powerOption1.Sleep),
                            new PowerOptionDay(DayOfWeek.Saturday, false, powerOption1.Wake, false, powerOption1.Sleep),
                        };
                }
                // Reached only for a type that none of the cases covers, so callers of the getter
                // must handle null.
                return null;
            }
            set
            {
                // A null value is ignored and leaves the table, both editors and the mode as they
                // were.
                if (value != null)
                {
                    // default
                    powerOptionTable1.Schedule = value;
                    // detect schedule mode
                    PowerOptionDay[] prog = value.ToArray();
                    // The table always receives the full list first. The two editors are then
                    // filled by detected type, Monday seeding the weekday editor and Saturday the
                    // weekend editor, and setting SleepMode last runs the visibility switch for
                    // that type.
                    PowerScheduleType mode = InstrumentSchedule.DetermineType(prog);
                    // update UI
                    switch (mode)
                    {
                        case PowerScheduleType.AlwaysOn: // no schedule
                            PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Monday);
                            // Both editors are zeroed for a schedule that has no times.
                            powerOption1.Wake = powerOption2.Wake = TimeSpan.Zero;
                            powerOption1.Sleep = powerOption2.Sleep = TimeSpan.Zero;
                            break;
                        case PowerScheduleType.Workweek: // weekday and weekend have different times
                            var workweek = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Monday);
                            powerOption1.Wake = workweek.WakeTime;
                            powerOption1.Sleep = workweek.SleepTime;
                            var wkend = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Saturday);
                            powerOption2.Wake = wkend.WakeTime;
                            powerOption2.Sleep = wkend.SleepTime;
                            break;
                        // The weekend editor is filled from Saturday here too, although Weekly
                        // hides its group and the getter never reads it.
                        case PowerScheduleType.Weekly: // always sleep/wake same time on weekdays
                            var weekday = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Monday);
                            powerOption1.Wake = weekday.WakeTime;
                            powerOption1.Sleep = weekday.SleepTime;
                            var weekend = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Saturday);
                            powerOption2.Wake = weekend.WakeTime;
                            powerOption2.Sleep = weekend.SleepTime;
                            break;
                        case PowerScheduleType.Daily: // weekday and weekend times are the same
                            // Both editors receive Monday's times, so the weekend editor matches
                            // the weekday one.
                            var everyDay = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Monday);
                            powerOption1.Wake = powerOption2.Wake = everyDay.WakeTime;
                            powerOption1.Sleep = powerOption2.Sleep = everyDay.SleepTime;
                            break;
                        case PowerScheduleType.Custom:
                        default:
                            // A custom schedule without exactly seven days leaves both time
                            // editors untouched; only the selected mode is updated before returning.
                            if (value.Count() != 7)
                            {
                                this.SleepMode = mode;
                                return;
                            }
                            // else do guess anyway
                            var custom1 = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Monday);
                            // With seven entries, Monday and Saturday seed the two editors, so a
                            // later switch to a simpler type starts from the table's values.
                            powerOption1.Wake = custom1.WakeTime;
                            powerOption1.Sleep = custom1.SleepTime;
                            var custom2 = PowerOptionDay.FindDayInSchedule(prog, DayOfWeek.Saturday);
                            powerOption2.Wake = custom2.WakeTime;
                            powerOption2.Sleep = custom2.SleepTime;
                            break;
                    }
                    this.SleepMode = mode;
                }
                // end if not null
            }
        }

        public PowerScheduleType SleepMode
        {
            get
            {
                // Falls back to Custom when nothing is selected, which makes the Schedule getter
                // read the per-day table.
                PowerScheduleComboBoxItem curr = cmbPowerMode.SelectedItem as PowerScheduleComboBoxItem;
                if (curr != null)
                    return curr.ScheduleType;
                return PowerScheduleType.Custom;
            }
            set
            {
                // Selects the first item with a matching type, which runs
                // cmbPowerMode_SelectedIndexChanged. With no match, the selection and the layout
                // stay unchanged.
                foreach (PowerScheduleComboBoxItem item in cmbPowerMode.Items)
                {
                    if (item.ScheduleType == value)
                    {
                        cmbPowerMode.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        #endregion Wake option panel

        #region Methods panel

        private void btnWakeEdit_Click(object sender, EventArgs e)
        {
            // Opens the wake editor modally, with the current contextual method's XML as both
            // configuration and method settings. An OK or Yes result replaces m_config with the
            // dialog's method, and the wake flag is set afterwards.
            mth = new SleepMethodHost();
            mth.RequestResponse += new RequestResponseEventHandler(mth_RequestResponse);
            mth.SetMode(SleepMethodHost.HostMode.WAKE);
            mth.SetConfigSettings(m_config.PutToXml());
            mth.SetMethodSettings(m_config.PutToXml());
            DialogResult result = mth.ShowDialog();
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                m_config = mth.GetMethod();
            }
            m_config.configuration.WakeMethodChanged = true;
            mth.Dispose();
            // Cleared after disposal so ReturnedRequestResponse stops forwarding replies to a
            // closed dialog.
            mth = null;
        }

        private void btnSleepEdit_Click(object sender, EventArgs e)
        {
            // Same sequence as the wake editor, in sleep mode, setting the sleep flag.
            mth = new SleepMethodHost();
            mth.RequestResponse += new RequestResponseEventHandler(mth_RequestResponse);
            mth.SetMode(SleepMethodHost.HostMode.SLEEP);
            mth.SetConfigSettings(m_config.PutToXml());
            mth.SetMethodSettings(m_config.PutToXml());
            DialogResult result = mth.ShowDialog();
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                m_config = mth.GetMethod();
            }
            m_config.configuration.SleepMethodChanged = true;
            mth.Dispose();
            mth = null;
        }


        /// <summary>
        /// Carries requests from the open dialog out to this control's host; the reply has to come
        /// back through ReturnedRequestResponse.
        /// </summary>
        internal event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// Handles the Rapid Control response to the request.
        /// </summary>
        /// <param name="xmlResponse">The xml response from Rapid Control</param>
        internal void ReturnedRequestResponse(string xmlResponse)
        {
            // Replies that arrive while no dialog is open are dropped.
            if (mth != null)
                mth.ReturnedRequestResponse(xmlResponse);
        }

        private void btnConditioningEdit_Click(object sender, EventArgs e)
        {
            // Same sequence in conditioning mode. It also detaches the forwarding handler before
            // disposing the dialog; removal works because an equal delegate for the same method
            // and target is passed.
            mth = new SleepMethodHost();
            mth.RequestResponse += new RequestResponseEventHandler(mth_RequestResponse);
            mth.SetMode(SleepMethodHost.HostMode.CONDITIONING);
            mth.SetConfigSettings(m_config.PutToXml());
            mth.SetMethodSettings(m_config.PutToXml());
            DialogResult result = mth.ShowDialog();
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                m_config = mth.GetMethod();
            }
            m_config.configuration.ConditioningMethodChanged = true;
            mth.RequestResponse -= new RequestResponseEventHandler(mth_RequestResponse);
            mth.Dispose();
            mth = null;
        }

        /// <summary>
        /// Dispatch the data.
        /// </summary>
        /// <param name="xmlData"></param>
        private void mth_RequestResponse(string xmlData)
        {
            // With no subscriber, the dialog's request is not passed on.
            if (RequestResponse != null)
                RequestResponse(xmlData);
        }

        private void chkConditioningRun_CheckedChanged(object sender, EventArgs e)
        {
            // The conditioning edit button can be used only while the conditioning run box is
            // checked. This handler is attached in the designer code rather than the constructor.
            btnConditioningEdit.Enabled = chkConditioningRun.Checked;
        }

        private void btnSyncClocks_Click(object sender, EventArgs e)
        {
            // A click with no subscriber does nothing.
            if (SyncClocks != null)
            {
                SyncClocks(sender, e);
            }
        }

        #endregion Methods panel

    }
}

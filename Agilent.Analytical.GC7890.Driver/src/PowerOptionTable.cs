/*
 * Shows a weekly wake/sleep schedule as a grid with one row per day, ordered so the first row is
 * the current UI culture's first day of the week. The Schedule setter reorders the incoming days
 * with SortWeek and writes each row with its position in that week; the getter reads the rows back
 * and turns each position into a DayOfWeek with DetermineDayOfWeek, so both directions depend on
 * the same first day. The cell event handlers open the time editor on one click, commit check box
 * and time edits at once, and keep each time cell's Enabled flag in step with the check box beside
 * it. Header painting draws a sun or moon icon in front of the wake and sleep time headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Agilent.Analytical.GC7890.GCModel;
using System.Drawing;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class PowerOptionTable : UserControl
    {
        /// <summary>
        /// Loaded once from the i18N resources and shared by every instance of the control; these
        /// are drawn into the wake and sleep time column headers.
        /// </summary>
        private static Image SunImage = i18N.sun;   
        private static Image MoonImage = i18N.moon;

        /// <summary>
        /// Wires the grid's cell events here in code; the handlers rely on the column fields
        /// created by InitializeComponent.
        /// </summary>
        public PowerOptionTable()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the grid and its default cell style only
            // exist after it runs. The color is captured once, so a later change to the grid's
            // ForeColor does not reach the header text.
            textbrush = new SolidBrush(dgvPowerOptions.DefaultCellStyle.ForeColor);

            dgvPowerOptions.CellClick += new DataGridViewCellEventHandler(dgvPowerOptions_CellClick);
            dgvPowerOptions.CellPainting += new DataGridViewCellPaintingEventHandler(dgvPowerOptions_CellPainting);
            dgvPowerOptions.CellValueChanged += new DataGridViewCellEventHandler(dgvPowerOptions_CellValueChanged);
            // Together with the CellValueChanged handler, this makes a check box click change the
            // time cell's state immediately instead of when the cell loses focus.
            dgvPowerOptions.CurrentCellDirtyStateChanged += new EventHandler(dgvPowerOptions_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// The header brush is created in the constructor and is not held by the components
        /// container, so it has to be released here on its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (textbrush != null)
                {
                    textbrush.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the time picker editor with a single click on a time cell instead of the usual
        /// select-then-click.
        /// </summary>
        private void dgvPowerOptions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row or column index -1 means a header was clicked, and indexing Rows with -1 would
            // throw, so those clicks are skipped first.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvPowerOptions.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewTimePickerCell)
            {
                dgvPowerOptions.CurrentCell = dgvPowerOptions.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The cell is made current before BeginEdit, because BeginEdit always acts on the
                // current cell; true asks for the cell content to be selected.
                dgvPowerOptions.BeginEdit(true);
            }
        }

        /// <summary>
        /// A DataGridView holds check box and editor changes as dirty and raises CellValueChanged
        /// only after commit, normally when the cell is left.
        /// </summary>
        private void dgvPowerOptions_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvPowerOptions.CurrentCell is DataGridViewCheckBoxCell ||
                dgvPowerOptions.CurrentCell is DataGridViewTimePickerCell)
            {
                // Committing here raises CellValueChanged right away, so the matching time cell is
                // enabled or disabled as soon as the box is ticked.
                dgvPowerOptions.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Enables or disables the time cell in the same row when a wake or sleep check box
        /// changes; changes in any other column are ignored.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Supressing message as it cant happen")]
        private void dgvPowerOptions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == clmSetWakeMethod.Index)
            {
                // The as cast keeps this branch quiet if the cell in that column is not a check
                // box.
                DataGridViewCheckBoxCell ckbSetWakeMethod = dgvPowerOptions.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                if (ckbSetWakeMethod != null)
                {
                    // The time cell is found by the time column's index, not by an offset from the
                    // check box column, so reordering columns in the designer keeps the pairing.
                    DataGridViewTimePickerCell timeTime = dgvPowerOptions.Rows[e.RowIndex].Cells[clmWaketime.Index] as DataGridViewTimePickerCell;
                    if (timeTime != null)
                    {
                        // The check box value is cast straight to bool, so the cell must hold a
                        // bool here; the setter always puts one there.
                        timeTime.Enabled = (bool)ckbSetWakeMethod.Value;
                        timeTime.Value = timeTime.Value;
                        // The cell is repainted explicitly so the new enabled state shows at once.
                        dgvPowerOptions.InvalidateCell(timeTime);
                    }
                }
            }           
            else if (e.ColumnIndex == clmSetSleepMethod.Index)
            {
                DataGridViewCheckBoxCell ckbSetSleepMethod = dgvPowerOptions.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                if (ckbSetSleepMethod != null)
                {
                    DataGridViewTimePickerCell timeSleep = dgvPowerOptions.Rows[e.RowIndex].Cells[clmSleepTime.Index] as DataGridViewTimePickerCell;
                    if (timeSleep != null)
                    {
                        // Same pairing as the wake branch: the sleep check box drives the Enabled
                        // flag of the sleep time cell in its row.
                        timeSleep.Enabled = (bool)ckbSetSleepMethod.Value;
                        dgvPowerOptions.InvalidateCell(timeSleep);
                    }
                }
            }
        }

        /// <summary>
        /// Custom paints only the column header row; data cells fall through to the grid's normal
        /// painting because e.Handled stays false for them.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Supressing message as code cant throw in practice")]
        private void dgvPowerOptions_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == clmWaketime.Index)
                {                    
                    e = DrawCellHeader(SunImage, e);                 
                }
                else if (e.ColumnIndex == clmSleepTime.Index)
                {                                 
                    e = DrawCellHeader(MoonImage, e);                    
                }
                else
                {
                    // The other header cells are still drawn by hand with no icon, so all headers
                    // share the same font, brush and text offset.
                    e = DrawCellHeader(null, e);
                }
            }
        }

        /// <summary>
        /// Paints a header cell by hand and marks the event handled; the same event args object is
        /// returned.
        /// </summary>
        private DataGridViewCellPaintingEventArgs DrawCellHeader(Image img, DataGridViewCellPaintingEventArgs e)
        {          
            // False leaves out the selection highlight, so the header background looks the same
            // whether or not its column is selected.
            e.PaintBackground(e.CellBounds, false);
            Rectangle r;
            // Copy of the cell bounds that is moved and shrunk into the text area, leaving
            // CellBounds itself untouched for the image position.
            r = new Rectangle(e.CellBounds.Location, e.CellBounds.Size);           
            if (img != null)
            {
                // Offset plus Inflate move the text 18 pixels right and 3 down and make it 18
                // pixels narrower. Example: bounds at X 100 with width 80 become X 109, then X 118
                // with width 62, just past the 16-pixel icon drawn from X 101 to 116.
                r.Offset(9, 3);               
                r.Inflate(-9, 0);
                // The icon is drawn at a fixed 16 by 16 pixels, whatever size the resource image
                // has.
                e.Graphics.DrawImage(img, e.CellBounds.X + 1, e.CellBounds.Y + 3, 16, 16);
                e.Graphics.DrawString(e.Value.ToString(), dgvPowerOptions.DefaultCellStyle.Font, textbrush, r);
            }
            else
            {
                // Without an icon the text only gets a small inset of 1 pixel right and 3 down.
                r.Offset(1, 3);
                e.Graphics.DrawString(e.Value.ToString(), dgvPowerOptions.DefaultCellStyle.Font, textbrush, r);
            }
           
           
            // Without this the grid would run its own header painting afterwards and draw over the
            // custom header.
            e.Handled = true;
            return e;
        }

        /// <summary>
        /// The schedule is exchanged as one PowerOptionDay per row. The hidden day index column is
        /// the link back to the day of the week.
        /// </summary>
        public IEnumerable<PowerOptionDay> Schedule
        {
            // Builds one PowerOptionDay per grid row in row order; with no rows it returns an
            // empty array.
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "First parameter of ForEach is never accessed")]
            get
            {
                // A new array is returned on every read, so callers cannot change the grid through
                // the result.
                List<PowerOptionDay> perPowerOptionDayList = new List<PowerOptionDay>();
                bool wakesToday = false;
                bool sleepsToday = false;
                DateTime wakeTime = DateTime.MinValue;
                DateTime sleepTime = DateTime.MaxValue;

                for (int row = 0; row < dgvPowerOptions.Rows.Count; row++)
                {
                    // The casts need every row to hold a bool in both check box cells and a
                    // DateTime in both time cells; rows written by the setter always do.
                    wakesToday = (bool)dgvPowerOptions.Rows[row].Cells[clmSetWakeMethod.Index].Value;
                    sleepsToday = (bool)dgvPowerOptions.Rows[row].Cells[clmSetSleepMethod.Index].Value;
                    // Only TimeOfDay is kept below, so the date part the setter puts into these
                    // cells has no effect on the result.
                    wakeTime = (DateTime)dgvPowerOptions.Rows[row].Cells[clmWaketime.Index].Value;
                    sleepTime = (DateTime)dgvPowerOptions.Rows[row].Cells[clmSleepTime.Index].Value;

                    // The stored day index is turned back into a DayOfWeek using the current UI
                    // culture's first day. If that culture changes between set and get, the days
                    // come back shifted. Example: rows set while the week started on Sunday, read
                    // back under a Monday start, turn row 0 from Sunday into Monday.
                    perPowerOptionDayList.Add(new PowerOptionDay(DetermineDayOfWeek(Convert.ToInt32(dgvPowerOptions.Rows[row].Cells[0].Value, CultureInfo.InvariantCulture), CultureInfo.CurrentUICulture.DateTimeFormat.FirstDayOfWeek), wakesToday, wakeTime.TimeOfDay, sleepsToday, sleepTime.TimeOfDay));
                }
                return perPowerOptionDayList.ToArray();
            }

            // Replaces all rows with the given schedule, shown in week order starting at the
            // current UI culture's first day.
            set
            {
                // Rows are cleared before the null check, so assigning null leaves an empty grid.
                dgvPowerOptions.Rows.Clear();
                if (value != null)
                {
                    // The sequence is copied into an array before it is searched day by day in
                    // SortWeek.
                    PowerOptionDay[] valueArray = value.ToArray();
                    // SortWeek puts each day at its position in the culture's week, for example
                    // with a Monday start Monday is slot 0 and Sunday slot 6.
                    PowerOptionDay[] sortedSchedule = SortWeek(valueArray, CultureInfo.CurrentUICulture.DateTimeFormat.FirstDayOfWeek);

                    for (int row = 0; row < sortedSchedule.Length; row++)
                    {
                        // Null slots get no row. The stored index below is the slot number, not
                        // the grid row, so later rows still map to the right day: with a Monday
                        // start and no Tuesday entry, Wednesday lands in grid row 1 but stores
                        // index 2, which the getter turns back into Wednesday.
                        if (sortedSchedule[row] != null)
                        {
                            // The value order must match the column order in InitializeComponent.
                            // Times are placed on today's date with seconds set to zero, so a wake
                            // time of 06:30:45 is shown and read back as 06:30.
                            int rowIndex = dgvPowerOptions.Rows.Add(new object[] {
                                row,
                                sortedSchedule[row].LocalizedName,
                                sortedSchedule[row].WakesToday,
                                new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 
                                    sortedSchedule[row].WakeTime.Hours, sortedSchedule[row].WakeTime.Minutes, 0),
                                sortedSchedule[row].SleepsToday,
                                new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 
                                    sortedSchedule[row].SleepTime.Hours, sortedSchedule[row].SleepTime.Minutes, 0)});

                            // Rows.Add returns the new row's index; the range check guards that
                            // index before it is used to reach the time cells.
                            if (rowIndex >= 0 && rowIndex < dgvPowerOptions.Rows.Count)
                            {
                                DataGridViewTimePickerCell timeWakeTime = dgvPowerOptions.Rows[rowIndex].Cells[clmWaketime.Index] as DataGridViewTimePickerCell;
                                if (timeWakeTime != null)
                                {
                                    // The Enabled flags are set here so each time cell matches its
                                    // check box from the start.
                                    timeWakeTime.Enabled = sortedSchedule[row].WakesToday;
                                }
                                DataGridViewTimePickerCell timeSleepTime = dgvPowerOptions.Rows[rowIndex].Cells[clmSleepTime.Index] as DataGridViewTimePickerCell;
                                if (timeSleepTime != null)
                                {
                                    timeSleepTime.Enabled = sortedSchedule[row].SleepsToday;
                                }
                            }
                        }
                    }
                }
            }
        }
      
        /// <summary>
        /// Maps a grid position to a day for a week that starts on Monday: position 0 is Monday and
        /// 6 is Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingMonday(int dayIndex)
        {
            const int MondayOption = 0;
            const int TuesdayOption = 1;
            const int WednesdayOption = 2;
            const int ThursdayOption = 3;
            const int FridayOption = 4;
            const int SaturdayOption = 5;
            const int SundayOption = 6;

            switch (dayIndex)
            {
                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                // Any index outside 0 to 6 has no day and throws.
                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Tuesday-start mapping: position 0 is Tuesday and 6 is Monday, so position 5 gives
        /// Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingTuesday(int dayIndex)
        {
            const int TuesdayOption = 0;
            const int WednesdayOption = 1;
            const int ThursdayOption = 2;
            const int FridayOption = 3;
            const int SaturdayOption = 4;
            const int SundayOption = 5;
            const int MondayOption = 6;

            switch (dayIndex)
            {
                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Wednesday-start mapping: position 0 is Wednesday and 6 is Tuesday, so position 4 gives
        /// Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingWednesday(int dayIndex)
        {
            const int WednesdayOption = 0;
            const int ThursdayOption = 1;
            const int FridayOption = 2;
            const int SaturdayOption = 3;
            const int SundayOption = 4;
            const int MondayOption = 5;
            const int TuesdayOption = 6;

            switch (dayIndex)
            {
                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Thursday-start mapping: position 0 is Thursday and 6 is Wednesday, so position 3 gives
        /// Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingThursday(int dayIndex)
        {
            const int ThursdayOption = 0;
            const int FridayOption = 1;
            const int SaturdayOption = 2;
            const int SundayOption = 3;
            const int MondayOption = 4;
            const int TuesdayOption = 5;
            const int WednesdayOption = 6;

            switch (dayIndex)
            {
                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Friday-start mapping: position 0 is Friday and 6 is Thursday, so position 2 gives
        /// Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingFriday(int dayIndex)
        {
            const int FridayOption = 0;
            const int SaturdayOption = 1;
            const int SundayOption = 2;
            const int MondayOption = 3;
            const int TuesdayOption = 4;
            const int WednesdayOption = 5;
            const int ThursdayOption = 6;

            switch (dayIndex)
            {
                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Saturday-start mapping: position 0 is Saturday and 6 is Friday, so position 1 gives
        /// Sunday.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingSaturday(int dayIndex)
        {
            const int SaturdayOption = 0;
            const int SundayOption = 1;
            const int MondayOption = 2;
            const int TuesdayOption = 3;
            const int WednesdayOption = 4;
            const int ThursdayOption = 5;
            const int FridayOption = 6;

            switch (dayIndex)
            {
                case SaturdayOption:
                    return DayOfWeek.Saturday;

                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Sunday-start mapping, where each position equals the DayOfWeek value itself, for example
        /// position 3 gives Wednesday. For every start day the result matches (first day value +
        /// position) mod 7.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeekStartingSunday(int dayIndex)
        {
            const int SundayOption = 0;
            const int MondayOption = 1;
            const int TuesdayOption = 2;
            const int WednesdayOption = 3;
            const int ThursdayOption = 4;
            const int FridayOption = 5;
            const int SaturdayOption = 6;

            switch (dayIndex)
            {
                case SundayOption:
                    return DayOfWeek.Sunday;

                case MondayOption:
                    return DayOfWeek.Monday;

                case TuesdayOption:
                    return DayOfWeek.Tuesday;

                case WednesdayOption:
                    return DayOfWeek.Wednesday;

                case ThursdayOption:
                    return DayOfWeek.Thursday;

                case FridayOption:
                    return DayOfWeek.Friday;

                case SaturdayOption:
                    return DayOfWeek.Saturday;

                default:
                    throw new ArgumentException("Invalid day index");
            }
        }

        /// <summary>
        /// Inverse of SortWeek for the same first day: the position a day was sorted into is mapped
        /// back to that day. It is called from the Schedule getter with the current UI culture's
        /// first day.
        /// </summary>
        private static DayOfWeek DetermineDayOfWeek(int dayIndex, DayOfWeek firstDayOfWeek)
        {
            switch (firstDayOfWeek)
            {
                case DayOfWeek.Monday:
                    return DetermineDayOfWeekStartingMonday(dayIndex);

                case DayOfWeek.Tuesday:
                    return DetermineDayOfWeekStartingTuesday(dayIndex);

                case DayOfWeek.Wednesday:
                    return DetermineDayOfWeekStartingWednesday(dayIndex);

                case DayOfWeek.Thursday:
                    return DetermineDayOfWeekStartingThursday(dayIndex);

                case DayOfWeek.Friday:
                    return DetermineDayOfWeekStartingFriday(dayIndex);

                case DayOfWeek.Saturday:
                    return DetermineDayOfWeekStartingSaturday(dayIndex);

                case DayOfWeek.Sunday:
                    return DetermineDayOfWeekStartingSunday(dayIndex);

                // Only reached by a DayOfWeek value outside the seven named days, such as an int
                // cast to the enum.
                default:
                    throw new ArgumentException("Invalid day of week");
            }
        }

        /// <summary>
        /// Returns a seven-slot array ordered from firstDayOfWeek, each slot filled by looking up
        /// that day in the schedule; the setter skips any slot left null.
        /// </summary>
        private static PowerOptionDay[] SortWeek(PowerOptionDay[] schedule, DayOfWeek firstDayOfWeek)
        {
            // The size is fixed at seven regardless of how many entries the schedule holds.
            PowerOptionDay[] sortedArray = new PowerOptionDay[7];

            switch (firstDayOfWeek)
            {
                case DayOfWeek.Monday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    return sortedArray;

                case DayOfWeek.Tuesday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    return sortedArray;

                case DayOfWeek.Wednesday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    return sortedArray;

                case DayOfWeek.Thursday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    return sortedArray;

                case DayOfWeek.Friday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    return sortedArray;

                case DayOfWeek.Saturday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    return sortedArray;

                case DayOfWeek.Sunday:
                    sortedArray[0] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
                    sortedArray[1] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
                    sortedArray[2] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Tuesday);
                    sortedArray[3] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Wednesday);
                    sortedArray[4] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Thursday);
                    sortedArray[5] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Friday);
                    sortedArray[6] = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
                    return sortedArray;

                // An undefined first day returns the input array unchanged, in its own order and
                // length.
                default:
                    return schedule;
            }
        }

    }
}

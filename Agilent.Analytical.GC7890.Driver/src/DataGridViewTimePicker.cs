using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// The editing control for editing time values in a grid cell.
    /// </summary>
    class DataGridViewTimePicker : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>
        /// Grid-hosted editor for time cells. The grid fills in dataGridView and rowIndex when it
        /// attaches the control.
        /// </summary>
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataGridViewTimePicker
        /// </summary>
        public DataGridViewTimePicker()
        {
            // Shows only the culture's short time, with an up/down spinner instead of a calendar
            // drop-down.
            Format = DateTimePickerFormat.Custom;
            CustomFormat = CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern;
            this.ShowUpDown = true;
        }

        #endregion

        #region IDataGridViewEditingControl

        /// <summary>
        /// Property which returns and sets the formatted value of the editing control's contents.
        /// </summary>
        public Object EditingControlFormattedValue
        {
            get
            {
                // The date part is dropped: 14:30 yields "2:30 PM" under en-US. The setter,
                // however, expects a DateTime or null, and null is ignored.
                return Value.ToShortTimeString();
            }
            set
            {
                if (value is string)
                {
                    DateTime parsed;
                    if (DateTime.TryParse((string)value, out parsed))
                    {
                        Value = parsed;
                    }
                }
                else if (value != null)
                {
                    Value = (DateTime)value;
                }
            }
        }

        /// <summary>
        /// Method which returns the formatted value of the cell.
        /// </summary>
        public Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Applies the DataGridViewCellStyle to the associated DataGridViewCell object.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// The associated cell's RowIndex
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Determine if a key should be handled by the editing control or the
        /// cell
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The listed keys stay with the picker to move between and spin its fields. All others
            // go to the grid. The mask removes modifiers, so Shift+Tab counts as Tab.
            switch (key & Keys.KeyCode)
            {
                case Keys.Tab:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Prepares an editing control for editing
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        /// <summary>
        /// Should the editing control be repositioned when the value changes
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // Changing the value never changes the control's size, so it never needs
                // repositioning.
                return false;
            }
        }

        /// <summary>
        /// The <see cref="DataGridView"/> that the cell belongs to
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// If the control value has changed.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// The cursor to display for the editing panel
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                // The editing panel shows the picker's own cursor.
                return Cursor;
            }
        }

        #endregion

        #region DateTimePicker overrides

        /// <summary>
        /// The picked value has changed.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Notify the DataGridView that the contents of the cell have changed.
            valueChanged = true;
            // Marks the cell dirty so the grid will commit the edit. This needs
            // EditingControlDataGridView to be set; a value change before that throws
            // NullReferenceException.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // The flag and dirty notice come first, so ValueChanged handlers already see the edit
            // as pending.
            base.OnValueChanged(eventargs);
        }

        #endregion
    }
}

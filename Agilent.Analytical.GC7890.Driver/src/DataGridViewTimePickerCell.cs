using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Represents an editing and display for <see cref="DateTime"/> values. Is a <see cref="DataGridViewTextBoxCell"/> subclass.
    /// </summary>
    public class DataGridViewTimePickerCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// When false, the cell shows blank text and its editor opens disabled. The stored value is
        /// kept.
        /// </summary>
        bool m_enabled = true;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataGridViewTimePickerCell class.
        /// </summary>
        public DataGridViewTimePickerCell()
            : base()
        {
            // Default display is the UI culture's short time pattern, e.g. "h:mm tt" under en-US.
            this.Style.Format = CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern;
        }

        /// <summary>
        /// Initializes a new instance of the DataGridViewTimePickerCell class with the given format.
        /// </summary>
        public DataGridViewTimePickerCell(String format)
            : base()
        {
            this.Style.Format = format;
        }
        #endregion

        #region DataGridViewCell overrides
        /// <summary>
        /// Returns empty string if the cell is not enabled (else return normal formatted value)
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Only the display is blanked. Value and editing are unaffected.
            if (!m_enabled)
            {
                return String.Empty;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// Fetch and set the value of the enabled state
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_enabled;
            }
            set
            {
                m_enabled = value;
                // Repaints at once so the blank or normal text shows without waiting for another
                // refresh.
                this.OnCommonChange();
            }
        }
        public void OnCommonChange()
        {
            // Does nothing while the cell is detached or its grid is being torn down.
            if (this.DataGridView != null && !this.DataGridView.IsDisposed && !this.DataGridView.Disposing)
            {
                // RowIndex -1 is a shared or template cell not tied to one row, so the whole
                // column is invalidated.
                if (this.RowIndex == -1)
                    this.DataGridView.InvalidateColumn(this.ColumnIndex);
                else
                    this.DataGridView.UpdateCellValue(this.ColumnIndex, this.RowIndex);
            }
        }
        /// <summary>
        /// Associate in the editing control (DataGridViewTimePicker)
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // EditType makes the grid's editing control a DataGridViewTimePicker, which this cast
            // relies on.
            DataGridViewTimePicker ctl = this.DataGridView.EditingControl as DataGridViewTimePicker;
            ctl.Enabled = this.Enabled;

            // Null or an empty value leaves the picker unchanged. Any other value must be a
            // DateTime, or the cast throws.
            if (this.Value != null && !String.IsNullOrEmpty(this.Value.ToString()))
            {
                ctl.Value = (DateTime)this.Value;
            }
        }

        /// <summary>
        /// Return the type of the editing control
        /// </summary>
        public override Type EditType
        {
            get { return typeof(DataGridViewTimePicker); }
        }

        /// <summary>
        /// Return the value type of the cell
        /// </summary>
        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        /// <summary>
        /// Return the default value of the cell
        /// </summary>
        public override Object DefaultNewRowValue
        {
            get
            {
                // New rows start at today's date, 12:00:00.
                DateTime now = DateTime.Now;
                return new DateTime( now.Year, DateTime.Now.Month, DateTime.Now.Day, 12, 0, 0);
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Lets text boxes and grid columns edit raw quantities: the text shows the value in display
    /// units (see <see cref="QPInfo"/>), and what the user types is read back to raw units and
    /// checked against the field's range.
    /// </summary>
    public class QuantityProvider : Component
    {
        /// <summary>background of an entry that is out of range or not a number</summary>
        public static readonly Color FlagColor = Color.Yellow;

        readonly Dictionary<Control, QPInfo> m_fields = new Dictionary<Control, QPInfo>();
        readonly Dictionary<Control, double> m_values = new Dictionary<Control, double>();
        readonly Dictionary<Control, Color> m_backgrounds = new Dictionary<Control, Color>();
        readonly Dictionary<DataGridViewColumn, QPInfo> m_columns = new Dictionary<DataGridViewColumn, QPInfo>();
        bool m_bound;

        public QuantityProvider() { }
        public QuantityProvider(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>shows the message of an entry that fails its checks</summary>
        public ErrorProvider Errors { get; set; }
        public ToolTip Tools { get; set; }

        QPInfo Info(Control c)
        {
            QPInfo info;
            if (!m_fields.TryGetValue(c, out info))
            {
                m_fields[c] = info = new QPInfo();
                if (m_bound) Bind(c);
            }
            return info;
        }

        QPInfo Info(DataGridViewColumn c)
        {
            QPInfo info;
            if (!m_columns.TryGetValue(c, out info))
                m_columns[c] = info = new QPInfo();
            return info;
        }

        #region field settings
        public void SetA0_UnitsType(Control c, UnitsTypes type) { Info(c).UnitsType = type; Show(c); }
        public void SetUnitsType(Control c, UnitsTypes type) { SetA0_UnitsType(c, type); }
        public void SetAllowEmpty(Control c, bool allow) { Info(c).AllowEmpty = allow; }
        public void SetAllowOverRange(Control c, bool allow) { Info(c).AllowOverRange = allow; }
        public void SetAllowZero(Control c, bool allow) { Info(c).AllowZero = allow; }
        public void SetProhibitDecimal(Control c, bool prohibit) { Info(c).ProhibitDecimal = prohibit; Show(c); }
        public void SetDisplayMultiplier(Control c, double multiplier) { Info(c).DisplayMultiplier = multiplier; Show(c); }
        public void SetDisplayOffset(Control c, double offset) { Info(c).DisplayOffset = offset; Show(c); }
        public void SetDisplayUnits(Control c, string units) { Info(c).DisplayUnits = units; }
        public void SetEmptyPrompt(Control c, string prompt) { Info(c).EmptyPrompt = prompt; Show(c); }
        public void SetNumericFormat(Control c, string format) { Info(c).NumericFormat = format; Show(c); }
        public string GetNumericFormat(Control c) { return Info(c).Format; }
        public void SetMaximumValue(Control c, double max) { Info(c).MaxValue = max; }
        public void SetMinimumValue(Control c, double min) { Info(c).MinValue = min; }
        public void SetRange(Control c, double min, double max) { SetMinimumValue(c, min); SetMaximumValue(c, max); }

        /// <summary>background the field has while its entry is good</summary>
        public void SetBackground(Control c, Color color)
        {
            Info(c);
            m_backgrounds[c] = color;
            c.BackColor = color;
        }
        #endregion field settings

        #region values
        /// <summary>puts a raw value into the field, shown in display units</summary>
        public void SetRawValue(Control c, double raw)
        {
            Info(c);
            m_values[c] = raw;
            Show(c);
            Check(c);
        }

        /// <summary>
        /// Raw value of what the field shows; an entry that cannot be read leaves the last good value.
        /// </summary>
        public double GetRawValue(Control c)
        {
            Check(c);
            double raw;
            return m_values.TryGetValue(c, out raw) ? raw : 0.0;
        }

        void Show(Control c)
        {
            double raw;
            if (m_values.TryGetValue(c, out raw))
                c.Text = m_fields[c].FormatDisplay(raw, false);
            else if (c.Text.Length == 0)
                c.Text = m_fields[c].EmptyPrompt;
        }

        /// <summary>
        /// Reads the field's text into its raw value and marks the field when the entry is not a
        /// number, not whole where decimals are prohibited, or outside the range (unless over-range
        /// or zero is allowed). Returns the error, or null.
        /// </summary>
        string Check(Control c)
        {
            QPInfo info = Info(c);
            string text = c.Text.Trim();
            string error = null;
            bool flag = false;
            double display;
            if (text.Length == 0 || text == info.EmptyPrompt)
            {
                if (!info.AllowEmpty) error = "A value is required.";
                else m_values.Remove(c);
            }
            else if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out display))
                error = "Not a number.";
            else if (info.ProhibitDecimal && display != Math.Round(display))
                error = "A whole number is required.";
            else
            {
                double raw = info.RawValue(display);
                m_values[c] = raw;
                if ((raw < info.MinValue || raw > info.MaxValue) && !(info.AllowZero && raw == 0.0))
                {
                    flag = true;
                    if (!info.AllowOverRange)
                        error = string.Format("The value must be from {0} to {1}.",
                            info.FormatDisplay(info.MinValue, true), info.FormatDisplay(info.MaxValue, true));
                }
            }

            Color normal;
            if (!m_backgrounds.TryGetValue(c, out normal)) normal = SystemColors.Window;
            c.BackColor = (flag || error != null) ? FlagColor : normal;
            if (Errors != null) Errors.SetError(c, error ?? string.Empty);
            return error;
        }

        /// <summary>starts checking the fields as the user leaves them</summary>
        public void StartupBinding()
        {
            if (m_bound) return;
            m_bound = true;
            foreach (Control c in m_fields.Keys)
                Bind(c);
        }

        void Bind(Control c)
        {
            c.Validating += delegate { Check(c); };
            c.Validated += delegate { if (Check(c) == null) Show(c); };
        }

        /// <summary>true when every field holds a good entry</summary>
        public bool AreOK()
        {
            bool ok = true;
            foreach (Control c in m_fields.Keys)
                ok &= Check(c) == null;
            return ok;
        }
        #endregion values

        #region grid columns
        public void SetA0_DGUnitsType(DataGridViewColumn c, UnitsTypes type) { Info(c).UnitsType = type; }
        public void SetDGAllowOverRange(DataGridViewColumn c, bool allow) { Info(c).AllowOverRange = allow; }
        public void SetDGAllowZero(DataGridViewColumn c, bool allow) { Info(c).AllowZero = allow; }
        public void SetDGMaximumValue(DataGridViewColumn c, double max) { Info(c).MaxValue = max; }
        public void SetDGMinimumValue(DataGridViewColumn c, double min) { Info(c).MinValue = min; }
        public void SetDGNumericFormat(DataGridViewColumn c, string format) { Info(c).NumericFormat = format; }
        public void SetRange(DataGridViewColumn c, double min, double max) { SetDGMinimumValue(c, min); SetDGMaximumValue(c, max); }

        /// <summary>shows a raw value in a cell of the column, flagged when out of range</summary>
        public void SetDGRawValue(DataGridViewColumn c, int row, double raw)
        {
            QPInfo info = Info(c);
            DataGridViewCell cell = c.DataGridView[c.Index, row];
            cell.Value = info.FormatDisplay(raw, false);
            FlagBackground(cell, (raw < info.MinValue || raw > info.MaxValue) && !(info.AllowZero && raw == 0.0));
        }

        /// <summary>raw value of a cell of the column; an empty or unreadable cell gives 0</summary>
        public double GetDGRawValue(DataGridViewColumn c, int row)
        {
            object value = c.DataGridView[c.Index, row].Value;
            double display;
            if (value == null || !double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture),
                    NumberStyles.Float, CultureInfo.CurrentCulture, out display))
                return 0.0;
            return Info(c).RawValue(display);
        }

        /// <summary>marks a grid cell (or clears the mark)</summary>
        public static void FlagBackground(DataGridViewCell cell, bool flag)
        {
            cell.Style.BackColor = flag ? FlagColor : Color.Empty;
        }
        #endregion grid columns
    }
}

using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>small helpers, most of them extension methods</summary>
    public static class Utility
    {
        /// <summary>the object's public readable properties, one "Name = value" a line</summary>
        public static string ShowObject(this object o)
        {
            if (o == null) return string.Empty;
            var sb = new StringBuilder();
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                    sb.AppendLine(p.Name + " = " + Convert.ToString(p.GetValue(o, null)));
            return sb.ToString();
        }

        /// <summary>lo &lt;= value &lt;= hi</summary>
        public static bool IsBetween(this double value, double lo, double hi) { return value >= lo && value <= hi; }

        /// <summary>value &gt;= limit</summary>
        public static bool GTE(this double value, double limit) { return value >= limit; }

        /// <summary>value &lt;= limit</summary>
        public static bool LTE(this double value, double limit) { return value <= limit; }

        /// <summary>a volume (µL) as displayed, e.g. "10 µL"</summary>
        public static string FormatDisplay(this double volume, bool withUnits)
        {
            return Units.VolumeUnits.FormatDisplay(volume, withUnits);
        }

        /// <summary>the application's appSettings entry for key, or defaultValue when it is missing or unreadable</summary>
        public static T GetMyConfigSetting<T>(string key, T defaultValue)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[key];
                return value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>an array of count new T objects</summary>
        public static T[] NewArray<T>(int count) where T : new()
        {
            T[] array = new T[count];
            for (int i = 0; i < count; i++)
                array[i] = new T();
            return array;
        }

        /// <summary>shrinks the grid's height to its header and rows, and clears its selection</summary>
        public static void RollupDGV(DataGridView grid)
        {
            int height = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Visible) height += row.Height;
            grid.Height = height + (grid.Height - grid.ClientSize.Height);
            grid.ClearSelection();
        }

        /// <summary>the checked radio button among this one and its siblings, or null</summary>
        public static RadioButton SelectedRadioButton(this RadioButton button)
        {
            if (button.Parent == null) return button.Checked ? button : null;
            foreach (Control c in button.Parent.Controls)
            {
                RadioButton rb = c as RadioButton;
                if (rb != null && rb.Checked) return rb;
            }
            return null;
        }
    }
}

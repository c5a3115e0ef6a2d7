/*
 * Shows a modal dialog that asks for a list of values, one table row per item, and writes what was
 * entered back into the caller's item objects. GetValues builds the form, which fills each entry
 * box from its item, with numbers converted to display units through QPInfo. Pressing OK raises
 * FormClosing, which runs Accept. Accept converts and range-checks every editable numeric entry
 * before changing any item, and keeps the dialog open on the first bad one so the user can correct
 * it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Modal prompt for a list of values, one row per <see cref="Item"/>: caption, entry box and units.
    /// </summary>
    public class InputDialogBox : Form
    {
        /// <summary>one value asked for: text, or a number when Unit is set</summary>
        public class Item
        {
            public string Caption { get; set; } = string.Empty;
            public string TextValue { get; set; } = string.Empty;
            /// <summary>raw value of a numeric item</summary>
            public double NumericValue { get; set; }
            /// <summary>kind of quantity; an item without one is text</summary>
            public UnitsTypes? Unit { get; set; }
            /// <summary>units text shown instead of the kind's own</summary>
            public string UnitName { get; set; }
            public double MinValue { get; set; } = double.MinValue;
            public double MaxValue { get; set; } = double.MaxValue;
            public bool ReadOnly { get; set; }
            /// <summary>entry box width as a multiple of the normal width</summary>
            public double WidthIncrease { get; set; } = 1.0;
            /// <summary>longest text accepted; 0 for no limit</summary>
            public int MaxStringLength { get; set; }

            /// <summary>
            /// Built fresh on each read from the current Unit, UnitName and range. Unit.Value
            /// throws when Unit is null, so this is read only for numeric items. A null UnitName
            /// falls back to the kind's own units text, because QPInfo tests for null or empty.
            /// </summary>
            internal QPInfo Info
            {
                get { return new QPInfo(Unit.Value) { DisplayUnits = UnitName, MinValue = MinValue, MaxValue = MaxValue }; }
            }
        }

        /// <summary>results of <see cref="GetValues"/></summary>
        public static class DialogResults
        {
            public const DialogResult OK = DialogResult.OK;
        }

        /// <summary>
        /// Parallel arrays: m_boxes[i] is the entry box of m_items[i]. The items are the caller's
        /// own objects, and Accept writes back into them.
        /// </summary>
        readonly Item[] m_items;
        readonly TextBox[] m_boxes;

        InputDialogBox(string title, string prompt, Item[] items)
        {
            m_items = items;
            m_boxes = new TextBox[items.Length];
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Row 0 holds the prompt across all three columns, item i sits on row i + 1 (caption,
            // box, units), and the buttons take row items.Length + 1.
            var table = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            var lblPrompt = new Label { Text = prompt, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 3, 3, 10) };
            table.Controls.Add(lblPrompt, 0, 0);
            table.SetColumnSpan(lblPrompt, 3);
            for (int i = 0; i < items.Length; i++)
            {
                Item item = items[i];
                // The width scales the 120-pixel default: a WidthIncrease of 1.5 gives 180.
                var box = new TextBox
                {
                    Width = (int)(120 * item.WidthIncrease),
                    ReadOnly = item.ReadOnly,
                    TabStop = !item.ReadOnly,
                    MaxLength = item.MaxStringLength > 0 ? item.MaxStringLength : 32767,
                    Text = item.Unit.HasValue ? item.Info.FormatDisplay(item.NumericValue, false) : item.TextValue,
                };
                m_boxes[i] = box;
                table.Controls.Add(new Label { Text = item.Caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i + 1);
                table.Controls.Add(box, 1, i + 1);
                if (item.Unit.HasValue)
                    table.Controls.Add(new Label { Text = item.Info.UnitsText, AutoSize = true, Anchor = AnchorStyles.Left }, 2, i + 1);
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            table.Controls.Add(buttons, 0, items.Length + 1);
            table.SetColumnSpan(buttons, 3);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            // Only an OK close is checked. If Accept refuses, the close is cancelled and the
            // dialog stays open with the entries as typed.
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK && !Accept()) e.Cancel = true; };
        }

        /// <summary>reads the entries back into the items; false (and a message) if a number is bad</summary>
        bool Accept()
        {
            // This first pass only checks and converts, storing raw values here, so a bad entry
            // anywhere leaves every item unchanged. Text and read-only items are not checked.
            var values = new double[m_items.Length];
            for (int i = 0; i < m_items.Length; i++)
            {
                Item item = m_items[i];
                if (!item.Unit.HasValue || item.ReadOnly) continue;
                double display;
                if (!double.TryParse(m_boxes[i].Text, NumberStyles.Float, CultureInfo.CurrentCulture, out display))
                {
                    MessageBox.Show(this, item.Caption + ": not a number.", Text);
                    return false;
                }
                values[i] = item.Info.RawValue(display);
                // The range is tested in raw units. With pressure shown in psi, typing 10 gives
                // about 68947.6 Pa, and that is what MinValue and MaxValue are compared with.
                if (values[i] < item.MinValue || values[i] > item.MaxValue)
                {
                    MessageBox.Show(this, string.Format("{0}: the value must be from {1} to {2}.", item.Caption,
                        item.Info.FormatDisplay(item.MinValue, true), item.Info.FormatDisplay(item.MaxValue, true)), Text);
                    return false;
                }
            }
            // This second pass commits the values: numeric items take the converted raw value and
            // text items take the box text as entered, while read-only items keep theirs.
            for (int i = 0; i < m_items.Length; i++)
            {
                if (m_items[i].ReadOnly) continue;
                if (m_items[i].Unit.HasValue) m_items[i].NumericValue = values[i];
                else m_items[i].TextValue = m_boxes[i].Text;
            }
            return true;
        }

        /// <summary>
        /// Asks for the items' values. On OK the items hold what was entered; otherwise they are unchanged.
        /// </summary>
        public static DialogResult GetValues(string title, string prompt, Item[] items)
        {
            // The form is disposed once it closes. The result is OK only after Accept succeeded;
            // otherwise it is Cancel.
            using (var dlg = new InputDialogBox(title, prompt, items))
                return dlg.ShowDialog();
        }
    }
}

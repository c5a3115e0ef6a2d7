// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree:
// the common frame of the calculator controls (a grid of labelled inputs and results, pressure units).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GC_Calculator_Tools
{
    public abstract class CalcBase : UserControl
    {
        protected readonly TableLayoutPanel Grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        readonly ComboBox unitBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        readonly Label unitLabel = new Label { Text = "Pressure units", AutoSize = true };
        protected bool Busy;
        object pressureUnits;

        protected CalcBase()
        {
            Grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Controls.Add(Grid);
            unitBox.Items.AddRange(new object[] { "psi", "kPa", "bar" });
            unitBox.SelectedIndex = 1;
            unitBox.SelectedIndexChanged += (s, e) => { if (!Busy) { Unit = (string)unitBox.SelectedItem; Refill(); } };
            Row(unitLabel, unitBox);
        }

        /// <summary>Unit of the pressure fields: the caller's units enum (its name psi, kPa or bar).</summary>
        public object PressureUnits
        {
            get => pressureUnits ?? Unit;
            set { pressureUnits = value; Unit = Gc.UnitName(value); Busy = true; unitBox.SelectedItem = Unit; Busy = false; Refill(); }
        }
        /// <summary>Whether the control shows its own unit selector.</summary>
        public bool PressureUnitsControlDisplayed
        {
            get => unitBox.Visible;
            set { unitBox.Visible = value; unitLabel.Visible = value; }
        }
        protected string Unit = "kPa";
        protected double ToDisplay(double pa) => pa / Gc.PaPerUnit(Unit);
        protected double FromDisplay(double v) => v * Gc.PaPerUnit(Unit);

        protected void Row(Control label, Control value) { Grid.Controls.Add(label); Grid.Controls.Add(value); }
        protected NumericUpDown Num(string label, double min, double max, int decimals)
        {
            var n = new NumericUpDown { Minimum = (decimal)min, Maximum = (decimal)max, DecimalPlaces = decimals, Width = 100,
                Increment = decimals > 0 ? (decimal)Math.Pow(10, -decimals) : 1 };
            n.ValueChanged += (s, e) => { if (!Busy) { Read(); Refill(); } };
            Row(new Label { Text = label, AutoSize = true }, n);
            return n;
        }
        protected Label Out(string label)
        {
            var l = new Label { AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            Row(new Label { Text = label, AutoSize = true }, l);
            return l;
        }
        protected ComboBox Pick(string label, params object[] items)
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            c.Items.AddRange(items);
            if (items.Length > 0) c.SelectedIndex = 0;
            c.SelectedIndexChanged += (s, e) => { if (!Busy) { Read(); Refill(); } };
            Row(new Label { Text = label, AutoSize = true }, c);
            return c;
        }
        protected static void Put(NumericUpDown n, double v)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) return;
            decimal d = (decimal)Math.Round(v, n.DecimalPlaces);
            n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, d));
        }

        /// <summary>Takes the user's edits from the fields into the stored values.</summary>
        protected abstract void Read();
        /// <summary>Recomputes and shows stored values and results.</summary>
        protected abstract void Display();
        protected void Refill() { if (Busy) return; Busy = true; try { Display(); } finally { Busy = false; } }
    }
}

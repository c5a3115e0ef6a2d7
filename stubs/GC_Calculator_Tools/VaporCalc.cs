// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree:
// solvent vapour volume of an injection (ideal gas at inlet temperature and pressure) against the liner volume.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GC_Calculator_Tools
{
    public class VaporCalc : CalcBase
    {
        /// <summary>A liner: its name (part number) and volume in uL.</summary>
        public class Liner
        {
            public string name;
            public double volume;
            public override string ToString() => string.Format("{0} ({1:0} uL)", name, volume);
        }

        readonly ComboBox cSolvent, cLiner;
        readonly NumericUpDown nInj, nTemp, nPress, nLinerVol;
        readonly Label oVapor, oFill;
        double inj, injMin, injMax = 10, temp = 250, press = 68948;
        int solvent;
        Liner liner = new Liner { name = "", volume = 900 };
        IEnumerable linerList;

        public VaporCalc()
        {
            cSolvent = Pick("Solvent", (object[])Solvents.Names);
            nInj = Num("Injection volume (uL)", 0, 10000, 2);
            nTemp = Num("Inlet temperature (C)", -100, 500, 1);
            nPress = Num("Inlet pressure (gauge)", 0, 1e7, 3);
            cLiner = Pick("Liner");
            nLinerVol = Num("Liner volume (uL)", 0, 100000, 1);
            oVapor = Out("Vapour volume (uL)"); oFill = Out("Liner filled (%)");
            Refill();
        }

        public bool IsStandAlone { get; set; }
        public int Solvent { get => solvent; set { solvent = Math.Max(0, Math.Min(Solvents.Names.Length - 1, value)); Refill(); } }
        public double InjectionVolumeMinimum { get => injMin; set { injMin = value; Refill(); } }
        public double InjectionVolumeMaximum { get => injMax; set { injMax = value; Refill(); } }
        /// <summary>Injected liquid, uL (kept within the minimum and maximum).</summary>
        public double InjectionVolume { get => inj; set { inj = value; Refill(); } }
        public double InletTemperature { get => temp; set { temp = value; Refill(); } }
        /// <summary>Inlet pressure, Pa gauge.</summary>
        public double InletPressure { get => press; set { press = value; Refill(); } }
        /// <summary>The liner in use; its volume is the reference for the vapour volume.</summary>
        public Liner GCLiner { get => liner; set { liner = value ?? new Liner(); Refill(); } }
        /// <summary>Liners to choose from: any objects with PartNumber (or Description) and Volume (uL).</summary>
        public IEnumerable LinerList
        {
            get => linerList;
            set
            {
                linerList = value;
                Busy = true;
                cLiner.Items.Clear();
                if (value != null)
                    foreach (object o in value)
                    {
                        var props = TypeDescriptor.GetProperties(o);
                        string name = Convert.ToString(props["PartNumber"]?.GetValue(o) ?? props["Description"]?.GetValue(o) ?? o);
                        object v = props["Volume"]?.GetValue(o);
                        cLiner.Items.Add(new Liner { name = name, volume = v == null ? 0 : Convert.ToDouble(v) });
                    }
                Busy = false;
                Refill();
            }
        }

        /// <summary>Vapour volume in uL: n = V*rho/M, V = nRT/p at inlet conditions.</summary>
        public double VaporVolume => inj * Solvents.MolPerUl(solvent) * Gc.R * (temp + 273.15) / (press + Gc.Patm) * 1e9;
        public double LinerFillPercent => liner.volume > 0 ? VaporVolume / liner.volume * 100 : double.NaN;

        protected override void Read()
        {
            solvent = cSolvent.SelectedIndex; inj = (double)nInj.Value; temp = (double)nTemp.Value;
            press = FromDisplay((double)nPress.Value);
            if (cLiner.SelectedItem is Liner l && l.name != liner.name) liner = l; // another liner picked
            else liner = new Liner { name = liner.name, volume = (double)nLinerVol.Value };
        }
        protected override void Display()
        {
            nInj.Minimum = (decimal)injMin; nInj.Maximum = (decimal)Math.Max(injMin, injMax);
            inj = Math.Max(injMin, Math.Min(Math.Max(injMin, injMax), inj));
            cSolvent.SelectedIndex = solvent; Put(nInj, inj); Put(nTemp, temp); Put(nPress, ToDisplay(press));
            Put(nLinerVol, liner.volume);
            int match = -1;
            for (int i = 0; i < cLiner.Items.Count; i++)
                if (((Liner)cLiner.Items[i]).name == liner.name) { match = i; break; }
            cLiner.SelectedIndex = match;
            oVapor.Text = VaporVolume.ToString("0.0");
            double f = LinerFillPercent;
            oFill.Text = double.IsNaN(f) ? "-" : f.ToString("0") + (f > 100 ? "  (exceeds the liner)" : "");
        }
    }
}

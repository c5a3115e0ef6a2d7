// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree:
// method translation to another column/carrier gas. The new column runs at the same relative speed
// (average velocity scaled by the gas's optimum velocity and inversely by the diameter); all times of
// the oven program scale by the holdup-time ratio G = tM(new)/tM(original), ramp rates by 1/G.
using System;
using System.Windows.Forms;

namespace GC_Calculator_Tools
{
    public class MethodTranslator : CalcBase
    {
        /// <summary>One method: column, carrier, pressures (Pa) and the oven program.</summary>
        public class Model
        {
            public object Tag;
            /// <summary>m, m, m (as the caller's column data holds them).</summary>
            public double Length = 30, Diameter = 250e-6, FilmThickness = 0.25e-6;
            public double PhaseRatio = 250;
            /// <summary>Head pressure, Pa gauge.</summary>
            public double InletPressure;
            /// <summary>Column outlet pressure, Pa absolute (0: vacuum).</summary>
            public double OutletPressureAbs = Gc.Patm;
            /// <summary>The caller's carrier gas enum (He, H2, N2, Ar/CH4 by name).</summary>
            public object Gas;
            /// <summary>The caller's oven program object: InitialValue, InitialHoldTime and Ramp[] of Rate, Next, HoldTime.</summary>
            public object TemperatureProgram;
            /// <summary>Results for this model at the initial oven temperature: mL/min, cm/s, min.</summary>
            public double Flow, Velocity, HoldupTime;
            /// <summary>Holdup-time ratio to the original method (1 for the original).</summary>
            public double SpeedGain = 1;

            internal void Evaluate()
            {
                var c = Gc.Tube(Length, Diameter * 1e6, FilmThickness * 1e6, InletPressure + Gc.Patm, OutletPressureAbs, Gc.GasIndex(Gas),
                    Gc.Num(TemperatureProgram, "InitialValue"));
                Flow = c.Flow; Velocity = c.Velocity; HoldupTime = c.Holdup;
            }
        }

        readonly NumericUpDown nLen, nDiam, nFilm;
        readonly ComboBox cGas, cOutlet;
        readonly Label oOrig, oPress, oFlow, oHold, oGain, oProg, oWarn;
        Model orig, calc;
        double len = 30, diam = 250e-6, film = 0.25e-6; // m
        int gas; bool vacuum;

        public MethodTranslator()
        {
            oOrig = Out("Original method");
            nLen = Num("New column length (m)", 0.1, 200, 2);
            nDiam = Num("New column diameter (um)", 10, 1000, 1);
            nFilm = Num("New film thickness (um)", 0, 10, 3);
            cGas = Pick("New carrier gas", (object[])Gc.GasNames);
            cOutlet = Pick("New outlet", "Atmosphere", "Vacuum (MS)");
            oPress = Out("New inlet pressure (gauge)"); oFlow = Out("New flow (mL/min)");
            oHold = Out("New holdup time (min)"); oGain = Out("Time ratio new/original"); oProg = Out("New oven program");
            oWarn = Out("");
            Refill();
        }

        /// <summary>Upper limit of the inlet pressure, Pa gauge.</summary>
        public double MaxPressureSetpoint { get; set; } = 1e7;
        public double OvenMax { get; set; } = 450;
        public double OvenMin { get; set; } = -60;

        /// <summary>The method to translate; the new column starts as a copy of its column.</summary>
        public Model OriginalModel
        {
            get => orig;
            set
            {
                orig = value;
                if (orig != null)
                {
                    orig.Evaluate();
                    len = orig.Length; diam = orig.Diameter; film = orig.FilmThickness; gas = Gc.GasIndex(orig.Gas);
                    vacuum = orig.OutletPressureAbs < Gc.Patm / 2;
                }
                Refill();
            }
        }
        /// <summary>The translated method for the new column (null without an original).</summary>
        public Model CalculatedModel { get { Translate(); return calc; } }

        void Translate()
        {
            calc = null;
            if (orig == null) return;
            orig.Evaluate();
            int g0 = Gc.GasIndex(orig.Gas);
            var m = new Model
            {
                Tag = "new", Length = len, Diameter = diam, FilmThickness = film, PhaseRatio = film > 0 ? diam / (4 * film) : 0,
                Gas = gas == g0 ? orig.Gas : Gc.GasNames[gas], OutletPressureAbs = vacuum ? 0 : Gc.Patm,
            };
            double t0 = Gc.Num(orig.TemperatureProgram, "InitialValue");
            double u = orig.Velocity * (orig.Diameter / diam) * (Gc.OptVel[gas] / Gc.OptVel[g0]);
            double tm = u > 0 ? len * 100 / u / 60 : double.NaN;
            double pAbs = Gc.PressureForHoldup(len, diam * 1e6, film * 1e6, m.OutletPressureAbs, gas, t0, tm);
            m.InletPressure = double.IsNaN(pAbs) ? double.NaN : pAbs - Gc.Patm;
            m.SpeedGain = orig.HoldupTime > 0 ? tm / orig.HoldupTime : double.NaN;
            m.TemperatureProgram = ScaleProgram(orig.TemperatureProgram, m.SpeedGain);
            m.Evaluate();
            calc = m;
        }

        /// <summary>Copy of the oven program with hold times times G and ramp rates divided by G.</summary>
        static object ScaleProgram(object prog, double g)
        {
            object p = Gc.Clone(prog);
            if (p == null || double.IsNaN(g) || g <= 0) return p;
            Gc.Set(p, "InitialHoldTime", Gc.Num(p, "InitialHoldTime") * g);
            if (Gc.Get(p, "Ramp") is Array ramps)
            {
                var copy = (Array)ramps.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object r = Gc.Clone(copy.GetValue(i));
                    if (r == null) continue;
                    Gc.Set(r, "Rate", Gc.Num(r, "Rate") / g);
                    Gc.Set(r, "HoldTime", Gc.Num(r, "HoldTime") * g);
                    copy.SetValue(r, i);
                }
                var prop = p.GetType().GetProperty("Ramp");
                if (prop != null) prop.SetValue(p, copy, null); else p.GetType().GetField("Ramp")?.SetValue(p, copy);
            }
            return p;
        }

        static string Describe(object prog)
        {
            if (prog == null) return "-";
            var s = string.Format("{0:0.#} C for {1:0.###} min", Gc.Num(prog, "InitialValue"), Gc.Num(prog, "InitialHoldTime"));
            if (Gc.Get(prog, "Ramp") is Array ramps)
                foreach (object r in ramps)
                    if (r != null && Gc.Num(r, "Rate") > 0)
                        s += string.Format("; {0:0.###} C/min to {1:0.#} C for {2:0.###} min", Gc.Num(r, "Rate"), Gc.Num(r, "Next"), Gc.Num(r, "HoldTime"));
            return s;
        }

        protected override void Read()
        {
            len = (double)nLen.Value; diam = (double)(nDiam.Value / 1000000m); film = (double)(nFilm.Value / 1000000m);
            gas = cGas.SelectedIndex; vacuum = cOutlet.SelectedIndex == 1;
        }
        protected override void Display()
        {
            Put(nLen, len); Put(nDiam, diam * 1e6); Put(nFilm, film * 1e6); cGas.SelectedIndex = gas; cOutlet.SelectedIndex = vacuum ? 1 : 0;
            Translate();
            oOrig.Text = orig == null ? "-" : string.Format("{0} m x {1:0.#} um, {2:0.###} {3}, tM {4:0.###} min\n{5}", orig.Length, orig.Diameter * 1e6,
                ToDisplay(orig.InletPressure), Unit, orig.HoldupTime, Describe(orig.TemperatureProgram));
            if (calc == null) { oPress.Text = oFlow.Text = oHold.Text = oGain.Text = oProg.Text = oWarn.Text = "-"; return; }
            oPress.Text = double.IsNaN(calc.InletPressure) ? "-" : ToDisplay(calc.InletPressure).ToString("0.000") + " " + Unit;
            oFlow.Text = calc.Flow.ToString("0.000"); oHold.Text = calc.HoldupTime.ToString("0.000");
            oGain.Text = calc.SpeedGain.ToString("0.000"); oProg.Text = Describe(calc.TemperatureProgram);
            oWarn.Text = double.IsNaN(calc.InletPressure) || calc.InletPressure > MaxPressureSetpoint ? "Pressure beyond the inlet's limit"
                : calc.InletPressure < 0 ? "Needs a pressure below the outlet's" : "";
        }
    }
}

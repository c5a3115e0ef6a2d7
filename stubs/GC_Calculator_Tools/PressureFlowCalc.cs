// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree:
// pressure/flow calculator for an open capillary column (compressible Poiseuille flow).
using System;
using System.Windows.Forms;

namespace GC_Calculator_Tools
{
    public class PressureFlowCalc : CalcBase
    {
        readonly NumericUpDown nLen, nDiam, nFilm, nPress, nOven, nInlet, nLiner;
        readonly ComboBox cGas, cOutlet;
        readonly Label oFlow, oVel, oHold, oSweep;
        double len = 30, diam = 250, film = 0.25, press = 68948, oven = 35, inlet = 250, liner = 900;
        int gas; EOutletSelect outlet = EOutletSelect.osColumn;
        object gasValue;

        public PressureFlowCalc()
        {
            nLen = Num("Column length (m)", 0.1, 200, 2);
            nDiam = Num("Column diameter (um)", 10, 1000, 1);
            nFilm = Num("Film thickness (um)", 0, 10, 3);
            cGas = Pick("Carrier gas", (object[])Gc.GasNames);
            nPress = Num("Inlet pressure (gauge)", 0, 1e7, 3);
            cOutlet = Pick("Outlet", "Column / detector (atmosphere)", "Vent (atmosphere)", "MS (vacuum)");
            nOven = Num("Oven temperature (C)", -100, 500, 1);
            nInlet = Num("Inlet temperature (C)", -100, 500, 1);
            nLiner = Num("Liner volume (uL)", 0, 10000, 1);
            oFlow = Out("Column flow (mL/min)"); oVel = Out("Average velocity (cm/s)");
            oHold = Out("Holdup time (min)"); oSweep = Out("Liner sweep time (s)");
            Refill();
        }

        public double ColumnLength { get => len; set { len = value; Refill(); } }
        /// <summary>Column diameter and film, m (as the caller's column data holds them).</summary>
        public double ColumnDiameter { get => diam / 1e6; set { diam = value * 1e6; Refill(); } }
        public double ColumnFilmThickness { get => film / 1e6; set { film = value * 1e6; Refill(); } }
        /// <summary>Inlet (head) pressure, Pa gauge.</summary>
        public double InletPressure { get => press; set { press = value; Refill(); } }
        public double InletTemperature { get => inlet; set { inlet = value; Refill(); } }
        public double OvenTemperature { get => oven; set { oven = value; Refill(); } }
        public double LinerVolume { get => liner; set { liner = value; Refill(); } }
        /// <summary>Carrier gas: the caller's gas enum (He, H2, N2, Ar/CH4 by name).</summary>
        public object CarrierGas { get => gasValue ?? Gc.GasNames[gas]; set { gasValue = value; gas = Gc.GasIndex(value); Refill(); } }
        public EOutletSelect OutletConnection { get => outlet; set { outlet = value; Refill(); } }

        /// <summary>Results of the current inputs: flow mL/min, velocity cm/s, holdup min.</summary>
        public double ColumnFlow => Calc().Flow;
        public double AverageVelocity => Calc().Velocity;
        public double HoldupTime => Calc().Holdup;
        /// <summary>Time (s) the column flow takes to sweep the liner volume at inlet temperature and pressure.</summary>
        public double LinerSweepTime
        {
            get
            {
                double f = Calc().Flow; if (f <= 0) return double.PositiveInfinity;
                double atInlet = f * Gc.Patm / (press + Gc.Patm) * (inlet + 273.15) / Gc.Tref; // mL/min in the liner
                return liner / 1000 / atInlet * 60;
            }
        }
        double Outlet => outlet == EOutletSelect.osMS ? 0 : Gc.Patm;
        Gc.Column Calc() => Gc.Tube(len, diam, film, press + Gc.Patm, Outlet, gas, oven);

        protected override void Read()
        {
            len = (double)nLen.Value; diam = (double)nDiam.Value; film = (double)nFilm.Value;
            press = FromDisplay((double)nPress.Value); oven = (double)nOven.Value; inlet = (double)nInlet.Value;
            liner = (double)nLiner.Value; outlet = (EOutletSelect)cOutlet.SelectedIndex;
            if (cGas.SelectedIndex != gas) { gas = cGas.SelectedIndex; gasValue = null; }
        }
        protected override void Display()
        {
            Put(nLen, len); Put(nDiam, diam); Put(nFilm, film); Put(nPress, ToDisplay(press)); Put(nOven, oven);
            Put(nInlet, inlet); Put(nLiner, liner); cGas.SelectedIndex = gas; cOutlet.SelectedIndex = (int)outlet;
            var c = Calc();
            oFlow.Text = c.Flow.ToString("0.000"); oVel.Text = c.Velocity.ToString("0.00");
            oHold.Text = c.Holdup.ToString("0.000"); oSweep.Text = LinerSweepTime.ToString("0.00");
        }
    }
}

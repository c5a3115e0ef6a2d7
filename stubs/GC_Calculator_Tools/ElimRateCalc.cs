// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree:
// solvent elimination rate and vent time for solvent-vent (PTV) injection.
// The carrier leaving by the vent is saturated with solvent vapour at the inlet temperature:
// solvent moles = carrier moles * p_vap / (p_inlet - p_vap); carrier moles from the vent flow at outlet pressure.
using System;
using System.Windows.Forms;

namespace GC_Calculator_Tools
{
    public class ElimRateCalc : CalcBase
    {
        readonly ComboBox cSolvent;
        readonly NumericUpDown nInj, nTemp, nFlow, nIn, nOut, nRes;
        readonly Label oRate, oTime, oSugg;
        decimal inj = 50, temp = 25, flow = 100, pin = 0, pout = 0, res = 10;
        int solvent;
        double rate, valveTime;
        bool suggEnabled = true, valveEnabled = true;

        public ElimRateCalc()
        {
            cSolvent = Pick("Solvent", (object[])Solvents.Names);
            nInj = Num("Injected volume (uL)", 0, 10000, 1);
            nTemp = Num("Inlet temperature (C)", -100, 500, 1);
            nFlow = Num("Vent flow (mL/min)", 0, 2000, 1);
            nIn = Num("Inlet pressure (gauge)", 0, 1e7, 3);
            nOut = Num("Vent outlet pressure (gauge)", 0, 1e7, 3);
            nRes = Num("Residual solvent (uL)", 0, 10000, 1);
            oRate = Out("Elimination rate (uL/min)"); oTime = Out("Vent time for all solvent (min)");
            oSugg = Out("Suggested vent time (min)");
            Refill();
        }

        public int Solvent { get => solvent; set { solvent = Math.Max(0, Math.Min(Solvents.Names.Length - 1, value)); Refill(); } }
        /// <summary>Injected liquid volume, uL.</summary>
        public decimal InjectedVolume { get => inj; set { inj = value; Refill(); } }
        public decimal calcInjectedVolume { get => inj; set { inj = value; Refill(); } }
        /// <summary>Inlet temperature during venting, degC.</summary>
        public decimal InletTemp { get => temp; set { temp = value; Refill(); } }
        public decimal calcInletTemp { get => temp; set { temp = value; Refill(); } }
        /// <summary>Vent flow, mL/min at 25 degC and outlet pressure.</summary>
        public decimal VentFlow { get => flow; set { flow = value; Refill(); } }
        public decimal calcVentFlow { get => flow; set { flow = value; Refill(); } }
        /// <summary>Inlet pressure during venting, Pa gauge.</summary>
        public decimal InletPressure { get => pin; set { pin = value; Refill(); } }
        /// <summary>Pressure at the vent outlet, Pa gauge.</summary>
        public decimal OutletPressure { get => pout; set { pout = value; Refill(); } }
        /// <summary>Solvent volume meant to stay in the liner at the end of venting, uL.</summary>
        public decimal ResidualSolvent { get => res; set { res = value; Refill(); } }

        /// <summary>Solvent eliminated, mL of liquid per minute (NaN when the solvent boils).</summary>
        public double EliminationRate { get => rate; set { rate = value; } }
        /// <summary>Time (min) to vent the whole injected volume.</summary>
        public double ValveTime { get => valveTime; set { valveTime = value; } }
        public bool ValveTimeEnabled { get => valveEnabled; set { valveEnabled = value; oTime.Visible = value; } }
        public bool SuggVentTimeEnabled { get => suggEnabled; set { suggEnabled = value; oSugg.Visible = value; } }
        /// <summary>Display unit index: 0 kPa, 1 psi, 2 bar.</summary>
        public int CurrentUnits
        {
            get => Unit == "psi" ? 1 : Unit == "bar" ? 2 : 0;
            set => PressureUnits = value == 1 ? "psi" : value == 2 ? "bar" : "kPa";
        }
        public bool KpaChecked { get => CurrentUnits == 0; set { if (value) CurrentUnits = 0; } }
        public bool PsiChecked { get => CurrentUnits == 1; set { if (value) CurrentUnits = 1; } }
        public bool BarChecked { get => CurrentUnits == 2; set { if (value) CurrentUnits = 2; } }

        /// <summary>Recomputes rate (mL/min) and times (min) from the inputs.</summary>
        void Compute()
        {
            double pIn = (double)pin + Gc.Patm, pOut = (double)pout + Gc.Patm, pv = Solvents.VaporPressure(solvent, (double)temp);
            double carrier = (double)flow * 1e-6 * pOut / (Gc.R * Gc.Tref);           // mol/min
            rate = pv >= pIn ? double.NaN : carrier * pv / (pIn - pv) / Solvents.MolPerUl(solvent) / 1000;
            valveTime = rate > 0 ? (double)inj / (rate * 1000) : double.NaN;
        }
        public double SuggestedVentTime => rate > 0 ? Math.Max(0, (double)(inj - res)) / (rate * 1000) : double.NaN;

        protected override void Read()
        {
            solvent = cSolvent.SelectedIndex; inj = nInj.Value; temp = nTemp.Value; flow = nFlow.Value; res = nRes.Value;
            pin = (decimal)FromDisplay((double)nIn.Value); pout = (decimal)FromDisplay((double)nOut.Value);
        }
        protected override void Display()
        {
            Compute();
            cSolvent.SelectedIndex = solvent; Put(nInj, (double)inj); Put(nTemp, (double)temp); Put(nFlow, (double)flow);
            Put(nRes, (double)res); Put(nIn, ToDisplay((double)pin)); Put(nOut, ToDisplay((double)pout));
            oRate.Text = double.IsNaN(rate) ? "solvent boils" : (rate * 1000).ToString("0.00");
            oTime.Text = double.IsNaN(valveTime) ? "-" : valveTime.ToString("0.000");
            oSugg.Text = double.IsNaN(SuggestedVentTime) ? "-" : SuggestedVentTime.ToString("0.000");
        }
    }
}

using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>A configured column in the setting of the GC's method.</summary>
    public static class ColumnConfig
    {
        /// <summary>
        /// The conditions the column runs at when the method starts: the oven's initial temperature and
        /// the initial pressure of what feeds its inlet end and of what its outlet end goes into (an
        /// inlet or an aux pressure channel; anything else is ambient, gauge 0). The configuration the
        /// GC hands over names neither the carrier gas nor a vacuum outlet, so the outlet is taken as
        /// not at vacuum and the gas as helium, the first gas the column calibration offers when none
        /// is known (ColCalHoldup).
        /// </summary>
        public static CalibrationConditions MakeCalibrationConditions(GasChromatograph gc, GC_ColumnInfo info)
        {
            MethodGC m = gc.ContextualMethod.method.GC;
            RampControl oven = m == null || m.Oven == null || m.Oven.Setpoints == null ? null : m.Oven.Setpoints.Temperature;
            return new CalibrationConditions(oven == null ? 0.0 : oven.InitialValue, Pressure(gc, info.InletConnection),
                Pressure(gc, info.OutletConnection), false, GasType.Helium);
        }

        private static double Pressure(GasChromatograph gc, PneumaticConnectionEnum connection)
        {
            MethodGC m = gc.ContextualMethod.method.GC;
            int inlet = connection - PneumaticConnectionEnum.pneInlet1, aux = connection - PneumaticConnectionEnum.pneAux1;
            RampControl p = null;
            if ((connection == PneumaticConnectionEnum.pneInlet1 || connection == PneumaticConnectionEnum.pneInlet2) && gc.InletAt(inlet) != null &&
                gc.InletAt(inlet).Method != null && gc.InletAt(inlet).Method.Setpoints != null)
                p = gc.InletAt(inlet).Method.Setpoints.Pressure;
            else if (connection >= PneumaticConnectionEnum.pneAux1 && connection <= PneumaticConnectionEnum.pneAux15 && m != null &&
                     m.AuxPressure != null && aux < m.AuxPressure.Length && m.AuxPressure[aux] != null)
                p = m.AuxPressure[aux].Pressure;
            return p == null ? 0.0 : p.InitialValue;
        }
    }
}

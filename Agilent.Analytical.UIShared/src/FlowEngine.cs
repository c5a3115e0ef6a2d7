using System;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Carrier gas flow through an open-tubular (capillary) column, for an ideal gas in laminar,
    /// isothermal, compressible flow.
    ///
    /// Pressures come in raw units (Pa, gauge: relative to <see cref="PNTP"/>), temperature in deg C,
    /// length, diameter and film in m; holdup times are in minutes.
    ///
    /// With absolute inlet and outlet pressures pi and po, gas channel diameter d = dc - 2 df (the
    /// film narrows the tube), length L and viscosity eta, Poiseuille's law for a compressible gas
    /// gives the outlet velocity uo = d^2 (pi^2 - po^2) / (64 eta L po); the mean velocity is
    /// j uo with the James-Martin factor j = 3/2 (P^2 - 1)/(P^3 - 1), P = pi/po. The holdup time
    /// t0 = L / (j uo) is then
    ///     t0 = 128 eta L^2 (pi^3 - po^3) / (3 d^2 (pi^2 - po^2)^2)      [s]
    /// which also holds for a vacuum outlet (po = 0).
    ///
    /// Viscosity against temperature follows eta = eta0 (T / 273.15 K)^xi with, for
    /// helium eta0 = 18.63 uPa s, xi = 0.6958; hydrogen 8.382 uPa s, 0.6892; nitrogen 16.62 uPa s, 0.7665.
    /// </summary>
    public static class FlowEngine
    {
        /// <summary>normal pressure (Pa): the ambient outlet pressure that gauge pressures are relative to</summary>
        public const double PNTP = 101325.0;

        /// <summary>0 deg C in K</summary>
        const double T0 = 273.15;

        /// <summary>which dimension <see cref="CalibrateColumn"/> solves for</summary>
        public enum CalibrationMode { Length, Diameter }

        /// <summary>viscosity (Pa s) of the gas at temperature t (deg C)</summary>
        public static double Viscosity(GasType gas, double t)
        {
            double eta0, xi;
            switch (gas)
            {
                case GasType.Helium: eta0 = 18.63e-6; xi = 0.6958; break;
                case GasType.Hydrogen: eta0 = 8.382e-6; xi = 0.6892; break;
                case GasType.Nitrogen: eta0 = 16.62e-6; xi = 0.7665; break;
                default: throw new ArgumentException("unknown carrier gas", "gas");
            }
            return eta0 * Math.Pow((t + T0) / T0, xi);
        }

        /// <summary>
        /// 128 eta (pi^3 - po^3) / (3 (pi^2 - po^2)^2) in s/m^2 (absolute pressures): t0 = this * L^2 / d^2 in s.
        /// </summary>
        static double HoldupFactor(double pIn, double pOut, double t, GasType gas)
        {
            double a = pIn * pIn - pOut * pOut;
            if (a == 0.0) return 0.0; // no pressure drop, no flow: no holdup time (0, as an empty holdup entry)
            return 128.0 * Viscosity(gas, t) * (pIn * pIn * pIn - pOut * pOut * pOut) / (3.0 * a * a);
        }

        /// <summary>
        /// Holdup time (min) of a column of the given length, internal diameter and film thickness
        /// at inlet and outlet gauge pressures pIn, pOut and temperature t.
        /// </summary>
        public static double ColumnHoldup(double pIn, double pOut, double t, double length, double diameter,
                                          double film, GasType gas)
        {
            double d = diameter - 2.0 * film;
            return HoldupFactor(pIn + PNTP, pOut + PNTP, t, gas) * length * length / (d * d) / 60.0;
        }

        /// <summary>
        /// Solves for the length (diameter kept at the given one) or the diameter (length kept)
        /// that gives the measured holdup time under the given conditions. Pressures are gauge,
        /// relative to pAmbient; deadTime (min) is the part of the measured holdup spent outside the
        /// column. Returns false, leaving length and diameter unchanged, when there is no pressure
        /// drop, no column holdup left, or the kept dimension is not positive.
        /// </summary>
        public static bool CalibrateColumn(ref double length, ref double diameter, double pIn, double pOut, double t,
                                           double columnLength, double columnDiameter, double film, GasType gas,
                                           double pAmbient, double deadTime, double holdup, CalibrationMode mode)
        {
            double pi = pIn + pAmbient, po = pOut + pAmbient;
            double t0 = (holdup - deadTime) * 60.0;
            if (!(pi > po) || po < 0.0 || !(t0 > 0.0))
                return false;
            double k = HoldupFactor(pi, po, t, gas);
            if (mode == CalibrationMode.Length)
            {
                double d = columnDiameter - 2.0 * film;
                if (!(d > 0.0)) return false;
                // t0 = k L^2 / d^2
                length = d * Math.Sqrt(t0 / k);
                diameter = columnDiameter;
            }
            else
            {
                if (!(columnLength > 0.0)) return false;
                // d = L sqrt(k / t0), and the film is added back on both sides
                diameter = columnLength * Math.Sqrt(k / t0) + 2.0 * film;
                length = columnLength;
            }
            return true;
        }

        /// <summary>phase ratio beta = gas volume / film volume = (dc - 2 df)^2 / (4 df (dc - df))</summary>
        public static double Phase_Ratio(double diameter, double film)
        {
            return (diameter - 2.0 * film) * (diameter - 2.0 * film) / (4.0 * film * (diameter - film));
        }

        /// <summary>phase ratio for a film much thinner than the diameter: beta = dc / (4 df)</summary>
        public static double ApproximatePhase_Ratio(double diameter, double film)
        {
            return diameter / (4.0 * film);
        }
    }
}

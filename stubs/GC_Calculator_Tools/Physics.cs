// Stand-in for the GC calculator library (GC_Calculator_Tools), written from its callers in this tree
// (Agilent.Analytical.GC7890/src: ElimRateCalc.cs, PressureFlowCalc.cs, VaporCalc.cs, dlgMethodTranslator.cs).
// Units on every public member: pressures in Pa (gauge unless the name says Abs), temperatures in degC,
// column length in m, diameter and film in m (um inside the formulas below), liquid volumes in uL, flows in mL/min at 25 degC and 1 atm.
using System;
using System.Reflection;

namespace GC_Calculator_Tools
{
    /// <summary>Where the column (or the calculated path) ends: column/vent at atmosphere, MS under vacuum.</summary>
    public enum EOutletSelect { osColumn, osVent, osMS }

    /// <summary>Formulas shared by the calculators.</summary>
    internal static class Gc
    {
        public const double Patm = 101325.0, Tref = 298.15, R = 8.314462618;

        /// <summary>Carrier gas from the caller's enum/name: 0 He, 1 H2, 2 N2, 3 Ar/CH4.</summary>
        public static int GasIndex(object gas)
        {
            string s = (gas == null ? "" : gas.ToString()).ToUpperInvariant();
            if (s.Contains("H2") || s.Contains("HYDROGEN")) return 1;
            if (s.Contains("N2") || s.Contains("NITROGEN")) return 2;
            if (s.StartsWith("AR") || s.Contains("ARGON") || s.Contains("CH4")) return 3;
            return 0;
        }
        public static readonly string[] GasNames = { "Helium", "Hydrogen", "Nitrogen", "Argon/Methane" };
        // Viscosity power law eta = eta0 * (T/273.15)^x (eta0 in uPa s at 0 degC).
        static readonly double[] Eta0 = { 18.6, 8.4, 16.6, 20.6 }, EtaX = { 0.69, 0.68, 0.72, 0.83 };
        // Relative optimum average velocity (diffusivity scaling), He = 1.
        public static readonly double[] OptVel = { 1.0, 1.6, 0.5, 0.55 };

        /// <summary>Viscosity in Pa s at temperature t (degC).</summary>
        public static double Viscosity(int gas, double t) => Eta0[gas] * 1e-6 * Math.Pow((t + 273.15) / 273.15, EtaX[gas]);

        /// <summary>Open tube (Poiseuille, compressible gas) results for one column.</summary>
        public struct Column
        {
            public double Flow, Velocity, Holdup; // mL/min (25 degC, 1 atm), cm/s, min
        }

        /// <param name="pi">inlet absolute Pa</param><param name="po">outlet absolute Pa</param>
        public static Column Tube(double lengthM, double diamUm, double filmUm, double pi, double po, int gas, double tC)
        {
            var c = new Column();
            double r = Math.Max(diamUm / 2 - filmUm, 1e-3) * 1e-6, L = lengthM, eta = Viscosity(gas, tC), T = tC + 273.15;
            if (L <= 0 || pi <= po) return c;
            double puo = r * r * (pi * pi - po * po) / (16 * eta * L);          // p*u, constant along the tube
            c.Flow = Math.PI * r * r * puo / T * Tref / Patm * 1e6 * 60;          // mL/min at reference
            double tm = 32 * eta * L * L * (pi * pi * pi - po * po * po) / (3 * r * r * Math.Pow(pi * pi - po * po, 2)); // s
            c.Holdup = tm / 60; c.Velocity = L / tm * 100;
            return c;
        }

        /// <summary>Inlet absolute pressure giving the wanted holdup time (min), by bisection; NaN if none.</summary>
        public static double PressureForHoldup(double lengthM, double diamUm, double filmUm, double po, int gas, double tC, double holdupMin)
        {
            double lo = po + 1, hi = po + 1e8;
            if (Tube(lengthM, diamUm, filmUm, hi, po, gas, tC).Holdup > holdupMin) return double.NaN;
            for (int i = 0; i < 200; i++)
            {
                double mid = (lo + hi) / 2;
                if (Tube(lengthM, diamUm, filmUm, mid, po, gas, tC).Holdup > holdupMin) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }

        // Pressure display: the caller hands its units enum; its name says psi, kPa or bar.
        public static string UnitName(object units)
        {
            string s = (units ?? "kPa").ToString().ToLowerInvariant();
            return s.Contains("psi") ? "psi" : s.Contains("bar") ? "bar" : "kPa";
        }
        public static double PaPerUnit(string unit) => unit == "psi" ? 6894.757293168 : unit == "bar" ? 1e5 : 1000.0;

        // Numbers of the caller's own objects (the oven program), read and written by member name.
        public static object Get(object o, string name)
        {
            if (o == null) return null;
            var t = o.GetType();
            var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p != null) return p.GetValue(o, null);
            var f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            return f?.GetValue(o);
        }
        public static double Num(object o, string name) { var v = Get(o, name); return v == null ? 0 : Convert.ToDouble(v); }
        public static void Set(object o, string name, double v)
        {
            var t = o.GetType();
            var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.CanWrite) { p.SetValue(o, Convert.ChangeType(v, p.PropertyType), null); return; }
            var f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (f != null) f.SetValue(o, Convert.ChangeType(v, f.FieldType));
        }
        static readonly MethodInfo Mwc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);
        public static object Clone(object o) => o == null ? null : Mwc.Invoke(o, null);
    }

    /// <summary>Solvents (the order of SolventVentCalculator.SolventEnum) with Antoine constants
    /// (log10 p[mmHg] = A - B/(C + t[degC])), molar mass g/mol and liquid density g/mL.</summary>
    internal static class Solvents
    {
        public static readonly string[] Names = { "acetone", "acetonitrile", "dichloromethane", "pentane", "hexane", "heptane",
            "ethanol", "methanol", "carbon disulfide", "diethyl ether", "ethyl acetate", "chloroform", "isooctane", "cyclohexane",
            "isopropanol", "water", "dioxane", "toluene" };
        static readonly double[,] D = {
            { 7.11714, 1210.595, 229.664, 58.08, 0.7845 }, { 7.33986, 1482.29, 250.523, 41.05, 0.786 },
            { 7.0803, 1138.91, 231.45, 84.93, 1.326 },     { 6.87632, 1075.78, 233.205, 72.15, 0.626 },
            { 6.87601, 1171.17, 224.41, 86.18, 0.659 },    { 6.89677, 1264.90, 216.544, 100.20, 0.684 },
            { 8.20417, 1642.89, 230.30, 46.07, 0.789 },    { 8.08097, 1582.271, 239.726, 32.04, 0.792 },
            { 6.94279, 1169.11, 241.59, 76.14, 1.263 },    { 6.92032, 1064.07, 228.80, 74.12, 0.713 },
            { 7.10179, 1244.95, 217.88, 88.11, 0.902 },    { 6.95465, 1170.966, 226.232, 119.38, 1.489 },
            { 6.81189, 1257.84, 220.735, 114.23, 0.692 },  { 6.84130, 1201.53, 222.65, 84.16, 0.779 },
            { 8.11778, 1580.92, 219.61, 60.10, 0.786 },    { 8.07131, 1730.63, 233.426, 18.02, 0.997 },
            { 7.43155, 1554.679, 240.337, 88.11, 1.033 },  { 6.95464, 1344.8, 219.482, 92.14, 0.867 } };
        /// <summary>Vapour pressure in Pa at t degC.</summary>
        public static double VaporPressure(int s, double t) => Math.Pow(10, D[s, 0] - D[s, 1] / (D[s, 2] + t)) * 133.322368;
        /// <summary>Moles per uL of liquid.</summary>
        public static double MolPerUl(int s) => D[s, 4] * 1e-3 / D[s, 3];
    }
}

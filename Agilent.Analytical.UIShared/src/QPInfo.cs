using System;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// How one field shows a raw quantity: its kind, range, format and any extra scaling. Also
    /// used on its own as a formatter (SetupField, then FormatDisplay or DisplayValue).
    /// </summary>
    public class QPInfo
    {
        public QPInfo() { }
        public QPInfo(UnitsTypes type) { UnitsType = type; }

        public UnitsTypes UnitsType { get; set; } = UnitsTypes.E_Counts;
        public bool AllowEmpty { get; set; }
        public bool AllowOverRange { get; set; }
        public bool AllowZero { get; set; }
        public bool ProhibitDecimal { get; set; }
        /// <summary>extra factor applied after the unit conversion</summary>
        public double DisplayMultiplier { get; set; } = 1.0;
        /// <summary>added after the multipliers</summary>
        public double DisplayOffset { get; set; }
        /// <summary>units text; empty means the kind's own</summary>
        public string DisplayUnits { get; set; } = string.Empty;
        /// <summary>text shown while the field is empty</summary>
        public string EmptyPrompt { get; set; } = string.Empty;
        /// <summary>format string; empty means the kind's own</summary>
        public string NumericFormat { get; set; } = string.Empty;
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;

        /// <summary>sets the kind of quantity shown</summary>
        public void SetupField(UnitsTypes type) { UnitsType = type; }

        double Factor
        {
            get
            {
                double m; string u, f;
                Units.Describe(UnitsType, out m, out u, out f);
                return m * DisplayMultiplier;
            }
        }

        /// <summary>raw value in display units</summary>
        public double DisplayValue(double raw) { return raw * Factor + DisplayOffset; }

        /// <summary>display units back to raw</summary>
        public double RawValue(double display) { return (display - DisplayOffset) / Factor; }

        /// <summary>format in force</summary>
        public string Format
        {
            get
            {
                if (!string.IsNullOrEmpty(NumericFormat)) return NumericFormat;
                double m; string u, f;
                Units.Describe(UnitsType, out m, out u, out f);
                return ProhibitDecimal ? "0" : f;
            }
        }

        /// <summary>units text in force</summary>
        public string UnitsText
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayUnits)) return DisplayUnits;
                double m; string u, f;
                Units.Describe(UnitsType, out m, out u, out f);
                return u;
            }
        }

        /// <summary>raw value as text, with the units after a space when asked for and known</summary>
        public string FormatDisplay(double raw, bool withUnits)
        {
            string s = DisplayValue(raw).ToString(Format);
            string units = UnitsText;
            return (withUnits && units.Length > 0) ? s + " " + units : s;
        }

        /// <summary>
        /// Equal to within one part in a million of the larger magnitude, so that values that went
        /// through unit conversion and rounding still compare equal.
        /// </summary>
        public static bool ApproximatelyEqual(double a, double b)
        {
            return Math.Abs(a - b) <= 1.0e-6 * Math.Max(Math.Abs(a), Math.Abs(b));
        }
    }
}

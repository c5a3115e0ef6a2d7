using System;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Kinds of quantity. Raw values are SI-like and fixed: pressure in Pa (gauge), temperature in
    /// deg C, time in minutes, lengths, diameters and films in m, volumes in microliters. What the
    /// user sees is given by <see cref="Units.RawToFormat"/>.
    /// </summary>
    public enum UnitsTypes
    {
        /// <summary>plain count or position, shown as is</summary>
        E_Counts,
        /// <summary>Pa, shown in the units chosen by <see cref="Units.Notifier.CurrentUnits"/></summary>
        Pressure,
        /// <summary>deg C</summary>
        Temperature,
        /// <summary>column length, m</summary>
        Length,
        /// <summary>column diameter or film thickness, m shown in micrometers</summary>
        ColumnDiameter,
        /// <summary>length edited in the column editor, m</summary>
        LongLength,
        /// <summary>diameter or film edited in the column editor, m shown in micrometers</summary>
        LongDiameter,
        /// <summary>volume, microliters</summary>
        E_Microliters,
        /// <summary>minutes; 10 is the value designer code stores for it (RCConfigUI's timeout)</summary>
        Time = 10,
    }

    /// <summary>
    /// Conversion of raw values to what is displayed, and the current pressure units.
    /// </summary>
    public static class Units
    {
        /// <summary>pressure units the instrument is set to</summary>
        public enum EPressureUnits { psi, kPa, Bar }

        /// <summary>Pa in one psi</summary>
        internal const double PaPerPsi = 6894.757293168361;

        /// <summary>
        /// Holds the pressure units in force for the whole application.
        /// </summary>
        public static class Notifier
        {
            public static EPressureUnits CurrentUnits { get; set; } = EPressureUnits.psi;

            /// <summary>units text for the current pressure units</summary>
            public static string DisplayPressureUnits
            {
                get
                {
                    switch (CurrentUnits)
                    {
                        case EPressureUnits.kPa: return "kPa";
                        case EPressureUnits.Bar: return "bar";
                        default: return "psi";
                    }
                }
            }

            /// <summary>factor taking a raw pressure (Pa) to the current units</summary>
            public static double DisplayMultiplier
            {
                get
                {
                    switch (CurrentUnits)
                    {
                        case EPressureUnits.kPa: return 1.0e-3;
                        case EPressureUnits.Bar: return 1.0e-5;
                        default: return 1.0 / PaPerPsi;
                    }
                }
            }
        }

        /// <summary>
        /// Factor (display = raw * factor), units text and default format of a kind of quantity.
        /// </summary>
        internal static void Describe(UnitsTypes type, out double multiplier, out string units, out string format)
        {
            switch (type)
            {
                case UnitsTypes.Pressure:
                    multiplier = Notifier.DisplayMultiplier;
                    units = Notifier.DisplayPressureUnits;
                    format = Notifier.CurrentUnits == EPressureUnits.Bar ? "0.0000"
                           : Notifier.CurrentUnits == EPressureUnits.kPa ? "0.00" : "0.000";
                    break;
                case UnitsTypes.Temperature:
                    multiplier = 1.0; units = "\u00B0C"; format = "0.#";
                    break;
                case UnitsTypes.Time:
                    multiplier = 1.0; units = "min"; format = "0.###";
                    break;
                case UnitsTypes.Length:
                case UnitsTypes.LongLength:
                    multiplier = 1.0; units = "m"; format = "0.##";
                    break;
                case UnitsTypes.ColumnDiameter:
                case UnitsTypes.LongDiameter:
                    multiplier = 1.0e6; units = "\u00B5m"; format = "0.##";
                    break;
                case UnitsTypes.E_Microliters:
                    multiplier = 1.0; units = "\u00B5L"; format = "0.#";
                    break;
                default:
                    multiplier = 1.0; units = string.Empty; format = "0.##";
                    break;
            }
        }

        /// <summary>
        /// Raw value as displayed: 0.00025 as ColumnDiameter gives "250 µm" (withUnits) or "250".
        /// </summary>
        public static string RawToFormat(double raw, UnitsTypes type, bool withUnits)
        {
            return new QPInfo(type).FormatDisplay(raw, withUnits);
        }

        /// <summary>volumes (µL)</summary>
        public static class VolumeUnits
        {
            public static string FormatDisplay(double raw, bool withUnits)
            { return RawToFormat(raw, UnitsTypes.E_Microliters, withUnits); }
        }

        /// <summary>column lengths (m)</summary>
        public static class LongLengthUnits
        {
            public static string FormatDisplay(double raw, bool withUnits)
            { return RawToFormat(raw, UnitsTypes.LongLength, withUnits); }
        }

        /// <summary>diameters and films (m shown in µm)</summary>
        public static class ShortLengthUnits
        {
            public static string FormatDisplay(double raw, bool withUnits)
            { return RawToFormat(raw, UnitsTypes.LongDiameter, withUnits); }
        }
    }
}

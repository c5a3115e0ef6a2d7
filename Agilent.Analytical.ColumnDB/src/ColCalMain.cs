using System;

namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// Limits shared by the column calibration dialogs.
    /// </summary>
    public static class ColCalMain
    {
        /// <summary>Largest allowed relative change of the diameter (0.1 = 10 %).</summary>
        public static double s_maxDiamChange = 0.1;

        /// <summary>Largest allowed change of the length, in meters.</summary>
        public static double s_maxLengthAdjust = 5.0;

        /// <summary>
        /// Shortest length accepted for a column of the given nominal length: the nominal less
        /// s_maxLengthAdjust, but never below the smallest column length.
        /// </summary>
        public static double MinimumColumnLength(double nominalLength)
        {
            return Math.Max(nominalLength - s_maxLengthAdjust, ColumnDescription.LengthRange.Lo);
        }
    }
}

namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// Which of a column's dimensions have been calibrated. Blank is the value of a column that has
    /// never been given a mode; the database stores UNCALIBRATED to LENGTH_AND_DIAMETER as 1 to 4.
    /// </summary>
    public enum CalibrationModeID
    {
        Blank,
        UNCALIBRATED,
        LENGTH_ONLY,
        DIAMETER_ONLY,
        LENGTH_AND_DIAMETER
    }
}

namespace Agilent.Analytical.UIShared
{
    /// <summary>carrier gas; the names are what the calibration dialog lists</summary>
    public enum GasType { Unknown, Helium, Hydrogen, Nitrogen }
}

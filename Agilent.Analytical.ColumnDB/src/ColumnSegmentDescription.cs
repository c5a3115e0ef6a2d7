namespace Agilent.Analytical.ColumnDB {
  /// <summary>
  /// Storage for an additional segment of an L/D and film thickness
  /// for a composite column.
  /// </summary>
  public class ColumnSegmentDescription {
    /// <summary>
    /// Identifier for the pre-defined segments (inlet, outlet, "Seg2").
    /// </summary>
    public enum EId { inSeg, outSeg, Seg2 }

    /// <summary>
    /// Make a new instance of column segment description.
    /// </summary>
    public ColumnSegmentDescription() { }

    /// <summary>
    /// Make a column description
    /// </summary>
    /// <param name="l">Length</param>
    /// <param name="d">Diameter</param>
    /// <param name="t">Film thickness</param>
    /// <param name="heaterId">Heater id</param>
    public ColumnSegmentDescription(double l, double d, double t, int heaterId) {
      // Same result as the parameterless constructor followed by SetParameters.
      SetParameters(l, d, t, heaterId);
    }

    /// <summary>
    /// Set the segment parameters.
    /// </summary>
    /// <param name="l">Length</param>
    /// <param name="d">Diameter</param>
    /// <param name="t">Film thickness</param>
    /// <param name="heaterId">Heater id</param>
    public void SetParameters(double l, double d, double t, int heaterId) {
      // Values are stored as given, with no check against the ColumnDescription ranges. A length
      // of zero or less marks the segment as unused for ColumnDescriptionEx.
      NominalLength = l;
      NominalDiameter = d;
      FilmThickness = t;
      HeaterId = heaterId;
    }

    /// <summary>
    /// Nominal length property
    /// </summary>
    public double NominalLength { get; set; }
    /// <summary>
    /// Nominal diameter property
    /// </summary>
    public double NominalDiameter { get; set; }
    /// <summary>
    /// Film thikness property
    /// </summary>
    public double FilmThickness { get; set; }
    /// <summary>
    /// Heater id property
    /// </summary>
    public int HeaterId { get; set; }
  }
}

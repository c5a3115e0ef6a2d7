namespace Agilent.Analytical.ColumnDB {
  using System.Linq;
  using System.Text;
  using Agilent.Analytical.UIShared;

  /// <summary>
  /// Holds description and parameters for columns which may be compositions of well defined segments.
  /// </summary>
  public class ColumnDescriptionEx : ColumnDescription
  {
    /// <summary>
    /// Make a default column description.
    /// </summary>
    public ColumnDescriptionEx() { }

    /// <summary>
    /// Make a column description from another instance.
    /// </summary>
    /// <param name="description">Column description whose content will be copied.</param>
    public ColumnDescriptionEx(ColumnDescription description) {
      // CopyFrom does not touch AuxSegments, and it is cleared here. A copy therefore always
      // starts as a simple column, even when the source has segments.
      CopyFrom(description);
      AuxSegments = null;
    }
    /// <summary>
    /// Get a string that describes the column dimensions. It returns a multi-lines string instead of a single line.
    /// </summary>
    /// <returns>A multiple lines string describing the column</returns>
    public override string ToString() {
      return ToString(ColAddCat.HeatingZones);
    }


    /// <summary>
    /// Get a string that describes the column dimensions. It returns a multi-lines string instead of a single line.
    /// </summary>
    /// <param name="zoneNames">Names of all heating zones.</param>
    /// <returns>A miltiple lines string describing the composition of the column</returns>
    public string ToString(string[] zoneNames) {
      // The segment text is empty unless the column is composite, so a simple column reads the
      // same as the base summary.
      return base.ToString() + DescribeSegments(zoneNames);
    }

    /// <summary>
    /// Describe the nature of the column and thenominal dimensions of its segments.
    /// </summary>
    /// <returns>Column segments description</returns>
    public string DescribeSegments() {
      return DescribeSegments(ColAddCat.HeatingZones);
    }

    /// <summary>
    /// Describe the nature of the column and thenominal dimensions of its segments.
    /// </summary>
    /// <param name="zoneNames">An array of strings containing the names of all zones.</param>
    /// <returns>Column segments description</returns>
    public string DescribeSegments(string[] zoneNames) {
      StringBuilder sb = new StringBuilder();
      // CheckForComposite may set IsComposite to false. Describing a column whose segments all
      // have zero length therefore discards its segment array.
      if (CheckForComposite()) {
        // Only an index past the end of zoneNames is replaced by "???".
        string mainHeaterName = (HeaterID < zoneNames.Length) ? zoneNames[HeaterID] : "???";
        sb.AppendLine("Main Segment Heated By " + mainHeaterName)
          .AppendLine("Additional Segments:");
        // The index is cast to EId for the label: 0 is inSeg, 1 is outSeg, 2 is Seg2. The array
        // order must match the enum order. Zero-length segments are skipped.
        for (int i = 0; i < AuxSegments.Length; i++) {
          if (AuxSegments[i].NominalLength <= 0d)
            continue;
          sb.AppendLine(string.Format("  {0} Heated By {4}: {1} x {2} x {3}",
            ((ColumnSegmentDescription.EId)i).ToString(),
            Agilent.Analytical.UIShared.Units.RawToFormat(AuxSegments[i].NominalLength, UnitsTypes.Length, true),
            Agilent.Analytical.UIShared.Units.RawToFormat(AuxSegments[i].NominalDiameter, UnitsTypes.ColumnDiameter, true),
            Agilent.Analytical.UIShared.Units.RawToFormat(AuxSegments[i].FilmThickness, UnitsTypes.ColumnDiameter, true),
            (AuxSegments[i].HeaterId < zoneNames.Length) ? zoneNames[AuxSegments[i].HeaterId] : "???"
            ));

        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Make a new column (default column)
    /// </summary>
    /// <returns>New column object</returns>
    public static new ColumnDescriptionEx MakeDefaultColumn() {
      // Built through the copy constructor, so the default column is always a simple one with
      // AuxSegments null.
      return new ColumnDescriptionEx(ColumnDescription.MakeDefaultColumn());
    }

    /// <summary>
    /// Auxiliary column segments.
    /// </summary>
    public ColumnSegmentDescription[] AuxSegments { get; internal set; }

    /// <summary>
    /// Indicates whether this column is a composite composed of 3 segments
    /// or a simple column.
    /// </summary>
    public bool IsComposite {
      // Composite only means the segment array exists. CheckForComposite also requires a segment
      // with a positive length.
      get { return AuxSegments != null; }
      set {
        // Setting true on a column that is already composite keeps its segments instead of
        // replacing them.
        if (value == IsComposite)
          return;
        // Three entries, one per EId value.
        AuxSegments = value
          ? Utility.NewArray<ColumnSegmentDescription>(3)
          : null;
      }
    }

    /// <summary>
    /// Check if this is really a composite column.
    /// </summary>
    /// <returns>True if an auxiliary segment has a length, false otherwise.</returns>
    public bool CheckForComposite() {
      if (IsComposite) {
        foreach (var seg in AuxSegments)
          if (seg.NominalLength > 0) {
            return true;
          }
        // No segment has a positive length, so the column becomes simple and its segment array is
        // dropped.
        IsComposite = false;
      }
      return false;
    }
  }
}

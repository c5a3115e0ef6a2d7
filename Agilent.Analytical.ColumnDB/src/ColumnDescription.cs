namespace Agilent.Analytical.ColumnDB {
  using System;
  using Agilent.Analytical.UIShared;

  /// <summary>
  /// Storage for a Column Description.
  /// </summary>
  public class ColumnDescription {
    /// <summary>
    /// Allowable temperature limits for a column.
    /// </summary>
    public static ColumnParameterRange MaxTempRange = new ColumnParameterRange(150, 450);

    /// <summary>
    /// Allowable length limits for a column.
    /// </summary>
    public static ColumnParameterRange LengthRange = new ColumnParameterRange(0.17, 200d);

    /// <summary>
    /// Allowable diameter limits for a column.
    /// </summary>
    public static ColumnParameterRange DiameterRange = new ColumnParameterRange(0.000025, 0.00075);

    /// <summary>
    /// Allowable film limits for a column.
    /// </summary>
    public static ColumnParameterRange FilmRange = new ColumnParameterRange(0.0000001, 0.00005);

    /// <summary>
    /// Allowable length limits for an LTM column.
    /// </summary>
    public static ColumnParameterRange LtmLengthRange = new ColumnParameterRange(3, 60);

    /// <summary>
    /// Allowable length limits for additional segment columns
    /// (segments 1 and 2 of a composite column).
    /// </summary>
    public static ColumnParameterRange SegmentLengthRange = new ColumnParameterRange(0.17, 10d);

    /// <summary>
    /// Make a new, empty column description.
    /// </summary>
    public ColumnDescription() {}

    /// <summary>
    /// Make a new column description from another instance.
    /// </summary>
    public ColumnDescription(ColumnDescription description) {
      // A null source copies nothing, so every property keeps its default value.
      CopyFrom(description);
    }

    /// <summary>
    /// Copy data from another instance.
    /// </summary>
    public void CopyFrom(ColumnDescription description) {
      // Null is ignored and this instance keeps its current values.
      if (description == null) return;

      // Every property declared in this class is copied here. A property added to the class must
      // be added here too, or copies will drop it.
      CalculatedDiameter = description.CalculatedDiameter;
      CalculatedLength = description.CalculatedLength;
      CalibrationDateTime = description.CalibrationDateTime;
      CalibrationMode = description.CalibrationMode;
      ColumnMaxTemp = description.ColumnMaxTemp;
      FilmThickness = description.FilmThickness;
      HeaterID = description.HeaterID;
      InletConnection = description.InletConnection;
      Name = description.Name;
      NominalDiameter = description.NominalDiameter;
      NominalLength = description.NominalLength;
      OutletConnection = description.OutletConnection;
      Present = description.Present;
      SerialNumber = description.SerialNumber;
      Type = description.Type;
    }

    /// <summary>
    /// Make a new column (default column)
    /// </summary>
    /// <returns>New column object</returns>
    public static ColumnDescription MakeDefaultColumn() {
      // Values are in raw units. The diameter 320e-6 sits inside DiameterRange, 25 sits inside
      // LengthRange, and the max temperature takes the upper limit, 450.
      return new ColumnDescription {
        CalibrationMode = CalibrationModeID.UNCALIBRATED,
        ColumnMaxTemp = ColumnDescription.MaxTempRange.Hi,
        NominalLength = 25d,
        NominalDiameter = 320e-6,
        FilmThickness = 0d,
        Name = "Agilent 19091-6xxxx",
        SerialNumber = "",
        Type = "HP-x Methyl Siloxane"
      };
    }

    /// <summary>
    /// Make a combined name, with an underscore between manufacturer and model number.
    /// </summary>
    /// <param name="manufacturer">Manufacturer</param>
    /// <param name="modelNumber">Model number</param>
    /// <returns>Combined name</returns>
    public static string FormCombinedName(string manufacturer, string modelNumber) {
      if (manufacturer == null) manufacturer = string.Empty;
      if (modelNumber == null) modelNumber = string.Empty;
      // Spaces in the manufacturer become underscores, so the first space marks the split point
      // for SplitName. The model number keeps its spaces. Example: ("My Brand", "12 A") gives
      // "My_Brand 12 A". Null inputs count as empty, so (null, null) gives " ".
      return manufacturer.Replace(' ', '_') + ' ' + modelNumber;
    }

    /// <summary>
    /// Split a combined name into its constituent parts.
    /// </summary>
    /// <param name="name">Combined name</param>
    /// <param name="manufacturer">Manufacturer</param>
    /// <param name="modelNumber">Model number</param>
    public static void SplitName(string name, out string manufacturer, out string modelNumber) {
      // Splits at the first space only, into at most two tokens. A null name is handled like an
      // empty one.
      string[] tokens = (name == null)
        ? new string[] { string.Empty }
        : name.Split(new char[] { ' ' }, 2);
      // Underscores turn back into spaces, which reverses FormCombinedName. An underscore that was
      // already in the manufacturer also becomes a space.
      manufacturer = tokens[0].Trim().Replace('_', ' ');
      // A name with no space gives an empty model number. The model is not trimmed and keeps any
      // inner spaces, so "My_Brand 12 A" gives ("My Brand", "12 A").
      modelNumber = (tokens.Length > 1) ? tokens[1] : string.Empty;
    }

    /// <summary>
    /// Return a string showing brand name, part number, serial number, phase and dimensions.
    /// </summary>
    /// <returns>String showing brand name, part number, serial number, phase and dimensions</returns>
    public override string ToString() {
      // Multi-line string that will display nicely on a ToolTip.
      string mfg, mod; // Manufacturer and model
      SplitName(Name, out mfg, out mod);
      // The serial line is only written when a serial number is set.
      var ser = string.IsNullOrEmpty(SerialNumber) ? string.Empty :
        "#: " + SerialNumber;
      var sb = new System.Text.StringBuilder();
      sb.AppendLine(string.Format("{0} {1} {2}", mfg, mod, Type));
      if (!string.IsNullOrEmpty(ser)) sb.AppendLine(ser);
      sb.AppendLine(string.Format("{0}: {1}", Lookup18N.LUTemperature, ColumnMaxTemp));
      // Film thickness is formatted with the diameter units type, so it is shown in the same unit
      // as the diameter.
      sb.AppendLine(string.Format("{0} x {1} x {2}",
        Agilent.Analytical.UIShared.Units.RawToFormat(NominalLength, UnitsTypes.Length, true),
        Agilent.Analytical.UIShared.Units.RawToFormat(NominalDiameter, UnitsTypes.ColumnDiameter, true),
        Agilent.Analytical.UIShared.Units.RawToFormat(FilmThickness, UnitsTypes.ColumnDiameter, true)
        ));
      // Only the three calibrated modes print the calibration time and the calculated dimensions.
      // Any other mode, UNCALIBRATED included, prints the no-calibration note instead.
      switch (CalibrationMode) {
        case CalibrationModeID.LENGTH_ONLY:
        case CalibrationModeID.DIAMETER_ONLY:
        case CalibrationModeID.LENGTH_AND_DIAMETER:
          // ToLocalTime treats a time of unspecified kind as UTC, and leaves a time already marked
          // Local unchanged.
          sb.AppendLine(string.Format("{0} : {1}", DisplayCalibrationMode(CalibrationMode), CalibrationDateTime.ToLocalTime()));
          sb.AppendLine(string.Format("  {0} x {1}",
            Agilent.Analytical.UIShared.Units.RawToFormat(CalculatedLength, UnitsTypes.Length, true),
            Agilent.Analytical.UIShared.Units.RawToFormat(CalculatedDiameter, UnitsTypes.ColumnDiameter, true)
            ));
          break;
        default:
          sb.AppendLine(string.Format("({0})", Lookup18N.NoCalibration));
          break;
      }
      return sb.ToString();
    }

    /// <summary>
    /// Inner diameter calculated during calibration of the column.
    /// </summary>
    public double CalculatedDiameter { get; set; }

    /// <summary>
    /// Length calculated during calibration of the column.
    /// </summary>
    public double CalculatedLength { get; set; }

    /// <summary>
    /// Calibration date and time.
    /// </summary>
    public DateTime CalibrationDateTime { get; set; }

    /// <summary>
    /// Calibration mode from calibration (LENGTH_ONLY, DIAMETER_ONLY or LENGTH_AND_DIAMETER).
    /// </summary>
    public CalibrationModeID CalibrationMode { get; set; }

    /// <summary>
    /// Calibration mode converted to a human readable string.
    /// </summary>
    public static string DisplayCalibrationMode(CalibrationModeID mode) {
      // UNCALIBRATED and any value not listed fall to the no-calibration text.
      switch (mode) {
        case CalibrationModeID.LENGTH_ONLY:
          return Lookup18N.LENGTH_ONLY;

        case CalibrationModeID.DIAMETER_ONLY:
          return Lookup18N.DIAMETER_ONLY;

        case CalibrationModeID.LENGTH_AND_DIAMETER:
          return Lookup18N.LENGTH_AND_DIAMETER;

        default:
          return Lookup18N.NoCalibration;
      }
    }

    /// <summary>
    /// Maximum temperature setting.
    /// </summary>
    public double ColumnMaxTemp { get; set; }

    /// <summary>
    /// Film thickness
    /// </summary>
    public virtual double FilmThickness { get; set; }

    /// <summary>
    /// Column heater Zone ID
    /// </summary>
    public virtual int HeaterID { get; set; }

    /// <summary>
    /// Inlet connection type
    /// </summary>
    public int InletConnection { get; set; }

    /// <summary>
    /// Brand plus model number.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Nominal inner diameter
    /// </summary>
    public virtual double NominalDiameter { get; set; }

    /// <summary>
    /// Nominal length
    /// </summary>
    public virtual double NominalLength { get; set; }

    /// <summary>
    /// Outlet connection type
    /// </summary>
    public int OutletConnection { get; set; }

    /// <summary>
    /// Indicates whether this column is currently installed.
    /// </summary>
    public bool Present { get; set; }

    /// <summary>
    /// Serial number, if any.
    /// </summary>
    public string SerialNumber { get; set; }

    /// <summary>
    /// Column type (HP-1 Methyl Siloxane, PoraBOND Q ...)
    /// </summary>
    public string Type { get; set; }

    /// <summary>
    /// A definition of minimum and maximum allowed values for a parameter.
    /// </summary>
    public struct ColumnParameterRange {
      /// <summary>
      /// Lowest allowable value for a column parameter.
      /// </summary>
      public double Lo { get; set; }

      /// <summary>
      /// Highest allowable value for a column parameter.
      /// </summary>
      public double Hi { get; set; }

      /// <summary>
      /// Make a new range from its lowest and highest allowed values.
      /// </summary>
      /// <param name="lo">Lowest allowed value for this parameter.</param>
      /// <param name="hi">Highest allowed value for this parameter.</param>
      public ColumnParameterRange(double lo, double hi)
        : this() {
        // The ": this()" chaining zero-fills the struct. Without it, a struct constructor may not
        // call the auto-property setters before all fields are assigned.
        Lo = lo;
        Hi = hi;
      }
    }
  }
}

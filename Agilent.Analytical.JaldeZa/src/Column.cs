using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
    /// <summary>
    /// A column in the database, located either in the catalog or in the inventory.
    /// </summary>
    public class Column
    {
        private double m_actualDiameter;
        private double m_actualLength;

        /// <summary>
        /// The GC-DB oid of the row for this instance at the level appropriate for the class (GCColumnType or GCColumn).
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The user-assigned serial number.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// The vendor part number for the column.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// The vendor name.
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Supplementary detail that may differentiate two columns that have the same part number and other significant characteristics.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The lower limit for use of the column.
        /// </summary>
        public double MinTemp { get; set; }

        /// <summary>
        /// The normal maximum temperature for use of the column in degrees Celcius.
        /// </summary>
        public double MaxTemp { get; set; }

        /// <summary>
        /// The maximum per-run temperature for use of the column in degrees Celcius.
        /// </summary>
        public double ProgMaxTemp { get; set; }

        /// <summary>
        /// The vendor specified diameter in meters at ambient temperature.
        /// </summary>
        public double NominalDiameter { get; set; }

        /// <summary>
        /// The vendor specified length in meters.
        /// </summary>
        public double NominalLength { get; set; }

        /// <summary>
        /// The length of the guard column that comes with this column in meters.
        /// </summary>
        public double GuardLength { get; set; }

        /// <summary>
        /// The vendor-specified stationary phase film thickness in meters.
        /// </summary>
        public double FilmThickness { get; set; }

        /// <summary>
        /// true if the column has been plumbed into a valve box but may or may not be plumbed into instruments
        /// </summary>
        public bool Locked { get; set; }
 
        /// <summary>
        /// The actual diameter of the column in meters, used in flow calculations.
        /// </summary>
        public double ActualDiameter
        {
            get
            {
                // The stored measured diameter is reported only when the calibration mode says the
                // diameter was measured; in any other mode the nominal value wins, even if a
                // measured value is held.
                switch (CalibrationMode)
                {
                    case CalibrationModeID.LENGTH_AND_DIAMETER:
                    case CalibrationModeID.DIAMETER_ONLY:
                        return m_actualDiameter;
                }
                return NominalDiameter;
            }

            set
            {
                // Zero, a negative value or the nominal value all mean "not measured": the
                // diameter part of the calibration mode is dropped while the length part is kept,
                // so Length_Diameter becomes Length_Only and Diameter_Only becomes NotCalibrated.
                if (value <= 0.0 || value == NominalDiameter)
                {
                    m_actualDiameter = NominalDiameter;
                    if (CalibrationMode == CalibrationModeID.LENGTH_AND_DIAMETER)
                        CalibrationMode = CalibrationModeID.LENGTH_ONLY;
                    else if (CalibrationMode == CalibrationModeID.DIAMETER_ONLY)
                        CalibrationMode = CalibrationModeID.UNCALIBRATED;
                }
                else
                {
                    m_actualDiameter = value;
                    // This branch is reached only for a positive value that differs from
                    // NominalDiameter, so this test never returns here.
                    if (m_actualDiameter == NominalDiameter)
                        return;

                    // Adds the diameter to the calibration mode; NotCalibrated and Blank both
                    // become Diameter_Only.
                    if (CalibrationMode == CalibrationModeID.LENGTH_ONLY)
                        CalibrationMode = CalibrationModeID.LENGTH_AND_DIAMETER;
                    else if (CalibrationMode == CalibrationModeID.UNCALIBRATED 
                        || CalibrationMode == CalibrationModeID.Blank)
                        CalibrationMode = CalibrationModeID.DIAMETER_ONLY;
                    // otherwise we are setting the diameter to a non-nominal value when we expected the diameter
                    // to already be non-nominal, which has no effect
                }
            }
        }

        /// <summary>
        /// The actual length of the column in meters at ambient temperature.
        /// </summary>
        public double ActualLength
        {
            get
            {
                // Mirrors ActualDiameter: the measured length is reported only in modes that
                // include a length measurement.
                switch (CalibrationMode)
                {
                    case CalibrationModeID.LENGTH_ONLY:
                    case CalibrationModeID.LENGTH_AND_DIAMETER:
                        return m_actualLength;
                    case CalibrationModeID.DIAMETER_ONLY:
                    default:
                        return NominalLength;
                }
            }

            set
            {
                // Unlike the diameter setter, only exactly zero or the nominal value clears the
                // length calibration; a negative value is stored as a measured length.
                if (value == 0.0 || value == NominalLength)
                {
                    m_actualLength = NominalLength;
                    if (CalibrationMode == CalibrationModeID.LENGTH_AND_DIAMETER)
                        CalibrationMode = CalibrationModeID.DIAMETER_ONLY;
                    else if (CalibrationMode == CalibrationModeID.LENGTH_ONLY)
                        CalibrationMode = CalibrationModeID.UNCALIBRATED;
                }
                else
                {
                    m_actualLength = value;
                    if (m_actualLength == NominalLength)
                        return;

                    // Adds the length to the calibration mode, keeping any diameter calibration
                    // already recorded.
                    if (CalibrationMode == CalibrationModeID.DIAMETER_ONLY)
                        CalibrationMode = CalibrationModeID.LENGTH_AND_DIAMETER;
                    else if (CalibrationMode == CalibrationModeID.UNCALIBRATED
                        || CalibrationMode == CalibrationModeID.Blank)
                        CalibrationMode = CalibrationModeID.LENGTH_ONLY;
                    // otherwise we are setting the length to a non-nominal value when we expected the length
                    // to already be non-nominal, which has no effect
                }
            }
        }

        /// <summary>
        /// The date that the measurements for the actual length, actual diameter, or both were performed.
        /// </summary>
        public DateTime CalibrationDateTime { get; set; }

        /// <summary>
        /// A description of which of the length and diameter measurements have been performed.
        /// </summary>
        public CalibrationModeID CalibrationMode { get; set; }

        /// <summary>
        /// The phase ratio of the column before the actual diameter and length were considered
        /// (i.e. using NominalDiameter and NominalLength).
        /// </summary>
        public double PhaseRatio { get { return FlowEngine.Phase_Ratio(NominalDiameter, FilmThickness); } }

        /// <summary>
        /// Compute the phase ratio given the diameter and film thickness.
        /// </summary>
        /// <param name="diameter">The diameter of the column (e.g. m_actualDiameter).</param>
        /// <param name="filmThickness">The thickness of the film (e.g. FilmThickness).</param>
        /// <returns></returns>
        public static double Phase_Ratio(double diameter, double filmThickness)
        { return FlowEngine.Phase_Ratio(diameter, filmThickness); }

        /// <summary>
        /// Return a string representation.
        /// </summary>
        /// <returns></returns>
        override public string ToString()
        {
            // Diameter and film thickness are scaled by 1e6 so meters print as micrometers, for
            // example 0.00032 m prints as 320.
            return string.Format("#{0} {1} {2} {3} {4}: {5}-{6}({7})C: {8}x{9}x{10}",
                Id, SerialNumber, Manufacturer, PartNumber, Description, MinTemp, MaxTemp, ProgMaxTemp,
                ActualLength, 1e6 * ActualDiameter, 1e6 * FilmThickness);
        }

        /// <summary>
        /// The serial number of the GC on which the column is currently installed.
        /// </summary>
        public string GCSerialNumber { get; set; }

        /// <summary>
        /// A number to disambiguate multiple columns installed in a single GC.
        /// </summary>
        public int Location { get; set; }

        /// <summary>
        /// This is the oven where this column is currently installed (numbered starting with zero).
        /// </summary>
        public int HeaterID { get; set; }

        /// <summary>
        /// If the column is plumbed into a valve box, this is the number of the port into which the
        /// valve routing puts this column's fore end.  If the column is not plumbed into a valve box,
        /// this indicates the inlet on the GC that is the most recently known place where this column
        /// has been plumbed.
        /// </summary>
        public int InletConnection { get; set; }

        /// <summary>
        /// If the column is plumbed into a valve box, this is the number of the port into which the
        /// valve routing puts this column's aft end.  If the column is not plumbed into a valve box,
        /// this indicates the detector on the GC that is the most recently known place where this
        /// column has been plumbed.
        /// </summary>
        public int OutletConnection { get; set; }

        /// <summary>
        /// A string encoding the EMF parameters including temperature limits.
        /// </summary>
        public string EMFData { get; set; }

        /// <summary>
        /// Check for string fields that are too long for the database.
        /// Truncate problem fields.
        /// </summary>
        /// <returns>DialogResult.OK if the operation succeeded, DialogResult.Ignore if the user was not informed that they succeeded.</returns>
        public DialogResult ValidateStrings()
        {
            StringBuilder msg = new StringBuilder();

            // TruncateMultiByteString returns null when the text already fits, and the shortened
            // text otherwise. Only this field passes the size attribute plus one as the limit.
            string cleanString =
                DBAccess.TruncateMultiByteString(Manufacturer, DBAccess.GetSizeAttribute<GCColumnType>("MfgrName") + 1);
            if (cleanString != null) //string was too long, clean it up
            {
                msg.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUMan, Manufacturer, cleanString).AppendLine();
                Manufacturer = cleanString;
            }

            cleanString =
                DBAccess.TruncateMultiByteString(PartNumber, DBAccess.GetSizeAttribute<GCItemType>("PartNumber"));
            if (cleanString != null)
            {
                msg.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUPart, PartNumber, cleanString).AppendLine();
                PartNumber = cleanString;
            }

            cleanString =
                DBAccess.TruncateMultiByteString(Description, DBAccess.GetSizeAttribute<GCItemType>("Description"));
            if (cleanString != null)
            {
                msg.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUDescription, Description, cleanString).AppendLine();
                Description = cleanString;
            }

            // An empty serial number means the column has no inventory row, so there is no linkage
            // to remove.
            if (string.IsNullOrEmpty(SerialNumber) == false)
            {
                cleanString =
                    DBAccess.TruncateMultiByteString(SerialNumber,
                                                     DBAccess.GetSizeAttribute<GCColumn>("SerialNumber"));
                // If any field was truncated, or the serial number itself is too long, the serial
                // number and Id are cleared. The column then no longer points at its inventory
                // row, and the truncated data is not written back over it.
                if (msg.Length > 0
                    || cleanString != null)
                {
                    msg.AppendFormat("{0}: {1} -> ({2})", Lookup18N.LUInventoryNumber, SerialNumber,
                                     Lookup18N.DBLinkageRemoved).AppendLine();
                    SerialNumber = string.Empty;
                    Id = 0;
                }
            }

            // Ignore tells the caller that nothing was changed and no dialog was shown.
            if (msg.Length <= 0)
                return DialogResult.Ignore;

            msg.Insert(0, Lookup18N.FollowingAreTruncated + Environment.NewLine);
            // The user's OK or Cancel is returned, so the caller can decide whether to go on with
            // the truncated values.
            return MessageBox.Show(msg.ToString(), Lookup18N.MultiByteUsageRestriction, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Default (empty) constructor.
        /// </summary>
        public Column()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Column" /> class.
        /// </summary>
        /// <param name="dbType">A column type from the database.</param>
        public Column(GCColumnType dbType)
            : this()
        {
            if (dbType == null)
                return;

            PartNumber = dbType.PartNumber;
            Manufacturer = dbType.MfgrName;
            Description = dbType.Description;
            NominalLength = dbType.Length;
            GuardLength = dbType.Guard;
            NominalDiameter = dbType.Diameter;
            FilmThickness = dbType.FilmThickness;
            MinTemp = dbType.TemperatureMin;
            MaxTemp = dbType.TemperatureMax;
            ProgMaxTemp = dbType.TemperatureProgramMax;
            // BaseDate and NotCalibrated mark a catalog-only column that has no measurement yet.
            CalibrationDateTime = DBAccess.BaseDate;
            CalibrationMode = CalibrationModeID.UNCALIBRATED;
            GCSerialNumber = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Column"/> class.
        /// </summary>
        /// <param name="dbItem">A column in the database.</param>
        public Column(GCColumn dbItem)
            : this(dbItem == null ? null : dbItem.CatalogItem)
        {
            if (dbItem == null)
                return;

            Id = dbItem.Oid;
            SerialNumber = dbItem.SerialNumber;
            // Length is set before diameter, so with both non-nominal the mode goes NotCalibrated,
            // then Length_Only, then Length_Diameter.
            ActualLength = dbItem.ActualLength;
            ActualDiameter = dbItem.ActualDiameter;
            CalibrationDateTime = dbItem.CalibrationDate;
            GCSerialNumber = dbItem.GCSerialNumber;
            Location = dbItem.Location;
            EMFData = dbItem.EMFData;
        }

        /// <summary>
        /// Create a copy of the specified column.
        /// </summary>
        /// <param name="column">The column to be copied.</param>
        public Column(Column column)
        {
            if (column == null)
                return;

            // The Actual getters depend on the source mode, while the setters depend on the mode
            // here, which still defaults. The explicit CalibrationMode assignment after them is
            // therefore what sets the final mode.
            ActualDiameter = column.ActualDiameter;
            ActualLength = column.ActualLength;
            CalibrationDateTime = column.CalibrationDateTime;
            // The mode is assigned after both Actual setters, so it replaces whatever mode those
            // setters worked out.
            CalibrationMode = column.CalibrationMode;
            Description = column.Description;
            FilmThickness = column.FilmThickness;
            HeaterID = column.HeaterID;
            Id = column.Id;
            InletConnection = column.InletConnection;
            Manufacturer = column.Manufacturer;
            MaxTemp = column.MaxTemp;
            MinTemp = column.MinTemp;
            NominalDiameter = column.NominalDiameter;
            NominalLength = column.NominalLength;
            GuardLength = column.GuardLength;
            OutletConnection = column.OutletConnection;
            PartNumber = column.PartNumber;
            ProgMaxTemp = column.ProgMaxTemp;
            SerialNumber = column.SerialNumber;
            GCSerialNumber = column.GCSerialNumber;
            Location = column.Location;
            EMFData = column.EMFData;
            Locked = column.Locked;
        }

        /// <summary>
        /// Preserve any properties that are not stored in the database.  Return <c>this</c>
        /// for convenience.
        /// </summary>
        /// <param name="oldColumn">the old column.</param>
        /// <returns><c>this</c> for convenience.</returns>
        public Column PreserveNonDBProperties(Column oldColumn)
        {
            // HeaterID, the inlet and outlet connections and Locked are not stored in the
            // database, so they are carried over from the previous instance after a reload.
            // oldColumn must not be null.
            HeaterID = oldColumn.HeaterID;
            InletConnection = oldColumn.InletConnection;
            OutletConnection = oldColumn.OutletConnection;
            Locked = oldColumn.Locked;
            return this;
        }

        /// <summary>
        /// Copies the column description to this database column type, that stores the catalog items.
        /// </summary>
        /// <param name="target">The target.</param>
        public void CopyToDBColumn(GCColumn target)
        {
            // The catalog row shared through CatalogItem is overwritten as well, so every
            // inventory column of this type sees the new nominal data.
            CopyToDBColumn(target.CatalogItem);
            target.ActualDiameter = ActualDiameter;
            target.ActualLength = ActualLength;
            target.SerialNumber = SerialNumber;
            target.GCSerialNumber = GCSerialNumber;
            target.Location = Location;
            target.EMFData = EMFData;
        }

        /// <summary>
        /// Copies the inventory item description to this column type, that stores the catalog items.
        /// </summary>
        /// <param name="target">The target.</param>
        public void CopyToDBColumn(GCColumnType target)
        {
            target.Diameter = NominalDiameter;
            target.Length = NominalLength;
            target.Guard = GuardLength;
            target.Description = Description;
            target.FilmThickness = FilmThickness;
            target.MfgrName = Manufacturer;
            target.TemperatureMax = MaxTemp;
            target.TemperatureProgramMax = ProgMaxTemp;
            target.TemperatureMin = MinTemp;
            target.PartNumber = PartNumber;
        }

        /// <summary>
        /// Retrieve the column data from the database column type.
        /// </summary>
        /// <param name="source">The column type from the database.</param>
        public void GetDBData(GCColumn source)
        {
            if (source == null)
                return;

            // The catalog overload resets Id, the serial numbers and EMFData to empty, so the
            // inventory fields must be assigned after it.
            GetDBData(source.CatalogItem);
            ActualDiameter = source.ActualDiameter;
            ActualLength = source.ActualLength;
            Id = source.Oid;
            SerialNumber = source.SerialNumber;
            GCSerialNumber = source.GCSerialNumber;
            Location = source.Location;
            EMFData = source.EMFData;
        }

        /// <summary>
        /// Retrieve information from a database GCColumnType.
        /// </summary>
        /// <param name="source">The database GCColumnType.</param>
        public void GetDBData(GCColumnType source)
        {
            if (source == null)
                return;

            Description = source.Description;
            FilmThickness = source.FilmThickness;
            Manufacturer = source.MfgrName;
            MaxTemp = source.TemperatureMax;
            MinTemp = source.TemperatureMin;
            NominalDiameter = source.Diameter;
            NominalLength = source.Length;
            GuardLength = source.Guard;
            PartNumber = source.PartNumber;
            ProgMaxTemp = source.TemperatureProgramMax;
            // Setting the actual values to the nominal values clears any length or diameter
            // calibration in the mode.
            ActualDiameter = source.Diameter;
            ActualLength = source.Length;
            Id = 0;
            SerialNumber = string.Empty;
            GCSerialNumber = string.Empty;
            EMFData = string.Empty;
            Locked = false;
        }

        /// <summary>
        /// Finds a column in the catalog.
        /// </summary>
        /// <param name="partNumber">The Agilent part number of the column.</param>
        /// <returns>An object describing the column, if found, null otherwise.</returns>
        public static Column RetrieveColumn(string partNumber)
        {
            if (string.IsNullOrEmpty(partNumber))
                return null;

            Column result = null;
            using (var unitOfWork = DBAccess.WorkUnit)
            {
                var columns = new DevExpress.Xpo.XPQuery<GCColumnType>(unitOfWork);
                var fetched = columns.FirstOrDefault(c => c.PartNumber == partNumber);
                if (fetched != null)
                    result = new Column(fetched);
            }
            return result;
        }

        /// <summary>
        /// Finds a column in the inventory. Column is updated as needed.
        /// If the column is found and is not in the specified location, it is moved 
        /// to the specified location. If the location specified is a location that is not free,
        /// the previously existing column at the location specified is moved to Location 0.
        /// </summary>
        /// <param name="partNumber">The Agilent part number of the column in the catalog.</param>
        /// <param name="serialNumber">The inventory serial number of the column.</param>
        /// <param name="gcSerialNumber">Serial number of the GC on which the column is currently installed</param>
        /// <param name="location">The location on the GC</param>
        /// <returns>An object describing the column, if found, null otherwise.</returns>
        public static Column RetrieveColumn(string partNumber, string serialNumber, string gcSerialNumber = "",
            int location = 0)
        {
            if (string.IsNullOrEmpty(serialNumber))
                return null;

            try
            {
                using (var unitOfWork = DBAccess.WorkUnit)
                {
                    var inventory = new DevExpress.Xpo.XPQuery<GCColumn>(unitOfWork);
                    var row = inventory.FirstOrDefault(c => c.SerialNumber == serialNumber);
                    // An Oid of zero or less is treated as no stored row.
                    if (row != null && row.Oid > 0)
                    {
                        // Finding a row by serial number moves it to the requested GC and location
                        // and commits the move. Any existing occupant of that location is not
                        // displaced on this path.
                        if (row.GCSerialNumber != gcSerialNumber || row.Location != location)
                        {
                            // the column was found somewhere that was inconsistent with the specified location,
                            // update the inventory to reflect the new location.
                            row.GCSerialNumber = gcSerialNumber;
                            row.Location = location;
                            row.ActionDate = DateTime.UtcNow;
                            unitOfWork.CommitChanges();
                        }

                        return new Column(row);
                    }

                    var catalog = new DevExpress.Xpo.XPQuery<GCColumnType>(unitOfWork);
                    var fetched = catalog.FirstOrDefault(c => c.PartNumber == partNumber);
                    if (fetched == null)
                        return null;

                    // A free location is checked only for nonzero locations, because location 0
                    // may hold any number of columns. Occupants are moved to 0, and the change is
                    // committed together with the new row.
                    if (string.IsNullOrEmpty(gcSerialNumber) == false && location > 0)
                        // trying to assign a column to a nonzero location, make sure the location is free
                        foreach (var col in inventory.Where(c => c.GCSerialNumber == gcSerialNumber && c.Location == location))
                        {
                            // the location is in use, move the old column to location 0
                            col.Location = 0;
                        }

                    // A serial number not yet in the inventory gets a new row that points at the
                    // catalog entry for partNumber. With no catalog entry, nothing is created.
                    row = new GCColumn(unitOfWork)
                          {
                              SerialNumber = serialNumber,
                              CatalogItem = fetched,
                              GCSerialNumber = gcSerialNumber,
                              Location = location,
                              ActionDate = DateTime.UtcNow
                          };
                    unitOfWork.CommitChanges();
                    return new Column(row);
                }
            }
            catch (Exception)
            {
            }

            // Any database error is swallowed, so null can mean either "not found" or "failed".
            return null;
        }

        /// <summary>
        /// Finds a column in the inventory.
        /// </summary>
        /// <param name="serialNumber">The inventory serial number of the column.</param>
        /// <returns>An object describing the column, if found, null otherwise.</returns>
        public static Column GetInventoryColumn(string serialNumber)
        {
            try
            {
                if (string.IsNullOrEmpty(serialNumber))
                    return null;

                var inventory = new DevExpress.Xpo.XPQuery<GCColumn>(DBAccess.session);
                var row = inventory.FirstOrDefault(c => c.SerialNumber == serialNumber);
                // If no row matches, a null row gives a Column with every field at its default
                // rather than null.
                return new Column(row);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a list of all the columns in the catalog.
        /// </summary>
        /// <returns>A list of the columns in the catalog.</returns>
        public static System.Collections.Generic.List<Column> GetCatalog()
        {
            var columns = new DevExpress.Xpo.XPQuery<GCColumnType>(DBAccess.session);
            return columns.Select(x => new Column(x)).ToList();
        }

        /// <summary>
        /// Updates the database with the EMF data from this column.
        /// </summary>
        /// <returns>InvalidSerialNumber if the serial number is invalid or no column with that serial number is found in the database</returns>
        public eEMFUpdateResult UpdateEMFinDB()
        {
            if (string.IsNullOrEmpty(SerialNumber))
                return eEMFUpdateResult.InvalidSerialNumber;

            try
            {
                using (var unitOfWork = DBAccess.WorkUnit)
                {
                    var columns = new DevExpress.Xpo.XPQuery<GCColumn>(unitOfWork);

                    var column = columns.FirstOrDefault(c => c.SerialNumber == this.SerialNumber);
                    if (column == null || column.Oid <= 0)
                        return eEMFUpdateResult.InvalidSerialNumber;

                    // EMF data is written only when the stored GC and location match this
                    // instance, so data for another installation is never overwritten.
                    if (column.GCSerialNumber != this.GCSerialNumber)
                        return eEMFUpdateResult.GCMismatch;

                    if (column.Location != this.Location)
                        return eEMFUpdateResult.LocationMismatch;

                    // The record and its ActionDate are committed only when the EMF text actually
                    // differs.
                    if (column.EMFData != this.EMFData)
                    {
                        // the EMF data differs, update the record
                        column.ActionDate = System.DateTime.UtcNow;
                        column.EMFData = this.EMFData;
                        unitOfWork.CommitChanges();
                    }
                }
                return eEMFUpdateResult.Success;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// This method provides a Column intended to be used as a placeholder when the column is not known.
        /// </summary>
        /// <returns>A column initialized to a length of 20m, diameter of 320um and film thickness of 1.0um.</returns>
        public static Column MakeDefaultColumn()
        {
            // Nominal values are set before actual values, so the actual setters see equal values
            // and keep the mode NotCalibrated. 0.00032 m is 320 um, and 1e-6 m is 1.0 um.
            return new Column
            {
                NominalDiameter = 0.00032,
                ActualDiameter = 0.00032,
                NominalLength = 20.0,
                ActualLength = 20.0,
                FilmThickness = 1e-6,
                Manufacturer = "Agilent",
                MaxTemp = 350.0,
                ProgMaxTemp = 400.0,
                MinTemp = -60.0,
                CalibrationDateTime = DBAccess.BaseDate,
                CalibrationMode = CalibrationModeID.UNCALIBRATED,
            };
        }
    }
}

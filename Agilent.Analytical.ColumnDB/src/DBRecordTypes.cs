using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.ColumnDB
{
    #region Catalog

    /// <summary>Catalog database records</summary>
    /// <remarks>
    /// DBNull values are converted to specific type values upon retrieval by the base class (XPLiteObject)
    /// see http://www.devexpress.com/Support/Center/Question/Details/Q284828
    /// </remarks>
    [Persistent("Catlog")]      // dblite.ClearDatabase() goofs up the case of the table name in the db.
    public class Catalog : XPLiteObject, IColumnDB
    {
        /// <summary>Initializes the XPO Session.</summary>
        public Catalog(Session session) : base(session) { }
        /// <summary>Initializes the XPO Session.</summary>
        public Catalog() : base(Session.DefaultSession) { }
        /// <summary>Define default values for a new description.</summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            Manufacturer = "XPO";
            Model_Number = DateTime.Now.ToLongTimeString();
            Description = "Born on " + DateTime.Now.ToShortDateString();
            Maximum_Temperature = 450;
            LengthDisplayed = 25.0;// meters
            Nominal_Diameter = 320.0;// um
            FilmThicknessDisplayed = 0;
            User_Entered_Specs = 0;
        }

        /// <summary>Short human readable textual description of the column.</summary>
        public override string ToString()
        {
            // A non-positive length or diameter marks a packed column, and the size text is
            // replaced.
            string size = (fNominal_Length <= 0 || fNominal_Diameter <= 0) ?  
                "Packed Column" :
                string.Format("{0}m x {1}um x {2}um", LengthDisplayed, Nominal_Diameter, FilmThicknessDisplayed);
            return String.Format("{0} {1} : {2}\r\n{3}C: {4}", fManufacturer, ModelNumberDisplayed, fDescription, Maximum_Temperature, size);
        }

        #region table properties

        string fManufacturer;
        string fModel_Number;
        string fModel_NumberEx;
        string fDescription;
        double fMaximum_Temperature ;
        double fNominal_Length;
        double fNominal_Diameter;
        double fFilm_Thickness;
        double fUser_Entered_Specs;

        /// <summary>Manufacturer of Column.</summary>
        [DisplayName("LUMan")]
        [Size(8)]
        public string Manufacturer
        {
            get { return fManufacturer; }
            set { SetPropertyValue<string>("Manufacturer", ref fManufacturer, value); }
        }

        /// <summary>Model Number 14 characters combined with overflow in additional char.</summary>
        [Browsable(false)]
        [Key]
        [Size(14)]
        public string Model_Number
        {
            get { return fModel_Number; }
            set { SetPropertyValue<string>("Model_Number", ref fModel_Number, value); }
        }

        /// <summary>Overflow for Model_Number</summary>
        [Size(6)]
        [Browsable(false)]
        public string Model_NumberEx
        {
            get { return fModel_NumberEx; }
            set { SetPropertyValue<string>("Model_NumberEx", ref fModel_NumberEx, value); }
        }


        /// <summary>Model Number of Column.</summary>
        [DisplayName("LUModel")]
        [NonPersistent]
        public string ModelNumberDisplayed
        {
            // The key column holds at most 14 characters, with overflow in Model_NumberEx. For
            // example, a 17-character model stores 14 and 3 characters.
            get { return Model_Number + Model_NumberEx; }
            set
            {
                // A null value throws here. A model longer than the 14 plus 6 characters of the
                // two columns can exceed the overflow column's size.
                if (value.Length <= DBAccess.ModelNumberWidth)
                {
                    Model_Number = value;
                    Model_NumberEx = string.Empty;
                    return;
                }
                Model_Number = value.Substring(0, DBAccess.ModelNumberWidth);
                Model_NumberEx = value.Substring(DBAccess.ModelNumberWidth);
            }
        }

        /// <summary>Description of Column.</summary>
        [DisplayName("LUDescription")]
        [Size(37)]
        public string Description
        {
            get { return fDescription; }
            set { SetPropertyValue<string>("Description", ref fDescription, value); }
        }

        /// <summary>Maximum Temperature of Column.</summary>
        [DisplayName("LUTemperature")]
        public double Maximum_Temperature
        {
            get { return fMaximum_Temperature; }
            set { SetPropertyValue<double>("Maximum_Temperature", ref fMaximum_Temperature, value); }
        }
        /// <summary>Nominal Length in meters of Column.</summary>
        [DisplayName("LULength")]
        [NonPersistent]
        public double LengthDisplayed
        {
            get { return Nominal_Length / 100.0; } // data is in cm. we show meters.
            set { Nominal_Length = 100.0 * value; }
        }
        /// <summary>Nominal Length in centimeters  - internal only.</summary>
        [Browsable(false)]
        public double Nominal_Length
        {
            get { return fNominal_Length; }
            set { SetPropertyValue<double>("Nominal_Length", ref fNominal_Length, value); }
        }
        /// <summary>Nominal Diameter in microns of Column.</summary>
        [DisplayName("LUDiam")]
        public double Nominal_Diameter
        {
            get { return fNominal_Diameter; }
            set { SetPropertyValue<double>("Nominal_Diameter", ref fNominal_Diameter, value); }
        }
        /// <summary>Film Thickness in microns of Column.</summary>
        [DisplayName("LUFilm")]
        [NonPersistent]
        public double FilmThicknessDisplayed
        {
            // 25 stored means 0.25 um displayed. FromDBFilm converts the same stored value to
            // meters instead.
            get { return Film_Thickness / 100.0; } // stored in hundredths of microns, we display in microns
            set { Film_Thickness = 100.0 * value; }
        }
        /// <summary>Film Thickness in hundredths of microns - internal only.</summary>
        [Browsable(false)]
        public double Film_Thickness
        {
            get { return fFilm_Thickness; }
            set { SetPropertyValue<double>("Film_Thickness", ref fFilm_Thickness, value); }
        }
        [Browsable(false)]
        ///<summary>Unused.</summary>
        public double User_Entered_Specs
        {
            get { return fUser_Entered_Specs; }
            set { SetPropertyValue<double>("User_Entered_Specs", ref fUser_Entered_Specs, value); }
        }
        #endregion
        #region IColumnDB interface
        /// <summary>Retrieve the unique key for this record.</summary>
        public string GetKeyValue() { return fModel_Number; }

        /// <summary>Collect data from this record into a column description.</summary>
        public ColumnDescription GetColumnInfo()
        {
            return GetColumnInfo(new ColumnDescription());
        }
        /// <summary>Collect data from this record into a column description.</summary>
        public ColumnDescription GetColumnInfo(ColumnDescription info)
        {
            info.ColumnMaxTemp = Maximum_Temperature;
            info.FilmThickness = DBAccess.FromDBFilm(Film_Thickness);
            // The manufacturer and model are joined here, and SetData splits them again with
            // SplitName; the two must remain inverse operations.
            info.Name = ColumnDescription.FormCombinedName(Manufacturer, ModelNumberDisplayed);
            info.NominalDiameter = DBAccess.FromDBDiam(Nominal_Diameter);
            info.NominalLength = DBAccess.FromDBLength(Nominal_Length);
            info.Type = Description;
            return info;
        }
        /// <summary>Transer data from the supplied column description to this record.</summary>
        public void SetData(ColumnDescription info)
        {
            Maximum_Temperature = info.ColumnMaxTemp;
            Film_Thickness = DBAccess.ToDBFilm(info.FilmThickness);
            string mfg, model;
            ColumnDescription.SplitName(info.Name, out mfg, out model);
            Manufacturer = mfg;
            ModelNumberDisplayed = model;
            Nominal_Diameter = DBAccess.ToDBDiam(info.NominalDiameter);
            Nominal_Length = DBAccess.ToDBLength(info.NominalLength);
            Description = info.Type;
        }
        #endregion
    }
    #endregion

    #region Inventory

    /// <summary>Inventory database records</summary>
    /// <remarks>
    /// DBNull values are converted to specific type values upon retrieval by the base class (XPLiteObject)
    /// see http://www.devexpress.com/Support/Center/Question/Details/Q284828
    /// </remarks>
    [Persistent("InstalledColumn")]  // dblite.ClearDatabase() goofs up the case of the table name in the db.
    public class Inventory : XPLiteObject, IColumnDB
    {
        /// <summary>Initializes the XPO Session.</summary>
        public Inventory(Session session) : base(session) { }
        
        /// <summary>Initializes the XPO Session.</summary>
        public Inventory() : base(Session.DefaultSession) { }

        /// <summary>Defines default values for a new description.</summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            Column_Id = DateTime.Now.ToLongTimeString();
            Manufacturer = "XPO";
            Model_Number = "X" + Column_Id;
            Maximum_Temperature = 450;
            Calibration_Mode = 0;
            LengthDisplayed = 25.0;// meters
            Nominal_Diameter = 320.0;// um
            FilmThicknessDisplayed = 0;
            InstrumentNumber = 0;
        }

        /// <summary>Short human readable textual description of the column.</summary>
        public override string ToString()
        {
            string size = (fNominal_Length <= 0 || fNominal_Diameter <= 0) ?
                "Packed Column" :
                string.Format("{0}m x {1}um x {2}um", LengthDisplayed, Nominal_Diameter, FilmThicknessDisplayed);
            // Shows only the stored 14-character part of the model number.
            return String.Format("#{5}, {0} {1} : {2}\r\n{3}C: {4}", fManufacturer, fModel_Number,  fDescription, Maximum_Temperature, size, fColumn_Id);
        }

        #region table properties

        string fColumn_Id;
        string fManufacturer;
        string fModel_Number;
        string fModel_NumberEx;
        string fDescription;
        double fMaximum_Temperature;
        double fNominal_Length;
        double fNominal_Diameter;
        double fFilm_Thickness;
        short fCalibration_Mode;
        double fCalibration_Date;
        double fCalibrated_Length;
        double fCalibrated_Diameter;
        double fFlow_Measurement;
        double fHoldup_Measurement;
        double fInstrumentNumber;
        double fColumnNumber;

        /// <summary>Inventory reference number of this column.</summary>
        [DisplayName("LUInventoryNumber")]
        [Size(11)]
        [Key]
        public string Column_Id
        {
            get { return fColumn_Id; }
            set { SetPropertyValue<string>("Column_Id", ref fColumn_Id, value); }
        }

        /// <summary>Manufacturer of Column.</summary>
        [DisplayName("LUMan")]
        [Size(8)]
        public string Manufacturer
        {
            get { return fManufacturer; }
            set { SetPropertyValue<string>("Manufacturer", ref fManufacturer, value); }
        }

        /// <summary>Model Number of Column.</summary>
        [Browsable(false)]
        [Size(14)]
        public string Model_Number
        {
            get { return fModel_Number; }
            set { SetPropertyValue<string>("Model_Number", ref fModel_Number, value); }
        }

        /// <summary>Model Number overflow storage</summary>
        [Browsable(false)]
        [Size(6)]
        public string Model_NumberEx
        {
            get { return fModel_NumberEx; }
            set { SetPropertyValue<string>("Model_NumberEx", ref fModel_NumberEx, value); }
        }


        /// <summary>Model Number of Column.</summary>
        [DisplayName("LUModel")]
        [NonPersistent]
        public string ModelNumberDisplayed
        {
            get { return Model_Number + Model_NumberEx; }
            set
            {
                if (value.Length <= DBAccess.ModelNumberWidth)
                {
                    Model_Number = value;
                    Model_NumberEx = string.Empty;
                    return;
                }
                Model_Number = value.Substring(0, DBAccess.ModelNumberWidth);
                Model_NumberEx = value.Substring(DBAccess.ModelNumberWidth);
            }
        }

        /// <summary>Description of Column.</summary>
        [Size(37)]
        [DisplayName("LUDescription")]
        public string Description
        {
            get { return fDescription; }
            set { SetPropertyValue<string>("Description", ref fDescription, value); }
        }


        /// <summary>Maximum Temperature of Column.</summary>
        [DisplayName("LUTemperature")]
        public double Maximum_Temperature
        {
            get { return fMaximum_Temperature; }
            set { SetPropertyValue<double>("Maximum_Temperature", ref fMaximum_Temperature, value); }
        }

        /// <summary>Nominal Length of Column in meters.</summary>
        [DisplayName("LULength")]
        [NonPersistent]
        public double LengthDisplayed
        {
            get { return Nominal_Length / 100.0; }
            set { Nominal_Length = 100.0 * value; }
        }
        /// <summary>Nominal Length in cm, internal only</summary>
        [Browsable(false)]
        public double Nominal_Length
        {
            get { return fNominal_Length; }
            set { SetPropertyValue<double>("Nominal_Length", ref fNominal_Length, value); }
        }

        /// <summary>Nominal Diameter in microns of Column.</summary>
        [DisplayName("LUDiam")]
        public double Nominal_Diameter
        {
            get { return fNominal_Diameter; }
            set { SetPropertyValue<double>("Nominal_Diameter", ref fNominal_Diameter, value); }
        }

        /// <summary>Film Thickness in microns of Column.</summary>
        [DisplayName("LUFilm")]
        [NonPersistent]
        public double FilmThicknessDisplayed
        {
            get { return Film_Thickness / 100.0; } // stored in hundredths of microns, we display in microns
            set { Film_Thickness = 100.0 * value; }
        }
        /// <summary>Film Thickness in hundredths of microns, internal only</summary>
        [Browsable(false)]
        public double Film_Thickness
        {
            get { return fFilm_Thickness; }
            set { SetPropertyValue<double>("Film_Thickness", ref fFilm_Thickness, value); }
        }

        /// <summary>Summarizes calibration data</summary>
        [DisplayName("LUCalibration")]
        [NonPersistent]
        public string CalibrationData
        {
            get
            {
                // Both the default 0 and the stored code 1 mean no calibration.
                if (Calibration_Mode <= 1)
                    return Lookup18N.NoCalibration;
                return string.Format("{0} x {1}: {2}",
                    Units.RawToFormat(DBAccess.FromDBLength(Calibrated_Length), UnitsTypes.Length, true),
                    Units.RawToFormat(DBAccess.FromDBDiam(Calibrated_Diameter), UnitsTypes.ColumnDiameter, true),
                    CalibratedWhen.ToLocalTime());
            }
        }

        /// <summary>Calibration mode: Uncalibrated(1), Length Only(2), Diameter Only(3) or Length&amp;Diameter (4)</summary>
        [Browsable(false)]
        public short Calibration_Mode
        {
            get { return fCalibration_Mode; }
            set { SetPropertyValue<short>("Calibration_Mode", ref fCalibration_Mode, value); }
        }

        /// <summary>When this calibration was performed.</summary>
        [Browsable(false)]
        public double Calibration_Date
        {
            get { return fCalibration_Date; }
            set { SetPropertyValue<double>("Calibration_Date", ref fCalibration_Date, value); }
        }

        /// <summary>When this calibration was performed.</summary>
        [Browsable(false)]
        [NonPersistent]
        public DateTime CalibratedWhen
        {
            get {
                try
                {
                    // FromOADate throws for out-of-range values, and in that case the current UTC
                    // time is shown instead. A stored 0 converts to the OLE Automation base date.
                    return DateTime.FromOADate(fCalibration_Date);
                }
                catch (Exception) {}
                return DateTime.UtcNow;
            }
            // Stored as an OLE Automation date double, without conversion to UTC, while the
            // display path calls ToLocalTime.
            set { Calibration_Date = value.ToOADate(); }
        }

        /// <summary>Calibrated Length (cm) - as measured.</summary>
        [Persistent("Calibrated_Lenght")]   // due to typo in fields, we cannot call this property by it's proper name.
        [Browsable(false)]
        public double Calibrated_Length
        {
            get { return fCalibrated_Length; }
            set { SetPropertyValue<double>("Calibrated_Lenght", ref fCalibrated_Length, value); }
        }
        /// <summary>Calibrated Diameter (microns) - calculated from flow and length</summary>
        [Browsable(false)]
        public double Calibrated_Diameter
        {
            get { return fCalibrated_Diameter; }
            set { SetPropertyValue<double>("Calibrated_Diameter", ref fCalibrated_Diameter, value); }
        }
        /// <summary>Flow Measurement in mL/min</summary>
        [Browsable(false)]
        public double Flow_Measurement
        {
            get { return fFlow_Measurement; }
            set { SetPropertyValue<double>("Flow_Measurement", ref fFlow_Measurement, value); }
        }
        /// <summary>Hold Up time in seconds</summary>
        [Browsable(false)]
        public double Holdup_Measurement
        {
            get { return fHoldup_Measurement; }
            set { SetPropertyValue<double>("Holdup_Measurement", ref fHoldup_Measurement, value); }
        }
        /// <summary>Instrument associated with this column.</summary>
        [Browsable(false)]
        [PersistentAttribute("Instrument#")]
        public double InstrumentNumber
        {
            get { return fInstrumentNumber; }
            set { SetPropertyValue<double>("Instrument#", ref fInstrumentNumber, value); }
        }
        /// <summary>Sequential identifier of the column. 0 = Active column, 1 = Previous Column ...</summary>
        [PersistentAttribute("Column#")]
        [Browsable(false)]
        public double ColumnNumber
        {
            get { return fColumnNumber; }
            set { SetPropertyValue<double>("Column#", ref fColumnNumber, value); }
        }
        #endregion
        #region IColumnDB interface
        /// <summary>Retrieve the unique key for this record.</summary>
        public string GetKeyValue() { return fColumn_Id; }
        /// <summary>Collect data from this record into a column description.</summary>
        public ColumnDescription GetColumnInfo()
        {
            return GetColumnInfo(new ColumnDescription());
        }
        /// <summary>Collect data from this record into a column description.</summary>
        public ColumnDescription GetColumnInfo(ColumnDescription info)
        {
            info.CalculatedDiameter = DBAccess.FromDBDiam(Calibrated_Diameter);
            info.CalculatedLength = DBAccess.FromDBLength(Calibrated_Length);
            info.CalibrationDateTime = CalibratedWhen;
            info.CalibrationMode = DBAccess.GetModeId(Calibration_Mode);
            info.ColumnMaxTemp = Maximum_Temperature;
            info.FilmThickness = DBAccess.FromDBFilm(Film_Thickness);
            info.Name = ColumnDescription.FormCombinedName(Manufacturer, ModelNumberDisplayed);
            info.NominalDiameter = DBAccess.FromDBDiam(Nominal_Diameter);
            info.NominalLength = DBAccess.FromDBLength(Nominal_Length);
            info.SerialNumber = Column_Id;
            info.Type = Description;
            return info;
        }
        /// <summary>Transer data from the supplied column description to this record.</summary>
        public void SetData(ColumnDescription info)
        {
            // Calibrated values use the same stored units as the nominal ones: centimeters and
            // microns.
            Calibrated_Diameter = DBAccess.ToDBDiam(info.CalculatedDiameter);
            Calibrated_Length = DBAccess.ToDBLength(info.CalculatedLength);
            CalibratedWhen = info.CalibrationDateTime;
            Calibration_Mode = DBAccess.GetModeId(info.CalibrationMode);
            Maximum_Temperature = info.ColumnMaxTemp;
            Film_Thickness = DBAccess.ToDBFilm(info.FilmThickness);
            string mfg, model;
            ColumnDescription.SplitName(info.Name, out mfg, out model);
            Manufacturer = mfg;
            ModelNumberDisplayed = model;
            Nominal_Diameter = DBAccess.ToDBDiam(info.NominalDiameter);
            Nominal_Length = DBAccess.ToDBLength(info.NominalLength);
            // Sets the record key; it must be unique within the inventory table.
            Column_Id = info.SerialNumber;
            Description = info.Type;
        }
        #endregion
    }
    #endregion
}

/*
 * Persists one physical GC column in inventory as an XPO object tied to a catalog column type,
 * adding a unique serial number, a measured length and diameter, and a calibration timestamp.
 * Catalog data fills in whatever has not been measured: the length getter and setter fall back to
 * the catalog length. The calibration text is built by handing nominal and actual values to a
 * ColumnDB Column and reading its calibration mode. Setting a valid length stamps the calibration
 * date, so copying from another column assigns the date last to keep the source's value.
 */
#region using System...
using System;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.ColumnDB;

using DevExpress.Xpo;
using System.Linq;
#endregion // using System...

namespace Agilent.Analytical.JaldeZa
{
    /// <summary>
    /// Deleting a column removes the row outright instead of following XPO's default of only
    /// marking it deleted.
    /// </summary>
    [DeferredDeletion(false)]
    public class GCColumn : GCItem
    {
        #region data
        private GCColumnType m_catalogItem;
        private string m_serialNumber;
        private double m_actualDiameter;
        private double m_actualLength;
        /// <summary>
        /// Stored in UTC; Calibration converts it to local time for display.
        /// </summary>
        private DateTime m_calibrationDate;
        #endregion // data

        #region construction/destruction
        public GCColumn() : base() { }

        public GCColumn(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion // construction/destruction

        #region properties
        [LocalizedDisplayName("LU_CatalogItem"), Association("Inventory")]
        public GCColumnType CatalogItem
        {
            get { return m_catalogItem; }
            set { SetPropertyValue<GCColumnType>("CatalogItem", ref m_catalogItem, value); }
        }

        /// <summary>
        /// A serial number may appear on only one column record, and it holds at most 20
        /// characters.
        /// </summary>
        [LocalizedDisplayName("LUInventoryNumber"), Indexed(Unique = true), Size(20)]
        public string SerialNumber
        {
            get { return m_serialNumber; }
            set { SetPropertyValue<string>("SerialNumber", ref m_serialNumber, value); }
        }

        public override string ToString()
        {
            // Without a catalog item the text ends with an empty part number, for example "SN 42
            // --> ".
            return string.Format("SN {0} --> {1}", SerialNumber, GetCatalogPartNumber());
        }

        public override string GetCatalogPartNumber()
        {
            if (CatalogItem != null)
                return CatalogItem.PartNumber;
            return string.Empty;
        }

        [System.ComponentModel.Browsable(false)]
        public double ActualDiameter
        {
            get { return m_actualDiameter; }
            set { SetPropertyValue<double>("ActualDiameter", ref m_actualDiameter, value); }
        }

        [LocalizedDisplayName("LUActualLength"), System.ComponentModel.Browsable(true)]
        public double ActualLength
        {
            get
            {
                // Zero means no measured length, so the catalog length is shown; without a
                // CatalogItem zero is shown.
                if (m_actualLength != 0.0)
                    return m_actualLength;
                return m_catalogItem != null ? m_catalogItem.Length : 0.0;
            }
            set
            {
                // A zero entry means reset to the catalog length; with no catalog item it is
                // ignored and the stored value stays.
                if (value == 0.0 && m_catalogItem != null)
                    value = m_catalogItem.Length;
                if (value == 0.0)
                    return;
                // An out-of-range entry is reported and dropped, leaving the previous length and
                // calibration date unchanged.
                if (value < ColumnDescription.LengthRange.Lo || value > ColumnDescription.LengthRange.Hi)
                {
                    MessageBox.Show(
                        string.Format(Lookup18N.fmtInvalidLength, value, ColumnDescription.LengthRange.Lo, ColumnDescription.LengthRange.Hi),
                        Lookup18N.fmtInvalidEntry, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SetPropertyValue<double>("ActualLength", ref m_actualLength, value);
                // Every accepted length counts as a new calibration, so the date is stamped with
                // the current UTC time.
                CalibrationDate = DateTime.UtcNow;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public DateTime CalibrationDate
        {
            get { return m_calibrationDate; }
            set { SetPropertyValue<DateTime>("CalibrationDate", ref m_calibrationDate, value); }
        }

        [NonPersistent, LocalizedDisplayName("LUCalibration")]
        public string Calibration
        {
            get
            {
                if (CatalogItem == null)
                    return string.Empty;
                // A catalog length of zero marks a packed column, which has no capillary
                // calibration to report.
                if (CatalogItem.Length == 0.0)
                    return Lookup18N.PackedColumn;
                // Uses the raw fields, so an unmeasured length goes in as zero rather than as the
                // catalog fallback that the ActualLength property returns.
                var cc = new Column
                {
                    NominalDiameter = CatalogItem.Diameter,
                    NominalLength = CatalogItem.Length,
                    ActualDiameter = m_actualDiameter,
                    ActualLength = m_actualLength,
                    CalibrationDateTime = m_calibrationDate
                };
                switch (cc.CalibrationMode)
                {
                    case CalibrationModeID.Blank:
                    case CalibrationModeID.UNCALIBRATED:
                        return Lookup18N.NoCalibration;
                    default:
                        // Shows the actual length and diameter in display units, followed by the
                        // calibration time converted to local time.
                        return string.Format(@"{0} x {1}: {2}",
                                Units.RawToFormat(cc.ActualLength, UnitsTypes.Length, true),
                                Units.RawToFormat(cc.ActualDiameter, UnitsTypes.ColumnDiameter, true),
                           m_calibrationDate.ToLocalTime());
                }
            }
        }
        #endregion // properties

        #region copy operator
        public override GCItem CopyData(GCItem source)
        {
            var column = source as GCColumn;
            if (column != null)
            {
                var pn = source.GetCatalogPartNumber();
                if (!string.IsNullOrEmpty(pn))
                {
                    // The catalog item is looked up by part number in this object's own session
                    // rather than copied by reference; no match sets it to null, while an empty
                    // part number leaves it as it is.
                    CatalogItem = new XPCollection<GCColumnType>(base.Session).FirstOrDefault(x => x.PartNumber == pn);
                }
                GCSerialNumber = column.GCSerialNumber;
                Location = column.Location;
                SerialNumber = column.SerialNumber;
                ActualDiameter = column.ActualDiameter;
                // CatalogItem is set first so the setter's zero fallback uses the new catalog
                // length; the source getter already returns its catalog length when no measurement
                // was stored.
                ActualLength = column.ActualLength;
                // Assigned after ActualLength, whose setter stamps the current time, so the
                // source's date is the one that remains.
                CalibrationDate = column.CalibrationDate;
            }
            return base.CopyData(source);
        }
        #endregion // copy operator

        #region display information
        /// <summary>
        /// Hides the base class field of the same name; it is a semicolon-separated list of
        /// property names, with this type's entries placed between the base's leading and trailing
        /// items.
        /// </summary>
        internal new static readonly string DisplayItems = PreDisplayItems +
            ";SerialNumber;Calibration;ActualLength;" + PostDisplayItems;
        internal new static readonly HelpTopics HelpTopic = HelpTopics.ColumnInventory;
        #endregion // display information
    }
}

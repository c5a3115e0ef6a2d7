/*
 * Holds one syringe as a plain object for the UI, filled either from a catalog syringe type or
 * from a persisted inventory syringe that points to one. Static helpers query the shared DBAccess
 * session to read the catalog, or to create and save a new inventory record and return a Syringe
 * copy of it. Id carries the inventory record's Oid and stays zero when the data came only from
 * the catalog. ValidateStrings cuts text fields to their database sizes and clears Id when it
 * does.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;
#endregion // using

namespace Agilent.Analytical.JaldeZa
{
    public class Syringe
    {
        #region data
        /// <summary>
        /// Oid of the GCSyringe record this object came from; zero when it has no inventory record.
        /// </summary>
        public int Id { get; set; }
        public string LotNumber { get; set; }
        public string PartNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public double Volume { get; set; }
        public int NeedleId { get; set; } 
        public string NeedlePartNumber { get; set; }
        public string GCSerialNumber { get; set; }
        /// <summary>
        /// Slot on the instrument named by GCSerialNumber; when a new record is created, zero means
        /// no slot is claimed.
        /// </summary>
        public int Location { get; set; }
        #endregion // data

        /// <summary>
        /// Verify data is valid.
        /// 2017/05/05 - Added Lot Number check.  Note: caller does insert/cancel action
        /// </summary>
        /// <returns></returns>
        public DialogResult ValidateStrings()
        {
            StringBuilder sb = new StringBuilder();
            string check; // used for partial entries

            // A non-null result is the truncated text, meaning the value did not fit the
            // persistent property's Size; each such field is logged as old -> new and then
            // replaced.
            check = DBAccess.TruncateMultiByteString(Manufacturer, DBAccess.GetSizeAttribute<GCItemType>("MfgrName"));
            if (check != null)
            {
                sb.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUMan, Manufacturer, check).AppendLine();
                Manufacturer = check;
            }
            check = DBAccess.TruncateMultiByteString(PartNumber, DBAccess.GetSizeAttribute<GCItemType>("PartNumber"));
            if (check != null)
            {
                sb.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUPart, PartNumber, check).AppendLine();
                PartNumber = check;
            }
            check = DBAccess.TruncateMultiByteString(Description, DBAccess.GetSizeAttribute<GCItemType>("Description"));
            if (check != null)
            {
                sb.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUDescription, Description, check).AppendLine();
                Description = check;
            }
            // Lot number is measured against the inventory class, while the three fields above are
            // measured against the catalog item class.
            check = DBAccess.TruncateMultiByteString(LotNumber, DBAccess.GetSizeAttribute<GCSyringe>("LotNumber"));
            if (check != null)
            {
                sb.AppendFormat("{0}: {1} -> {2}", Lookup18N.LU_LotNumber, LotNumber, check).AppendLine();
                LotNumber = check;
            }
            // Ignore signals that no field was shortened and no prompt was shown.
            if (sb.Length <= 0)
                return DialogResult.Ignore; // indicates nothing has occurred

            // Shortened text no longer matches the stored record, so the link to it is dropped and
            // the warning says so.
            if (Id > 0)
            {
                sb.AppendLine(Lookup18N.DBLinkageRemoved);
                Id = 0;
            }
            sb.Insert(0, Lookup18N.FollowingAreTruncated + Environment.NewLine);
            return MessageBox.Show(sb.ToString(), Lookup18N.MultiByteUsageRestriction,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        public override string ToString()
        {
            return Utility.ShowObject(this);
        }

        public Syringe() { }

        /// <summary>
        /// A null type leaves every property at its default.
        /// </summary>
        public Syringe(GCSyringeType dbType)
        {
            if (dbType == null)
                return;
            PartNumber = dbType.PartNumber;
            Manufacturer = dbType.MfgrName;
            Description = dbType.Description;
            GCSerialNumber = string.Empty;
            Volume = dbType.Volume;
        }

        /// <summary>
        /// Chains to the catalog constructor with the record's catalog item, then adds the per-item
        /// fields; NeedleId and NeedlePartNumber stay unset.
        /// </summary>
        public Syringe(GCSyringe dbItem)
            : this(dbItem == null ? null : dbItem.CatalogItem)
        {
            if (dbItem == null)
                return;
            Id = dbItem.Oid;
            LotNumber = dbItem.LotNumber;
            GCSerialNumber = dbItem.GCSerialNumber;
            Location = dbItem.Location;
        }

        /// <summary>
        /// Reads the catalog only and writes nothing, so the result has Id zero; an empty or
        /// unknown part number gives null.
        /// </summary>
        public static Syringe RetrieveSyringe(string partNumber)
        {
            if (string.IsNullOrEmpty(partNumber))
                return null;
            var q = new XPQuery<GCSyringeType>(DBAccess.session);
            var d = q.FirstOrDefault(c => c.PartNumber == partNumber);
            if (d != null)
                return new Syringe(d);
            return null;
        }

        /// <summary>
        /// No record currently exists for the requested serial number!
        /// Let's create one even though it is incomplete...
        /// To help reduce duplicates, adding Part Number
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="lotNumber"></param>
        /// <param name="gcSerialNumber"></param>
        /// <param name="location"></param>
        public static Syringe RetrieveSyringe(string partNumber, string lotNumber, string gcSerialNumber = "", int location = 0)
        {
            try
            {
                var ses = DBAccess.session;
                var q = new XPQuery<GCSyringeType>(ses);
                // An unknown part number returns null before anything is written.
                var d = q.FirstOrDefault(c => c.PartNumber == partNumber);
                if (d == null)
                    return null;
                // When both an instrument and a slot are given, every syringe already recorded at
                // that slot is moved to location zero and saved first, so the new record is the
                // only one there.
                if (!string.IsNullOrEmpty(gcSerialNumber) && location > 0)
                {
                    var others = new XPQuery<GCSyringe>(ses);
                    foreach (var item in others.Where(c => c.GCSerialNumber == gcSerialNumber && c.Location == location))
                    {
                        item.Location = 0;
                        item.Save();
                    }
                }
                var syringe = new GCSyringe(ses)
                {
                    LotNumber = lotNumber,
                    CatalogItem = d,
                    GCSerialNumber = gcSerialNumber,
                    Location = location,
                    ActionDate = DateTime.UtcNow
                };
                // The wrapper is built only after Save, so it copies the stored record.
                syringe.Save();
                return new Syringe(syringe);
            }
            catch (Exception)
            {
                // Any failure during a query or save yields null, the same result as an unknown
                // part number.
                return null;
            }
        }

        /// <summary>
        /// Returns one Syringe per catalog type, each with Id zero and no lot, instrument or slot.
        /// </summary>
        public static List<Syringe> GetCatalog()
        {
            var q = new XPQuery<GCSyringeType>(DBAccess.session);
            return q.Select(x => new Syringe(x)).ToList();
        }

        /// <summary>
        /// Copies every property, including the needle fields that the database constructors leave
        /// unset.
        /// </summary>
        public Syringe(Syringe syringe)
        {
            if (syringe == null) return;

            Description = syringe.Description;
            GCSerialNumber = syringe.GCSerialNumber;
            Id = syringe.Id;
            Location = syringe.Location;
            LotNumber = syringe.LotNumber;
            Manufacturer = syringe.Manufacturer;
            PartNumber = syringe.PartNumber;
            Volume = syringe.Volume;
            NeedleId = syringe.NeedleId;
            NeedlePartNumber = syringe.NeedlePartNumber;
        }

        /// <summary>
        /// Refreshes the catalog fields from the record's catalog item first, then overwrites the
        /// per-item fields; a null source changes nothing.
        /// </summary>
        public void GetDBData(GCSyringe source)
        {
            if (source == null) return;
            GetDBData(source.CatalogItem);

            GCSerialNumber = source.GCSerialNumber;
            Id = source.Oid;
            Location = source.Location;
            LotNumber = source.LotNumber;
        }

        /// <summary>
        /// Unlike the catalog constructor, this leaves GCSerialNumber, Id, LotNumber and Location
        /// as they were.
        /// </summary>
        public void GetDBData(GCSyringeType source)
        {
            if (source == null) return;
            Description = source.Description;
            Manufacturer = source.MfgrName;
            PartNumber = source.PartNumber;
            Volume = source.Volume;
        }
    }
}

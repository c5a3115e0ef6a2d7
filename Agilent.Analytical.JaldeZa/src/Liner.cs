/*
 * Holds one liner record in memory, combining catalog fields taken from a GCLinerType with
 * per-item fields taken from a GCLiner. Objects are filled by the constructors or refreshed in
 * place by the GetDBData overloads. The static RetrieveLiner overloads query the DBAccess session:
 * one only reads a catalog type, while the other also saves a new GCLiner after moving any liner
 * already at the same serial number and location back to location 0. ValidateStrings shortens text
 * fields to their column sizes before storing and asks the user to confirm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using DevExpress.Xpo;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
    public class Liner
    {
        public int Id { get; set; }
        public string LotNumber { get; set; }

        // inherited from LinerType
        public string PartNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Description { get; set; }
        public double Volume { get; set; }

        // inherited from GCItem
        public string GCSerialNumber { get; set; }
        public int Location { get; set; }

        /// <summary>
        /// Checks four strings against the size attribute of their mapped columns; a non-null
        /// result from TruncateMultiByteString is taken as the shortened value, which replaces the
        /// property and adds an "old -&gt; new" line to the report. Returns Ignore when nothing
        /// changed, otherwise the OK or Cancel choice from the warning box.
        /// </summary>
        public DialogResult ValidateStrings()
        {
            var errors = new StringBuilder();
            string correctedLocal;

            // Manufacturer, part number and description sizes come from GCItemType, while the lot
            // number size comes from GCLiner.
            correctedLocal = DBAccess.TruncateMultiByteString(Manufacturer, DBAccess.GetSizeAttribute<GCItemType>("MfgrName"));
            if (null != correctedLocal)
            {
                errors.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUMan, Manufacturer, correctedLocal).AppendLine();
                Manufacturer = correctedLocal;
            }

            correctedLocal = DBAccess.TruncateMultiByteString(PartNumber, DBAccess.GetSizeAttribute<GCItemType>("PartNumber"));
            if (null != correctedLocal)
            {
                errors.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUPart, PartNumber, correctedLocal).AppendLine();
                PartNumber = correctedLocal;
            }

            correctedLocal = DBAccess.TruncateMultiByteString(Description, DBAccess.GetSizeAttribute<GCItemType>("Description"));
            if (null != correctedLocal)
            {
                errors.AppendFormat("{0}: {1} -> {2}", Lookup18N.LUDescription, Description, correctedLocal).AppendLine();
                Description = correctedLocal;
            }

            correctedLocal = DBAccess.TruncateMultiByteString(LotNumber, DBAccess.GetSizeAttribute<GCLiner>("LotNumber"));
            if (null != correctedLocal)
            {
                errors.AppendFormat("{0}: {1} -> {2}", Lookup18N.LU_LotNumber, LotNumber, correctedLocal).AppendLine();
                LotNumber = correctedLocal;
            }


            // If no errors, just return DialogResult.Ignore
            if (0 < errors.Length)
            {
                // Break any connection to the database (so a new liner will be added)
                if (Id > 0)
                {
                    errors.AppendLine(Lookup18N.DBLinkageRemoved);
                    Id = 0;
                }

                // The header is inserted at position 0 after all detail lines are built, so it
                // still shows first.
                errors.Insert(0, Lookup18N.FollowingAreTruncated + Environment.NewLine);
                return MessageBox.Show(errors.ToString(), Lookup18N.MultiByteUsageRestriction, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }

            return DialogResult.Ignore;
        }

        public override string ToString()
        {
            return Utility.ShowObject(this);
        }

        public Liner()
        {

        }

        /// <summary>
        /// A null type leaves every property at its default; otherwise the catalog fields are
        /// copied and GCSerialNumber is set to an empty string, while Id, LotNumber and Location
        /// stay unset.
        /// </summary>
        public Liner(GCLinerType dbType)
        {
            if (null == dbType)
            {
                return;
            }

            PartNumber = dbType.PartNumber;
            Manufacturer = dbType.MfgrName;
            Description = dbType.Description;
            GCSerialNumber = string.Empty;
            Volume = dbType.Volume;
        }

        /// <summary>
        /// Chains to the catalog constructor with dbItem's CatalogItem, or null, so catalog fields
        /// are filled first and the instance fields then overwrite the empty GCSerialNumber.
        /// </summary>
        public Liner(GCLiner dbItem)
            : this(null == dbItem ? null : dbItem.CatalogItem)
        {
            if (null == dbItem)
            {
                return;
            }

            Id = dbItem.Oid;
            LotNumber = dbItem.LotNumber;
            GCSerialNumber = dbItem.GCSerialNumber;
            Location = dbItem.Location;
        }

        /// <summary>
        /// Returns a catalog-only Liner for the first type whose part number matches exactly, with
        /// no writes; a null or empty part number, or no match, gives null.
        /// </summary>
        public static Liner RetrieveLiner(string partNumber)
        {
            if (string.IsNullOrEmpty(partNumber))
            {
                return null;
            }

            XPQuery<GCLinerType> typeQuery = new XPQuery<GCLinerType>(DBAccess.session);
            GCLinerType foundItem = typeQuery.FirstOrDefault(c => c.PartNumber == partNumber);

            if (null != foundItem)
            {
                return new Liner(foundItem);
            }

            return null;
        }

        /// <summary>
        /// Each successful call inserts a new GCLiner row; an unknown part number or any exception
        /// thrown while querying or saving yields null.
        /// </summary>
        public static Liner RetrieveLiner(string partNumber, string lotNumber, string gcSerialNumber = "", int location = 0)
        {
            Liner returnValue;
            try
            {
                var session = DBAccess.session;

                // Find the GCLinerType and create a new GCLiner based on it
                XPQuery<GCLinerType> typeQuery = new XPQuery<GCLinerType>(session);
                var type = typeQuery.FirstOrDefault(c => c.PartNumber == partNumber);

                if (null == type)
                {
                    return null;
                }

                // Location 0 is "unknown", so more than one liner can be stored @ location 0.
                // Set them all to location = 0
                if (!string.IsNullOrEmpty(gcSerialNumber) && location > 0)
                {
                    // Runs only for a non-empty serial number and a positive location. For
                    // example, with serial "X" and location 3, every stored liner at X/3 is saved
                    // with location 0, so the new liner is then the only one at X/3.
                    XPQuery<GCLiner> integrityQuery = new XPQuery<GCLiner>(session);
                    var badLiners = integrityQuery.Where(c => c.GCSerialNumber == gcSerialNumber && c.Location == location);

                    foreach (var badLiner in badLiners)
                    {
                        badLiner.Location = 0;
                        badLiner.Save();
                    }
                }

                // ActionDate records the creation time in UTC.
                GCLiner dbItem = new GCLiner(session)
                {
                    LotNumber = lotNumber,
                    CatalogItem = type,
                    GCSerialNumber = gcSerialNumber,
                    Location = location,
                    ActionDate = DateTime.UtcNow
                };

                // Save in database
                dbItem.Save();

                // Built from the saved object, so Id carries the Oid assigned to the new row.
                returnValue = new Liner(dbItem);
            }
            catch (System.Exception)
            {
                returnValue = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Produces one catalog-only Liner for each GCLinerType in the session, or an empty list if
        /// there are none.
        /// </summary>
        public static List<Liner> GetCatalog()
        {
            XPQuery<GCLinerType> query = new XPQuery<GCLinerType>(DBAccess.session);
            return query.Select(x => new Liner(x)).ToList();
        }

        // Copy Constructor
        public Liner(Liner liner)
        {
            if (null == liner)
            {
                return;
            }

            // Copies all eight properties, including Id, so the copy stays linked to the same
            // database row.
            Description = liner.Description;
            GCSerialNumber = liner.GCSerialNumber;
            Id = liner.Id;
            Location = liner.Location;
            LotNumber = liner.LotNumber;
            Manufacturer = liner.Manufacturer;
            PartNumber = liner.PartNumber;
            Volume = liner.Volume;
        }

        /// <summary>
        /// Refreshes this object in place, reading catalog fields from CatalogItem first and then
        /// the instance fields; a null source leaves the object unchanged.
        /// </summary>
        public void GetDBData(GCLiner source)
        {
            if (null == source)
            {
                return;
            }

            GetDBData(source.CatalogItem);

            GCSerialNumber = source.GCSerialNumber;
            Id = source.Oid;
            Location = source.Location;
            LotNumber = source.LotNumber;
        }

        /// <summary>
        /// Unlike the catalog constructor, this leaves Id, LotNumber, GCSerialNumber and Location
        /// untouched.
        /// </summary>
        public void GetDBData(GCLinerType source)
        {
            if (null == source)
            {
                return;
            }

            Description = source.Description;
            Manufacturer = source.MfgrName;
            PartNumber = source.PartNumber;
            Volume = source.Volume;
        }
    }
}

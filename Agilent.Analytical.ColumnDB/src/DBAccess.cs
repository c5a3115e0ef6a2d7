using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Xpo;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// Static class providing access to Column DB - 
    ///     the list of inventory GC capillary columns and also the catalog of all possible columns.
    /// </summary>
    public static class DBAccess
    {
        /// <summary>
        /// Selects which pair of database files the class reads; changing it alone does not reopen
        /// anything, because each session is built from CatalogDB and InventoryDB at call time.
        /// </summary>
        private static bool s_columnsAre6850Sized = false;
        /// <summary>True if columns in this environment should use the 6850 catalog and inventory.</summary>
        /// <remarks>The default is false, meaning: use the 6890 catalog and inventory.</remarks>
        public static bool ColumnsAre6850Sized
        {
            get { return s_columnsAre6850Sized; }
            set
            {
                // Setting either value overwrites CatalogDB and InventoryDB, so a file chosen
                // earlier through SetOldCatalogFile or SetOldInventoryFile is lost.
                s_columnsAre6850Sized = value;
                if (s_columnsAre6850Sized)
                {
                    CatalogDB = "6850cat.mdb";
                    InventoryDB = "6850col.mdb";
                }
                else
                {
                    CatalogDB = "catalog.mdb";
                    InventoryDB = "6890col.mdb";
                }
            }
        }
        /// <summary>
        /// Computed once at type load from the Size attribute on Catalog.Model_Number, 14 here. If
        /// the attribute is removed the type initializer throws and every DBAccess member becomes
        /// unusable.
        /// </summary>
        internal static readonly int ModelNumberWidth = GetFieldSizeLimit<Catalog>("Model_Number");

        /// <summary>Location where Catalog and Inventory db files live.  Can be relative or absolute.</summary>
        public static string ColumnDBPath = String.Empty;
        /// <summary>File name of the catalog database within the DBFolderPath.</summary>
        public static string CatalogDB = "catalog.mdb";
        /// <summary>File name of the inventory database within the DBFolderPath.</summary>
        public static string InventoryDB = "6890col.mdb";

        /// <summary>Topic to file for DB help</summary>
        public static IHelpProvider DBHelp = null;
        /// <summary>Help topic for the catalog dialog</summary>
        public static string HelpCatalog = "CatalogDB";
        /// <summary>Help topic for the calibrate dialog</summary>
        public static string HelpCalibrate = "CalibrateColumn";
        /// <summary>Help topic for the inventory dialog</summary>
        public static string HelpInventory = "InventoryDB";
        /// <summary>Help topic for the new column dialog</summary>
        public static string HelpNewColumn = "NewColumn";
        /// <summary>Help topic for the edit column dialog</summary>
        public static string HelpEditColumn = "EditColumn";

        /// <summary>Displays help for the specified topic.</summary>
        /// <param name="topic"></param>
        internal static void GetHelp(string topic)
        {
            if (DBHelp == null)
                MessageBox.Show(topic, "No DB Help Provider Specified");
            else
                DBHelp.ShowHelpTopic(topic);
        }

        /// <summary>Probe to find named file.</summary>
        private static string FileProbe(string name)
        {
            // Looks beside the executing assembly first, then one folder up. If neither file
            // exists the first candidate is still returned, so the caller gets a path to a missing
            // file rather than an error.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string probe0 = Path.Combine(path, name);
            if (!File.Exists(probe0))
            {
                string probe1 = Path.Combine(path, "..\\" + name);
                if (File.Exists(probe1))
                    return probe1;
            }
            return probe0;
        }

        /// <summary>Returns an absolute path for the given database name.</summary>
        /// <param name="dbName">filename of database within our mdbfolderpath</param>
        internal static string AbsoluteDBPath(string dbName)
        {
            // Precedence is the static ColumnDBPath, then the config setting "ColumnDBPath", then
            // probing near the assembly.
            string mydbfolder = ColumnDBPath;
            if (string.IsNullOrEmpty(mydbfolder))
                mydbfolder = Utility.GetMyConfigSetting("ColumnDBPath", string.Empty);

            if (string.IsNullOrEmpty(mydbfolder))
                mydbfolder = FileProbe(dbName);
            else
                mydbfolder = Path.Combine(mydbfolder, dbName);

            // A relative folder from either setting is resolved against the assembly folder, not
            // the process working directory.
            if (!Path.IsPathRooted(mydbfolder))
            {   // relative to our location.
                mydbfolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), mydbfolder);
            }
            return mydbfolder;
        }
        /// <summary>Ask the user for a previous catalog file.</summary>
        /// <returns>True if a file was selected.</returns>
        public static bool SetOldCatalogFile()
        {
            // On success only the file name is kept in CatalogDB; the folder goes into
            // ColumnDBPath, which then applies to the inventory file as well.
            string oldFile = SetOldDBFilePath(DBAccess.CatalogDB, Lookup18N.SelectPreviousCatalogFile);
            if (string.IsNullOrEmpty(oldFile)) return false;
            DBAccess.CatalogDB = oldFile;
            return true;
        }
        /// <summary>Ask the user for a previous true inventory file.</summary>
        /// <returns>True if a file was selected.</returns>
        public static bool SetOldInventoryFile()
        {
            string oldFile = SetOldDBFilePath(DBAccess.InventoryDB, Lookup18N.SelectPreviousInventoryFile);
            if (string.IsNullOrEmpty(oldFile)) return false;
            DBAccess.InventoryDB = oldFile;
            return true;
        }
        /// <summary>Set DBPath to the location of a prior DB.</summary>
        /// <param name="fileName">Name of the file to open.</param>
        /// <param name="prompt">prompt in dialog</param>
        internal static string SetOldDBFilePath(string fileName, string prompt)
        {
            using (OpenFileDialog FileDialog = new OpenFileDialog())
            {
                // ColumnDBPath is passed as if it were a database name, so the starting folder is
                // the configured folder combined with that path again, or the probe result when
                // nothing is configured.
                FileDialog.InitialDirectory = AbsoluteDBPath(DBAccess.ColumnDBPath);
                FileDialog.Filter = "*.mdb|*.mdb|*.*|*.*";
                FileDialog.FilterIndex = 1;
                FileDialog.Title = prompt;
                FileDialog.RestoreDirectory = true;
                FileDialog.FileName = fileName;
                if (FileDialog.ShowDialog() != DialogResult.OK)
                    return string.Empty;
                string absPath = FileDialog.FileName;
                // Side effect: a confirmed choice moves the shared DB folder for both databases.
                DBAccess.ColumnDBPath = Path.GetDirectoryName(absPath);
                return Path.GetFileName(absPath);
            }
        }

        /// <summary>Connection string appropriate for our column database</summary>
        internal static string ConnectionString(string dbName)
        {
            // The Jet 4.0 OLE DB provider is used, which is available only to 32-bit processes.
            return "data source=" + AbsoluteDBPath(dbName) + ";Jet OLEDB:database password=<db-password>;provider=Microsoft.Jet.OLEDB.4.0";
        }
        /// <summary>Standard connection to the db.</summary>
        internal static Session session(string dbName)
        {
            // Returns null when XPO reports that the database cannot be opened. Callers here pass
            // the result straight into XPCollection or call members on it, so they do not check
            // for null.
            using (new WaitCursor())
            {
                try
                {
                    return new Session { ConnectionString = ConnectionString(dbName) };
                }
                catch (DevExpress.Xpo.DB.Exceptions.UnableToOpenDatabaseException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Length is stored in centimeters and passed in meters: 30 m gives 3000.
        /// </summary>
        internal static double ToDBLength(double len) { return 100.0 * len; }
        internal static double FromDBLength(double len) { return len / 100.0; }
        /// <summary>
        /// Diameter is stored in microns and passed in meters: 0.00032 m gives 320.
        /// </summary>
        internal static double ToDBDiam(double diam) { return 1000000.0 * diam; }
        internal static double FromDBDiam(double diam) { return diam * 0.000001; }
        /// <summary>
        /// Film is stored in hundredths of microns and passed in meters: 0.25e-6 m gives 25.
        /// </summary>
        internal static double ToDBFilm(double film) { return 100000000.0 * film; }
        internal static double FromDBFilm(double film) { return film * 0.00000001; }

        /// <summary>
        /// Maps the stored codes 1 to 4. Any other code, including the 0 set by Inventory defaults,
        /// reads as UNCALIBRATED.
        /// </summary>
        internal static CalibrationModeID GetModeId(short modeInDb)
        {
            switch (modeInDb)
            {
                case 1: return CalibrationModeID.UNCALIBRATED;
                case 2: return CalibrationModeID.LENGTH_ONLY;
                case 3: return CalibrationModeID.DIAMETER_ONLY;
                case 4: return CalibrationModeID.LENGTH_AND_DIAMETER;
            }
            return CalibrationModeID.UNCALIBRATED;
        }
        /// <summary>
        /// Inverse mapping. UNCALIBRATED and any unlisted mode are stored as 1.
        /// </summary>
        internal static short GetModeId(CalibrationModeID modeInGc)
        {
            switch (modeInGc)
            {
                case CalibrationModeID.DIAMETER_ONLY: return 3;
                case CalibrationModeID.LENGTH_AND_DIAMETER: return 4;
                case CalibrationModeID.LENGTH_ONLY: return 2;
            }
            return 1;
        }

        /// <summary>
        /// Retrieves Size attribute for the specified field from the specified class.
        /// </summary>
        /// <typeparam name="T">The XP derived class</typeparam>
        /// <param name="prop">field name</param>
        /// <returns></returns>
        internal static Int32 GetFieldSizeLimit<T>(string prop)
        {
            Type t = typeof(T);
            PropertyInfo piFind = t.GetProperty(prop);
            if (piFind == null)
                throw new ArgumentException("Bad Field Name in DBAccess: " + prop);
            object[] piFindAttributes = piFind.GetCustomAttributes(typeof(SizeAttribute), false);
            // Exactly one Size attribute is required; zero or several both throw.
            if (piFindAttributes.Length != 1)
                throw new ArgumentException("Field Name in DBAccess has no size limit: " + prop);
            SizeAttribute size = piFindAttributes[0] as SizeAttribute;
            return size.Size;
        }

        /// <summary>Collect the whole catalog as a list of ColumnDescription</summary>
        public static List<ColumnDescription> RetrieveCatalog()
        {
            List<ColumnDescription> columns = new List<ColumnDescription>();
            using (XPCollection<Catalog> columnsFound = new XPCollection<Catalog>(session(DBAccess.CatalogDB)))
            {
                foreach (Catalog column in columnsFound)
                {
                    columns.Add(column.GetColumnInfo());
                }
            }
            return columns;
        }

        /// <summary>Collect the whole inventory as a list of ColumnDescription</summary>
        public static List<ColumnDescription> RetrieveInventory()
        {
            List<ColumnDescription> columns = new List<ColumnDescription>();
            using (XPCollection<Inventory> columnsFound = new XPCollection<Inventory>(session(DBAccess.InventoryDB)))
            {
                foreach (Inventory column in columnsFound)
                {
                    columns.Add(column.GetColumnInfo());
                }
            }
            return columns;
        }

        /// <summary>Searches the Column catalog for the specified model description.</summary>
        public static ColumnDescription RetrieveColumn(string modelNumber)
        {
            if (string.IsNullOrEmpty(modelNumber))
                return null;
            using (XPCollection<Catalog> columnsFound = new XPCollection<Catalog>(session(DBAccess.CatalogDB)))
            {
                // Compares against the combined Model_Number plus Model_NumberEx, so model numbers
                // longer than 14 characters still match. The first match wins, and the search runs
                // over the loaded collection in memory.
                Catalog column = columnsFound.FirstOrDefault(c => c.ModelNumberDisplayed == modelNumber);
                return (column==null) ? null : column.GetColumnInfo();
            }
        }

        /// <summary>Searches installed columns for the specified model number and serial number.</summary>
        public static ColumnDescription RetrieveColumn(string modelNumber, string serialNumber, string gcSerialNumber = null)
        {
            // The serial number is looked up in inventory first, and the stored record wins over
            // catalog data. When no record is found, the catalog entry is copied into a new
            // inventory record under that serial.
            if (!string.IsNullOrEmpty(serialNumber))
            {
                using (XPCollection<Inventory> columnsFound = new XPCollection<Inventory>(session(DBAccess.InventoryDB)))
                {
                    // Only Column_Id is compared, so an inventory hit can belong to a different
                    // model than the one requested.
                    Inventory column = columnsFound.FirstOrDefault(c => c.Column_Id == serialNumber);
                    if (column != null)
                        return column.GetColumnInfo();
                }
            }
            ColumnDescription cinfo = RetrieveColumn(modelNumber);
            if (cinfo == null)
                return null;
            if (!string.IsNullOrEmpty(serialNumber))
            {
                cinfo.SerialNumber = serialNumber;
                // The serial is assigned before AddInventory because it becomes the Column_Id key.
                AddInventory(cinfo, gcSerialNumber);
            }
            return cinfo;
        }

        /// <summary>Adds a description of a column to the inventory.</summary>
        public static void AddInventory(ColumnDescription column, string gcSerialNumber)
        {
            Session dbSession = session(DBAccess.InventoryDB);
            // Commits the nested unit of work into the parent session.
            using (NestedUnitOfWork nested = dbSession.BeginNestedUnitOfWork())
            {
                Inventory inv = new Inventory(nested);
                // SetData overwrites every field set by AfterConstruction.
                inv.SetData(column);
                nested.CommitChanges();
            }
        }

        /// <summary>
        /// Adds the set of columns to the catalog if they do not already exist.
        /// </summary>
        /// <param name="columns">List of Column Descriptions</param>
        public static int AddColumns(List<ColumnDescription> columns)
        {
            int count = 0;
            if (columns == null || columns.Count <= 0)
                return count;
            // Names are deduplicated first, so a repeated name produces one catalog entry, taken
            // from its first occurrence in the list.
            IEnumerable<string> distinctNames = columns.Select(c => c.Name).Distinct();
            Session dbSession = session(CatalogDB);
            // Existing entries are read through a separate session from the one that receives new
            // records. Models added in this loop are therefore not visible to the existence check;
            // the name deduplication is what prevents repeats.
            using (XPCollection<Catalog> xpcatalog = new XPCollection<Catalog>(session(CatalogDB)))
            {
                using (NestedUnitOfWork nested = dbSession.BeginNestedUnitOfWork())
                {
                    string mfr, model;
                    foreach (string name in distinctNames)
                    {
                        ColumnDescription.SplitName(name, out mfr, out model);
                        // The check uses only the model part of the name, so the same model under
                        // another manufacturer is skipped.
                        if (xpcatalog.Any(c => c.ModelNumberDisplayed == model))
                            continue;
                        Catalog cat = new Catalog(nested);
                        ColumnDescription column = columns.First(c => c.Name == name);
                        cat.SetData(column);
                        count++;
                    }
                    // Nothing is committed when every name already exists. The return value counts
                    // the records added.
                    if (count > 0)
                        nested.CommitChanges();
                }
            }
            return count;
        }
    }
}

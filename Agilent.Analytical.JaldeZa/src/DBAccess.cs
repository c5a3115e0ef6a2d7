/*
 * Static data-access hub for a consumables database of GC columns, liners and syringes, built on
 * XPO. AbsoluteDBPath finds or creates the database file, and SetDB builds the single process-wide
 * XpoDefault.DataLayer once. The session and WorkUnit properties call SetDB lazily, so lookups
 * work without explicit setup. Catalog types keyed by part number and inventory items keyed by
 * serial number or Oid are read through XPQuery, added in bulk from definition lists or XML, or
 * merged from a second database file opened by GetSecondSession. CheckImport drives the legacy
 * Jet-to-SQLite merge, and the remaining helpers serve grid views with size validation, timestamp
 * formatting and an in-use filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using Agilent.Analytical.UIShared;
using System.Windows.Forms;
using System.IO;
using Agilent.Analytical.ColumnDB;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.Xpo.DB.Exceptions;
using Agilent.Analytical.JaldeZa.STEP;

namespace Agilent.Analytical.JaldeZa
{
public static class DBAccess
{
#region Keywords platform adaption extras
/// <summary>
/// Selects between the SQLite file (.db) and the Jet file (.mdb) for path extension swapping,
/// MakeDB and the provider in SetDB. It must be set before the first SetDB call, since the data
/// layer is built only once.
/// </summary>
public static bool IsSQLite = true;
/// <summary>
/// When non-empty this overrides the "DBPath" config setting; it may be absolute or relative to the
/// executable directory.
/// </summary>
public static string DBPath = string.Empty;
public static readonly DateTime BaseDate = new DateTime(2000, 1, 2);
/// <summary>
/// When null, GetHelp falls back to a message box that shows the topic name.
/// </summary>
public static IHelpProvider DBHelp = null;
/// <summary>
/// Appended to the Jet connection strings built in SetDB, GetSecondSession and PareCatalog.
/// </summary>
static readonly string JetConnect = "Jet OLEDB:database password=DB_PASSWORD_PLACEHOLDER";
/// <summary>
/// Criteria text that SetInUseState moves from a grid's column filter into its non-column filter.
/// </summary>
internal static readonly string InUseFilter = "[HowMany] > 0";
#region DB format strings
public static readonly string colForm8inch = "8-inch";
public static readonly string colForm7inch = "7-inch";
public static readonly string colForm5inch = "5-inch";
public static readonly string colForm4inch = "4-inch";
public static readonly string colFormLTM = "LTM";
/// <summary>
/// The leading empty entry allows a column with no form factor; the rest run by size, with LTM
/// last.
/// </summary>
public static readonly string[] ColumnFormats = new string[] { string.Empty, colForm4inch, colForm5inch, colForm7inch, colForm8inch, colFormLTM };
public static MeterToMicronFormatter M2umFmt = new MeterToMicronFormatter();
public static LocalTimeFormatter LocalTimeFmt = new LocalTimeFormatter();
#endregion
internal static void GetHelp(string topic)
{
   if (DBHelp != null) DBHelp.ShowHelpTopic(topic);
   else MessageBox.Show(topic, @"No DB Help Provider Specified");
}
internal static void GetHelp(HelpTopics topic)
{
   GetHelp(topic.ToString()); // turn the enum into a literal string
}
#endregion

#region Database File Management
// use to create an absolute path to the supplied (non-rooted) relative path
internal static string AbsoluteDBPath(string dbName = "JaldeZa.db")
{
   // A null or empty name falls back to the default file name.
   if (string.IsNullOrEmpty(dbName)) dbName = "JaldeZa.db";
   // The extension follows the active engine, e.g. "Cat.mdb" becomes "Cat.db" under SQLite;
   // Replace changes every occurrence in the name, not only the suffix.
   if (IsSQLite) dbName = dbName.Replace(".mdb", ".db"); else dbName = dbName.Replace(".db", ".mdb");
   string path = DBPath;
   if (string.IsNullOrEmpty(path))
   {
      // Precedence is the DBPath field first, then the app config setting, then the executable
      // directory.
      path = Utility.GetMyConfigSetting("DBPath", string.Empty);
   }
   string absPath;
   if (string.IsNullOrEmpty(path))
   { // was not specified in command line args or App settings, use our Executable path
      absPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), dbName);
   }
   else // we've got an absolute or relative path for the DB location 
   {
      absPath = Path.Combine(path, dbName);
   }
   // Example: a config value of "Data" gives "Data\JaldeZa.db", which is then placed under the
   // executable directory.
   if (!Path.IsPathRooted(absPath)) // we've got a relative path, so start with our Executable path
      absPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), absPath);
   // ensure it exists
   if (!File.Exists(absPath))
      MakeDB(absPath);
   return absPath;
}
// use to update the sqlite database with changes in the old MS Jet DB 
internal static void CheckImport()
{
   if (!IsSQLite)
      return;
   // AbsoluteDBPath also creates the SQLite file if it is absent, so SetDB has a file to open
   // unless creation failed.
   string path = AbsoluteDBPath();
   SetDB(path);
   // The legacy Jet file is looked for next to the SQLite file with the same base name, e.g.
   // JaldeZa.db -> JaldeZa.mdb.
   string legacyPath = path.Replace(".db", ".mdb");
   // Nothing to import when no legacy file sits beside the SQLite file.
   if (!File.Exists(legacyPath))
      return;
   // Suffix for renaming the legacy file. A successful import switches it to ".imported.mdb", and
   // "Never" keeps this one; either way the .mdb name disappears, so the prompt does not come
   // back.
   string renameExt = ".noimport.mdb";
   if (IntPtr.Size > 4) // installed as 32-bit only, 64-bit cannot read jet db
   {
      MessageBox.Show(Lookup18N.CantOpenJetDB, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
   }
   else
   {
      // Button index 0 is the default. Only Yes and Never fall through to the rename; NotNow or a
      // dismissal returns and leaves the file, so the question repeats on the next start.
      switch (DialogBox.Show(Lookup18N.DoImport, string.Empty, new string[] { Lookup18N.Yes, Lookup18N.NotNow, Lookup18N.Never }, 0))
      {
         case dlgButtonCellIndicator.Button1: // Yes
            UpdateAllCatalogs(legacyPath);
            renameExt = ".imported.mdb";
            break;
         case dlgButtonCellIndicator.Button2: // NotNow
            return;
         case dlgButtonCellIndicator.Button3: // Never
            break;
         default:
            return;
      }
   }
   try
   {
      string renamedPath;
      // Up to three names are tried, e.g. JaldeZa.imported.mdb, then JaldeZa.imported.mdb.1, then
      // .2. The third is used even if it exists, in which case File.Move throws and the warning
      // box shows the message.
      for (int i = 0; i <= 2; i++)
      {
         renamedPath = legacyPath.Replace(".mdb", (i == 0) ? renameExt : string.Format("{0}.{1}", renameExt, i));
         if ((i == 2) || (!File.Exists(renamedPath)))
         {
            File.Move(legacyPath, renamedPath);
            break;
         }
      }
   }
   catch (Exception exc)
   {
      MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
   }
}

private static void MakeDB(string dbFile)
{
   if (!IsSQLite)
      return;
   try
   {
      // Writes the template bytes from DBInit; a failure is only reported, and no database file is
      // left behind.
      File.WriteAllBytes(dbFile, DBInit.JaldeZa);
   }
   catch (Exception exc)
   {
      MessageBox.Show(exc.Message, string.Format("{0} {1}", Lookup18N.CouldntCreate, dbFile));
      // Holding Shift+Ctrl while the error box is up shows the full exception text; the same
      // pattern recurs below.
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
         MessageBox.Show(exc.ToString());
   }
}

public static void SetDB() // used for tests
{
   SetDB(AbsoluteDBPath());
}

public static void SetDB(string dbPath)
{
   // The data layer is process-wide and built once; later calls with another path are ignored
   // until Disconnect clears it.
   if (XpoDefault.DataLayer != null)
      return;
   DBGridLocalizer.ReplaceGridLocalizer();
   IDataStore prov;
   try
   {
      XPDictionary dict = new ReflectionDictionary();
      // Persistent classes are collected from the assemblies holding GCColumnType and Catalog, so
      // both sets of tables are mapped in one dictionary.
      dict.CollectClassInfos(typeof(GCColumnType).Assembly, typeof(Catalog).Assembly);
      if (IsSQLite)
      {
         Environment.SetEnvironmentVariable("PreLoadSQLite_UseAssemblyDirectory", "t");
         dbPath = dbPath.Replace("\\\\", "\\\\\\\\");
         string connectionString = SQLiteConnectionProvider.GetConnectionString(dbPath, "DB_PASSWORD_PLACEHOLDER");
         // DatabaseAndSchema lets XPO create missing tables and columns when it connects.
         XpoDefault.DataLayer = XpoDefault.GetDataLayer(connectionString, dict, AutoCreateOption.DatabaseAndSchema);
      }
      else
      {
         string connectionString = AccessConnectionProviderMultiUserThreadSafe.GetConnectionString(dbPath) + JetConnect;
         prov = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.DatabaseAndSchema);
         // The Jet path wraps its provider in a ThreadSafeDataLayer built over the same
         // dictionary.
         XpoDefault.DataLayer = new ThreadSafeDataLayer(dict, prov);
      }
      // A strong identity map keeps loaded objects alive, so repeated lookups in one session
      // return the same instances.
      XpoDefault.IdentityMapBehavior = IdentityMapBehavior.Strong;
   }
   catch (UnableToOpenDatabaseException exc)
   {
      // Only this exception type is caught; any other setup failure propagates to the caller.
      MessageBox.Show("Error setting up connection to Consumables Database: " + dbPath);
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
         MessageBox.Show(exc.ToString());
   }
}

#endregion

#region Accessing the Database entries
/// <summary>
/// Shared default session, wired lazily to the data layer. Objects read here are persisted one by
/// one with Save, unlike WorkUnit, which batches changes.
/// </summary>
public static Session session
{
   get
   {
      if (XpoDefault.DataLayer == null)
         SetDB();
      // Reconnecting covers the case where Disconnect has disposed the old layer and a new one was
      // built.
      if (!XpoDefault.Session.IsConnected)
         XpoDefault.Session.Connect(XpoDefault.DataLayer);
      // ReloadObject makes reads refresh objects changed elsewhere instead of serving stale
      // copies.
      XpoDefault.OptimisticLockingReadBehavior = OptimisticLockingReadBehavior.ReloadObject;
      XpoDefault.IdentityMapBehavior = IdentityMapBehavior.Strong;
      return XpoDefault.Session;
   }
}

/// <summary>
/// Each get returns a new UnitOfWork. The caller owns and disposes it, and nothing persists without
/// CommitChanges.
/// </summary>
public static UnitOfWork WorkUnit
{
   get
   {
      if (XpoDefault.DataLayer == null)
         SetDB();
      return new UnitOfWork(XpoDefault.DataLayer);
   }
}

public static void Disconnect()
{
   if (XpoDefault.DataLayer == null)
      return;
   // Clearing the layer lets the next SetDB build a fresh one, for example for another file.
   XpoDefault.DataLayer.Dispose();
   XpoDefault.DataLayer = null;
}

/// <summary>
/// Reads the XPO Size attribute. A result of 0 means there is no such property or no attribute, and
/// callers treat 0 as unlimited.
/// </summary>
public static int GetSizeAttribute<T>(string propertyName)
{
   Type type = typeof(T);
   PropertyInfo property = type.GetProperty(propertyName);
   if (property == null)
      return 0;
   return (Attribute.GetCustomAttribute(property, typeof(SizeAttribute)) as SizeAttribute)?.Size ?? 0;
}

/// <summary>
/// Extension method. The lot segment is an empty string when there is no lot number, so that slot
/// of the format stays blank.
/// </summary>
public static string Describe(this Liner liner)
{
   if ((liner == null) || (string.IsNullOrEmpty(liner.PartNumber)))
      return Lookup18N.NoLinerSelection;
   string lot = string.IsNullOrEmpty(liner.LotNumber) ? string.Empty : string.Format(Lookup18N.FMTLotNumber, liner.LotNumber);
   return string.Format(Lookup18N.FMTDescribeLiner, liner.Manufacturer, liner.PartNumber, lot, liner.Volume.FormatDisplay(true), liner.Description);
}
public static string Describe(this Syringe syringe)
{
   if ((syringe == null) || (string.IsNullOrEmpty(syringe.PartNumber)))
      return Lookup18N.NoSyringeSelection;
   return string.Format(Lookup18N.FMTBriefDescribeSyringe, Environment.NewLine, syringe.Volume.FormatDisplay(true), syringe.Manufacturer, syringe.PartNumber);

}

/// <summary>
/// Example: with Size 20, a 25-character value returns its first 20 characters; an unknown property
/// (size 0) returns the value unchanged.
/// </summary>
public static string TruncatePropertyValue<T>(string propertyName, string value)
{
   if (string.IsNullOrEmpty(value))
      return value;
   int size = GetSizeAttribute<T>(propertyName);
   if ((size <= 0) || (size >= value.Length))
      return value;
   return value.Substring(0, size);
}

/// <summary>
/// Returns the first match by part number from the shared session, or null for empty input.
/// </summary>
public static GCColumnType RetrieveDBColumn(string partNumber)
{
   if (string.IsNullOrEmpty(partNumber))
      return null;
   XPQuery<GCColumnType> col = new XPQuery<GCColumnType>(DBAccess.session);
   return (from c in col where c.PartNumber == partNumber select c).FirstOrDefault();
}

/// <summary>
/// Existing columns are found by serial number alone; the part number is used only to pick the
/// catalog type when a new record is created.
/// </summary>
public static GCColumn RetrieveDBColumn(string partNumber, string serialNumber, string gcSerialNumber = null)
{
   if (string.IsNullOrEmpty(serialNumber))
      return null;
   GCColumn col = null;
   XPQuery<GCColumn> qcol = new XPQuery<GCColumn>(DBAccess.session);
   col = (from c in qcol where c.SerialNumber == serialNumber select c).FirstOrDefault();
   if (col != null)
   {
      // Empty and null GC serials are treated alike, so switching between them does not trigger a
      // save.
      if (gcSerialNumber == string.Empty)
         gcSerialNumber = null;
      // A known column now on another GC is reassigned and time-stamped in place through the
      // shared session.
      if (col.GCSerialNumber != gcSerialNumber)
      {
         col.GCSerialNumber = gcSerialNumber;
         col.ActionDate = DateTime.UtcNow;
         col.Save();
      }
      return col;
   }
   // A new column is created in its own unit of work; an unknown part number returns null without
   // creating anything.
   using (UnitOfWork uow = new UnitOfWork())
   {
      XPQuery<GCColumnType> pcol = new XPQuery<GCColumnType>(uow);
      GCColumnType colType = (from c in pcol where c.PartNumber == partNumber select c).FirstOrDefault();
      if (colType == null)
         return null;
      col = new GCColumn(uow)
      {
         SerialNumber = serialNumber,
         CatalogItem = colType,
         GCSerialNumber = gcSerialNumber,
         ActionDate = DateTime.UtcNow
      };
      uow.CommitChanges();
   }
   return col;
}

/// <summary>
/// Returns the definition produced by GetData for the first matching part number, or null.
/// </summary>
public static ColumnDef RetrieveColumnDef(string partNumber)
{
   XPQuery<GCColumnType> coldef = new XPQuery<GCColumnType>(DBAccess.session);
   GCColumnType colType = (from c in coldef where c.PartNumber == partNumber select c).FirstOrDefault();
   if (colType != null)
      return colType.GetData();
   return null;
}

public static LinerDef RetrieveLinerDef(string partNumber)
{
   XPQuery<GCLinerType> linerdef = new XPQuery<GCLinerType>(DBAccess.session);
   GCLinerType linerType = (from c in linerdef where c.PartNumber == partNumber select c).FirstOrDefault();
   if (linerType != null)
      return linerType.GetData();
   return null;

}

public static SyringeDef RetrieveSyringeDef(string partNumber)
{
   XPQuery<GCSyringeType> syringedef = new XPQuery<GCSyringeType>(DBAccess.session);
   GCSyringeType syringeType = (from c in syringedef where c.PartNumber == partNumber select c).FirstOrDefault();
   if (syringeType != null)
      return syringeType.GetData();
   return null;

}

/// <summary>
/// Generic lookup keyed by GetKeyValue. AsEnumerable moves matching into memory, so every row of D
/// is loaded before the comparison, unlike the query-side filters above.
/// </summary>
public static T RetrieveDef<T, D>(string partNumber)
   where T : ProductDef
   where D : XPCustomObject, IProductDB<T>
{

   XPQuery<D> typedef = new XPQuery<D>(DBAccess.session);
   D typeType = typedef.AsEnumerable().FirstOrDefault(c => (c.GetKeyValue() == partNumber));
   if (typeType != null)
      return typeType.GetData();
   return default(T);
}

public static ProductDef RetrieveDefX<D>(string partNumber)
   where D : XPCustomObject, IProductDB<ProductDef>
{
   XPQuery<D> typedef = new XPQuery<D>(DBAccess.session);
   D typeType = typedef.AsEnumerable().FirstOrDefault(c => (c.GetKeyValue() == partNumber));
   if (typeType != null)
      return typeType.GetData();
   return null;
}

/// <summary>
/// Liners are tried first, then syringes, then columns. The first hit wins, so a part number
/// present in several catalogs resolves to the earliest of them.
/// </summary>
public static ProductDef RetrieveIt(string partNumber)
{
   ProductDef prod = RetrieveDef<LinerDef, GCLinerType>(partNumber);
   if (prod == null)
   {
      prod = RetrieveDef<SyringeDef, GCSyringeType>(partNumber);
      if (prod == null)
      {
         prod = RetrieveDef<ColumnDef, GCColumnType>(partNumber);
      }
   }
   return prod;
}

/// <summary>
/// Adds one catalog entry per distinct new part number. Existing part numbers are skipped, and
/// duplicates in items use their first occurrence; e.g. A, A, B with B already stored returns 1.
/// Any exception yields 0 with nothing committed.
/// </summary>
public static int AddColumns(List<Column> items)
{
   int result = 0;
   if (items == null || items.Count <= 0)
      return result;
   var uniqueList = from c in items
                    select c.PartNumber;
   uniqueList = uniqueList.Distinct();
   using (var root = DBAccess.WorkUnit)
   {
      try
      {
         // The existing catalog is loaded once, and each candidate name is checked against it in
         // memory.
         XPCollection<GCColumnType> colTypes = new XPCollection<GCColumnType>(root);
         foreach (string name in uniqueList)
            if (!colTypes.Any(c => (c.PartNumber == name)))
            {
               GCColumnType newColType = new GCColumnType(root);
               var col = items.First(c => c.PartNumber == name);
               col.CopyToDBColumn(newColType);
               result++;
            }
         if (result > 0)
            root.CommitChanges();
      }
      catch (Exception)
      {
         result = 0;
      }
   }
   return result;
}

/// <summary>
/// Same rules as the Column overload, filling entries from definitions through SetData;
/// guessFormFactor fills an empty form factor afterwards.
/// </summary>
public static int AddColumns(List<ColumnDef> items, bool guessFormFactor = false)
{
   int result = 0;
   if (items == null || items.Count <= 0)
      return result;
   var uniqueList = from c in items
                    select c.PartNumber;
   uniqueList = uniqueList.Distinct();
   using (var root = DBAccess.WorkUnit)
   {
      try
      {
         XPCollection<GCColumnType> colTypes = new XPCollection<GCColumnType>(root);
         foreach (string name in uniqueList)
            if (!colTypes.Any(c => (c.PartNumber == name)))
            {
               GCColumnType newColType = new GCColumnType(root);
               var col = items.First(c => c.PartNumber == name);
               newColType.SetData(col);
               if (guessFormFactor)
                  newColType.FormFactor = DBAccess.AssumeFormFactor(newColType);

               result++;
            }
         if (result > 0)
            root.CommitChanges();
      }
      catch (Exception)
      {
         result = 0;
      }
   }
   return result;
}

/// <summary>
/// An existing form factor wins. Otherwise an "LTM" part-number suffix gives LTM; else the result
/// is 7-inch, or 5-inch when the column library reports ColumnsAre6850Sized.
/// </summary>
private static string AssumeFormFactor(GCColumnType column)
{
   string formFactor = column.FormFactor;
   if (!string.IsNullOrEmpty(formFactor))
      return formFactor;
   if (column.PartNumber.EndsWith("LTM"))
      return DBAccess.colFormLTM;
   else if (!Agilent.Analytical.ColumnDB.DBAccess.ColumnsAre6850Sized)
      return DBAccess.colForm7inch;
   else
      return DBAccess.colForm5inch;
}

/// <summary>
/// Liner counterpart of AddColumns, with the same deduplication and all-or-nothing commit.
/// </summary>
public static int AddLiners(List<LinerDef> items)
{
   int result = 0;
   if (items == null || items.Count <= 0)
      return result;
   var uniqueList = from c in items
                    select c.PartNumber;
   uniqueList = uniqueList.Distinct();
   using (var root = DBAccess.WorkUnit)
   {
      try
      {
         XPCollection<GCLinerType> linerTypes = new XPCollection<GCLinerType>(root);
         foreach (string name in uniqueList)
            if (!linerTypes.Any(c => (c.PartNumber == name)))
            {
               GCLinerType newLinerType = new GCLinerType(root);
               var col = items.First(c => c.PartNumber == name);
               newLinerType.SetData(col);
               result++;
            }
         if (result > 0)
            root.CommitChanges();
      }
      catch (Exception)
      {
         result = 0;
      }
   }
   return result;
}

/// <summary>
/// Syringe counterpart of AddColumns, with the same deduplication and all-or-nothing commit.
/// </summary>
public static int AddSyringes(List<SyringeDef> items)
{
   int result = 0;
   if (items == null || items.Count <= 0)
      return result;
   var uniqueList = from c in items
                    select c.PartNumber;
   uniqueList = uniqueList.Distinct();
   using (var root = DBAccess.WorkUnit)
   {
      try
      {
         XPCollection<GCSyringeType> syringeTypes = new XPCollection<GCSyringeType>(root);
         foreach (string name in uniqueList)
            if (!syringeTypes.Any(c => (c.PartNumber == name)))
            {
               GCSyringeType newSyringeType = new GCSyringeType(root);
               var col = items.First(c => c.PartNumber == name);
               newSyringeType.SetData(col);
               result++;
            }
         if (result > 0)
            root.CommitChanges();
      }
      catch (Exception)
      {
         result = 0;
      }
   }
   return result;
}

/// <summary>
/// Shows the column through the local-time formatter, read-only and without filtering; a missing
/// view or column is ignored.
/// </summary>
public static void SetupTimestampColumn(GridView view, string fieldName = "Timestamp")
{
   if (view == null)
      return;
   GridColumn col = view.Columns.ColumnByFieldName(fieldName);
   if (col == null)
      return;
   col.DisplayFormat.Format = LocalTimeFmt;
   col.OptionsColumn.AllowEdit = false;
   col.OptionsFilter.AllowFilter = false;
}

/// <summary>
/// Returns null for an empty part number or when there is no match.
/// </summary>
public static T GetCatalogItem<T>(string partNumber) where T : GCItemType
{
   if (string.IsNullOrEmpty(partNumber))
      return null;
   XPQuery<T> cat = new XPQuery<T>(DBAccess.session);
   return (from c in cat where c.PartNumber == partNumber select c).FirstOrDefault();
}

public static bool IsCatalogItem<T>(string partNumber) where T : GCItemType
{
   if (string.IsNullOrEmpty(partNumber))
      return false;
   XPQuery<T> itms = new XPQuery<T>(DBAccess.session);
   // Any() only tests existence, so no catalog object is returned.
   return (from c in itms where c.PartNumber == partNumber select c).Any();
}

/// <summary>
/// Opens a session on another database file; the path text chooses Jet or SQLite. An empty path
/// prompts with a file dialog, and a cancel gives null. AutoCreateOption.None keeps the session
/// from creating schema in that file.
/// </summary>
private static Session GetSecondSession(string sourceDB)
{
   if (string.IsNullOrEmpty(sourceDB))
      sourceDB = DBAccess.GetUpdateFilePath();
   if (string.IsNullOrEmpty(sourceDB))
      return null;
   Session sess2 = null;
   string connectionString = string.Empty;
   // The test is Contains, not EndsWith, so any path with ".mdb" anywhere in it is opened through
   // Jet.
   if (sourceDB.Contains(".mdb"))
   {
      connectionString = string.Format("XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;Mode=Read;data source={0};{1}", sourceDB, DBAccess.JetConnect);
   }
   else
   {
      connectionString = SQLiteConnectionProvider.GetConnectionString(sourceDB, "DB_PASSWORD_PLACEHOLDER");
   }
   sess2 = new Session()
   {
      AutoCreateOption = AutoCreateOption.None,
      ConnectionString = connectionString,
   };
   return sess2;
}

/// <summary>
/// Copies catalog entries missing locally, matched by part number, from the source into the local
/// database in one unit of work, then shows a summary. If the source session cannot be made, it
/// returns without a summary.
/// </summary>
public static void UpdateCatalog<T>(string sourceDB, string title)
   where T : GCItemType, new()
{
   int count = 0;
   StringBuilder sb = new StringBuilder();
   Session sess2 = null;
   try
   {
      sess2 = DBAccess.GetSecondSession(sourceDB);
      if (sess2 == null)
         return;
      XPCollection<T> catalog = new XPCollection<T>(sess2);
      using (var root = DBAccess.WorkUnit)
      {
         foreach (T prod in catalog)
         {
            if (DBAccess.IsCatalogItem<T>(prod.PartNumber))
               continue; // already have it
            // Reflection calls T's constructor that takes a Session, so the new object belongs to
            // root; the new() constraint alone cannot pass the session.
            T newItem = Assembly.GetExecutingAssembly().CreateInstance(typeof(T).FullName, true, BindingFlags.CreateInstance, null, new object[] { root }, null, null) as T;
            newItem.CopyData(prod);
            count++;
            // Example: 13 copied items list 10 part numbers, then a single "..." line.
            if (count <= 10)
               sb.AppendLine().Append(prod.PartNumber);
            else if (count == 11)
               sb.AppendLine().Append("...");
         }
         if (count > 0)
            root.CommitChanges();
      }
   }
   catch (Exception exc)
   {
      MessageBox.Show(Lookup18N.UpdateFailed, title);
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
         MessageBox.Show(exc.Message, title);
   }
   finally
   {
      // The source session is closed on every exit path, including the early return and
      // exceptions.
      if (sess2 != null)
      {
         sess2.Disconnect();
         sess2.Dispose();
      }
   }
   MessageBox.Show(string.Format(Lookup18N.ItemsAdded, count) + sb.ToString(), title);
}

/// <summary>
/// Copies inventory items whose catalog part number already exists locally; items without one are
/// skipped. Only UnableToOpenDatabaseException is caught here, and any other exception propagates
/// after the source session is closed. An empty source returns without a summary.
/// </summary>
public static void UpdateInventory<T, U>(string sourceDB, string title)
   where T : GCItem, new()
   where U : GCItemType
{
   int count = 0;
   StringBuilder sb = new StringBuilder();
   Session sess2 = null;
   try
   {
      sess2 = DBAccess.GetSecondSession(sourceDB);
      if (sess2 == null)
         return;
      XPCollection<T> items = new XPCollection<T>(sess2);
      if (items.Count <= 0)
         return;
      // The local catalog is loaded once from the shared session and matched by part number for
      // each item.
      XPCollection<U> catItems = new XPCollection<U>(DBAccess.session);
      using (var root = DBAccess.WorkUnit)
      {
         foreach (T item in items)
         {
            var col = item as GCColumn;
            bool isColumn = (col == null);
            var pn = item.GetCatalogPartNumber();
            // Items that report no catalog part number cannot be matched and are skipped.
            if (string.IsNullOrEmpty(pn))
               continue;
            if (!isColumn)
            {
               var qcol = new XPQuery<GCColumn>(DBAccess.session);
               GCColumn hasColumn = (from c in qcol where c.SerialNumber == col.SerialNumber select c).FirstOrDefault();
               if (hasColumn != null)
                  continue; // already have it
            }
            U hasCat = catItems.FirstOrDefault(x => x.PartNumber == pn);
            if (hasCat != null)
            {
               // Built with the same reflection construction as UpdateCatalog, so the copy belongs
               // to root.
               T newItem = Assembly.GetExecutingAssembly().CreateInstance(typeof(T).FullName, true, BindingFlags.CreateInstance, null, new object[] { root }, null, null) as T;
               newItem.CopyData(item);
               count++;
               if (count <= 10)
                  sb.AppendLine().Append(item.ToString());
               else if (count == 11)
                  sb.AppendLine().Append("...");
            }
         }
         if (count > 0)
            root.CommitChanges();
      }
   }
   catch (DevExpress.Xpo.DB.Exceptions.UnableToOpenDatabaseException exc)
   {
      MessageBox.Show(Lookup18N.UpdateFailed, title);
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
         MessageBox.Show(exc.Message, title);
   }
   finally
   {
      if (sess2 != null)
      {
         sess2.Disconnect();
         sess2.Dispose();
      }
   }
   MessageBox.Show(string.Format(Lookup18N.InventoryAdded, count) + sb.ToString(), title);
}

/// <summary>
/// Compares a source catalog with the local one, counting new part numbers and changed entries and
/// prompting for each changed entry. It builds a report for Display.Start and a count box; the
/// method itself makes no save or commit call.
/// </summary>
public static void PareCatalog<T>(string sourceDB, string title)
   where T : GCItemType, new()
{
   if (string.IsNullOrEmpty(sourceDB))
      sourceDB = DBAccess.GetUpdateFilePath();
   if (string.IsNullOrEmpty(sourceDB))
      return;

   int count = 0;
   int diffcount = 0;
   int totalcount = 0;
   StringBuilder sb = new StringBuilder();
   StringBuilder sbd = new StringBuilder();
   try
   {
      // The connection string here is hard-coded for Jet regardless of the file's extension.
      Session sess2 = new Session()
      {
         AutoCreateOption = AutoCreateOption.None,
         ConnectionString = string.Format("XpoProvider=MSAccess;Provider=Microsoft.Jet.OLEDB.4.0;data source={0};{1}", sourceDB, DBAccess.JetConnect)
      };
      XPCollection<T> catalog = new XPCollection<T>(sess2);
      totalcount = catalog.Count;
      List<string> newOrDifferent = new List<string>();
      // Holding Shift+Ctrl while answering stores that reply for all later differing items;
      // otherwise each one gets its own prompt.
      DialogResult answer = DialogResult.None;
      foreach (T prod in catalog)
      {
         T cat = DBAccess.GetCatalogItem<T>(prod.PartNumber);
         if (cat != null)
         {
            string dspDifferences = null;
            bool takeIt = prod.IsDifferent(cat);
            if (takeIt)
            {
               dspDifferences = cat.ShowDifferences(prod);
               DialogResult thisAnswer = answer;
               if (thisAnswer == DialogResult.None)
               {
                  thisAnswer = MessageBox.Show(dspDifferences, cat.PartNumber + ": Make These Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                  if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
                     answer = thisAnswer;
               }
               // Answering No leaves the entry out of both the list and the report.
               takeIt = thisAnswer == DialogResult.Yes;
            }
            if (takeIt)
            {
               diffcount++;
               newOrDifferent.Add(prod.PartNumber);
               sbd.AppendFormat("#{0}: {1}", diffcount, prod.PartNumber).AppendLine().Append(dspDifferences);
            }
         }
         else
         {
            count++;
            newOrDifferent.Add(prod.PartNumber);
            string msg = string.Format("#{0}: {1}", count, prod.PartNumber);
            sb.AppendLine(msg);
         }
      }
      Display.Start(sb.ToString() + sbd.ToString());
      MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
      // Example: "3/2 of 50" means 3 new and 2 accepted changes among 50 source entries.
      MessageBox.Show(string.Format("{0}/{1} of {2} items are new/changed to the catalog.", count, diffcount, totalcount), title, buttons, MessageBoxIcon.Question);
      sess2.Disconnect();
      sess2.Dispose();
   }
   catch (DevExpress.Xpo.DB.Exceptions.UnableToOpenDatabaseException exc)
   {
      MessageBox.Show(Lookup18N.UpdateFailed, title);
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
         MessageBox.Show(exc.Message, title);
   }
}

/// <summary>
/// Records item id at position gcLoc on GC gcSN. Other items of T at that same GC and position are
/// first reset to location 0, so the slot ends up held only by this item. Changes are saved at once
/// through the shared session. With an empty gcSN or gcLoc ≤ 0, only the target item is updated.
/// </summary>
public static void Install<T>(int id, string gcSN, int gcLoc)
   where T : GCItem
{
   Session sess = DBAccess.session;
   XPCollection<T> items = new XPCollection<T>(sess);
   try
   {
      if (!string.IsNullOrEmpty(gcSN) && (gcLoc > 0))
      {
         IEnumerable<T> allInUse = from x in items
                                   where (x.GCSerialNumber == gcSN) && x.Location == gcLoc
                                   select x;
         foreach (T x in allInUse) // reset location for old leftovers
         {
            if (x.Oid != id)
            {
               x.Location = 0;
               x.Save();
            }
         }
      }
      // An unknown id changes nothing beyond the clearing above.
      var found = items.FirstOrDefault(o => o.Oid == id);
      if (found != null)
      {
         if ((found.GCSerialNumber != gcSN) || (found.Location != gcLoc))
         {
            found.GCSerialNumber = gcSN;
            found.Location = gcLoc;
            found.Save();
         }
      }
   }
   finally
   {
      if (items != null)
         items.Dispose();
   }
}

/// <summary>
/// Same as Install but for columns, keyed by serial number instead of Oid.
/// </summary>
public static void InstallColumn(string serialNumber, string gcSN, int gcLoc)
{
   Session sess = DBAccess.session;
   XPCollection<GCColumn> items = new XPCollection<GCColumn>(sess);
   try
   {
      if (!string.IsNullOrEmpty(gcSN) && (gcLoc > 0))
      {
         IEnumerable<GCColumn> allInUse = from x in items
                                          where (x.GCSerialNumber == gcSN) && x.Location == gcLoc
                                          select x;
         foreach (GCColumn x in allInUse) // reset location for old leftovers
         {
            if (x.SerialNumber != serialNumber)
            {
               x.Location = 0;
               x.Save();
            }
         }
      }
      var found = items.FirstOrDefault(o => o.SerialNumber == serialNumber);
      if (found != null)
      {
         if ((found.GCSerialNumber != gcSN) || (found.Location != gcLoc))
         {
            found.GCSerialNumber = gcSN;
            found.Location = gcLoc;
            found.Save();
         }
      }
   }
   finally
   {
      if (items != null)
         items.Dispose();
   }
}



/// <summary>
/// Catalog runs before inventory, so inventory items find their catalog part numbers. With an empty
/// sourceDB, each of the two calls opens its own file dialog.
/// </summary>
public static void UpdateLinerCatalog(string sourceDB)
{
   DBAccess.UpdateCatalog<GCLinerType>(sourceDB, Lookup18N.UpdateLinerCatalog);
   DBAccess.UpdateInventory<GCLiner, GCLinerType>(sourceDB, "Liner Inventory");
}

public static void UpdateSyringeCatalog(string sourceDB)
{
   DBAccess.UpdateCatalog<GCSyringeType>(sourceDB, Lookup18N.UpdateSyringeCatalog);
   DBAccess.UpdateInventory<GCSyringe, GCSyringeType>(sourceDB, "Syringe Inventory");
}

public static void UpdateColumnCatalog(string sourceDB)
{
   DBAccess.UpdateCatalog<GCColumnType>(sourceDB, Lookup18N.UpdateColumnCatalog);
   DBAccess.UpdateInventory<GCColumn, GCColumnType>(sourceDB, "Column Inventory");
}

public static void UpdateAllCatalogs(string sourceDB)
{
   // The path is resolved once here, so all three updates share one file and one prompt.
   if (string.IsNullOrEmpty(sourceDB))
      sourceDB = DBAccess.GetUpdateFilePath();
   if (string.IsNullOrEmpty(sourceDB))
      return;

   //ensure that all types are set up first, bottom-up
   DBAccess.UpdateColumnCatalog(sourceDB);
   DBAccess.UpdateLinerCatalog(sourceDB);
   DBAccess.UpdateSyringeCatalog(sourceDB);
}

/// <summary>
/// 64-bit processes cannot open Jet, so the filter omits .mdb there and a chosen .mdb is rejected.
/// An empty return on cancel or rejection makes callers do nothing.
/// </summary>
public static string GetUpdateFilePath()
{
   bool is64bit = IntPtr.Size > 4;
   using (var FileDlg = new OpenFileDialog())
   {
      FileDlg.InitialDirectory = string.Empty;
      FileDlg.Filter = is64bit ? "*.db|*.db|*.*|*.*" : "*.mdb|*.mdb|*.db|*.db|*.*|*.*";
      FileDlg.FilterIndex = 1;
      FileDlg.Title = Lookup18N.SelectUpdateFile;
      FileDlg.RestoreDirectory = true;
      FileDlg.FileName = string.Empty;
      if (FileDlg.ShowDialog() != DialogResult.OK)
         return string.Empty;
      string srcPath = FileDlg.FileName;
      if (srcPath.Contains(".mdb") && is64bit)
      {
         MessageBox.Show(Lookup18N.CantOpenJetDB);
         return string.Empty;
      }
      return srcPath;
   }
}

#endregion

#region Columns view handling



/// <summary>
/// This event occurs when a Master Row is Expanded in a grid
/// </summary>
/// <param name="sender">A GridView</param>
/// <param name="e">The arg with the RowHandle of the expanded Row</param>
internal static void MasterRowExpandedHandler(object sender, CustomMasterRowEventArgs e)
{
   // Hooks size validation into the detail view that appears when a master row is expanded.
   GridView gview = sender as GridView;
   GridView dview = gview.GetVisibleDetailView(e.RowHandle) as GridView;
   if (dview != null)
      dview.ValidatingEditor += ValidatingEditorHandler;
}

/// <summary>
/// This event occurs when a (detail) view is validating the text in an editor
/// </summary>
/// <param name="sender">A GridView</param>
/// <param name="e">The arg with the text  (and a hook to return error info)</param>
internal static void ValidatingEditorHandler(object sender, BaseContainerValidateEditorEventArgs e)
{
   GridView gview = sender as GridView;
   if (sender == null)
      return;
   // The focused field decides where the size limit comes from.
   string fld = gview.FocusedColumn.FieldName;
   string s = e.Value as string;
   if (string.IsNullOrEmpty(s))
      return;
   int size = 0;
   switch (fld)
   {
      // These fields are accepted without a length check.
      case "Favorite":
      case "FormFactor":
      case "ActualLength":
         return;
      case "Comment":
      case "Keywords":
         // The limits for Comment and Keywords come from the shared catalog base type.
         size = GetSizeAttribute<GCItemType>(fld);
         break;
      case "LotNumber":
         try
         {
            // The LotNumber limit is read from the element type of the view's generic data source,
            // since it depends on which item type is listed; a non-generic source throws and lands
            // in the catch.
            Type type = gview.DataSource.GetType().GetGenericArguments()[0];
            PropertyInfo property = type.GetProperty(fld);
            if (property == null)
               break;
            SizeAttribute attr = Attribute.GetCustomAttribute(property, typeof(SizeAttribute)) as SizeAttribute;
            size = attr?.Size ?? 0;
         }
         catch (Exception)
         {
            MessageBox.Show("Unexpected validation error on size of field " + fld);
         }
         break;
      default:
         // Unknown fields are reported and then accepted.
         MessageBox.Show("Unexpected validation for field " + fld);
         return;
   }
   // A size of 0 (no limit found) accepts any text; otherwise the length check only passes
   // when the text fits the size.
   if ((size <= 0) || (s.Length <= size)) return;
   e.Valid = s.Length <= size;
   if (e.Valid) return;
   // Example: with size 20, a 25-character entry is rejected with a message naming 20.
   e.ErrorText = string.Format(Lookup18N.FMT_SizeLimit, Environment.NewLine, size);
}

public static bool Is8Bit(string s)
{ // returns true if we've got only pure ASCII here
   // Byte count equals character count only when every character encodes to one UTF-8 byte; a null
   // string throws here.
   return (Encoding.UTF8.GetByteCount(s) == s.Length);
}

public static string TruncateMultiByteString(string s, int maxBytes)
{ // returns truncated version of s with a max length of maxBytes
  // if s is only 8-bit or is null, returns null
   if (s == null) return null;
   if (DBAccess.Is8Bit(s)) return null;
   // Example: maxBytes 30 gives 10 characters, so a 12-character non-ASCII string returns its
   // first 10 characters and a 9-character one returns null.
   int maxChars = maxBytes / 3;  // worst case is 3:1 ratio of max length multiByte to ASCII in UTF-8 format
   if (s.Length > maxChars)
      return s.Remove(maxChars);
   return null;
}

/// <summary>
/// Moves the in-use criteria from the column filter into NonColumnFilter, replacing them with
/// "1==1" so the remaining filter string stays valid. Returns whether any non-column filter is now
/// active.
/// </summary>
internal static bool SetInUseState(GridView grid)
{
   string active = grid.ActiveFilterString;
   if (active.Contains(DBAccess.InUseFilter))
   {
      grid.ActiveFilterString = active.Replace(DBAccess.InUseFilter, "1==1");
      grid.ActiveFilter.NonColumnFilter = DBAccess.InUseFilter;
   }
   return !string.IsNullOrEmpty(grid.ActiveFilter.NonColumnFilter);
}
#endregion Columns view handling

#region Import XML file contents

/// <summary>
/// Imports columns, liners and syringes from an XML product file and returns the total of new
/// catalog entries. Each group commits separately, so a failing group counts 0 without undoing the
/// others; form factors are not guessed.
/// </summary>
public static int ImportXML(string xmlFile)
{
   int count = 0;
   Products list = Products.LoadProducts(xmlFile);
   List<ColumnDef> cols = list.GetJWProducts();
   count += DBAccess.AddColumns(cols, false);
   List<LinerDef> lis = list.GetLiners();
   count += DBAccess.AddLiners(lis);
   List<SyringeDef> syrs = list.GetSyringes();
   count += DBAccess.AddSyringes(syrs);
   return count;
}
#endregion Import XML file contents
}
}

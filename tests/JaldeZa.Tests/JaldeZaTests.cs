/*
 * Tests of the part database and its dialogs. The constructor gives each test its own temp
 * database folder and adds one column, one liner and one syringe to its catalog; Dispose
 * disconnects and clears the path again. The tests then install parts by part number, read them
 * back from the inventory, import a STEP XML catalog, check calibration modes and composite
 * segments, and save and restore a grid layout. The dialog tests start a WinForms Timer before
 * showing a modal form. Its Tick handler runs inside that form's message loop, where it fills in
 * fields, clicks buttons and closes message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.JaldeZa;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace JaldeZa.Tests
{
    /// <summary>
    /// Each test points DBAccess.DBPath (the folder the code reads its database from) at a new
    /// temp folder, so DBAccess.AbsoluteDBPath seeds a fresh database there from DBInit.JaldeZa.
    /// </summary>
    public class JaldeZaTests : IDisposable
    {
        public JaldeZaTests()
        {
            // Called before DBPath changes, so no connection from an earlier test is left open on
            // the previous folder.
            DBAccess.Disconnect();
            // The "N" format gives 32 hex digits with no hyphens, so each test gets a folder name
            // of its own.
            DBAccess.DBPath = Path.Combine(Path.GetTempPath(), "jz" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DBAccess.DBPath);
            // Later tests look this column up by its part number "COL-30-320". Its lengths are in
            // metres: 30 m long, 320e-6 m wide, with a 0.25e-6 m film.
            DBAccess.AddColumns(new List<ColumnDef> { new ColumnDef { PartNumber = "COL-30-320", Manufacturer = "Maker", Phase = "5 % phenyl", Length = 30, Diameter = 320e-6, Film = 0.25e-6, MaxTemp = 325, ProgTemp = 350, MinTemp = -60 } });
            // Volume is given as the string "870" here, and the liner test reads it back as the
            // number 870.
            DBAccess.AddLiners(new List<LinerDef> { new LinerDef { PartNumber = "LIN-4MM", Manufacturer = "Maker", Description = "Split liner", IDiam = "4", Volume = "870", Unit_Quantity = "5/pk" } });
            DBAccess.AddSyringes(new List<SyringeDef> { new SyringeDef { PartNumber = "SYR-10UL", Manufacturer = "Maker", Description = "10 uL syringe", Volume = "10", Needle = "23-26s/42/cone" } });
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so every test both starts and ends
            // disconnected.
            DBAccess.Disconnect();
            DBAccess.DBPath = string.Empty;
        }

        [Fact]
        public void InstallingColumnFromCatalogMovesPreviousColumnToLocationZero()
        {
            // Both columns are installed on GC1 at location 1, so the second install takes that
            // location and the first column's location becomes 0.
            var first = Column.RetrieveColumn("COL-30-320", "SN1", "GC1", 1);
            var second = Column.RetrieveColumn("COL-30-320", "SN2", "GC1", 1);
            Assert.Equal(30, first.NominalLength);
            Assert.Equal(1, second.Location);
            Assert.Equal(0, Column.GetInventoryColumn("SN1").Location);
            // A part number missing from the catalog gives null, not an exception.
            Assert.Null(Column.RetrieveColumn("no-such-part", "SN3", "GC1", 2));
        }

        // A 0.32 mm column, saved and read anew, comes back exactly (not at single precision).
        [Fact]
        public void SavedColumnDiameterReadsBackExactly()
        {
            Column.RetrieveColumn("COL-30-320", "SN1", "GC1", 1);
            // Disconnecting between the save and the read makes the read come from the stored
            // database, so any loss of precision in storage would show.
            DBAccess.Disconnect();
            var column = Column.GetInventoryColumn("SN1");
            Assert.Equal(320e-6, column.NominalDiameter);
            Assert.Equal(320e-6, column.ActualDiameter);
        }

        [Fact]
        public void UpdateEMFinDBChecksSerialGcAndLocation()
        {
            // UpdateEMFinDB gives Success while the column's serial and GC match the inventory. It
            // gives GCMismatch once GCSerialNumber is changed to GC2, and InvalidSerialNumber for
            // a serial that was never installed.
            Column.RetrieveColumn("COL-30-320", "SN1", "GC1", 2);
            var col = Column.GetInventoryColumn("SN1");
            col.EMFData = "<EMF/>";
            Assert.Equal(eEMFUpdateResult.Success, col.UpdateEMFinDB());
            Assert.Equal("<EMF/>", Column.GetInventoryColumn("SN1").EMFData);
            col.GCSerialNumber = "GC2";
            Assert.Equal(eEMFUpdateResult.GCMismatch, col.UpdateEMFinDB());
            Assert.Equal(eEMFUpdateResult.InvalidSerialNumber, new Column { SerialNumber = "none" }.UpdateEMFinDB());
        }

        [Fact]
        public void LinerAndSyringeInstallAtPositionAndDescribe()
        {
            // The liner goes to position 1 and the syringe to position 2 on the same GC.
            var liner = Liner.RetrieveLiner("LIN-4MM", "L1", "GC1", 1);
            var syringe = Syringe.RetrieveSyringe("SYR-10UL", "S1", "GC1", 2);
            Assert.Equal(870, liner.Volume);
            Assert.Equal(10, syringe.Volume);
            Assert.Contains("LIN-4MM", liner.Describe());
            Assert.Null(Syringe.RetrieveSyringe("unknown", "S2", "GC1", 2));
        }

        [Fact]
        public void BarcodePartLookupFindsKindOfPart()
        {
            // RetrieveIt returns the definition whose type matches the kind of part, and null for
            // an unknown number.
            Assert.IsType<LinerDef>(DBAccess.RetrieveIt("LIN-4MM"));
            Assert.IsType<SyringeDef>(DBAccess.RetrieveIt("SYR-10UL"));
            Assert.IsType<ColumnDef>(DBAccess.RetrieveIt("COL-30-320"));
            Assert.Null(DBAccess.RetrieveIt("0000-0000"));
        }

        [Fact]
        public void CompositeColumnKeepsOnlySegmentsWithLength()
        {
            var column = ColumnEx.MakeDefaultColumn();
            column.IsComposite = true;
            // No auxiliary segment has values yet, so the check returns false.
            Assert.False(column.CheckForComposite());
            // Set again so that the description below is taken of a composite column, whatever the
            // check left the flag as.
            column.IsComposite = true;
            // Gives the first auxiliary segment non-zero values, so it becomes one of the segments
            // the description reports.
            column.AuxSegments[0].SetParameters(1.0, 250e-6, 0, 1);
            Assert.Contains("Heated By External", column.DescribeSegments());
        }

        [Fact]
        public void MeasuredLengthSetsAndClearsLengthCalibration()
        {
            // The default column is 20 m long, as the last assert shows. Trace: 19.5 m gives
            // LENGTH_ONLY, adding a diameter gives LENGTH_AND_DIAMETER, and putting the length
            // back to 20 leaves DIAMETER_ONLY.
            var column = Column.MakeDefaultColumn();
            column.ActualLength = 19.5;
            Assert.Equal(Agilent.Analytical.ColumnDB.CalibrationModeID.LENGTH_ONLY, column.CalibrationMode);
            column.ActualDiameter = 250e-6;
            Assert.Equal(Agilent.Analytical.ColumnDB.CalibrationModeID.LENGTH_AND_DIAMETER, column.CalibrationMode);
            column.ActualLength = column.NominalLength;
            Assert.Equal(Agilent.Analytical.ColumnDB.CalibrationModeID.DIAMETER_ONLY, column.CalibrationMode);
            Assert.Equal(20.0, column.ActualLength);
        }

        // A stock column whose part is not in the catalog, with no measured length, copies with length 0.
        [Fact]
        public void ColumnOfAPartNotInTheCatalogCopiesWithoutALength()
        {
            // The source has a serial number but no part that is in the catalog and no measured
            // length.
            var source = new GCColumn(DBAccess.session) { SerialNumber = "SN9" };
            var copy = new GCColumn(DBAccess.session);
            copy.CopyData(source);
            Assert.Equal("SN9", copy.SerialNumber);
            Assert.Equal(0.0, copy.ActualLength);
        }

        [Fact]
        public void StepXmlImportAddsProductsAndParsesTemperatureRange()
        {
            // The file is written into the test's own temp folder, so it is removed together with
            // that folder's database.
            string xml = Path.Combine(DBAccess.DBPath, "step.xml");
            File.WriteAllText(xml, StepXml);
            // ImportXML returns 1 for the single product. The "TempRange" value "-60 to 325/350 C"
            // is split into minimum -60, maximum 325 and programmed maximum 350. The GC-ID value
            // of 0.25 mm becomes 250e-6 m, compared to 9 decimal places.
            Assert.Equal(1, DBAccess.ImportXML(xml));
            var column = Column.RetrieveColumn("COL-WAX-30");
            Assert.Equal(30, column.NominalLength);
            Assert.Equal(250e-6, column.NominalDiameter, 9);
            Assert.Equal(-60, column.MinTemp);
            Assert.Equal(325, column.MaxTemp);
            Assert.Equal(350, column.ProgMaxTemp);
        }

        // Column editor: OK with a value that is not a number is refused with a message and writes nothing, so Cancel
        // after it leaves the edited column as it was and gives no new column.
        [Fact]
        public void ColumnEditorCancelAfterARefusedOkKeepsTheColumn()
        {
            // This column exists only in memory; it is never installed in the database.
            var column = new Column { PartNumber = "COL-30-320", Manufacturer = "Maker", Description = "5 % phenyl", NominalLength = 30,
                                      NominalDiameter = 320e-6, FilmThickness = 0.25e-6, MaxTemp = 325, ProgMaxTemp = 350, MinTemp = -60 };
            // The editor's text boxes were set to "EDITED", yet after Cancel the column's
            // properties keep their old values.
            Assert.Equal(DialogResult.Cancel, RefusedThenCancelled(() => ColumnEditor.EditGCColumn(column)));
            Assert.Equal("COL-30-320", column.PartNumber);
            Assert.Equal("5 % phenyl", column.Description);
            // A new-column editor that is cancelled returns null.
            Assert.Null(RefusedThenCancelled(() => ColumnEditor.GetNewColumn()));
        }

        /// <summary>Shows the editor: new identity, a maximum temperature that is not a number, OK (its message closed), then Cancel.</summary>
        static T RefusedThenCancelled<T>(Func<T> show)
        {
            // Steps: 0 means the editor has not been filled in, 1 that OK has been clicked, 2 that
            // the refusal message has been closed, and 3 that Cancel has been clicked.
            int step = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A snapshot is taken because closing a form changes Application.OpenForms while
                // it is being enumerated.
                var forms = Application.OpenForms.Cast<Form>().ToArray();
                var editor = forms.OfType<ColumnEditor>().FirstOrDefault();
                // Any open form other than the editor is taken to be the message box.
                var message = forms.FirstOrDefault(f => !(f is ColumnEditor));
                if (message != null) { step = 2; message.Close(); }
                else if (editor != null && step == 0)
                {
                    step = 1;
                    foreach (var name in new[] { "tbModelNumber", "cboManufacturer", "tbDescription" }) Field<Control>(editor, name).Text = "EDITED";
                    Field<Control>(editor, "tbMaxTemperature").Text = "hot";
                    // BeginInvoke queues the click so that the Tick handler returns first. The
                    // message box that OK raises then runs its own loop, and a later tick finds it
                    // there.
                    editor.BeginInvoke(new Action(Field<Button>(editor, "btnOk").PerformClick));
                }
                else if (editor != null && step == 2) { step = 3; editor.BeginInvoke(new Action(Field<Button>(editor, "btnCancel").PerformClick)); }
            };
            timer.Start();
            T result;
            // show() blocks in the modal editor; the timer ticks run in that editor's message
            // loop.
            try { result = show(); } finally { timer.Dispose(); }
            // Reaching step 3 proves that the OK, the message and the Cancel all happened.
            Assert.Equal(3, step);
            return result;
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelled field fails here with a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void GridLayoutSaveAndRestoreBringsBackColumnsBoundsAndSelection()
        {
            using (var form = new Form { Bounds = new System.Drawing.Rectangle(10, 20, 500, 300) })
            {
                var grid = new GridControl { Dock = DockStyle.Fill };
                var view = new GridView(grid);
                grid.MainView = view;
                view.Columns.AddField("PartNumber");
                view.Columns.AddField("Description").Visible = false;
                form.Controls.Add(grid);
                // The grid is bound to the column types in the test's database, which include the
                // seeded COL-30-320.
                grid.DataSource = new XPCollection<GCColumnType>(DBAccess.session);
                // The layout is saved under "ColumnSelection" while Description is hidden and the
                // form's bounds are (10, 20, 500, 300).
                UILayout.Save("ColumnSelection", view);
                view.Columns["Description"].Visible = true;
                form.Bounds = new System.Drawing.Rectangle(0, 0, 300, 200);
                // Restoring brings back the hidden column and the form's bounds, undoing the two
                // changes made after the save.
                UILayout.Restore("ColumnSelection", view);
                Assert.False(view.Columns["Description"].Visible);
                Assert.Equal(new System.Drawing.Rectangle(10, 20, 500, 300), form.Bounds);
                Assert.Equal("COL-30-320", GCItemType.GetSelectedPartNumber(view));
            }
        }

        /// <summary>
        /// The product refers to classification Col1, which sits under the Columns classification.
        /// The importer reads Lengthm, GC-ID(mm), Filmm and TempRange from the product's values.
        /// </summary>
        const string StepXml = @"<STEP-ProductInformation>
<Classifications><Classification ID='Root'><Name>Root</Name>
 <Classification ID='Products'><Name>Products</Name>
  <Classification ID='ClassECS_29491'><Name>GC</Name>
   <Classification ID='CatECS_29544'><Name>Columns</Name>
    <Classification ID='Col1'><Name>Capillary</Name></Classification></Classification></Classification>
  <Classification ID='ClassECS_29495'><Name>Supplies</Name>
   <Classification ID='CatECS_31037'><Name>Liners</Name>
    <Classification ID='SubCat1ECS_31043'><Name>Inlet liners</Name><Classification ID='Lin1'><Name>Split</Name></Classification></Classification></Classification>
   <Classification ID='CatECS_30477'><Name>Syringes</Name>
    <Classification ID='SubCat1ECS_30479'><Name>ALS</Name><Classification ID='Syr1'><Name>10 uL</Name></Classification></Classification></Classification>
  </Classification></Classification></Classification></Classifications>
<Products>
 <Product ID='COL-WAX-30'><Name>WAX 30 m</Name><ClassificationReference ClassificationID='Col1'/>
  <Values><Value AttributeID='Product Line'>JW</Value><Value AttributeID='Lengthm'>30</Value><Value AttributeID='GC-ID(mm)'>0.25</Value>
  <Value AttributeID='Filmm'>0.25</Value><Value AttributeID='TempRange'>-60 to 325/350 C</Value></Values></Product>
</Products></STEP-ProductInformation>";
    }
}

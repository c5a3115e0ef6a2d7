/*
 * Lets the user pick a GC column from a grid whose master rows are catalog part numbers and whose
 * expanded detail rows are inventory items, then hands the choice back to the caller. The static
 * InstallColumnFromInventory builds the dialog, preselects the caller's column and shows it
 * modally. On OK it turns the focused row into a Column, copies the GC serial and location onto
 * it, and records the install unless the old column is locked. The constructor wires the menus and
 * buttons: creating catalog or inventory entries, importing old files, saving and restoring
 * layouts, and deleting through the grid navigator. Both XPCollections share DBAccess.session, and
 * ForceRefresh reloads them together and recomputes per-part counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.ColumnDB;

namespace Agilent.Analytical.JaldeZa
{
    public partial class ColumnSelection : Form
    {
        #region statics

        /// <summary>
        /// The ref column is replaced only on OK. An exception from SetSelection or ShowDialog is
        /// swallowed, which leaves res at None, and the caller then sees Abort.
        /// </summary>
        public static DialogResult InstallColumnFromInventory(ref Column column, bool isMsLtm = false)
        {
            DBAccess.CheckImport();
            using (var s = new ColumnSelection(column))
            {
                var res = DialogResult.None;
                try
                {
                    s.SetSelection(column);
                    res = s.ShowDialog();
                }
                catch (Exception) { }

                if (res == DialogResult.None)
                {
                    res = DialogResult.Abort;
                }
                else if (res == DialogResult.OK)
                {
                    // The previous column is kept so its non-database properties can be carried
                    // onto the newly built one.
                    var oldColumn = column;
                    column = s.GetSelectedItem();
                    // GC serial and location come from the values the constructor copied from the
                    // original column, not from the selected database row.
                    column.GCSerialNumber = s.gcSN;
                    column.Location = s.gcLocation;

                    column.PreserveNonDBProperties(oldColumn);

                    // A locked old column still gets the new selection returned, but no install is
                    // written to the database.
                    if (! oldColumn.Locked)
                    {
                        DBAccess.Install<GCColumn>(column.Id, column.GCSerialNumber, column.Location);
                    }
                }

                // The two collections are plain fields, not entries in components, so they are
                // disposed here before the using block disposes the form.
                s.m_inventory.Dispose();
                s.m_catalog.Dispose();

                return res;
            }
        }

        /// <summary>
        /// Converts the ColumnEx to a Column and delegates. Only on OK is the caller's object
        /// replaced, keeping its original AuxSegments; on any other result it is left untouched.
        /// </summary>
        public static DialogResult InstallColumnFromInventory(ref ColumnEx colinfoEx, bool isMsLtm = false)
        {
            var column = new Column(colinfoEx);
            var ret = InstallColumnFromInventory(ref column, isMsLtm);
            if (ret == DialogResult.OK)
            {
                var colEx = new ColumnEx(column);
                colEx.AuxSegments = colinfoEx.AuxSegments;
                colinfoEx = colEx;
            }
            return ret;
        }

        #endregion

        #region props/fields

        int invcount { get; set; }

        /// <summary>
        /// DropIdentityMap makes the session forget cached objects, so the two Reload calls read
        /// current rows rather than stale cached instances. With preserveSelection, the focused
        /// item is captured before reloading and refocused afterwards by part and serial number.
        /// The constructor calls this with the default before the grid has a data source.
        /// </summary>
        void ForceRefresh(bool preserveSelection = false)
        {
            Column old = null;
            if (preserveSelection)
            {
              old = GetSelectedItem();
            }

            DBAccess.session.DropIdentityMap();
            m_catalog.Reload();
            m_inventory.Reload();
            CountItemsByPartNumber();

            if (old != null)
            {
                SetSelection(old);
            }
        }
        /// <summary>
        /// Copied from the column being replaced and read back by InstallColumnFromInventory once
        /// the dialog returns OK.
        /// </summary>
        string gcSN { get; set; }
        int gcLocation { get; set; }

        private ColumnSelection()
            : base()
        {
        }

        /// <summary>
        /// DeleteObjectOnRemove means removing an object from the catalog collection also deletes
        /// it from the session.
        /// </summary>
        private XPCollection<GCColumnType> m_catalog;
        private XPCollection<GCColumn> m_inventory;

        /// <summary>
        /// dataGC holds part number, inventory number, and the read-only GC serial and location.
        /// dataNoGC reuses the same first two Item instances, so AddInventoryItem can read entered
        /// values through dataGC[0] and dataGC[1] whichever array was shown.
        /// </summary>
        readonly InputDialogBox.Item[] dataGC;
        readonly InputDialogBox.Item[] dataNoGC;

        #endregion

        private ColumnSelection(Column oldColumn)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            chkOnlyMyInventory.BringToFront();
            // The grid stays undocked until the Load handler has restored its layout, and is then
            // docked to fill the form.
            grid.Dock = DockStyle.None; // hide child window until after load

            gcSN = oldColumn.GCSerialNumber;
            gcLocation = oldColumn.Location;
            dataGC = new[]{
                new InputDialogBox.Item() { Caption = Lookup18N.LUPart, WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("PartNumber") },
                new InputDialogBox.Item() { Caption = Lookup18N.LUInventoryNumber.Replace("|", " "), WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCColumn>("SerialNumber") },
                new InputDialogBox.Item() { Caption = Lookup18N.LUGC_SN, ReadOnly = true, TextValue=oldColumn.GCSerialNumber }, 
                new InputDialogBox.Item() { Caption = Lookup18N.LUGC_LOCATION, ReadOnly = true, Unit = UnitsTypes.E_Counts, NumericValue = oldColumn.Location }
            };
            dataNoGC = new[]{
                dataGC[0], dataGC[1],
            };

            m_catalog = new XPCollection<GCColumnType>(DBAccess.session) { DeleteObjectOnRemove = true };
            m_inventory = new XPCollection<GCColumn>(DBAccess.session);
            // Loads both collections and fills HowMany on catalog rows before the grid is bound to
            // the catalog.
            ForceRefresh();

            grid.DataSource = m_catalog;

            // Format column editor: a combo of DBAccess.ColumnFormats with text entry disabled, so
            // only listed values can be chosen. A double click cycles through them.
            var cmb = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            cmb.Items.AddRange(DBAccess.ColumnFormats);
            cmb.CycleOnDblClick = true;
            cmb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            grid.RepositoryItems.Add(cmb);

            // The PhaseRatio and HowMany formats below use three sections: positive, negative and
            // zero. The last two are blank, so a HowMany of 3 shows "3" and a HowMany of 0 shows
            // an empty cell.
            this.mainView.Columns["FormFactor"].ColumnEdit = cmb;

            ((DevExpress.Utils.FormatInfo)this.mainView.Columns["PhaseRatio"].DisplayFormat).FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.Utils.FormatInfo)this.mainView.Columns["PhaseRatio"].DisplayFormat).FormatString = "#0; ; ";

            ((DevExpress.Utils.FormatInfo)this.mainView.Columns["HowMany"].DisplayFormat).FormatType = DevExpress.Utils.FormatType.Numeric;
            ((DevExpress.Utils.FormatInfo)this.mainView.Columns["HowMany"].DisplayFormat).FormatString = "#0; ; ";

            FixLayout();

            GCItemType.SetupGrid(mainView);

            btnCancel.Click += (s, e) =>
            {
                // nothing to do here
                // if installing, this causes a Dialog result of Cancel
                // if selecting, this causes a Dialog result of Cancel
            };
            // With nothing focused the dialog stays open. A catalog row without a serial number
            // asks whether to use it, create an inventory item, or cancel. Setting DialogResult to
            // OK closes the modal form.
            btnOK.Click += (s, e) =>
            {
                var selectedColumn = GetSelectedItem();
                if (selectedColumn == null) return;
                if (string.IsNullOrEmpty(selectedColumn.SerialNumber))
                {
                    switch (DialogBox.Show(string.Format(Lookup18N.UseOrCreate, Environment.NewLine, selectedColumn.PartNumber), Text, new string[] { Lookup18N.btnUse, Lookup18N.btnCreate, Lookup18N.btnCancel }))
                    {
                        case dlgButtonCellIndicator.Button1: break; // use ... no further processing
                        case dlgButtonCellIndicator.Button3: return; // cancel ... no changes
                        case dlgButtonCellIndicator.Button2: // create
                            // AddInventoryItem refocuses the newly created item, so the selection
                            // is read again. The dialog closes only if that item has a serial
                            // number.
                            if (DialogResult.OK != AddInventoryItem(true)) // recurse
                                return;
                            selectedColumn = GetSelectedItem();
                            if (selectedColumn == null || string.IsNullOrEmpty(selectedColumn.SerialNumber)) return; 
                            break;
                    }
                }

                DialogResult = DialogResult.OK;
            };

            btnHelp.Click += this.btnHelp_Click;

            // F1 help requests go through the same handler as the Help button.
            HelpRequested += btnHelp_Click;

            btnPrint.Click += (s, e) => grid.ShowPrintPreview();
            // FixLayout reapplies the display formats and the in-use checkbox state on top of the
            // layout just restored.
            mnuLayoutRestore.Click += (o, e) => { UILayout.Restore(Name, mainView); FixLayout(); };
            mnuLayoutDefault.Click += (o, e) => { UILayout.RestoreDefault(Name, mainView); FixLayout(); };
            mnuLayoutSave.Click += (o, e) => { UILayout.Save(Name, mainView); };

            chkOnlyMyInventory.Click += (o, e) =>
            {
                // Checked limits rows to DBAccess.InUseFilter; unchecked clears the non-column
                // filter.
                mainView.ActiveFilter.NonColumnFilter = chkOnlyMyInventory.Checked ? DBAccess.InUseFilter : string.Empty;
            };

            // The grid is initialized before the saved layout is applied. When the replaced column
            // has no part number, focus goes to the first row. Read-only columns are set after the
            // layout so the layout does not override them.
            Load += (o, e) =>
            {
                grid.ForceInitialize();

                UILayout.Restore(Name, mainView);

                if (string.IsNullOrEmpty(oldColumn.PartNumber))
                {
                    mainView.FocusedRowHandle = 0;
                }

                FixLayout();

                GCItemType.SetReadOnlyColumns(mainView);

                grid.Dock = DockStyle.Fill; // re-display after initialized
            };
            Shown += (o, e) =>
            {
                mainView.ShowFindPanel();
                // Sends Ctrl+F after the form is visible to put keyboard focus in the find panel.
                SendKeys.Send("^F");   // for some reason this doesn't work and needs to be done in Shown event handler
            };

            grid.EmbeddedNavigator.ButtonClick += (o, e) =>
            {
                switch (e.Button.ButtonType)
                {
                    // Setting Handled to true stops the navigator's own removal. That happens when
                    // there is no item name or the user answers No. On Yes, the current object of
                    // the focused view is deleted directly from its session. If that object is not
                    // an IXPSimpleObject, the navigator's default removal runs instead.
                    case DevExpress.XtraEditors.NavigatorButtonType.Remove:
                        var serial = GCItemType.GetSelectedItemName(grid);
                        e.Handled = string.IsNullOrEmpty(serial) ||
                            DialogResult.No == MessageBox.Show(string.Format(Lookup18N.DBMSG_FmtOKToDelete, serial), Text, MessageBoxButtons.YesNo);
                        if (!e.Handled)
                        {
                            var mgr = grid.BindingContext[grid.FocusedView.DataSource];
                            var o2 = mgr.Current as IXPSimpleObject;
                            if (o2 != null)
                            {
                                o2.Session.Delete(o2);
                                e.Handled = true;
                            }
                        }
                        break;
                }
            };

            mnuLayoutRefresh.Click += (sender, e) =>
            {
                ForceRefresh(true);
            };

            // Reopens the column editor until the user cancels it (null) or enters a part number
            // not already in the catalog. A duplicate shows a message and loops. A database error
            // still ends the loop after its message.
            mnuCreateCatalog.Click += (sender, e) =>
            {
                Column column = null;
                while (true)
                {
                    column = ColumnEditor.GetNewColumn(false);
                    if (column == null) return;
                    // The part number is saved here so the new catalog row can be looked up and
                    // selected after the reload.
                    var pn = column.PartNumber; // gets automatically cleared on SetSelection from DB, so save here
                    if (!DBAccess.IsCatalogItem<GCColumnType>(column.PartNumber))
                    {
                        try
                        {
                            using (var uw = DBAccess.WorkUnit)
                            {
                                var col = new GCColumnType(uw);
                                column.CopyToDBColumn(col);
                                uw.CommitChanges();
                            }
                            m_catalog.Reload();
                            SetSelection(Column.RetrieveColumn(pn));
                        }
                        catch (InvalidOperationException)
                        {
                            MessageBox.Show("Unforeseen DB Error. Please Confirm that part has been added.");
                        }
                        break;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Lookup18N.DuplicateCatalogNumber, Environment.NewLine, column.PartNumber), Text);
                    }
                }
            };

            mnuCreateInventory.Click += (sender, e) =>
            {
                AddInventoryItem(false);
            };

            mnuInventory.Click += (sender, e) =>
            {
                #region see if current column is in inventory; if so, tell dlgInventory to show it; 
                // Opens the inventory dialog positioned on the focused inventory item, and focuses
                // whatever item the user picks there.
                var currSel = UILayout.GetSelectedInventoryItem<GCColumn>(mainView);
                var col = dlgInventory.ShowInventory(Lookup18N.LU_ColumnInventory, currSel);
                if (col == null) return;
                UILayout.SetSelection(mainView, "PartNumber", col.CatalogItem.PartNumber, "SerialNumber", col.SerialNumber);
                #endregion
            };

            mnuImportCatalog.Click += (o, e) =>
            {
                // Returns quietly if no file is chosen. A read failure shows a generic message,
                // and holding Shift+Ctrl adds the exception details. The final message reports
                // both the number of entries read and the number added. The catalog reloads only
                // when something was added.
                if (!Agilent.Analytical.ColumnDB.DBAccess.SetOldCatalogFile()) return; // user bailed out
                List<ColumnDescription> oldCatalog = null;
                try
                {
                    oldCatalog = Agilent.Analytical.ColumnDB.DBAccess.RetrieveCatalog();
                }
                catch (Exception x)
                {
                    MessageBox.Show(Lookup18N.ErrorWithFile, Text); 
                    if(ModifierKeys == (Keys.Shift | Keys.Control))
                        MessageBox.Show(x.ToString(), "Error Details");
                    return;
                }
                var newCatalog = oldCatalog.Select(d => new ColumnDef(d)).ToList();
                var count = newCatalog.Count;
                var added = DBAccess.AddColumns(newCatalog, true);
                if (added > 0)
                {
                    m_catalog.Reload();
                }

                MessageBox.Show(string.Format(Lookup18N.DBMSG_ColumnsAdded, Environment.NewLine, count, added), Text);
            };

            mnuImportInventory.Click += (o, e) =>
            {
                // Each entry's name is split to get its part number. The entry is skipped if that
                // part is not in the catalog or its serial number is already in inventory. New
                // items take the entry's calculated diameter and length and a UTC action date, and
                // all of them are committed in one work unit.
                if (!Agilent.Analytical.ColumnDB.DBAccess.SetOldInventoryFile()) return; // user bailed out
                List<ColumnDescription> oldInventory = null;
                try
                {
                    oldInventory = Agilent.Analytical.ColumnDB.DBAccess.RetrieveInventory();
                }
                catch (Exception x)
                {
                    MessageBox.Show(Lookup18N.ErrorWithFile, Text); 
                    if(ModifierKeys == (Keys.Shift|Keys.Control))
                        MessageBox.Show(x.ToString(), "Error Details");
                    return;
                }
                int nAdded = 0;
                using (var uw = DBAccess.WorkUnit)
                {
                    var catalog = new XPCollection<GCColumnType>(uw);
                    var inventory = new XPQuery<GCColumn>(uw);
                    foreach (var description in oldInventory)
                    {
                        string dummy;
                        string pn;
                        ColumnDescription.SplitName(description.Name, out dummy, out pn);
                        var cat = catalog.FirstOrDefault(c => c.PartNumber == pn);
                        if (cat != null)
                        {
                            var li = inventory.FirstOrDefault(c => c.SerialNumber == description.SerialNumber);
                            if (li == null)
                            {
                                var diameter = description.CalculatedDiameter;
                                var actionDate = DateTime.UtcNow;
                                var inv = new GCColumn(uw);
                                inv.CatalogItem = cat;
                                inv.SerialNumber = description.SerialNumber;
                                inv.ActualDiameter = diameter;
                                inv.ActualLength = description.CalculatedLength;
                                inv.ActionDate = actionDate;
                                ++nAdded;
                            }
                        }
                    }
                    uw.CommitChanges();
                    MessageBox.Show(string.Format(Lookup18N.DBMSG_ColumnsAdded, Environment.NewLine, oldInventory.Count, nAdded), Text);
                }
                // The refresh also updates the HowMany counts for the newly added items.
                if (nAdded > 0)
                {
                    ForceRefresh(true);
                }
            };

            mnuUpdateDB.Click += (s, e) =>
            {
                // After every catalog is updated, the collections are refreshed without keeping
                // the current selection.
                DBAccess.UpdateAllCatalogs(null);
                ForceRefresh();
            };

            mainView.ValidatingEditor += DBAccess.ValidatingEditorHandler;
            mainView.MasterRowExpanded += DBAccess.MasterRowExpandedHandler;
        }

        /// <summary>
        /// Counts inventory items per catalog part number, then writes HowMany and saves each
        /// counted catalog row. Example: inventory parts A, A, B give A=2 and B=1. Parts with no
        /// inventory are not touched and keep their previous HowMany. First throws if a counted
        /// part is missing from m_catalog.
        /// </summary>
        private void CountItemsByPartNumber()
        {
          var cnt = new Dictionary<string, int>();
    
          foreach(var inv in m_inventory)
          {
            var pn = inv.CatalogItem.PartNumber;
            if( cnt.ContainsKey(pn) )
            {
              ++cnt[pn];
            }
            else
            {
              cnt.Add( pn, 1 );
            }
          }
          foreach (var key in cnt.Keys)
          {
            var c = m_catalog.First(c2 => c2.PartNumber == key);
            c.HowMany = cnt[key];
            c.Save();
          }
        }

        /// <summary>
        /// Shift+Ctrl turns Help into a catalog-paring run instead of opening the help topic.
        /// </summary>
        void btnHelp_Click(object sender, EventArgs e) 
        {
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                DBAccess.PareCatalog<GCColumnType>(null, "Debug Test - Column PareCatalog");
                return;
            }
            DBAccess.GetHelp(HelpTopics.ColumnSelection);
        }

        void FixLayout()
        {
            mainView.Columns["Diameter"].DisplayFormat.Format = DBAccess.M2umFmt;
            mainView.Columns["FilmThickness"].DisplayFormat.Format = DBAccess.M2umFmt;
            mainView.Columns["Timestamp"].DisplayFormat.Format = DBAccess.LocalTimeFmt;
            // The checkbox is synced to whatever in-use state DBAccess.SetInUseState reports for
            // the view.
            chkOnlyMyInventory.Checked = DBAccess.SetInUseState(mainView);
        }

        void SetSelection(Column column)
        {
            if (column == null) return;
            // A null column is ignored. An empty serial is passed as null, so the match is made on
            // the catalog row alone.
            UILayout.SetSelection(mainView, "PartNumber", column.PartNumber, "SerialNumber", String.IsNullOrEmpty(column.SerialNumber) ? null : column.SerialNumber);
        }

        /// <summary>
        /// int.MinValue is the grid's invalid row handle, meaning nothing is focused. If the
        /// focused master row is expanded and its detail view has a focused row, that inventory
        /// item is returned. Otherwise the focused catalog row is used. A negative data-source
        /// index, as for a non-data row, gives null.
        /// </summary>
        public Column GetSelectedItem()
        {
            Column col = null;

            int pViewRowHandle = mainView.FocusedRowHandle;
            if (pViewRowHandle == int.MinValue)
            {
                return null; // no selection
            }
            if (mainView.GetMasterRowExpanded(pViewRowHandle))
            {
                var view = mainView.GetVisibleDetailView(pViewRowHandle) as GridView;
                if (view != null)
                {
                    var rowHandle = view.FocusedRowHandle;
                    if (rowHandle != int.MinValue)
                    {
                        var index = view.ViewRowHandleToDataSourceIndex(rowHandle);
                        var detail = (view.DataSource as XPCollection<GCColumn>);
                        var invCol = detail.BaseIndexer(index) as GCColumn;
                        col = new Column(invCol);

                        return col;
                    }
                }
            }

            int viewRowHandle = mainView.ViewRowHandleToDataSourceIndex(pViewRowHandle);
            if (viewRowHandle < 0) return null;
            var catalog = grid.DataSource as XPCollection<GCColumnType>;
            var column = catalog.BaseIndexer(viewRowHandle) as GCColumnType;
            if (col == null)
            {
                return new Column(column);
            }
            col = new Column(column);
            return col;
        }

        DialogResult AddInventoryItem(bool useGCInfo)
        {
            // Prefills the part number from the focused row. The field keeps any earlier value
            // when no part is focused.
            string pn = GCItemType.GetSelectedPartNumber(mainView);
            if (!string.IsNullOrEmpty(pn))
            {
                dataGC[0].TextValue = pn;
            }
            string sn = null;

            // Repeats the input dialog until an inventory number is entered. Any result other than
            // OK is returned unchanged.
            for (; ; )
            {
                var results = InputDialogBox.GetValues(Lookup18N.LU_ColumnInventory, Lookup18N.DBMSG_BCPrompt, useGCInfo ? dataGC : dataNoGC);

                if (results != DialogResult.OK) return results;

                sn = dataGC[1].TextValue;

                if (!string.IsNullOrEmpty(sn)) break;
                MessageBox.Show(Lookup18N.ERR_NotBlank, Text);
            }

            pn = dataGC[0].TextValue;
            string gcsn = String.Empty;
            int gcln = 0;
            // GC serial and location are read only when the dialog included them; otherwise an
            // empty string and zero are passed.
            if (useGCInfo)
            {
                gcln = Convert.ToInt32(dataGC[3].NumericValue);
                gcsn = dataGC[2].TextValue;
            }

            // A null result means the part number could not be resolved. The user is told, and
            // Cancel is returned.
            var col = Column.RetrieveColumn(pn, sn, gcsn, gcln);
            if (col == null)
            {
                MessageBox.Show(string.Format(Lookup18N.DBMSG_FmtITEMNOTFOUND, pn), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return DialogResult.Cancel;  
            }

            // Reloads and refreshes so the new item and its updated count appear, then focuses it.
            // The OK button handler depends on this refocus.
            m_inventory.Reload();
            ForceRefresh();
            SetSelection(col);
            return DialogResult.OK; // user did add a "new" column
        }

    }
}

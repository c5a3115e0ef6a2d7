/*
 * Shows a modal grid of syringe catalog entries, each expandable into its inventory rows, and
 * installs the chosen one at a GC serial number and location. InstallSyringeFromInventory builds
 * the dialog from the caller's syringe, shows it, and then acts on DialogResultEx, which only the
 * OK and Clear handlers change. The constructor wires every menu, button and grid event. The
 * shared Catalog collection is bound to the grid and is reloaded and recounted by ForceRefresh.
 * The gcSN and gcTower values taken from the incoming syringe are stamped by Install onto every
 * syringe that GetSelectedItem returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
    public partial class SyringeSelection : Form
    {
        /// <summary>
        /// Entry Point for Syringe Installation. 
        /// This method comandeers input focus until return of DialogResult.
        /// </summary>
        /// <param name="syringe">Syringe passed as reference. Its GC serial number and location
        /// are used for the installation; on return it holds the installed syringe, or an empty
        /// syringe at the same GC location if the installation was cleared.</param>
        /// <returns>Dialog return value of OK (syringe installed), Cancel (no change), or None (syringe cleared).</returns>
        public static DialogResult InstallSyringeFromInventory(ref Syringe syringe)
        {
            // Runs before the dialog is constructed, because the constructor already queries the
            // catalog through DBAccess.
            DBAccess.CheckImport();

            using (SyringeSelection dlg = new SyringeSelection(syringe))
            {
                try
                {
                    // The return value of ShowDialog is ignored and the outcome is read from
                    // DialogResultEx instead, so closing the window any other way counts as
                    // Cancel.
                    dlg.ShowDialog();
                }
                catch (Exception) { } // happens sometimes on dev env

                // Applies to both OK and Clear: when the incoming syringe has a positive Id, it is
                // first passed to Install with location 0 and its own serial number, before the
                // new one is installed or an empty one is returned.
                if (dlg.DialogResultEx != DialogResult.Cancel)
                {
                    if (0 < syringe.Id)
                    {
                        DBAccess.Install<GCSyringe>(syringe.Id, syringe.GCSerialNumber, 0);
                    }

                    if (dlg.DialogResultEx == DialogResult.OK)
                    {
                        // The dialog is closed but not yet disposed here, so the grid's focused
                        // row can still be read.
                        syringe = dlg.GetSelectedItem();
                        DBAccess.Install<GCSyringe>(syringe.Id, dlg.gcSN, dlg.gcTower);
                    }
                    else
                    {
                        // After Clear, the caller gets a fresh Syringe that carries only the GC
                        // serial number and location.
                        syringe = new Syringe() { GCSerialNumber = dlg.gcSN, Location = dlg.gcTower };
                    }
                }

                // Runs for every outcome, including Cancel, before the using block disposes the
                // form.
                if (dlg.Catalog != null)
                {
                    // must release Table to avert IO error in DBAccess.
                    dlg.grid.DataSource = null;
                    dlg.Catalog.Dispose();
                    dlg.Catalog = null;
                }
                return dlg.DialogResultEx;
            }
        }
        /// <summary>
        /// Kept apart from Form.DialogResult because None is used here to mean "cleared", and a
        /// form whose DialogResult is None stays open.
        /// </summary>
        DialogResult DialogResultEx { get; set; }
        /// <summary>
        /// Bound to the grid; deleting through this collection deletes the database object, because
        /// DeleteObjectOnRemove is set in the constructor.
        /// </summary>
        XPCollection<GCSyringeType> Catalog { get; set; }
        /// <summary>
        /// The selection is captured before the reload, because reloading replaces the row objects;
        /// it is then restored by part number and Oid.
        /// </summary>
        void ForceRefresh(bool preserveSelection = false)
        {
            Syringe syringe = null;
            if (preserveSelection)
            {
                syringe = GetSelectedItem();
            }
            // Discards the session's cached objects so that Reload reads current database values
            // instead of reusing stale instances.
            DBAccess.session.DropIdentityMap();
            Catalog.Reload();
            CountItemsByPartNumber();
            if (syringe != null)
            {
                SetSelection(syringe);
            }
        }

        /// <summary>
        /// Copied from the incoming syringe and never changed while the dialog is open.
        /// </summary>
        string gcSN { get; set; }
        int gcTower { get; set; }

        #region ctors
        /// <summary>
        /// Does not call InitializeComponent; the entry point uses the constructor that takes a
        /// syringe.
        /// </summary>
        private SyringeSelection()
        {
        }

        private SyringeSelection(Syringe syringe)
        {
            InitializeComponent();
            chkOnlyMyInventory.BringToFront();
            // The grid stays undocked until the Load handler sets Fill, which starts the first
            // query and draw only after the layout has been restored.
            grid.Dock = DockStyle.None;

            // Cancel is the default, so only OK or Clear can produce another result.
            DialogResultEx = DialogResult.Cancel;
            gcSN = syringe.GCSerialNumber;
            gcTower = syringe.Location;
            // The last two items are read-only and only show the GC serial number and location.
            dataGC = new InputDialogBox.Item[]
                {
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.LUPart, WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("PartNumber")
                },
                new InputDialogBox.Item()
                {
                    Caption = string.Format("{0} ({1})", Lookup18N.LU_LotNumber, Lookup18N.Optional), WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCSyringe>("LotNumber")
                },
                new InputDialogBox.Item()
                { // decorative
                    Caption = Lookup18N.DBMSG_gcSN, ReadOnly = true, TextValue = gcSN
                },
                new InputDialogBox.Item()
                { // decorative
                    Caption = Lookup18N.LUGC_LOCATION, ReadOnly = true, Unit = UnitsTypes.E_Counts, NumericValue = gcTower
                }
                };
            // Shares the first two Item instances with dataGC, so AddInventoryItem can read the
            // part and lot from dataGC whichever array was shown.
            this.dataNoGC = new InputDialogBox.Item[] { dataGC[0], dataGC[1] };
            var x = new XPCollection<GCSyringeType>(DBAccess.session);
            x.DeleteObjectOnRemove = true;
            this.Catalog = x;
            // Fills the HowMany counts before the grid is bound.
            ForceRefresh(false);

            grid.DataSource = Catalog;

            var fi = mainView.Columns["HowMany"].DisplayFormat;
            fi.FormatType = DevExpress.Utils.FormatType.Numeric;
            // A custom format with three sections (positive; negative; zero), so negative and zero
            // counts show as blanks: 3 shows "3" and 0 shows an empty cell.
            fi.FormatString = "#0; ; ";
            FixLayout();

            // Each layout restore is followed by FixLayout, because restoring overwrites the
            // timestamp format and the filter state.
            mnuLayoutRestore.Click += (o, e) =>
            {
                UILayout.Restore(Name, mainView);
                FixLayout();
            };
            mnuLayoutDefault.Click += (o, e) =>
            {
                UILayout.RestoreDefault(Name, mainView);
                FixLayout();
            };
            mnuLayoutSave.Click += (o, e) => { UILayout.Save(Name, mainView); };
            chkOnlyMyInventory.Click += (o, e) =>
            {
                // Unchecking sets an empty filter, which shows every catalog row.
                mainView.ActiveFilter.NonColumnFilter = chkOnlyMyInventory.Checked ? DBAccess.InUseFilter : string.Empty;
            };
            Load += (o, e) =>
            {
                UILayout.Restore(Name, mainView);
                FixLayout();
                // Runs after the layout restore, so its grid setup is applied on top of the saved
                // layout.
                GCItemType.SetupGrid(mainView);

                // try to restore selection
                SetSelection(syringe);

                // This will fire off data query and view drawing
                grid.Dock = DockStyle.Fill;
            };
            Shown += (o, e) =>
            {
                // programmatic shortcut - user may lose it by resorting to mouse entry
                mainView.ShowFindPanel();
                SendKeys.Send("^F"); // ctrl-F
            };
            grid.EmbeddedNavigator.ButtonClick += (o, e) =>
            {
                // Only the navigator's Remove button is handled; every other button keeps its
                // default behavior.
                if (e.Button.ButtonType != DevExpress.XtraEditors.NavigatorButtonType.Remove)
                {
                    return;
                }
                string item = GCItemType.GetSelectedItemName(grid);

                // An empty name means nothing is selected; setting Handled to true stops the
                // navigator's own Remove.
                e.Handled = string.IsNullOrEmpty(item);
                if (!e.Handled)
                {
                    e.Handled = DialogResult.No == MessageBox.Show(string.Format(Lookup18N.DBMSG_FmtOKToDelete, item), Text, MessageBoxButtons.YesNo);
                }

                if (e.Handled)
                {
                    return;
                }

                // Delete the CatalogItem. Will cascade to inventory.
                var cm = grid.BindingContext[grid.FocusedView.DataSource];
                var obj = cm.Current as IXPSimpleObject;
                if (obj != null)
                {
                    obj.Session.Delete(obj);
                    // Handled is set only after the session delete, so the navigator does not
                    // remove the row a second time; a current object that is not an XPO object
                    // falls through to the default Remove.
                    e.Handled = true;
                }
            };
            mnuLayoutRefresh.Click += delegate(object sender, EventArgs e)
            {
                ForceRefresh(true);
            };
            mnuCreateInventory.Click += delegate(object sender, EventArgs e)
            {
                AddInventoryItem(false);
            };
            // Built once per dialog, so the entries from a previous use stay filled in; volume is
            // limited to 0.5–1000 µL, with 10 as the default.
            InputDialogBox.Item[] newCatalogData = new InputDialogBox.Item[]
                {
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.LUPart, WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("PartNumber")
                },
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.Manufacturer, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("MfgrName")
                },
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.Description, WidthIncrease = 3, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("Description")
                },
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.LUKeywords, WidthIncrease = 3, MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("Keywords")
                },
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.LUVolume.Replace("|", " "), Unit=UnitsTypes.E_Microliters, MinValue=0.5, MaxValue=1000, NumericValue=10
                },
                new InputDialogBox.Item()
                {
                    Caption = Lookup18N.LUNeedle, WidthIncrease = 1.5, MaxStringLength = DBAccess.GetSizeAttribute<GCSyringeType>("Needle")
                }
                };
            mnuCreateCatalog.Click += (s, e) =>
            {
                // Loops so that after a rejected part number the user can retry with the earlier
                // entries still present.
                while (true)
                {
                    if (DialogResult.OK != InputDialogBox.GetValues(Lookup18N.NewSyringeTitle, Lookup18N.NewCatalogPartPrompt, newCatalogData))
                    {
                        return; // cancelled
                    }

                    string item = newCatalogData[0].TextValue;
                    // An empty part number or one that already exists in the catalog is rejected.
                    if (string.IsNullOrEmpty(item) || DBAccess.IsCatalogItem<GCSyringeType>(item))
                    {
                        if (DialogResult.OK == MessageBox.Show(Lookup18N.BadPartNumber, Lookup18N.NewSyringeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                        {
                            continue; // bad entry
                        }
                        return; // cancelled
                    }
                    try
                    {
                        // The new entry is committed in its own unit of work, then Catalog is
                        // reloaded so the grid shows it, and the selection moves to it.
                        using (var uow = DBAccess.WorkUnit)
                        {
                            var injector = new GCSyringeType(uow);
                            injector.PartNumber = item;
                            injector.MfgrName = newCatalogData[1].TextValue;
                            injector.Description = newCatalogData[2].TextValue;
                            injector.Keywords = newCatalogData[3].TextValue;
                            injector.Volume = newCatalogData[4].NumericValue;
                            injector.Needle = newCatalogData[5].TextValue;
                            uow.CommitChanges();
                        }
                        Catalog.Reload();
                        SetSelection(Syringe.RetrieveSyringe(item));
                    }
                    catch (System.InvalidOperationException) // network down - resource not available
                    {
                        MessageBox.Show("Unforeseen DB Error. Please Confirm that part has been added.");
                    }
                    // Leaves the loop after both success and a caught database error.
                    break;
                }
            };
            mnuInventory.Click += (sender, e) =>
            {
                GCSyringe inventoryItem = UILayout.GetSelectedInventoryItem<GCSyringe>(mainView);
                // The inventory dialog starts at the current selection; a null result leaves the
                // grid selection unchanged.
                inventoryItem = dlgInventory.ShowInventory<GCSyringe>(Lookup18N.LU_SyringeInventory, inventoryItem);
                if (inventoryItem == null)
                {
                    return;
                }
                UILayout.SetSelection(mainView, "PartNumber", inventoryItem.CatalogItem.PartNumber, "Oid", inventoryItem.Oid);
            };
            // The selection is not preserved across this full update.
            mnuUpdateDB.Click += (s, e) => { DBAccess.UpdateAllCatalogs(null); ForceRefresh(false); };

            btnClear.Click += (s, e) =>
            {
                if (DialogResult.OK != MessageBox.Show(Lookup18N.WarnOfClear, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                {
                    return;
                }
                // None makes the entry point install the previous syringe at location 0 and return
                // an empty syringe.
                this.DialogResultEx = DialogResult.None;
                ExitDialog(s, e);
            };
            btnCancel.Click += ExitDialog;
            btnOK.Click += (o, e) =>
            {
                Syringe selectedSyringe = GetSelectedItem();
                if (selectedSyringe == null)
                {
                    return;
                }
                // A non-positive Id means the selection has no database record of its own, so the
                // user must choose between using it as it is and creating an inventory item.
                if (0 >= selectedSyringe.Id)
                {
                    int reply = DialogBox.Show(string.Format(Lookup18N.UseOrCreate, Environment.NewLine, selectedSyringe.PartNumber),
                        Text, new string[] { Lookup18N.btnUse, Lookup18N.btnCreate, Lookup18N.btnCancel }, 0);
                    switch (reply)
                    {
                    case dlgButtonCellIndicator.Button1: // Use
                        selectedSyringe.LotNumber = string.Empty; // will clear later
                        break;

                    case dlgButtonCellIndicator.Button2: // Create
                        // Creates the item with the GC fields shown, then reads the selection
                        // again; the dialog stays open unless that selection now has a positive
                        // Id.
                        if (DialogResult.OK != AddInventoryItem(true))
                        {
                            return;
                        }
                        selectedSyringe = GetSelectedItem();
                        if (selectedSyringe == null || selectedSyringe.Id <= 0)
                        {
                            return;
                        }
                        break;

                    case dlgButtonCellIndicator.Button3: // Cancel
                    default:
                        return;
                    }
                }
                this.DialogResultEx = DialogResult.OK; // selection made

                ExitDialog(o, e);
            };
            btnPrint.Click += (s, e) => { grid.ShowPrintPreview(); };
            btnHelp.Click += btnHelp_Click;
            this.HelpRequested += btnHelp_Click;

            mainView.ValidatingEditor += DBAccess.ValidatingEditorHandler;
            mainView.MasterRowExpanded += DBAccess.MasterRowExpandedHandler;
        }
        #endregion

        /// <summary>
        /// Counts inventory records per catalog part number and saves each count into HowMany; for
        /// example, two records for part A and one for part B give A=2 and B=1. Catalog entries
        /// with no inventory are not touched, and First throws if an inventory part number is
        /// missing from Catalog.
        /// </summary>
        private void CountItemsByPartNumber()
        {
            var tally = new Dictionary<string, int>();
            var injectors = new XPCollection<GCSyringe>(DBAccess.session);
            foreach (GCSyringe injector in injectors)
            {
                string partNumber = injector.CatalogItem.PartNumber;
                if (tally.ContainsKey(partNumber))
                {
                    tally[partNumber]++;
                }
                else
                {
                    tally.Add(partNumber, 1);
                }
            }
            injectors.Dispose();
            foreach (string key in tally.Keys)
            {
                GCSyringeType item = Catalog.First(c => c.PartNumber == key);
                item.HowMany = tally[key];
                item.Save();
            }
        }
        #region Event Handlers
        void btnHelp_Click(object sender, EventArgs e)
        {
            // Holding Ctrl+Shift while asking for help runs PareCatalog instead of opening the
            // help topic.
            if (ModifierKeys == (Keys.Control | Keys.Shift))
            {
                DBAccess.PareCatalog<GCSyringeType>(null, "Debug Test - Syringe PareCatalog");
                return;
            }
            DBAccess.GetHelp(HelpTopics.SyringeSelection);
        }
        #endregion

        #region Utility Functions
        void FixLayout()
        {
            mainView.Columns["Timestamp"].DisplayFormat.Format = DBAccess.LocalTimeFmt;
            // Sets the checkbox to match the filter state that DBAccess reports for the view.
            chkOnlyMyInventory.Checked = DBAccess.SetInUseState(mainView);
        }

        /// <summary>
        /// Exit dialog box.
        /// </summary>
        void ExitDialog(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Return selected item from the grid as a Syringe.
        /// </summary>
        /// <returns>A maximally filled-out Syringe object or
        /// NULL to indicate no valid selection.</returns>
        Syringe GetSelectedItem()
        {
            Syringe syringe = null;

            // With a detail view expanded and one of its rows focused, the result is built from
            // that inventory row; otherwise it is built from the focused catalog row.
            int rowHandle = mainView.FocusedRowHandle;
            if (rowHandle == GridControl.InvalidRowHandle)
            {
                return syringe;
            }

            if (mainView.GetMasterRowExpanded(rowHandle))
            {
                GridView detail = (mainView.GetVisibleDetailView(rowHandle) as GridView);
                if (detail != null)
                {
                    int rowHandleChild = detail.FocusedRowHandle;
                    if (rowHandleChild != GridControl.InvalidRowHandle)
                    {
                        int rowIndex = detail.ViewRowHandleToDataSourceIndex(rowHandleChild);
                        var collection = detail.DataSource as XPCollection<GCSyringe>;
                        var item = collection.BaseIndexer(rowIndex) as GCSyringe;
                        syringe = new Syringe(item);
                        return Install(syringe);
                    }
                }
            }

            // RowHandle is the row handle in view.
            int index = mainView.ViewRowHandleToDataSourceIndex(rowHandle);
            // A row handle with no data row, such as a group row, maps to a negative index, which
            // yields null.
            if (index < 0) return syringe;
            // Index is the row index in data collection.
            var catalog = grid.DataSource as XPCollection<GCSyringeType>;
            GCSyringeType catalogItem = catalog.BaseIndexer(index) as GCSyringeType;
            syringe = new Syringe(catalogItem);

            return Install(syringe);
        }

        /// <summary>
        /// Changes the given object in place and returns that same object.
        /// </summary>
        Syringe Install(Syringe syringe)
        {
            syringe.GCSerialNumber = gcSN;
            syringe.Location = gcTower;
            return syringe;
        }

        void SetSelection(Syringe syringe)
        {
            if (syringe == null)
            {
                return;
            }
            // Locates the row by part number first, then by Oid within it.
            UILayout.SetSelection(mainView, "PartNumber", syringe.PartNumber, "Oid", syringe.Id);
        }

        InputDialogBox.Item[] dataGC;
        InputDialogBox.Item[] dataNoGC;
        /// <summary>
        /// Pre-fills the part number from the current selection and shows either the full field set
        /// or the two-field set.
        /// </summary>
        DialogResult AddInventoryItem(bool useGCInfo)
        {
            string item = GCItemType.GetSelectedPartNumber(mainView);
            if (!string.IsNullOrEmpty(item))
            {
                // Because the items are shared, this also pre-fills dataNoGC.
                dataGC[0].TextValue = item; // part number from catalog for prompt
            }
            DialogResult reply = InputDialogBox.GetValues(Lookup18N.LU_SyringeInventory,
                Lookup18N.DBMSG_BCPrompt, useGCInfo ? dataGC : dataNoGC);
            if (reply != DialogResult.OK)
            {
                return reply;
            }

            item = dataGC[0].TextValue;
            string lot = dataGC[1].TextValue;
            // The local gcSN shadows the property; it stays empty and the tower stays 0 unless
            // useGCInfo is true.
            int tower = 0; string gcSN = string.Empty;

            if (useGCInfo)
            {
                tower = Convert.ToInt32(dataGC[3].NumericValue);
                gcSN = dataGC[2].TextValue;
            }

            Syringe newSyringe = Syringe.RetrieveSyringe(item, lot, gcSN, tower);
            if (newSyringe == null)
            {
                // A null lookup result is reported to the caller as Cancel.
                return DialogResult.Cancel;
            }
            // The grid is reloaded and recounted before selecting, so the new item's row exists.
            ForceRefresh(false);
            SetSelection(newSyringe);
            return reply;
        }
        #endregion
    }
}

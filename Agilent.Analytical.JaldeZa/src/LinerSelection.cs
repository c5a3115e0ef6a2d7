/*
 * A modal WinForms dialog that lists liner catalog parts (GCLinerType) in a DevExpress grid and
 * lets the user pick a catalog part or a stocked inventory item for a GC serial number and inlet.
 * Callers go through InstallLinerFromInventory. It builds the dialog from the current liner, shows
 * it modally, and then acts on DialogResultEx, which only the OK and Clear buttons change.
 * ForceRefresh reloads the shared Catalog collection and recomputes per-part stock counts.
 * GetSelectedItem turns the focused master or detail row into a Liner stamped with the dialog's GC
 * serial and inlet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;
using Item = Agilent.Analytical.UIShared.InputDialogBox.Item;

namespace Agilent.Analytical.JaldeZa
{
    public class LinerSelection : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grid;
        private GridView mainView;
        private Panel pnlButtons;
        private Button btnHelp;
        private Button btnCancel;
        private Button btnOK;
        private Button btnClear;
        private MenuStrip mnu;
        private ToolStripMenuItem mnuInventory;
        private ToolStripMenuItem mnuCreate;
        private ToolStripMenuItem mnuCreateCatalog;
        private ToolStripMenuItem mnuCreateInventory;
        private ToolStripMenuItem mnuLayout;
        private ToolStripMenuItem mnuLayoutRestore;
        private ToolStripMenuItem mnuLayoutSave;
        private ToolStripMenuItem mnuLayoutDefault;
        private ToolStripMenuItem mnuLayoutRefresh;
        private ToolStripMenuItem mnuUpdate;
        private ToolStripMenuItem mnuUpdateDB;
        private Button btnPrint;
        private CheckBox chkOnlyMyInventory;
        /// <summary>
        /// Four inputs for a new inventory item: part number, optional lot number, read-only GC
        /// serial and read-only GC location.
        /// </summary>
        private Item[] dataGC;
        /// <summary>
        /// Holds the same first two Item objects as dataGC, so values typed through either array
        /// are read back via dataGC[0] and dataGC[1].
        /// </summary>
        private Item[] dataNoGC;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinerSelection));
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.mainView = new GridView();
            this.pnlButtons = new Panel();
            this.btnPrint = new Button();
            this.btnClear = new Button();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.mnu = new MenuStrip();
            this.mnuInventory = new ToolStripMenuItem();
            this.mnuCreate = new ToolStripMenuItem();
            this.mnuCreateCatalog = new ToolStripMenuItem();
            this.mnuCreateInventory = new ToolStripMenuItem();
            this.mnuLayout = new ToolStripMenuItem();
            this.mnuLayoutRestore = new ToolStripMenuItem();
            this.mnuLayoutSave = new ToolStripMenuItem();
            this.mnuLayoutDefault = new ToolStripMenuItem();
            this.mnuLayoutRefresh = new ToolStripMenuItem();
            this.mnuUpdate = new ToolStripMenuItem();
            this.mnuUpdateDB = new ToolStripMenuItem();
            this.chkOnlyMyInventory = new CheckBox();
            ((ISupportInitialize)(this.grid)).BeginInit();
            ((ISupportInitialize)(this.mainView)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.mnu.SuspendLayout();
            this.SuspendLayout();
            //
            // grid
            //
            resources.ApplyResources(this.grid, "grid");
            this.grid.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("grid.EmbeddedNavigator.Anchor");
            this.grid.EmbeddedNavigator.Appearance.BackColor = (Color)resources.GetObject("grid.EmbeddedNavigator.Appearance.BackColor");
            this.grid.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.grid.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grid.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.grid.EmbeddedNavigator.TextStringFormat = resources.GetString("grid.EmbeddedNavigator.TextStringFormat");
            this.grid.MainView = this.mainView;
            this.grid.Name = "grid";
            this.grid.UseEmbeddedNavigator = true;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mainView });
            //
            // mainView
            //
            this.mainView.Appearance.FocusedCell.BackColor = (Color)resources.GetObject("mainView.Appearance.FocusedCell.BackColor");
            this.mainView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mainView.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("mainView.Appearance.FocusedRow.BackColor");
            this.mainView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mainView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.mainView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mainView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mainView.Appearance.OddRow.BackColor = (Color)resources.GetObject("mainView.Appearance.OddRow.BackColor");
            this.mainView.Appearance.OddRow.Options.UseBackColor = true;
            this.mainView.Appearance.Row.Options.UseBackColor = true;
            this.mainView.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("mainView.Appearance.SelectedRow.BackColor");
            this.mainView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.mainView.ColumnPanelRowHeight = 40;
            this.mainView.GridControl = this.grid;
            this.mainView.Name = "mainView";
            this.mainView.OptionsDetail.ShowDetailTabs = false;
            this.mainView.OptionsFind.AlwaysVisible = true;
            this.mainView.OptionsLayout.Columns.StoreAllOptions = true;
            this.mainView.OptionsLayout.Columns.StoreAppearance = true;
            this.mainView.OptionsLayout.StoreAllOptions = true;
            this.mainView.OptionsLayout.StoreAppearance = true;
            this.mainView.OptionsView.EnableAppearanceOddRow = true;
            //
            // pnlButtons
            //
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnHelp);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            //
            // btnPrint
            //
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            //
            // btnClear
            //
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            //
            // btnHelp
            //
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // mnu
            //
            this.mnu.Items.AddRange(new ToolStripItem[] { this.mnuInventory, this.mnuCreate, this.mnuLayout, this.mnuUpdate });
            resources.ApplyResources(this.mnu, "mnu");
            this.mnu.Name = "mnu";
            //
            // mnuInventory
            //
            this.mnuInventory.Name = "mnuInventory";
            resources.ApplyResources(this.mnuInventory, "mnuInventory");
            //
            // mnuCreate
            //
            this.mnuCreate.DropDownItems.AddRange(new ToolStripItem[] { this.mnuCreateCatalog, this.mnuCreateInventory });
            this.mnuCreate.Name = "mnuCreate";
            resources.ApplyResources(this.mnuCreate, "mnuCreate");
            //
            // mnuCreateCatalog
            //
            this.mnuCreateCatalog.Name = "mnuCreateCatalog";
            resources.ApplyResources(this.mnuCreateCatalog, "mnuCreateCatalog");
            //
            // mnuCreateInventory
            //
            this.mnuCreateInventory.Name = "mnuCreateInventory";
            resources.ApplyResources(this.mnuCreateInventory, "mnuCreateInventory");
            //
            // mnuLayout
            //
            this.mnuLayout.DropDownItems.AddRange(new ToolStripItem[] { this.mnuLayoutRestore, this.mnuLayoutSave, this.mnuLayoutDefault, this.mnuLayoutRefresh });
            this.mnuLayout.Name = "mnuLayout";
            resources.ApplyResources(this.mnuLayout, "mnuLayout");
            //
            // mnuLayoutRestore
            //
            this.mnuLayoutRestore.Name = "mnuLayoutRestore";
            resources.ApplyResources(this.mnuLayoutRestore, "mnuLayoutRestore");
            //
            // mnuLayoutSave
            //
            this.mnuLayoutSave.Name = "mnuLayoutSave";
            resources.ApplyResources(this.mnuLayoutSave, "mnuLayoutSave");
            //
            // mnuLayoutDefault
            //
            this.mnuLayoutDefault.Name = "mnuLayoutDefault";
            resources.ApplyResources(this.mnuLayoutDefault, "mnuLayoutDefault");
            //
            // mnuLayoutRefresh
            //
            this.mnuLayoutRefresh.Name = "mnuLayoutRefresh";
            resources.ApplyResources(this.mnuLayoutRefresh, "mnuLayoutRefresh");
            //
            // mnuUpdate
            //
            this.mnuUpdate.DropDownItems.AddRange(new ToolStripItem[] { this.mnuUpdateDB });
            this.mnuUpdate.Name = "mnuUpdate";
            resources.ApplyResources(this.mnuUpdate, "mnuUpdate");
            //
            // mnuUpdateDB
            //
            this.mnuUpdateDB.Name = "mnuUpdateDB";
            resources.ApplyResources(this.mnuUpdateDB, "mnuUpdateDB");
            //
            // chkOnlyMyInventory
            //
            resources.ApplyResources(this.chkOnlyMyInventory, "chkOnlyMyInventory");
            this.chkOnlyMyInventory.Name = "chkOnlyMyInventory";
            this.chkOnlyMyInventory.UseVisualStyleBackColor = true;
            //
            // LinerSelection
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkOnlyMyInventory);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.mnu);
            this.Controls.Add(this.pnlButtons);
            this.Name = "LinerSelection";
            ((ISupportInitialize)(this.grid)).EndInit();
            ((ISupportInitialize)(this.mainView)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// On return, liner is replaced on OK (selected item) or Clear (empty liner on the same GC
        /// and inlet), and left untouched on Cancel. The result is DialogResultEx, not the value
        /// returned by ShowDialog.
        /// </summary>
        public static DialogResult InstallLinerFromInventory(ref Liner liner)
        {
            DBAccess.CheckImport();
            using (LinerSelection dlg = new LinerSelection(liner))
            {
                try
                {
                    // Exceptions from the dialog are swallowed. DialogResultEx then keeps its last
                    // value, which starts as Cancel.
                    dlg.ShowDialog();
                }
                catch (Exception)
                {
                }

                if (dlg.DialogResultEx != DialogResult.Cancel)
                {
                    // A positive Id means the incoming liner is a stored inventory item. On both
                    // OK and Clear it is passed to Install with location 0 before anything else is
                    // installed.
                    if (liner.Id > 0)
                    {
                        DBAccess.Install<GCLiner>(liner.Id, liner.GCSerialNumber, 0);
                    }

                    if (dlg.DialogResultEx == DialogResult.OK)
                    {
                        liner = dlg.GetSelectedItem();
                        DBAccess.Install<GCLiner>(liner.Id, dlg.gcSN, dlg.gcInlet);
                    }
                    else
                    {
                        // Clear path: the returned liner carries only the GC serial and inlet.
                        liner = new Liner() { GCSerialNumber = dlg.gcSN, Location = dlg.gcInlet };
                    }
                }
                // Clean up, leave no evdence...
                if (dlg.Catalog != null)
                {
                    // The grid is unbound before the collection is disposed, so it no longer
                    // points at a disposed data source.
                    dlg.grid.DataSource = null;
                    dlg.Catalog.Dispose();
                    dlg.Catalog = null;
                }
                return dlg.DialogResultEx;
            }
        }

        /// <summary>
        /// Starts as Cancel in the constructor. btnOK sets OK and btnClear sets None; Cancel and
        /// closing the window leave it unchanged.
        /// </summary>
        private DialogResult DialogResultEx { get; set; }
        private XPCollection<GCLinerType> Catalog { get; set; }
        /// <summary>
        /// Dropping the session identity map makes Reload fetch fresh objects rather than cached
        /// ones. The selection is read before the reload and restored afterwards by part number and
        /// Oid.
        /// </summary>
        private void ForceRefresh(bool preserveSelection = false)
        {
            Liner sel = null;
            if (preserveSelection)
            {
                sel = GetSelectedItem();
            }
            DBAccess.session.DropIdentityMap();
            Catalog.Reload();
            CountItemsByPartNumber();
            if (sel != null) { SetSelection(sel); }
        }
        /// <summary>
        /// Copied from the incoming liner. Install stamps them on every liner that GetSelectedItem
        /// returns.
        /// </summary>
        private string gcSN { get; set; }
        private int gcInlet { get; set; }

        private LinerSelection()
        {
        }

        private LinerSelection(Liner liner)
        {
            this.InitializeComponent();
            // The grid stays undocked until Load has restored the layout and selection; then it is
            // docked to Fill.
            chkOnlyMyInventory.BringToFront();
            this.grid.Dock = DockStyle.None;
            this.DialogResultEx = DialogResult.Cancel;
            gcSN = liner.GCSerialNumber;
            gcInlet = liner.Location;
            // Part number and lot number lengths are capped by the database size attributes of the
            // matching properties.
            this.dataGC = new Item[] {new Item() { Caption = Lookup18N.LUPart, WidthIncrease=1.5,
                                                   MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("PartNumber")},
                                      new Item() { Caption = string.Format("{0} ({1})", Lookup18N.LU_LotNumber, Lookup18N.Optional), WidthIncrease=1.5,
                                                   MaxStringLength = DBAccess.GetSizeAttribute<GCLiner>("LotNumber")},
                                      new Item() { Caption = Lookup18N.DBMSG_gcSN, ReadOnly = true,
                                                   TextValue = gcSN },
                                      new Item() { Caption = Lookup18N.LUGC_LOCATION, ReadOnly = true, Unit = UnitsTypes.E_Counts,
                                                   NumericValue = gcInlet }};
            this.dataNoGC = new Item[] { dataGC[0], dataGC[1], };

            // DeleteObjectOnRemove makes removing a catalog object from this collection delete it
            // from the database as well.
            XPCollection<GCLinerType> colLinerType = new XPCollection<GCLinerType>(DBAccess.session);
            colLinerType.DeleteObjectOnRemove = true;
            this.Catalog = colLinerType;

            // Catalog must be assigned before this call, because ForceRefresh reloads it. With
            // preserveSelection false, the grid is not read.
            this.ForceRefresh();
            this.grid.DataSource = this.Catalog;
            var dcLink = this.mainView.Columns["HowMany"].DisplayFormat;
            dcLink.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Custom numeric sections positive;negative;zero: a count of 3 shows "3", while zero
            // and negative counts show as a blank.
            dcLink.FormatString = "#0; ; ";
            this.FixLayout();
            //
            // Menu
            // - if a layout does not exist, the previous settings of the grid are maintained
            //   this allows the UI to persist through vehicle updates.
            this.mnuLayoutRestore.Click += (o, e) => { UILayout.Restore(this.Name, this.mainView); this.FixLayout(); };
            // FixLayout runs after every layout restore, because a restored layout can overwrite
            // the Timestamp format and the in-use filter state.
            this.mnuLayoutDefault.Click += (o, e) => { UILayout.RestoreDefault(this.Name, this.mainView); this.FixLayout(); };
            this.mnuLayoutSave.Click    += (o, e) => { UILayout.Save(this.Name, this.mainView); };
            this.chkOnlyMyInventory.Click +=
                (o, e) => {
                    // Checked applies DBAccess.InUseFilter as a non-column filter; unchecked
                    // clears it.
                    this.mainView.ActiveFilter.NonColumnFilter = this.chkOnlyMyInventory.Checked ?
                        DBAccess.InUseFilter : string.Empty;
                };

            // Events

            Load += (o, e) =>
                {
                    // Order matters: restore the layout, reapply fixes, set up the grid, then
                    // focus the incoming liner's row.
                    UILayout.Restore(this.Name, this.mainView); this.FixLayout();
                    GCItemType.SetupGrid(mainView);
                    this.SetSelection(liner);
                    grid.Dock = DockStyle.Fill;
                };
            // Shows the find panel and sends Ctrl+F so typing goes straight into the search box.
            Shown += (o, e) => { mainView.ShowFindPanel(); SendKeys.Send("^F"); };
            grid.EmbeddedNavigator.ButtonClick += delegate(object o, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
                {
                    // Only the navigator's Remove button is intercepted; other buttons keep their
                    // default behaviour.
                    if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
                    {
                        // Verify we are deleting and abort if the user says no.
                        string deleteName = GCItemType.GetSelectedItemName(grid);
                        // With no selected item name there is nothing to confirm, so the removal
                        // is cancelled.
                        e.Handled = string.IsNullOrEmpty(deleteName);
                        if (!e.Handled)
                        {
                            e.Handled = System.Windows.Forms.DialogResult.No ==
                                MessageBox.Show(string.Format(Lookup18N.DBMSG_FmtOKToDelete, deleteName),
                                                this.Text, MessageBoxButtons.YesNo);
                        }
                        if (e.Handled) return;
                        //
                        BindingManagerBase manager = grid.BindingContext[grid.FocusedView.DataSource];
                        IXPSimpleObject xpo = manager.Current as IXPSimpleObject;
                        if( xpo != null )
                        {
                            // The object is deleted through its own session and the event is
                            // marked handled, so the grid does not remove the row a second time.
                            xpo.Session.Delete(xpo);
                            e.Handled = true;
                        }
                    }
                };
            mnuLayoutRefresh.Click += (sender, e) =>
                {
                    ForceRefresh(true);
                };

            mnuCreateInventory.Click += (sender, e) => {AddInventoryItem(false);};

            // Created once per dialog, so the previous entries reappear in the prompt. Volume
            // defaults to 500 within 50–1000 µL; inner diameter defaults to 4 within 0–5 mm.
            var newCatalogData = new Item[]
            {
                new Item() { Caption=Lookup18N.LUPart,  WidthIncrease=1.5,
                             MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("PartNumber")},
                new Item() { Caption=Lookup18N.Manufacturer,
                             MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("MfgrName")},
                new Item() { Caption=Lookup18N.Description, WidthIncrease=3,
                             MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("Description")},
                new Item() { Caption=Lookup18N.LUKeywords,  WidthIncrease=3,
                             MaxStringLength = DBAccess.GetSizeAttribute<GCItemType>("Keywords")},
                new Item() { Caption=Lookup18N.LUVolume.Replace("|", " "), Unit = UnitsTypes.E_Microliters,
                             MinValue=50, MaxValue=1000, NumericValue= 500},
                new Item() { Caption=Lookup18N.LUID, Unit = UnitsTypes.E_Counts, UnitName="mm",
                             MinValue=0, MaxValue=5, NumericValue= 4},
            };
            this.mnuCreateCatalog.Click += delegate(object s, EventArgs e)
                {
                    // Keeps prompting until a usable part number is saved or the user cancels
                    // either the input box or the retry message.
                    for (;;)
                    {
                        if (DialogResult.OK != InputDialogBox.GetValues(Lookup18N.NewLinerTitle, Lookup18N.NewCatalogPartPrompt, newCatalogData)) break;
                        string partNumber = newCatalogData[0].TextValue;
                        // Usable means non-empty and not already present as a GCLinerType catalog
                        // item.
                        if (!string.IsNullOrEmpty(partNumber) && !DBAccess.IsCatalogItem<GCLinerType>(partNumber))
                        {
                            try
                            {
                                using (UnitOfWork uow = DBAccess.WorkUnit)
                                {
                                    GCLinerType ct = new GCLinerType(uow) { PartNumber = partNumber,
                                                                            MfgrName = newCatalogData[1].TextValue,
                                                                            Description = newCatalogData[2].TextValue,
                                                                            Keywords = newCatalogData[3].TextValue,
                                                                            Volume = newCatalogData[4].NumericValue,
                                                                            IDiam = newCatalogData[5].NumericValue,
                                                                            UnitQuantity = 1,};
                                    // The new catalog part is committed in its own unit of work
                                    // before Catalog is reloaded to show it.
                                    uow.CommitChanges();
                                }
                                this.Catalog.Reload();
                                SetSelection(Liner.RetrieveLiner(partNumber)); // Select the new item.
                            }
                            catch (InvalidOperationException)
                            {
                                // This is a temporary situation where we get back the client some and part
                                // number but refetching from the DB fails.
                                MessageBox.Show("Unforeseen DB Error. Please Confirm that part has been added.");
                            }
                            // The loop ends after one save attempt, whether the save succeeded or
                            // raised InvalidOperationException.
                            break;
                        }
                        // OK on the bad-part-number message reopens the input box with the
                        // previous values.
                        if (DialogResult.OK != MessageBox.Show(Lookup18N.BadPartNumber, Lookup18N.NewLinerTitle,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                        {
                            break;
                        }
                    }
                };
            this.mnuInventory.Click += (sender, e) =>
            {
                // The focused inventory item, if any, is passed as the preferred entry; after the
                // inventory dialog, the grid focuses the returned item by part number and Oid.
                GCLiner preferred = UILayout.GetSelectedInventoryItem<GCLiner>(mainView);
                preferred = dlgInventory.ShowInventory<GCLiner>(Lookup18N.LU_LinerInventory, preferred);
                if (preferred == null) return;
                UILayout.SetSelection(mainView, "PartNumber", preferred.CatalogItem.PartNumber, "Oid", preferred.Oid );
            };
            this.mnuUpdateDB.Click += (s, e) =>
            {
                // After the catalogs are updated, a refresh without preserving the selection
                // reloads the grid and its counts.
                DBAccess.UpdateAllCatalogs(null);
                this.ForceRefresh();
            };
            this.btnClear.Click += (s, e) =>
                {
                    if (DialogResult.OK != MessageBox.Show(Lookup18N.WarnOfClear, this.Text,
                                               MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                    {
                        return;
                    }
                    // None tells InstallLinerFromInventory to return an empty liner on the same GC
                    // and inlet, after the confirmation.
                    this.DialogResultEx = DialogResult.None;
                    ExitDialog(s, e);
                };
            this.btnCancel.Click += new EventHandler(this.ExitDialog);
            this.btnOK.Click += (o, e) =>
                {
                    // With no usable focused row, the dialog stays open.
                    Liner liner = GetSelectedItem();
                    if (liner == null) return;

                    // An Id of 0 or less means a catalog row was chosen rather than a stored
                    // inventory item, so the user chooses how to proceed.
                    if (liner.Id <= 0)
                    {
                        int clickCell = DialogBox.Show(
                            string.Format(Lookup18N.UseOrCreate, Environment.NewLine, liner.PartNumber), this.Text,
                            new string[] { Lookup18N.btnUse, Lookup18N.btnCreate, Lookup18N.btnCancel });
                        switch (clickCell)
                        {
                        case dlgButtonCellIndicator.Button1:    // Use the unrecognized part number
                            // Use: the catalog part is accepted as it is, with an empty lot
                            // number.
                            liner.LotNumber = string.Empty;
                            break;
                        case dlgButtonCellIndicator.Button2:    // Create a new inventory item & use
                            // Create: a new inventory item with GC details is added, and the newly
                            // selected row must be a stored item (Id > 0) to continue.
                            if (DialogResult.OK != this.AddInventoryItem(true)) return;
                            liner = GetSelectedItem();
                            if (liner == null || liner.Id <= 0) return;
                            break;
                        // The default button, Cancel and any unknown result keep the dialog open.
                        case dlgButtonCellIndicator.DefaultButton:
                        case dlgButtonCellIndicator.Button3:
                        default:
                            return;
                        }
                    }
                    DialogResultEx = DialogResult.OK;
                    this.ExitDialog(o, e);
                };
            this.btnPrint.Click += delegate(object s, EventArgs e)
            {
                grid.ShowPrintPreview();
            };
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // F1 goes to the same handler as the Help button.
            this.HelpRequested += new HelpEventHandler(this.btnHelp_Click);

            // Editor validation and detail-row expansion are handled by shared DBAccess handlers.
            this.mainView.ValidatingEditor += DBAccess.ValidatingEditorHandler;
            this.mainView.MasterRowExpanded += new CustomMasterRowEventHandler(DBAccess.MasterRowExpandedHandler);
        }

        /// <summary>
        /// Counts every GCLiner in the session by its catalog part number and saves each count into
        /// HowMany on the matching Catalog row. For example, three liners of part A and one of part
        /// B give A = 3 and B = 1. Parts with no liners keep their previous HowMany. First expects
        /// each counted part number to exist in Catalog.
        /// </summary>
        private void CountItemsByPartNumber()
        {
            Dictionary<string, int> lsCount = new Dictionary<string, int>();
            XPCollection<GCLiner> toCount = new XPCollection<GCLiner>(DBAccess.session);
            foreach (GCLiner liner in toCount)
            {
                string partNumber = liner.CatalogItem.PartNumber;
                if (lsCount.ContainsKey(partNumber))
                {
                    lsCount[partNumber] = lsCount[partNumber] + 1;
                }
                else
                {
                    lsCount.Add(partNumber, 1);
                }
            }
            toCount.Dispose();

            foreach (var key in lsCount.Keys)
            {
                GCLinerType ct = Catalog.First(c => c.PartNumber == key);
                ct.HowMany = lsCount[key];
                ct.Save();
            }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Holding Ctrl+Shift while asking for help runs PareCatalog on the liner catalog
            // instead of opening help.
            if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
            {
                DBAccess.PareCatalog<GCLinerType>(null, "Debug Test - Liner PareCatalog");
            }
            else
            {   // Open local CHM file to a specific topic.
                DBAccess.GetHelp(HelpTopics.LinerSelection);
            }
        }
        /// <summary>
        /// Reapplies the local time format to the Timestamp column. The checkbox is synced to the
        /// in-use state that SetInUseState reports for the view.
        /// </summary>
        private void FixLayout()
        {
            this.mainView.Columns["Timestamp"].DisplayFormat.Format = DBAccess.LocalTimeFmt;
            this.chkOnlyMyInventory.Checked = DBAccess.SetInUseState(this.mainView);
        }
        private void ExitDialog(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// If the focused master row is expanded and its detail grid has a focused row, that
        /// inventory item (GCLiner) is returned. Otherwise the focused catalog row (GCLinerType) is
        /// wrapped. Either way, the result carries this dialog's GC serial and inlet.
        /// </summary>
        public Liner GetSelectedItem()
        {
            Liner liner = null;
            // Int32.MinValue means no row is focused in the grid view
            if (this.mainView.FocusedRowHandle == Int32.MinValue)
                return liner;

            if (this.mainView.GetMasterRowExpanded(this.mainView.FocusedRowHandle))
            {
                var dv = this.mainView.GetVisibleDetailView(this.mainView.FocusedRowHandle) as DevExpress.XtraGrid.Views.Grid.GridView;
                if (dv != null && dv.FocusedRowHandle != Int32.MinValue)
                {
                    int dsIndex = dv.ViewRowHandleToDataSourceIndex(dv.FocusedRowHandle);
                    // The detail row handle is mapped to a data-source index, because sorting or
                    // filtering makes row handles differ from collection positions.
                    XPCollection<GCLiner> xcItem = dv.DataSource as XPCollection<GCLiner>;
                    GCLiner item = xcItem.BaseIndexer(dsIndex) as GCLiner;
                    liner = new Liner(item);
                    return Install(liner);
                }
            }

            int selDataSourceIndex = this.mainView.ViewRowHandleToDataSourceIndex(this.mainView.FocusedRowHandle);
            // A negative data-source index (a row not backed by a collection item, such as a group
            // row) returns null.
            if (selDataSourceIndex < 0) return liner;
            XPCollection<GCLinerType> catalog = this.grid.DataSource as XPCollection<GCLinerType>;
            //  This is part from collection that is selected,flavors is convert to format that needs by user.
            GCLinerType catalogItem = catalog.BaseIndexer(selDataSourceIndex) as GCLinerType;
            liner = new Liner(catalogItem);
            return Install(liner);
        }
        private Liner Install(Liner liner)
        {
            liner.GCSerialNumber = this.gcSN;
            liner.Location = this.gcInlet;
            return liner;
        }
        /// <summary>
        /// The row is matched on both PartNumber and Oid, so an inventory item can be focused
        /// inside its catalog part's detail rows.
        /// </summary>
        private void SetSelection(Liner liner)
        {
            if (liner == null) return;
            UILayout.SetSelection(mainView, "PartNumber", liner.PartNumber, "Oid", liner.Id );
        }
        /// <summary>
        /// Pre-fills the part number from the focused row and shows either the full or the reduced
        /// input set. Values are read back through dataGC because both arrays share the first two
        /// items. GC serial and location are only passed when useGCInfo is true; otherwise they are
        /// empty and 0. The catalog is refreshed and the new liner selected only if RetrieveLiner
        /// returns one; a null result gives Cancel.
        /// </summary>
        private DialogResult AddInventoryItem(bool useGCInfo)
        {
            string partNumber = GCItemType.GetSelectedPartNumber(this.mainView);
            if (!string.IsNullOrEmpty(partNumber)) this.dataGC[0].TextValue = partNumber;
            DialogResult dr = InputDialogBox.GetValues(Lookup18N.LU_LinerInventory, Lookup18N.DBMSG_BCPrompt, useGCInfo ? dataGC : dataNoGC);
            if (dr != System.Windows.Forms.DialogResult.OK) return dr;
            partNumber = dataGC[0].TextValue;
            string lotNumber = dataGC[1].TextValue;
            int location = 0;
            string gcSN = string.Empty;
            if (useGCInfo)
            {
                // Convert.ToInt32 rounds the numeric location to the nearest integer, with halves
                // going to the even value.
                location = Convert.ToInt32(dataGC[3].NumericValue);
                gcSN = dataGC[2].TextValue;
            }

            Liner liner = Liner.RetrieveLiner(partNumber, lotNumber, gcSN, location);
            if (liner == null) return DialogResult.Cancel;

            this.ForceRefresh();
            this.SetSelection(liner);
            return dr;
        }

    }//Form
}

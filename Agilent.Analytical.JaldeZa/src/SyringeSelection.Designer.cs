namespace Agilent.Analytical.JaldeZa
{
    partial class SyringeSelection
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyringeSelection));
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateCatalog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayoutRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayoutSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayoutDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayoutRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateDB = new System.Windows.Forms.ToolStripMenuItem();
            this.chkOnlyMyInventory = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.mnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid.EmbeddedNavigator.Anchor")));
            this.grid.EmbeddedNavigator.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grid.EmbeddedNavigator.Appearance.BackColor")));
            this.grid.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.grid.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grid.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.grid.EmbeddedNavigator.TextStringFormat = resources.GetString("grid.EmbeddedNavigator.TextStringFormat");
            this.grid.MainView = this.mainView;
            this.grid.Name = "grid";
            this.grid.UseEmbeddedNavigator = true;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView});
            // 
            // mainView
            // 
            this.mainView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.FocusedCell.BackColor")));
            this.mainView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mainView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.FocusedRow.BackColor")));
            this.mainView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mainView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.mainView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mainView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mainView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.OddRow.BackColor")));
            this.mainView.Appearance.OddRow.Options.UseBackColor = true;
            this.mainView.Appearance.Row.Options.UseBackColor = true;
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInventory,
            this.mnuCreate,
            this.mnuLayout,
            this.mnuUpdate});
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
            this.mnuCreate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreateCatalog,
            this.mnuCreateInventory});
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
            this.mnuLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLayoutRestore,
            this.mnuLayoutSave,
            this.mnuLayoutDefault,
            this.mnuLayoutRefresh});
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
            this.mnuUpdate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpdateDB});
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
            // SyringeSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkOnlyMyInventory);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.mnu);
            this.Controls.Add(this.pnlButtons);
            this.Name = "SyringeSelection";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView mainView;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.MenuStrip mnu;
        private System.Windows.Forms.ToolStripMenuItem mnuInventory;
        private System.Windows.Forms.ToolStripMenuItem mnuCreate;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateCatalog;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateInventory;
        private System.Windows.Forms.ToolStripMenuItem mnuLayout;
        private System.Windows.Forms.ToolStripMenuItem mnuLayoutRestore;
        private System.Windows.Forms.ToolStripMenuItem mnuLayoutSave;
        private System.Windows.Forms.ToolStripMenuItem mnuLayoutDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuLayoutRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateDB;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox chkOnlyMyInventory;
    }
}

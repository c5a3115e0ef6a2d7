namespace Agilent.Analytical.ColumnDB {
  partial class DBItemDisplay {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent() {
      this.dbGrid = new DevExpress.XtraGrid.GridControl();
      this.dbView = new DevExpress.XtraGrid.Views.Grid.GridView();
      ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dbView)).BeginInit();
      this.SuspendLayout();
      // 
      // dbGrid
      // 
      this.dbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dbGrid.EmbeddedNavigator.Buttons.Append.Visible = false;
      this.dbGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
      this.dbGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
      this.dbGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
      this.dbGrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
      this.dbGrid.EmbeddedNavigator.Name = "";
      this.dbGrid.Location = new System.Drawing.Point(0, 0);
      this.dbGrid.MainView = this.dbView;
      this.dbGrid.Name = "dbGrid";
      this.dbGrid.Size = new System.Drawing.Size(390, 260);
      this.dbGrid.TabIndex = 1;
      this.dbGrid.UseEmbeddedNavigator = true;
      this.dbGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dbView});
      // 
      // dbView
      // 
      this.dbView.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.dbView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.dbView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.dbView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.dbView.GridControl = this.dbGrid;
      this.dbView.Name = "dbView";
      this.dbView.OptionsBehavior.AllowIncrementalSearch = true;
      this.dbView.OptionsBehavior.Editable = false;
      this.dbView.OptionsFilter.AllowColumnMRUFilterList = false;
      this.dbView.OptionsFilter.AllowFilterEditor = false;
      this.dbView.OptionsFilter.AllowMRUFilterList = false;
      this.dbView.OptionsMenu.EnableFooterMenu = false;
      this.dbView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.dbView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.dbView.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.dbView_ShowFilterPopupListBox);
      this.dbView.DoubleClick += new System.EventHandler(this.HandleDoubleClick);
      this.dbView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dbView_ShowGridMenu);
      // 
      // DBItemDisplay
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.Controls.Add(this.dbGrid);
      this.Name = "DBItemDisplay";
      this.Size = new System.Drawing.Size(390, 260);
      ((System.ComponentModel.ISupportInitialize)(this.dbGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dbView)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraGrid.GridControl dbGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView dbView;
  }
}

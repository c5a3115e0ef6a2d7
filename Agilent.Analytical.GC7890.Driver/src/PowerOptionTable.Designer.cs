namespace Agilent.Analytical.GC7890.Driver
{
    partial class PowerOptionTable
    {
        private System.ComponentModel.IContainer components = null;

        private PowerOptionDataGridView dgvPowerOptions;
        private System.Windows.Forms.GroupBox grpTable;
        private System.Windows.Forms.Panel pnlFontSaver;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDayIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDayName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSetWakeMethod;
        private DataGridViewTimePickerColumn clmWaketime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSetSleepMethod;
        private DataGridViewTimePickerColumn clmSleepTime;

        private System.Drawing.Brush textbrush;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerOptionTable));
            this.grpTable = new System.Windows.Forms.GroupBox();
            this.pnlFontSaver = new System.Windows.Forms.Panel();
            this.dgvPowerOptions = new Agilent.Analytical.GC7890.Driver.PowerOptionDataGridView();
            this.clmDayIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSetWakeMethod = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmWaketime = new Agilent.Analytical.GC7890.Driver.DataGridViewTimePickerColumn();
            this.clmSetSleepMethod = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmSleepTime = new Agilent.Analytical.GC7890.Driver.DataGridViewTimePickerColumn();

            this.grpTable.SuspendLayout();
            this.pnlFontSaver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowerOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTable
            // 
            this.grpTable.Controls.Add(this.pnlFontSaver);
            resources.ApplyResources(this.grpTable, "grpTable");
            this.grpTable.Name = "grpTable";
            this.grpTable.TabStop = false;
            // 
            // pnlFontSaver
            // 
            resources.ApplyResources(this.pnlFontSaver, "pnlFontSaver");
            this.pnlFontSaver.Controls.Add(this.dgvPowerOptions);
            this.pnlFontSaver.Name = "pnlFontSaver";
            // 
            // dgvPowerOptions
            // 
            this.dgvPowerOptions.AllowUserToAddRows = false;
            this.dgvPowerOptions.AllowUserToDeleteRows = false;
            this.dgvPowerOptions.AllowUserToResizeRows = false;
            this.dgvPowerOptions.BackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dgvPowerOptions, "dgvPowerOptions");
            this.dgvPowerOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPowerOptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDayIndex,
            this.clmDayName,
            this.clmSetWakeMethod,
            this.clmWaketime,
            this.clmSetSleepMethod,
            this.clmSleepTime});
            this.dgvPowerOptions.MultiSelect = false;
            this.dgvPowerOptions.Name = "dgvPowerOptions";
            this.dgvPowerOptions.RowHeadersVisible = false;
            this.dgvPowerOptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // clmDayIndex
            // 
            resources.ApplyResources(this.clmDayIndex, "clmDayIndex");
            this.clmDayIndex.Name = "clmDayIndex";
            this.clmDayIndex.ReadOnly = true;
            // 
            // clmDayName
            // 
            this.clmDayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.clmDayName, "clmDayName");
            this.clmDayName.Name = "clmDayName";
            this.clmDayName.ReadOnly = true;
            this.clmDayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmSetWakeMethod
            // 
            this.clmSetWakeMethod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clmSetWakeMethod, "clmSetWakeMethod");
            this.clmSetWakeMethod.Name = "clmSetWakeMethod";
            // 
            // clmWaketime
            // 
            this.clmWaketime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clmWaketime, "clmWaketime");
            this.clmWaketime.Name = "clmWaketime";
            this.clmWaketime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clmSetSleepMethod
            // 
            this.clmSetSleepMethod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clmSetSleepMethod, "clmSetSleepMethod");
            this.clmSetSleepMethod.Name = "clmSetSleepMethod";
            // 
            // clmSleepTime
            // 
            this.clmSleepTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clmSleepTime, "clmSleepTime");
            this.clmSleepTime.Name = "clmSleepTime";
            this.clmSleepTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PowerOptionTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpTable);
            this.Name = "PowerOptionTable";
            this.grpTable.ResumeLayout(false);
            this.pnlFontSaver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowerOptions)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

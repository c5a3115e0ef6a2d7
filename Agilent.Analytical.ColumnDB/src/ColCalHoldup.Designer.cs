namespace Agilent.Analytical.ColumnDB
{
    partial class ColCalHoldup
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalHoldup));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblHoldUpTime = new System.Windows.Forms.Label();
            this.lblMeasConditions = new System.Windows.Forms.Label();
            this.gbGCConditions = new System.Windows.Forms.GroupBox();
            this.chkVacuum = new System.Windows.Forms.CheckBox();
            this.cboGasType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPressureOut = new System.Windows.Forms.TextBox();
            this.lblPressureOut = new System.Windows.Forms.Label();
            this.tbPressureIn = new System.Windows.Forms.TextBox();
            this.lblPressureIn = new System.Windows.Forms.Label();
            this.tbTemp = new System.Windows.Forms.TextBox();
            this.lblTemp = new System.Windows.Forms.Label();
            this.tbHoldUpTime = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.CalculationTable = new System.Windows.Forms.DataGridView();
            this.Current = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Calculated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbGCConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculationTable)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblHoldUpTime
            // 
            resources.ApplyResources(this.lblHoldUpTime, "lblHoldUpTime");
            this.lblHoldUpTime.Name = "lblHoldUpTime";
            // 
            // lblMeasConditions
            // 
            resources.ApplyResources(this.lblMeasConditions, "lblMeasConditions");
            this.lblMeasConditions.Name = "lblMeasConditions";
            // 
            // gbGCConditions
            // 
            this.gbGCConditions.Controls.Add(this.lblMeasConditions);
            this.gbGCConditions.Controls.Add(this.chkVacuum);
            this.gbGCConditions.Controls.Add(this.cboGasType);
            this.gbGCConditions.Controls.Add(this.label1);
            this.gbGCConditions.Controls.Add(this.tbPressureOut);
            this.gbGCConditions.Controls.Add(this.lblPressureOut);
            this.gbGCConditions.Controls.Add(this.tbPressureIn);
            this.gbGCConditions.Controls.Add(this.lblPressureIn);
            this.gbGCConditions.Controls.Add(this.tbTemp);
            this.gbGCConditions.Controls.Add(this.lblTemp);
            resources.ApplyResources(this.gbGCConditions, "gbGCConditions");
            this.gbGCConditions.Name = "gbGCConditions";
            this.gbGCConditions.TabStop = false;
            // 
            // chkVacuum
            // 
            resources.ApplyResources(this.chkVacuum, "chkVacuum");
            this.chkVacuum.Name = "chkVacuum";
            this.chkVacuum.UseVisualStyleBackColor = true;
            this.chkVacuum.CheckedChanged += new System.EventHandler(this.Field_Validated);
            this.chkVacuum.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // cboGasType
            // 
            this.cboGasType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGasType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGasType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasType.FormattingEnabled = true;
            resources.ApplyResources(this.cboGasType, "cboGasType");
            this.cboGasType.Name = "cboGasType";
            this.cboGasType.SelectedIndexChanged += new System.EventHandler(this.Field_Validated);
            this.cboGasType.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbPressureOut
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbPressureOut, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.qtyProvider.SetAllowOverRange(this.tbPressureOut, true);
            resources.ApplyResources(this.tbPressureOut, "tbPressureOut");
            this.qtyProvider.SetMaximumValue(this.tbPressureOut, 6894757.29316836D);
            this.qtyProvider.SetMinimumValue(this.tbPressureOut, 0D);
            this.tbPressureOut.Name = "tbPressureOut";
            this.tbPressureOut.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // lblPressureOut
            // 
            resources.ApplyResources(this.lblPressureOut, "lblPressureOut");
            this.lblPressureOut.Name = "lblPressureOut";
            // 
            // tbPressureIn
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbPressureIn, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.qtyProvider.SetAllowOverRange(this.tbPressureIn, true);
            resources.ApplyResources(this.tbPressureIn, "tbPressureIn");
            this.qtyProvider.SetMaximumValue(this.tbPressureIn, 6894757.29316836D);
            this.qtyProvider.SetMinimumValue(this.tbPressureIn, 0D);
            this.tbPressureIn.Name = "tbPressureIn";
            this.tbPressureIn.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // lblPressureIn
            // 
            resources.ApplyResources(this.lblPressureIn, "lblPressureIn");
            this.lblPressureIn.Name = "lblPressureIn";
            // 
            // tbTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.qtyProvider.SetAllowOverRange(this.tbTemp, true);
            resources.ApplyResources(this.tbTemp, "tbTemp");
            this.qtyProvider.SetMaximumValue(this.tbTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.tbTemp, 0D);
            this.tbTemp.Name = "tbTemp";
            this.tbTemp.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // lblTemp
            // 
            resources.ApplyResources(this.lblTemp, "lblTemp");
            this.lblTemp.Name = "lblTemp";
            // 
            // tbHoldUpTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbHoldUpTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetAllowOverRange(this.tbHoldUpTime, true);
            resources.ApplyResources(this.tbHoldUpTime, "tbHoldUpTime");
            this.qtyProvider.SetMaximumValue(this.tbHoldUpTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.tbHoldUpTime, 0D);
            this.tbHoldUpTime.Name = "tbHoldUpTime";
            this.tbHoldUpTime.Validated += new System.EventHandler(this.Field_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // CalculationTable
            // 
            this.CalculationTable.AllowUserToAddRows = false;
            this.CalculationTable.AllowUserToDeleteRows = false;
            this.CalculationTable.AllowUserToResizeColumns = false;
            this.CalculationTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CalculationTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CalculationTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CalculationTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Current,
            this.Calculated});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CalculationTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.CalculationTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.CalculationTable.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.CalculationTable, "CalculationTable");
            this.CalculationTable.MultiSelect = false;
            this.CalculationTable.Name = "CalculationTable";
            this.CalculationTable.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CalculationTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.CalculationTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.CalculationTable.ShowEditingIcon = false;
            this.CalculationTable.StandardTab = true;
            this.CalculationTable.TabStop = false;
            this.CalculationTable.SelectionChanged += new System.EventHandler(this.CalculationTable_SelectionChanged);
            this.CalculationTable.Leave += new System.EventHandler(this.CalculationTable_Leave);
            // 
            // Current
            // 
            this.Current.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Current, "Current");
            this.Current.Name = "Current";
            this.Current.ReadOnly = true;
            this.Current.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Calculated
            // 
            this.Calculated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Calculated, "Calculated");
            this.Calculated.Name = "Calculated";
            this.Calculated.ReadOnly = true;
            this.Calculated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCalHoldup
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.CalculationTable);
            this.Controls.Add(this.gbGCConditions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblHoldUpTime);
            this.Controls.Add(this.tbHoldUpTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColCalHoldup";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ColCalHoldup_Load);
            this.gbGCConditions.ResumeLayout(false);
            this.gbGCConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalculationTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblHoldUpTime;
        private System.Windows.Forms.TextBox tbHoldUpTime;
        private System.Windows.Forms.Label lblMeasConditions;
        private System.Windows.Forms.GroupBox gbGCConditions;
        private System.Windows.Forms.ComboBox cboGasType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPressureOut;
        private System.Windows.Forms.Label lblPressureOut;
        private System.Windows.Forms.TextBox tbPressureIn;
        private System.Windows.Forms.Label lblPressureIn;
        private System.Windows.Forms.TextBox tbTemp;
        private System.Windows.Forms.Label lblTemp;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.CheckBox chkVacuum;
        private System.Windows.Forms.DataGridView CalculationTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Current;
        private System.Windows.Forms.DataGridViewTextBoxColumn Calculated;

    }
}

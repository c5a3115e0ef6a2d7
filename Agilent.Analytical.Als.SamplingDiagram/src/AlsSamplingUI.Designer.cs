namespace Agilent.Analytical.Als.SamplingDiagram
{
    partial class AlsSamplingUI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsSamplingUI));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BackTurretPanel = new System.Windows.Forms.Panel();
            this.FrontTurretPanel = new System.Windows.Forms.Panel();
            this.TrayPanel = new System.Windows.Forms.Panel();
            this.legendGroupBox = new System.Windows.Forms.GroupBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.resourceLegendTable = new System.Windows.Forms.DataGridView();
            this.ResourceColorTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResourceNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VialRangeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SequenceLegendDataGridView = new System.Windows.Forms.DataGridView();
            this.SequenceColorCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SequenceNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.statusToolStrip = new System.Windows.Forms.ToolStrip();
            this.VialHeaterTemperatureBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.currentStepToolLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vialHeaterSetpointLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.vialHeaterActualLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.legendGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceLegendTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceLegendDataGridView)).BeginInit();
            this.statusToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.Controls.Add(this.BackTurretPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.FrontTurretPanel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TrayPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tableLayoutPanel1_HelpRequested);
            // 
            // BackTurretPanel
            // 
            resources.ApplyResources(this.BackTurretPanel, "BackTurretPanel");
            this.BackTurretPanel.BackColor = System.Drawing.Color.Transparent;
            this.BackTurretPanel.MinimumSize = new System.Drawing.Size(113, 113);
            this.BackTurretPanel.Name = "BackTurretPanel";
            this.BackTurretPanel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BackTurretPanel_HelpRequested);
            // 
            // FrontTurretPanel
            // 
            resources.ApplyResources(this.FrontTurretPanel, "FrontTurretPanel");
            this.FrontTurretPanel.BackColor = System.Drawing.Color.Transparent;
            this.FrontTurretPanel.Name = "FrontTurretPanel";
            this.FrontTurretPanel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrontTurretPanel_HelpRequested);
            // 
            // TrayPanel
            // 
            resources.ApplyResources(this.TrayPanel, "TrayPanel");
            this.TrayPanel.BackColor = System.Drawing.Color.Transparent;
            this.TrayPanel.Name = "TrayPanel";
            this.tableLayoutPanel1.SetRowSpan(this.TrayPanel, 2);
            this.TrayPanel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TrayPanel_HelpRequested);
            // 
            // legendGroupBox
            // 
            this.legendGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.legendGroupBox.Controls.Add(this.splitter2);
            this.legendGroupBox.Controls.Add(this.resourceLegendTable);
            this.legendGroupBox.Controls.Add(this.SequenceLegendDataGridView);
            resources.ApplyResources(this.legendGroupBox, "legendGroupBox");
            this.legendGroupBox.MinimumSize = new System.Drawing.Size(200, 250);
            this.legendGroupBox.Name = "legendGroupBox";
            this.legendGroupBox.TabStop = false;
            this.legendGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.legendGroupBox_Paint);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // resourceLegendTable
            // 
            this.resourceLegendTable.AllowUserToAddRows = false;
            this.resourceLegendTable.AllowUserToDeleteRows = false;
            this.resourceLegendTable.AllowUserToResizeRows = false;
            this.resourceLegendTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.resourceLegendTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resourceLegendTable.CausesValidation = false;
            this.resourceLegendTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.resourceLegendTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resourceLegendTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resourceLegendTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resourceLegendTable.ColumnHeadersVisible = false;
            this.resourceLegendTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ResourceColorTextCol,
            this.ResourceNameCol,
            this.VialRangeCol});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.resourceLegendTable.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.resourceLegendTable, "resourceLegendTable");
            this.resourceLegendTable.GridColor = System.Drawing.SystemColors.Control;
            this.resourceLegendTable.Name = "resourceLegendTable";
            this.resourceLegendTable.ReadOnly = true;
            this.resourceLegendTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resourceLegendTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.resourceLegendTable.RowHeadersVisible = false;
            this.resourceLegendTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.resourceLegendTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.resourceLegendTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.resourceLegendTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.resourceLegendTable_CellFormatting);
            this.resourceLegendTable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.resourceLegendTable_CellPainting);
            this.resourceLegendTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.resourceLegendTable_RowPrePaint);
            this.resourceLegendTable.Resize += new System.EventHandler(this.resourceLegendTable_Resize);
            // 
            // ResourceColorTextCol
            // 
            this.ResourceColorTextCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ResourceColorTextCol.DefaultCellStyle = dataGridViewCellStyle5;
            this.ResourceColorTextCol.Frozen = true;
            resources.ApplyResources(this.ResourceColorTextCol, "ResourceColorTextCol");
            this.ResourceColorTextCol.Name = "ResourceColorTextCol";
            this.ResourceColorTextCol.ReadOnly = true;
            this.ResourceColorTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ResourceNameCol
            // 
            this.ResourceNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ResourceNameCol, "ResourceNameCol");
            this.ResourceNameCol.Name = "ResourceNameCol";
            this.ResourceNameCol.ReadOnly = true;
            this.ResourceNameCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // VialRangeCol
            // 
            this.VialRangeCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.VialRangeCol, "VialRangeCol");
            this.VialRangeCol.Name = "VialRangeCol";
            this.VialRangeCol.ReadOnly = true;
            this.VialRangeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SequenceLegendDataGridView
            // 
            this.SequenceLegendDataGridView.AllowUserToAddRows = false;
            this.SequenceLegendDataGridView.AllowUserToDeleteRows = false;
            this.SequenceLegendDataGridView.AllowUserToResizeRows = false;
            this.SequenceLegendDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SequenceLegendDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SequenceLegendDataGridView.CausesValidation = false;
            this.SequenceLegendDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.SequenceLegendDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SequenceLegendDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.SequenceLegendDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SequenceLegendDataGridView.ColumnHeadersVisible = false;
            this.SequenceLegendDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SequenceColorCol,
            this.SequenceNameCol});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SequenceLegendDataGridView.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.SequenceLegendDataGridView, "SequenceLegendDataGridView");
            this.SequenceLegendDataGridView.GridColor = System.Drawing.SystemColors.Control;
            this.SequenceLegendDataGridView.MinimumSize = new System.Drawing.Size(0, 100);
            this.SequenceLegendDataGridView.Name = "SequenceLegendDataGridView";
            this.SequenceLegendDataGridView.ReadOnly = true;
            this.SequenceLegendDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SequenceLegendDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.SequenceLegendDataGridView.RowHeadersVisible = false;
            this.SequenceLegendDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.SequenceLegendDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.SequenceLegendDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SequenceLegendDataGridView.ShowCellToolTips = false;
            this.SequenceLegendDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.SequenceLegendDataGridView_CellPainting);
            this.SequenceLegendDataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.SequenceLegendDataGridView_RowPrePaint);
            this.SequenceLegendDataGridView.Resize += new System.EventHandler(this.SequenceLegendDataGridView_Resize);
            // 
            // SequenceColorCol
            // 
            this.SequenceColorCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SequenceColorCol.DefaultCellStyle = dataGridViewCellStyle10;
            this.SequenceColorCol.Frozen = true;
            resources.ApplyResources(this.SequenceColorCol, "SequenceColorCol");
            this.SequenceColorCol.Name = "SequenceColorCol";
            this.SequenceColorCol.ReadOnly = true;
            this.SequenceColorCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SequenceNameCol
            // 
            this.SequenceNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.SequenceNameCol, "SequenceNameCol");
            this.SequenceNameCol.Name = "SequenceNameCol";
            this.SequenceNameCol.ReadOnly = true;
            this.SequenceNameCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // statusToolStrip
            // 
            this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VialHeaterTemperatureBtn,
            this.toolStripSeparator1,
            this.currentStepToolLabel,
            this.toolStripButtonHelp});
            resources.ApplyResources(this.statusToolStrip, "statusToolStrip");
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.statusToolStrip_HelpRequested);
            // 
            // VialHeaterTemperatureBtn
            // 
            this.VialHeaterTemperatureBtn.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.VialHeaterTemperatureBtn, "VialHeaterTemperatureBtn");
            this.VialHeaterTemperatureBtn.Name = "VialHeaterTemperatureBtn";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // currentStepToolLabel
            // 
            this.currentStepToolLabel.Name = "currentStepToolLabel";
            resources.ApplyResources(this.currentStepToolLabel, "currentStepToolLabel");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vialHeaterSetpointLabel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.vialHeaterActualLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.panel1_HelpRequested);
            // 
            // vialHeaterSetpointLabel
            // 
            resources.ApplyResources(this.vialHeaterSetpointLabel, "vialHeaterSetpointLabel");
            this.vialHeaterSetpointLabel.BackColor = System.Drawing.SystemColors.Control;
            this.vialHeaterSetpointLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.vialHeaterSetpointLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.vialHeaterSetpointLabel.Name = "vialHeaterSetpointLabel";
            this.toolTip1.SetToolTip(this.vialHeaterSetpointLabel, resources.GetString("vialHeaterSetpointLabel.ToolTip"));
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // vialHeaterActualLabel
            // 
            resources.ApplyResources(this.vialHeaterActualLabel, "vialHeaterActualLabel");
            this.vialHeaterActualLabel.BackColor = System.Drawing.SystemColors.Control;
            this.vialHeaterActualLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.vialHeaterActualLabel.Name = "vialHeaterActualLabel";
            this.toolTip1.SetToolTip(this.vialHeaterActualLabel, resources.GetString("vialHeaterActualLabel.ToolTip"));
            this.vialHeaterActualLabel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.vialHeaterActualLabel_HelpRequested);
            // 
            // AlsSamplingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.legendGroupBox);
            this.Controls.Add(this.statusToolStrip);
            this.MinimumSize = new System.Drawing.Size(500, 275);
            this.Name = "AlsSamplingUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AlsSamplingUI_HelpRequested);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AlsSamplingUI_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.legendGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceLegendTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceLegendDataGridView)).EndInit();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Panel BackTurretPanel;
        public System.Windows.Forms.Panel FrontTurretPanel;
        private System.Windows.Forms.Panel TrayPanel;
        private System.Windows.Forms.GroupBox legendGroupBox;
        private System.Windows.Forms.DataGridView resourceLegendTable;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridView SequenceLegendDataGridView;
        private System.Windows.Forms.ToolStrip statusToolStrip;
        private System.Windows.Forms.ToolStripLabel currentStepToolLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label vialHeaterActualLabel;
        private System.Windows.Forms.ToolStripButton VialHeaterTemperatureBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResourceColorTextCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResourceNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn VialRangeCol;
        private System.Windows.Forms.Label vialHeaterSetpointLabel;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SequenceColorCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SequenceNameCol;
    }
}

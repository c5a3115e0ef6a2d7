namespace Agilent.Analytical.GC7890.Driver
{
    partial class MaintenanceUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceUI));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.EMF_TabPage = new System.Windows.Forms.TabPage();
            this.MaintenanceUtilityTabPage = new System.Windows.Forms.TabPage();
            this.btnUpdateLog = new System.Windows.Forms.Button();
            this.MaintLogGrpBx = new System.Windows.Forms.GroupBox();
            this.LogListGrid = new System.Windows.Forms.DataGridView();
            this.TimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaintenanceActionsTabPage = new System.Windows.Forms.TabPage();
            this.grpHyrdogenSensor = new System.Windows.Forms.GroupBox();
            this.btnCalibrateHydrogenSensor = new System.Windows.Forms.Button();
            this.chkAutoCalibration = new System.Windows.Forms.CheckBox();
            this.lblBottleExpDate = new System.Windows.Forms.Label();
            this.lblBottleLotNumber = new System.Windows.Forms.Label();
            this.txtBottleExpDate = new System.Windows.Forms.TextBox();
            this.txtBottleLotNumber = new System.Windows.Forms.TextBox();
            this.btnSetHydrogenSensorInfo = new System.Windows.Forms.Button();
            this.btnPrintCalibReport = new System.Windows.Forms.Button();
            this.txtNPDResponse = new System.Windows.Forms.TextBox();
            this.pnlNPDs = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFrontNPDOffset = new System.Windows.Forms.Button();
            this.btnBackNPDOffset = new System.Windows.Forms.Button();
            this.lblPCClock = new System.Windows.Forms.Label();
            this.lblGCClock = new System.Windows.Forms.Label();
            this.btnEMFBackup = new System.Windows.Forms.Button();
            this.btnSyncClocks = new System.Windows.Forms.Button();
            this.btnVentMethod = new System.Windows.Forms.Button();
            this.MaintLogUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tlpInfo = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.MaintenanceUtilityTabPage.SuspendLayout();
            this.MaintLogGrpBx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogListGrid)).BeginInit();
            this.MaintenanceActionsTabPage.SuspendLayout();
            this.grpHyrdogenSensor.SuspendLayout();
            this.pnlNPDs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.EMF_TabPage);
            this.tabControl1.Controls.Add(this.MaintenanceUtilityTabPage);
            this.tabControl1.Controls.Add(this.MaintenanceActionsTabPage);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tabControl1_HelpRequested);
            // 
            // EMF_TabPage
            // 
            resources.ApplyResources(this.EMF_TabPage, "EMF_TabPage");
            this.EMF_TabPage.Name = "EMF_TabPage";
            this.EMF_TabPage.UseVisualStyleBackColor = true;
            // 
            // MaintenanceUtilityTabPage
            // 
            this.MaintenanceUtilityTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MaintenanceUtilityTabPage.Controls.Add(this.btnUpdateLog);
            this.MaintenanceUtilityTabPage.Controls.Add(this.MaintLogGrpBx);
            resources.ApplyResources(this.MaintenanceUtilityTabPage, "MaintenanceUtilityTabPage");
            this.MaintenanceUtilityTabPage.Name = "MaintenanceUtilityTabPage";
            this.MaintenanceUtilityTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MaintenanceUtilityTabPage_HelpRequested);
            // 
            // btnUpdateLog
            // 
            resources.ApplyResources(this.btnUpdateLog, "btnUpdateLog");
            this.btnUpdateLog.Name = "btnUpdateLog";
            this.btnUpdateLog.UseVisualStyleBackColor = true;
            this.btnUpdateLog.Click += new System.EventHandler(this.GenerateandSendLogRequest);
            // 
            // MaintLogGrpBx
            // 
            resources.ApplyResources(this.MaintLogGrpBx, "MaintLogGrpBx");
            this.MaintLogGrpBx.Controls.Add(this.LogListGrid);
            this.MaintLogGrpBx.Name = "MaintLogGrpBx";
            this.MaintLogGrpBx.TabStop = false;
            // 
            // LogListGrid
            // 
            this.LogListGrid.AllowUserToAddRows = false;
            this.LogListGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.LogListGrid, "LogListGrid");
            this.LogListGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LogListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TimeStamp,
            this.LogMessage});
            this.LogListGrid.Name = "LogListGrid";
            this.LogListGrid.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.LogListGrid_SortCompare);
            // 
            // TimeStamp
            // 
            resources.ApplyResources(this.TimeStamp, "TimeStamp");
            this.TimeStamp.Name = "TimeStamp";
            this.TimeStamp.ReadOnly = true;
            this.TimeStamp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // LogMessage
            // 
            resources.ApplyResources(this.LogMessage, "LogMessage");
            this.LogMessage.Name = "LogMessage";
            this.LogMessage.ReadOnly = true;
            this.LogMessage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LogMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaintenanceActionsTabPage
            // 
            this.MaintenanceActionsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MaintenanceActionsTabPage.Controls.Add(this.grpHyrdogenSensor);
            this.MaintenanceActionsTabPage.Controls.Add(this.txtNPDResponse);
            this.MaintenanceActionsTabPage.Controls.Add(this.pnlNPDs);
            this.MaintenanceActionsTabPage.Controls.Add(this.lblPCClock);
            this.MaintenanceActionsTabPage.Controls.Add(this.lblGCClock);
            this.MaintenanceActionsTabPage.Controls.Add(this.btnEMFBackup);
            this.MaintenanceActionsTabPage.Controls.Add(this.btnSyncClocks);
            this.MaintenanceActionsTabPage.Controls.Add(this.btnVentMethod);
            resources.ApplyResources(this.MaintenanceActionsTabPage, "MaintenanceActionsTabPage");
            this.MaintenanceActionsTabPage.Name = "MaintenanceActionsTabPage";
            // 
            // grpHyrdogenSensor
            // 
            this.grpHyrdogenSensor.Controls.Add(this.btnCalibrateHydrogenSensor);
            this.grpHyrdogenSensor.Controls.Add(this.chkAutoCalibration);
            this.grpHyrdogenSensor.Controls.Add(this.lblBottleExpDate);
            this.grpHyrdogenSensor.Controls.Add(this.lblBottleLotNumber);
            this.grpHyrdogenSensor.Controls.Add(this.txtBottleExpDate);
            this.grpHyrdogenSensor.Controls.Add(this.txtBottleLotNumber);
            this.grpHyrdogenSensor.Controls.Add(this.btnSetHydrogenSensorInfo);
            this.grpHyrdogenSensor.Controls.Add(this.btnPrintCalibReport);
            resources.ApplyResources(this.grpHyrdogenSensor, "grpHyrdogenSensor");
            this.grpHyrdogenSensor.Name = "grpHyrdogenSensor";
            this.grpHyrdogenSensor.TabStop = false;
            // 
            // btnCalibrateHydrogenSensor
            // 
            resources.ApplyResources(this.btnCalibrateHydrogenSensor, "btnCalibrateHydrogenSensor");
            this.btnCalibrateHydrogenSensor.Name = "btnCalibrateHydrogenSensor";
            this.btnCalibrateHydrogenSensor.UseVisualStyleBackColor = true;
            this.btnCalibrateHydrogenSensor.Click += new System.EventHandler(this.btnCalibrateHydrogenSensor_Click);
            // 
            // chkAutoCalibration
            // 
            resources.ApplyResources(this.chkAutoCalibration, "chkAutoCalibration");
            this.chkAutoCalibration.Name = "chkAutoCalibration";
            this.chkAutoCalibration.UseVisualStyleBackColor = true;
            // 
            // lblBottleExpDate
            // 
            resources.ApplyResources(this.lblBottleExpDate, "lblBottleExpDate");
            this.lblBottleExpDate.Name = "lblBottleExpDate";
            // 
            // lblBottleLotNumber
            // 
            resources.ApplyResources(this.lblBottleLotNumber, "lblBottleLotNumber");
            this.lblBottleLotNumber.Name = "lblBottleLotNumber";
            // 
            // txtBottleExpDate
            // 
            resources.ApplyResources(this.txtBottleExpDate, "txtBottleExpDate");
            this.txtBottleExpDate.Name = "txtBottleExpDate";
            // 
            // txtBottleLotNumber
            // 
            resources.ApplyResources(this.txtBottleLotNumber, "txtBottleLotNumber");
            this.txtBottleLotNumber.Name = "txtBottleLotNumber";
            // 
            // btnSetHydrogenSensorInfo
            // 
            resources.ApplyResources(this.btnSetHydrogenSensorInfo, "btnSetHydrogenSensorInfo");
            this.btnSetHydrogenSensorInfo.Name = "btnSetHydrogenSensorInfo";
            this.btnSetHydrogenSensorInfo.UseVisualStyleBackColor = true;
            this.btnSetHydrogenSensorInfo.Click += new System.EventHandler(this.btnSetHydrogenSensorInfo_Click);
            // 
            // btnPrintCalibReport
            // 
            resources.ApplyResources(this.btnPrintCalibReport, "btnPrintCalibReport");
            this.btnPrintCalibReport.Name = "btnPrintCalibReport";
            this.btnPrintCalibReport.UseVisualStyleBackColor = true;
            this.btnPrintCalibReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // txtNPDResponse
            // 
            this.txtNPDResponse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtNPDResponse, "txtNPDResponse");
            this.txtNPDResponse.Name = "txtNPDResponse";
            this.txtNPDResponse.ReadOnly = true;
            // 
            // pnlNPDs
            // 
            this.pnlNPDs.Controls.Add(this.btnFrontNPDOffset);
            this.pnlNPDs.Controls.Add(this.btnBackNPDOffset);
            resources.ApplyResources(this.pnlNPDs, "pnlNPDs");
            this.pnlNPDs.Name = "pnlNPDs";
            // 
            // btnFrontNPDOffset
            // 
            resources.ApplyResources(this.btnFrontNPDOffset, "btnFrontNPDOffset");
            this.btnFrontNPDOffset.Name = "btnFrontNPDOffset";
            this.btnFrontNPDOffset.UseVisualStyleBackColor = true;
            // 
            // btnBackNPDOffset
            // 
            resources.ApplyResources(this.btnBackNPDOffset, "btnBackNPDOffset");
            this.btnBackNPDOffset.Name = "btnBackNPDOffset";
            this.btnBackNPDOffset.UseVisualStyleBackColor = true;
            // 
            // lblPCClock
            // 
            resources.ApplyResources(this.lblPCClock, "lblPCClock");
            this.lblPCClock.Name = "lblPCClock";
            // 
            // lblGCClock
            // 
            resources.ApplyResources(this.lblGCClock, "lblGCClock");
            this.lblGCClock.Name = "lblGCClock";
            // 
            // btnEMFBackup
            // 
            resources.ApplyResources(this.btnEMFBackup, "btnEMFBackup");
            this.btnEMFBackup.Name = "btnEMFBackup";
            this.btnEMFBackup.UseVisualStyleBackColor = true;
            this.btnEMFBackup.Click += new System.EventHandler(this.btnEMFBackup_Click);
            // 
            // btnSyncClocks
            // 
            resources.ApplyResources(this.btnSyncClocks, "btnSyncClocks");
            this.btnSyncClocks.Name = "btnSyncClocks";
            this.tlpInfo.SetToolTip(this.btnSyncClocks, resources.GetString("btnSyncClocks.ToolTip"));
            this.btnSyncClocks.UseVisualStyleBackColor = true;
            this.btnSyncClocks.Click += new System.EventHandler(this.btnSyncClocks_Click);
            // 
            // btnVentMethod
            // 
            resources.ApplyResources(this.btnVentMethod, "btnVentMethod");
            this.btnVentMethod.Name = "btnVentMethod";
            this.btnVentMethod.UseVisualStyleBackColor = true;
            this.btnVentMethod.Click += new System.EventHandler(this.btnVentMethod_Click);
            // 
            // MaintLogUpdateTimer
            // 
            this.MaintLogUpdateTimer.Interval = 300000;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaintenanceUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "MaintenanceUI";
            this.Load += new System.EventHandler(this.MaintenanceUI_Load);
            this.tabControl1.ResumeLayout(false);
            this.MaintenanceUtilityTabPage.ResumeLayout(false);
            this.MaintLogGrpBx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogListGrid)).EndInit();
            this.MaintenanceActionsTabPage.ResumeLayout(false);
            this.MaintenanceActionsTabPage.PerformLayout();
            this.grpHyrdogenSensor.ResumeLayout(false);
            this.grpHyrdogenSensor.PerformLayout();
            this.pnlNPDs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage EMF_TabPage;
        private System.Windows.Forms.TabPage MaintenanceUtilityTabPage;
        private System.Windows.Forms.GroupBox MaintLogGrpBx;
        private System.Windows.Forms.DataGridView LogListGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button btnUpdateLog;
        private System.Windows.Forms.Timer MaintLogUpdateTimer;
        private System.Windows.Forms.TabPage MaintenanceActionsTabPage;
        private System.Windows.Forms.Button btnEMFBackup;
        private System.Windows.Forms.Button btnSyncClocks;
        private System.Windows.Forms.Button btnVentMethod;
        private System.Windows.Forms.ToolTip tlpInfo;
        private System.Windows.Forms.Label lblPCClock;
        private System.Windows.Forms.Label lblGCClock;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMessage;
        private System.Windows.Forms.FlowLayoutPanel pnlNPDs;
        private System.Windows.Forms.Button btnFrontNPDOffset;
        private System.Windows.Forms.Button btnBackNPDOffset;
        private System.Windows.Forms.TextBox txtNPDResponse;
        private System.Windows.Forms.Button btnPrintCalibReport;
        private System.Windows.Forms.GroupBox grpHyrdogenSensor;
        private System.Windows.Forms.CheckBox chkAutoCalibration;
        private System.Windows.Forms.Label lblBottleExpDate;
        private System.Windows.Forms.Label lblBottleLotNumber;
        private System.Windows.Forms.TextBox txtBottleExpDate;
        private System.Windows.Forms.TextBox txtBottleLotNumber;
        private System.Windows.Forms.Button btnSetHydrogenSensorInfo;
        private System.Windows.Forms.Button btnCalibrateHydrogenSensor;
    }
}

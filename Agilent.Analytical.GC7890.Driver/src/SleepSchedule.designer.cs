using System.Windows.Forms;
using System;
namespace Agilent.Analytical.GC7890.Driver
{
    public partial class SleepSchedule : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SleepSchedule));
            this.pnlSleep = new System.Windows.Forms.Panel();
            this.lblInstrumentSchedule = new System.Windows.Forms.Label();
            this.flowSchedule = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSleepQuestion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSyncClocks = new System.Windows.Forms.Button();
            this.cmbPowerMode = new System.Windows.Forms.ComboBox();
            this.grpWeekdays = new System.Windows.Forms.GroupBox();
            this.grpWeekend = new System.Windows.Forms.GroupBox();
            this.pnlMethodSelection = new System.Windows.Forms.Panel();
            this.btnConditioningEdit = new System.Windows.Forms.Button();
            this.chkConditioningRun = new System.Windows.Forms.CheckBox();
            this.chkLastBeforeSleep = new System.Windows.Forms.CheckBox();
            this.btnSleepEdit = new System.Windows.Forms.Button();
            this.btnWakeEdit = new System.Windows.Forms.Button();
            this.lblSleepMethod = new System.Windows.Forms.Label();
            this.lblWakeMethod = new System.Windows.Forms.Label();
            this.tlpInfo = new System.Windows.Forms.ToolTip(this.components);
            this.powerOptionTable1 = new Agilent.Analytical.GC7890.Driver.PowerOptionTable();
            this.powerOption1 = new Agilent.Analytical.GC7890.Driver.PowerOption();
            this.powerOption2 = new Agilent.Analytical.GC7890.Driver.PowerOption();
            this.pnlSleep.SuspendLayout();
            this.flowSchedule.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpWeekdays.SuspendLayout();
            this.grpWeekend.SuspendLayout();
            this.pnlMethodSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSleep
            // 
            resources.ApplyResources(this.pnlSleep, "pnlSleep");
            this.pnlSleep.Controls.Add(this.flowSchedule);
            this.pnlSleep.Name = "pnlSleep";
            // 
            // lblInstrumentSchedule
            // 
            resources.ApplyResources(this.lblInstrumentSchedule, "lblInstrumentSchedule");
            this.lblInstrumentSchedule.Name = "lblInstrumentSchedule";
            // 
            // flowSchedule
            // 
            resources.ApplyResources(this.flowSchedule, "flowSchedule");
            this.flowSchedule.Controls.Add(this.lblInstrumentSchedule);
            this.flowSchedule.Controls.Add(this.lblSleepQuestion);
            this.flowSchedule.Controls.Add(this.panel1);
            this.flowSchedule.Controls.Add(this.powerOptionTable1);
            this.flowSchedule.Controls.Add(this.grpWeekdays);
            this.flowSchedule.Controls.Add(this.grpWeekend);
            this.flowSchedule.Controls.Add(this.pnlMethodSelection);
            this.flowSchedule.Name = "flowSchedule";
            // 
            // lblSleepQuestion
            // 
            resources.ApplyResources(this.lblSleepQuestion, "lblSleepQuestion");
            this.lblSleepQuestion.Name = "lblSleepQuestion";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSyncClocks);
            this.panel1.Controls.Add(this.cmbPowerMode);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSyncClocks
            // 
            resources.ApplyResources(this.btnSyncClocks, "btnSyncClocks");
            this.btnSyncClocks.Name = "btnSyncClocks";
            this.tlpInfo.SetToolTip(this.btnSyncClocks, resources.GetString("btnSyncClocks.ToolTip"));
            this.btnSyncClocks.UseVisualStyleBackColor = true;
            this.btnSyncClocks.Click += new System.EventHandler(this.btnSyncClocks_Click);
            // 
            // cmbPowerMode
            // 
            this.cmbPowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerMode.FormattingEnabled = true;
            this.cmbPowerMode.Items.AddRange(new object[] {
            resources.GetString("cmbPowerMode.Items"),
            resources.GetString("cmbPowerMode.Items1"),
            resources.GetString("cmbPowerMode.Items2")});
            resources.ApplyResources(this.cmbPowerMode, "cmbPowerMode");
            this.cmbPowerMode.Name = "cmbPowerMode";
            // 
            // grpWeekdays
            // 
            this.grpWeekdays.Controls.Add(this.powerOption1);
            resources.ApplyResources(this.grpWeekdays, "grpWeekdays");
            this.grpWeekdays.Name = "grpWeekdays";
            this.grpWeekdays.TabStop = false;
            // 
            // grpWeekend
            // 
            this.grpWeekend.Controls.Add(this.powerOption2);
            resources.ApplyResources(this.grpWeekend, "grpWeekend");
            this.grpWeekend.Name = "grpWeekend";
            this.grpWeekend.TabStop = false;
            // 
            // pnlMethodSelection
            // 
            this.pnlMethodSelection.Controls.Add(this.btnConditioningEdit);
            this.pnlMethodSelection.Controls.Add(this.chkConditioningRun);
            this.pnlMethodSelection.Controls.Add(this.chkLastBeforeSleep);
            this.pnlMethodSelection.Controls.Add(this.btnSleepEdit);
            this.pnlMethodSelection.Controls.Add(this.btnWakeEdit);
            this.pnlMethodSelection.Controls.Add(this.lblSleepMethod);
            this.pnlMethodSelection.Controls.Add(this.lblWakeMethod);
            resources.ApplyResources(this.pnlMethodSelection, "pnlMethodSelection");
            this.pnlMethodSelection.Name = "pnlMethodSelection";
            // 
            // btnConditioningEdit
            // 
            resources.ApplyResources(this.btnConditioningEdit, "btnConditioningEdit");
            this.btnConditioningEdit.Name = "btnConditioningEdit";
            this.btnConditioningEdit.UseVisualStyleBackColor = true;
            this.btnConditioningEdit.Click += new System.EventHandler(this.btnConditioningEdit_Click);
            // 
            // chkConditioningRun
            // 
            resources.ApplyResources(this.chkConditioningRun, "chkConditioningRun");
            this.chkConditioningRun.Name = "chkConditioningRun";
            this.chkConditioningRun.UseVisualStyleBackColor = true;
            this.chkConditioningRun.CheckedChanged += new System.EventHandler(this.chkConditioningRun_CheckedChanged);
            // 
            // chkLastBeforeSleep
            // 
            resources.ApplyResources(this.chkLastBeforeSleep, "chkLastBeforeSleep");
            this.chkLastBeforeSleep.Name = "chkLastBeforeSleep";
            this.chkLastBeforeSleep.UseVisualStyleBackColor = true;
            // 
            // btnSleepEdit
            // 
            resources.ApplyResources(this.btnSleepEdit, "btnSleepEdit");
            this.btnSleepEdit.Name = "btnSleepEdit";
            this.btnSleepEdit.UseVisualStyleBackColor = true;
            this.btnSleepEdit.Click += new System.EventHandler(this.btnSleepEdit_Click);
            // 
            // btnWakeEdit
            // 
            resources.ApplyResources(this.btnWakeEdit, "btnWakeEdit");
            this.btnWakeEdit.Name = "btnWakeEdit";
            this.btnWakeEdit.UseVisualStyleBackColor = true;
            this.btnWakeEdit.Click += new System.EventHandler(this.btnWakeEdit_Click);
            // 
            // lblSleepMethod
            // 
            resources.ApplyResources(this.lblSleepMethod, "lblSleepMethod");
            this.lblSleepMethod.Name = "lblSleepMethod";
            // 
            // lblWakeMethod
            // 
            resources.ApplyResources(this.lblWakeMethod, "lblWakeMethod");
            this.lblWakeMethod.Name = "lblWakeMethod";
            // 
            // powerOptionTable1
            // 
            this.powerOptionTable1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.powerOptionTable1, "powerOptionTable1");
            this.powerOptionTable1.Name = "powerOptionTable1";
            this.powerOptionTable1.Schedule = new Agilent.Analytical.GC7890.GCModel.PowerOptionDay[0];
            // 
            // powerOption1
            // 
            this.powerOption1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.powerOption1, "powerOption1");
            this.powerOption1.Name = "powerOption1";
            this.powerOption1.Sleep = System.TimeSpan.Parse("11:40:00");
            this.powerOption1.Wake = System.TimeSpan.Parse("11:40:00");
            // 
            // powerOption2
            // 
            this.powerOption2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.powerOption2, "powerOption2");
            this.powerOption2.Name = "powerOption2";
            this.powerOption2.Sleep = System.TimeSpan.Parse("11:40:00");
            this.powerOption2.Wake = System.TimeSpan.Parse("11:40:00");
            // 
            // SleepSchedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSleep);
            this.Name = "SleepSchedule";
            this.pnlSleep.ResumeLayout(false);
            this.pnlSleep.PerformLayout();
            this.flowSchedule.ResumeLayout(false);
            this.flowSchedule.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grpWeekdays.ResumeLayout(false);
            this.grpWeekend.ResumeLayout(false);
            this.pnlMethodSelection.ResumeLayout(false);
            this.pnlMethodSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlSleep;
        private System.Windows.Forms.FlowLayoutPanel flowSchedule;
        private System.Windows.Forms.Label lblSleepQuestion;
        private PowerOptionTable powerOptionTable1;
        private System.Windows.Forms.GroupBox grpWeekdays;
        private PowerOption powerOption1;
        private System.Windows.Forms.GroupBox grpWeekend;
        private PowerOption powerOption2;
        private System.Windows.Forms.Panel pnlMethodSelection;
        private System.Windows.Forms.CheckBox chkLastBeforeSleep;
        private System.Windows.Forms.Button btnSleepEdit;
        private System.Windows.Forms.Button btnWakeEdit;
        private System.Windows.Forms.Label lblSleepMethod;
        private System.Windows.Forms.Label lblWakeMethod;
        private System.Windows.Forms.Button btnConditioningEdit;
        private System.Windows.Forms.CheckBox chkConditioningRun;
        private Label lblInstrumentSchedule;
        private Panel panel1;
        private Button btnSyncClocks;
        private ComboBox cmbPowerMode;
        private ToolTip tlpInfo;
    }
}

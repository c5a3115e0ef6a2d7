/*
 * A user control with two time-only pickers, one for the resume time and one for the suspend time,
 * each with a picture and a label. Their texts, layout and tooltips come from the control's
 * resources. Wake and Sleep read and write the pickers as times of day, keeping hours and minutes
 * only.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Agilent.Analytical.GC7890.Driver
{
    public class PowerOption : System.Windows.Forms.UserControl
    {
        #region Variables
            /// <summary> 
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.PictureBox pbStart;
            private System.Windows.Forms.PictureBox pbEnd;
            private System.Windows.Forms.DateTimePicker dtResumeTime;
            private System.Windows.Forms.DateTimePicker dtSuspendTime;
            private System.Windows.Forms.Label lblSleepTime;
            private System.Windows.Forms.Label lblResumeTime;
            private System.Windows.Forms.ToolTip ttDetails;
        #endregion Variables

        #region Constructor & Destructor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerOption));
            this.pbStart = new System.Windows.Forms.PictureBox();
            this.pbEnd = new System.Windows.Forms.PictureBox();
            this.dtResumeTime = new System.Windows.Forms.DateTimePicker();
            this.dtSuspendTime = new System.Windows.Forms.DateTimePicker();
            this.lblSleepTime = new System.Windows.Forms.Label();
            this.lblResumeTime = new System.Windows.Forms.Label();
            this.ttDetails = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // pbStart
            // 
            this.pbStart.Image = i18N.sun;
            resources.ApplyResources(this.pbStart, "pbStart");
            this.pbStart.Name = "pbStart";
            this.pbStart.TabStop = false;
            this.ttDetails.SetToolTip(this.pbStart, resources.GetString("pbStart.ToolTip"));
            // 
            // pbEnd
            // 
            this.pbEnd.Image = i18N.moon;
            resources.ApplyResources(this.pbEnd, "pbEnd");
            this.pbEnd.Name = "pbEnd";
            this.pbEnd.TabStop = false;
            this.ttDetails.SetToolTip(this.pbEnd, resources.GetString("pbEnd.ToolTip"));
            // 
            // dtResumeTime
            // 
            resources.ApplyResources(this.dtResumeTime, "dtResumeTime");
            this.dtResumeTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtResumeTime.Name = "dtResumeTime";
            this.dtResumeTime.ShowUpDown = true;
            // 
            // dtSuspendTime
            // 
            resources.ApplyResources(this.dtSuspendTime, "dtSuspendTime");
            this.dtSuspendTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSuspendTime.Name = "dtSuspendTime";
            this.dtSuspendTime.ShowUpDown = true;
            // 
            // lblSleepTime
            // 
            resources.ApplyResources(this.lblSleepTime, "lblSleepTime");
            this.lblSleepTime.Name = "lblSleepTime";
            this.ttDetails.SetToolTip(this.lblSleepTime, resources.GetString("lblSleepTime.ToolTip"));
            // 
            // lblResumeTime
            // 
            resources.ApplyResources(this.lblResumeTime, "lblResumeTime");
            this.lblResumeTime.Name = "lblResumeTime";
            this.ttDetails.SetToolTip(this.lblResumeTime, resources.GetString("lblResumeTime.ToolTip"));

            // 
            // PowerOption
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblResumeTime);
            this.Controls.Add(this.lblSleepTime);
            this.Controls.Add(this.dtResumeTime);
            this.Controls.Add(this.dtSuspendTime);
            this.Controls.Add(this.pbEnd);
            this.Controls.Add(this.pbStart);
            this.Name = "PowerOption";
            ((System.ComponentModel.ISupportInitialize)(this.pbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
            #endregion Component Designer generated code
        #endregion Constructor & Destructor
        #region Ctor

            public PowerOption()
            {
                InitializeComponent();
                // Set after InitializeComponent, which makes the format Custom, so both pickers
                // show the short time pattern of the current UI culture.
                dtResumeTime.CustomFormat = dtSuspendTime.CustomFormat = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern;
            }
        #endregion Ctor
        #region Properties

            public TimeSpan Wake
            {
                get { return dtResumeTime.Value.TimeOfDay; }
                // The date part is today and seconds are dropped: a TimeSpan of 1.07:30:45 gives
                // Hours 7 and Minutes 30, so the picker shows 07:30:00 and Wake later returns
                // 07:30:00; the day count is lost.
                set { dtResumeTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, value.Hours, value.Minutes, 0); }
            }

            public TimeSpan Sleep
            {
                get { return dtSuspendTime.Value.TimeOfDay; }
                set { dtSuspendTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, value.Hours, value.Minutes, 0); }
            }

        #endregion Properties
    }
}

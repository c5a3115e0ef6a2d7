namespace Agilent.Analytical.Als.SamplingDiagram
{
    partial class StandAloneTurretUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandAloneTurretUI));
            this.turretPic = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vial16 = new Vial();
            this.vial15 = new Vial();
            this.vial14 = new Vial();
            this.vial13 = new Vial();
            this.vial12 = new Vial();
            this.vial11 = new Vial();
            this.vial10 = new Vial();
            this.vial9 = new Vial();
            this.vial8 = new Vial();
            this.vial7 = new Vial();
            this.vial6 = new Vial();
            this.vial5 = new Vial();
            this.vial4 = new Vial();
            this.vial3 = new Vial();
            this.vial2 = new Vial();
            this.vial1 = new Vial();
            ((System.ComponentModel.ISupportInitialize)(this.turretPic)).BeginInit();
            this.SuspendLayout();
            // 
            // turretPic
            // 
            this.turretPic.Image = ((System.Drawing.Image)(resources.GetObject("turretPic.Image")));
            this.turretPic.Location = new System.Drawing.Point(7, 6);
            this.turretPic.Name = "turretPic";
            this.turretPic.Size = new System.Drawing.Size(100, 100);
            this.turretPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.turretPic.TabIndex = 0;
            this.turretPic.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "TBD";
            // 
            // vial16
            // 
            this.vial16.BackColor = System.Drawing.Color.White;
            this.vial16.Description = null;
            this.vial16.ForeColor = System.Drawing.Color.Black;
            this.vial16.Location = new System.Drawing.Point(22, 21);
            this.vial16.Name = "vial16";
            this.vial16.Size = new System.Drawing.Size(13, 13);
            this.vial16.TabIndex = 18;
            // 
            // vial15
            // 
            this.vial15.BackColor = System.Drawing.Color.White;
            this.vial15.Description = null;
            this.vial15.ForeColor = System.Drawing.Color.Black;
            this.vial15.Location = new System.Drawing.Point(15, 30);
            this.vial15.Name = "vial15";
            this.vial15.Size = new System.Drawing.Size(13, 13);
            this.vial15.TabIndex = 17;
            // 
            // vial14
            // 
            this.vial14.BackColor = System.Drawing.Color.White;
            this.vial14.Description = null;
            this.vial14.ForeColor = System.Drawing.Color.Black;
            this.vial14.Location = new System.Drawing.Point(11, 41);
            this.vial14.Name = "vial14";
            this.vial14.Size = new System.Drawing.Size(13, 13);
            this.vial14.TabIndex = 16;
            // 
            // vial13
            // 
            this.vial13.BackColor = System.Drawing.Color.White;
            this.vial13.Description = null;
            this.vial13.ForeColor = System.Drawing.Color.Black;
            this.vial13.Location = new System.Drawing.Point(10, 52);
            this.vial13.Name = "vial13";
            this.vial13.Size = new System.Drawing.Size(13, 13);
            this.vial13.TabIndex = 15;
            // 
            // vial12
            // 
            this.vial12.BackColor = System.Drawing.Color.White;
            this.vial12.Description = null;
            this.vial12.ForeColor = System.Drawing.Color.Black;
            this.vial12.Location = new System.Drawing.Point(12, 64);
            this.vial12.Name = "vial12";
            this.vial12.Size = new System.Drawing.Size(13, 13);
            this.vial12.TabIndex = 14;
            // 
            // vial11
            // 
            this.vial11.BackColor = System.Drawing.Color.White;
            this.vial11.Description = null;
            this.vial11.ForeColor = System.Drawing.Color.Black;
            this.vial11.Location = new System.Drawing.Point(19, 75);
            this.vial11.Name = "vial11";
            this.vial11.Size = new System.Drawing.Size(13, 13);
            this.vial11.TabIndex = 13;
            // 
            // vial10
            // 
            this.vial10.BackColor = System.Drawing.Color.White;
            this.vial10.Description = null;
            this.vial10.ForeColor = System.Drawing.Color.Black;
            this.vial10.Location = new System.Drawing.Point(27, 82);
            this.vial10.Name = "vial10";
            this.vial10.Size = new System.Drawing.Size(13, 13);
            this.vial10.TabIndex = 12;
            // 
            // vial9
            // 
            this.vial9.BackColor = System.Drawing.Color.White;
            this.vial9.Description = null;
            this.vial9.ForeColor = System.Drawing.Color.Black;
            this.vial9.Location = new System.Drawing.Point(36, 88);
            this.vial9.Name = "vial9";
            this.vial9.Size = new System.Drawing.Size(13, 13);
            this.vial9.TabIndex = 11;
            // 
            // vial8
            // 
            this.vial8.BackColor = System.Drawing.Color.White;
            this.vial8.Description = null;
            this.vial8.ForeColor = System.Drawing.Color.Black;
            this.vial8.Location = new System.Drawing.Point(48, 90);
            this.vial8.Name = "vial8";
            this.vial8.Size = new System.Drawing.Size(13, 13);
            this.vial8.TabIndex = 10;
            // 
            // vial7
            // 
            this.vial7.BackColor = System.Drawing.Color.White;
            this.vial7.Description = null;
            this.vial7.ForeColor = System.Drawing.Color.Black;
            this.vial7.Location = new System.Drawing.Point(59, 89);
            this.vial7.Name = "vial7";
            this.vial7.Size = new System.Drawing.Size(13, 13);
            this.vial7.TabIndex = 9;
            // 
            // vial6
            // 
            this.vial6.BackColor = System.Drawing.Color.White;
            this.vial6.Description = null;
            this.vial6.ForeColor = System.Drawing.Color.Black;
            this.vial6.Location = new System.Drawing.Point(70, 85);
            this.vial6.Name = "vial6";
            this.vial6.Size = new System.Drawing.Size(13, 13);
            this.vial6.TabIndex = 8;
            // 
            // vial5
            // 
            this.vial5.BackColor = System.Drawing.Color.White;
            this.vial5.Description = null;
            this.vial5.ForeColor = System.Drawing.Color.Black;
            this.vial5.Location = new System.Drawing.Point(79, 79);
            this.vial5.Name = "vial5";
            this.vial5.Size = new System.Drawing.Size(13, 13);
            this.vial5.TabIndex = 7;
            // 
            // vial4
            // 
            this.vial4.BackColor = System.Drawing.Color.White;
            this.vial4.Description = null;
            this.vial4.ForeColor = System.Drawing.Color.Black;
            this.vial4.Location = new System.Drawing.Point(87, 70);
            this.vial4.Name = "vial4";
            this.vial4.Size = new System.Drawing.Size(13, 13);
            this.vial4.TabIndex = 6;
            // 
            // vial3
            // 
            this.vial3.BackColor = System.Drawing.Color.White;
            this.vial3.Description = null;
            this.vial3.ForeColor = System.Drawing.Color.Black;
            this.vial3.Location = new System.Drawing.Point(91, 59);
            this.vial3.Name = "vial3";
            this.vial3.Size = new System.Drawing.Size(13, 13);
            this.vial3.TabIndex = 5;
            // 
            // vial2
            // 
            this.vial2.BackColor = System.Drawing.Color.White;
            this.vial2.Description = null;
            this.vial2.ForeColor = System.Drawing.Color.Black;
            this.vial2.Location = new System.Drawing.Point(92, 46);
            this.vial2.Name = "vial2";
            this.vial2.Size = new System.Drawing.Size(13, 13);
            this.vial2.TabIndex = 4;
            // 
            // vial1
            // 
            this.vial1.BackColor = System.Drawing.Color.White;
            this.vial1.Description = null;
            this.vial1.ForeColor = System.Drawing.Color.Black;
            this.vial1.Location = new System.Drawing.Point(90, 35);
            this.vial1.Name = "vial1";
            this.vial1.Size = new System.Drawing.Size(13, 13);
            this.vial1.TabIndex = 3;
            // 
            // StandAloneTurretUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.vial16);
            this.Controls.Add(this.vial15);
            this.Controls.Add(this.vial14);
            this.Controls.Add(this.vial13);
            this.Controls.Add(this.vial12);
            this.Controls.Add(this.vial11);
            this.Controls.Add(this.vial10);
            this.Controls.Add(this.vial9);
            this.Controls.Add(this.vial8);
            this.Controls.Add(this.vial7);
            this.Controls.Add(this.vial6);
            this.Controls.Add(this.vial5);
            this.Controls.Add(this.vial4);
            this.Controls.Add(this.vial3);
            this.Controls.Add(this.vial2);
            this.Controls.Add(this.vial1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.turretPic);
            this.Name = "StandAloneTurretUI";
            this.Size = new System.Drawing.Size(113, 113);
            this.Load += new System.EventHandler(this.StandAloneTurretUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.turretPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox turretPic;
        private System.Windows.Forms.Label label1;
        private Vial vial1;
        private Vial vial2;
        private Vial vial3;
        private Vial vial4;
        private Vial vial5;
        private Vial vial6;
        private Vial vial7;
        private Vial vial8;
        private Vial vial9;
        private Vial vial10;
        private Vial vial11;
        private Vial vial12;
        private Vial vial13;
        private Vial vial14;
        private Vial vial15;
        private Vial vial16;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    }
}

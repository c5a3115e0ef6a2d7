namespace Agilent.Analytical.Als.SamplingDiagram
{
    partial class TransferTurretUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferTurretUI));
            this.turretPic1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.vial3 = new Vial();
            this.vial2 = new Vial();
            this.vial1 = new Vial();
            ((System.ComponentModel.ISupportInitialize)(this.turretPic1)).BeginInit();
            this.SuspendLayout();
            // 
            // turretPic1
            // 
            this.turretPic1.Image = ((System.Drawing.Image)(resources.GetObject("turretPic1.Image")));
            this.turretPic1.Location = new System.Drawing.Point(7, 7);
            this.turretPic1.Name = "turretPic1";
            this.turretPic1.Size = new System.Drawing.Size(100, 100);
            this.turretPic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.turretPic1.TabIndex = 0;
            this.turretPic1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "TBD";
            // 
            // vial3
            // 
            this.vial3.BackColor = System.Drawing.Color.White;
            this.vial3.Description = null;
            this.vial3.ForeColor = System.Drawing.Color.Black;
            this.vial3.Location = new System.Drawing.Point(86, 67);
            this.vial3.Name = "vial3";
            this.vial3.Size = new System.Drawing.Size(14, 14);
            this.vial3.TabIndex = 4;
            // 
            // vial2
            // 
            this.vial2.BackColor = System.Drawing.Color.White;
            this.vial2.Description = null;
            this.vial2.ForeColor = System.Drawing.Color.Black;
            this.vial2.Location = new System.Drawing.Point(91, 52);
            this.vial2.Name = "vial2";
            this.vial2.Size = new System.Drawing.Size(14, 14);
            this.vial2.TabIndex = 3;
            // 
            // vial1
            // 
            this.vial1.BackColor = System.Drawing.Color.DarkGray;
            this.vial1.Description = null;
            this.vial1.ForeColor = System.Drawing.Color.Black;
            this.vial1.Location = new System.Drawing.Point(89, 37);
            this.vial1.Name = "vial1";
            this.vial1.Size = new System.Drawing.Size(14, 14);
            this.vial1.TabIndex = 2;
            // 
            // TransferTurretUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.vial3);
            this.Controls.Add(this.vial2);
            this.Controls.Add(this.vial1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.turretPic1);
            this.Name = "TransferTurretUI";
            this.Size = new System.Drawing.Size(113, 113);
            this.Load += new System.EventHandler(this.TransferTurretUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.turretPic1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox turretPic1;
        private System.Windows.Forms.Label label1;
        private Vial vial1;
        private Vial vial2;
        private Vial vial3;
    }
}

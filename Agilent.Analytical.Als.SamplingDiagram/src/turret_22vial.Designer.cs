namespace Agilent.Analytical.Als.SamplingDiagram
{
    partial class turret_22vial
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
            this.vial15 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial2 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial3 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial4 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial5 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial6 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial7 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial8 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial9 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial10 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial11 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial12 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial13 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial14 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial1 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial16 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial17 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial18 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial19 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial20 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial21 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial22 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.txtTurretName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // vial15
            // 
            this.vial15.AutoSize = true;
            this.vial15.BackColor = System.Drawing.Color.Transparent;
            this.vial15.Description = null;
            this.vial15.ForeColor = System.Drawing.Color.Black;
            this.vial15.Location = new System.Drawing.Point(4, 61);
            this.vial15.MaximumSize = new System.Drawing.Size(15, 15);
            this.vial15.MinimumSize = new System.Drawing.Size(15, 15);
            this.vial15.Name = "vial15";
            this.vial15.Size = new System.Drawing.Size(15, 15);
            this.vial15.TabIndex = 15;
            this.vial15.Text = "vial15";
            // 
            // vial2
            // 
            this.vial2.AutoSize = true;
            this.vial2.BackColor = System.Drawing.Color.Transparent;
            this.vial2.Description = null;
            this.vial2.ForeColor = System.Drawing.Color.Black;
            this.vial2.Location = new System.Drawing.Point(110, 48);
            this.vial2.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial2.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial2.Name = "vial2";
            this.vial2.Size = new System.Drawing.Size(14, 14);
            this.vial2.TabIndex = 2;
            this.vial2.Text = "vial2";
            // 
            // vial3
            // 
            this.vial3.AutoSize = true;
            this.vial3.BackColor = System.Drawing.Color.Transparent;
            this.vial3.Description = null;
            this.vial3.ForeColor = System.Drawing.Color.Black;
            this.vial3.Location = new System.Drawing.Point(112, 61);
            this.vial3.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial3.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial3.Name = "vial3";
            this.vial3.Size = new System.Drawing.Size(14, 14);
            this.vial3.TabIndex = 3;
            this.vial3.Text = "vial3";
            // 
            // vial4
            // 
            this.vial4.AutoSize = true;
            this.vial4.BackColor = System.Drawing.Color.Transparent;
            this.vial4.Description = null;
            this.vial4.ForeColor = System.Drawing.Color.Black;
            this.vial4.Location = new System.Drawing.Point(109, 74);
            this.vial4.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial4.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial4.Name = "vial4";
            this.vial4.Size = new System.Drawing.Size(14, 14);
            this.vial4.TabIndex = 4;
            this.vial4.Text = "vial4";
            // 
            // vial5
            // 
            this.vial5.AutoSize = true;
            this.vial5.BackColor = System.Drawing.Color.Transparent;
            this.vial5.Description = null;
            this.vial5.ForeColor = System.Drawing.Color.Black;
            this.vial5.Location = new System.Drawing.Point(103, 85);
            this.vial5.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial5.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial5.Name = "vial5";
            this.vial5.Size = new System.Drawing.Size(14, 14);
            this.vial5.TabIndex = 5;
            this.vial5.Text = "vial5";
            // 
            // vial6
            // 
            this.vial6.AutoSize = true;
            this.vial6.BackColor = System.Drawing.Color.Transparent;
            this.vial6.Description = null;
            this.vial6.ForeColor = System.Drawing.Color.Black;
            this.vial6.Location = new System.Drawing.Point(93, 96);
            this.vial6.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial6.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial6.Name = "vial6";
            this.vial6.Size = new System.Drawing.Size(14, 14);
            this.vial6.TabIndex = 6;
            this.vial6.Text = "vial6";
            // 
            // vial7
            // 
            this.vial7.AutoSize = true;
            this.vial7.BackColor = System.Drawing.Color.Transparent;
            this.vial7.Description = null;
            this.vial7.ForeColor = System.Drawing.Color.Black;
            this.vial7.Location = new System.Drawing.Point(83, 104);
            this.vial7.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial7.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial7.Name = "vial7";
            this.vial7.Size = new System.Drawing.Size(14, 14);
            this.vial7.TabIndex = 7;
            this.vial7.Text = "vial7";
            // 
            // vial8
            // 
            this.vial8.AutoSize = true;
            this.vial8.BackColor = System.Drawing.Color.Transparent;
            this.vial8.Description = null;
            this.vial8.ForeColor = System.Drawing.Color.Black;
            this.vial8.Location = new System.Drawing.Point(70, 109);
            this.vial8.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial8.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial8.Name = "vial8";
            this.vial8.Size = new System.Drawing.Size(14, 14);
            this.vial8.TabIndex = 8;
            this.vial8.Text = "vial8";
            // 
            // vial9
            // 
            this.vial9.AutoSize = true;
            this.vial9.BackColor = System.Drawing.Color.Transparent;
            this.vial9.Description = null;
            this.vial9.ForeColor = System.Drawing.Color.Black;
            this.vial9.Location = new System.Drawing.Point(56, 110);
            this.vial9.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial9.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial9.Name = "vial9";
            this.vial9.Size = new System.Drawing.Size(14, 14);
            this.vial9.TabIndex = 9;
            this.vial9.Text = "vial9";
            // 
            // vial10
            // 
            this.vial10.AutoSize = true;
            this.vial10.BackColor = System.Drawing.Color.Transparent;
            this.vial10.Description = null;
            this.vial10.ForeColor = System.Drawing.Color.Black;
            this.vial10.Location = new System.Drawing.Point(43, 108);
            this.vial10.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial10.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial10.Name = "vial10";
            this.vial10.Size = new System.Drawing.Size(14, 14);
            this.vial10.TabIndex = 10;
            this.vial10.Text = "vial10";
            // 
            // vial11
            // 
            this.vial11.AutoSize = true;
            this.vial11.BackColor = System.Drawing.Color.Transparent;
            this.vial11.Description = null;
            this.vial11.ForeColor = System.Drawing.Color.Black;
            this.vial11.Location = new System.Drawing.Point(31, 103);
            this.vial11.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial11.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial11.Name = "vial11";
            this.vial11.Size = new System.Drawing.Size(14, 14);
            this.vial11.TabIndex = 11;
            this.vial11.Text = "vial11";
            // 
            // vial12
            // 
            this.vial12.AutoSize = true;
            this.vial12.BackColor = System.Drawing.Color.Transparent;
            this.vial12.Description = null;
            this.vial12.ForeColor = System.Drawing.Color.Black;
            this.vial12.Location = new System.Drawing.Point(21, 96);
            this.vial12.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial12.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial12.Name = "vial12";
            this.vial12.Size = new System.Drawing.Size(14, 14);
            this.vial12.TabIndex = 12;
            this.vial12.Text = "vial12";
            // 
            // vial13
            // 
            this.vial13.AutoSize = true;
            this.vial13.BackColor = System.Drawing.Color.Transparent;
            this.vial13.Description = null;
            this.vial13.ForeColor = System.Drawing.Color.Black;
            this.vial13.Location = new System.Drawing.Point(12, 86);
            this.vial13.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial13.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial13.Name = "vial13";
            this.vial13.Size = new System.Drawing.Size(14, 14);
            this.vial13.TabIndex = 13;
            this.vial13.Text = "vial13";
            // 
            // vial14
            // 
            this.vial14.AutoSize = true;
            this.vial14.BackColor = System.Drawing.Color.Transparent;
            this.vial14.Description = null;
            this.vial14.ForeColor = System.Drawing.Color.Black;
            this.vial14.Location = new System.Drawing.Point(7, 75);
            this.vial14.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial14.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial14.Name = "vial14";
            this.vial14.Size = new System.Drawing.Size(14, 14);
            this.vial14.TabIndex = 14;
            this.vial14.Text = "vial14";
            // 
            // vial1
            // 
            this.vial1.AutoSize = true;
            this.vial1.BackColor = System.Drawing.Color.Transparent;
            this.vial1.Description = null;
            this.vial1.ForeColor = System.Drawing.Color.Black;
            this.vial1.Location = new System.Drawing.Point(107, 35);
            this.vial1.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial1.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial1.Name = "vial1";
            this.vial1.Size = new System.Drawing.Size(14, 14);
            this.vial1.TabIndex = 1;
            this.vial1.Text = "vial1";
            // 
            // vial16
            // 
            this.vial16.AutoSize = true;
            this.vial16.BackColor = System.Drawing.Color.Transparent;
            this.vial16.Description = null;
            this.vial16.ForeColor = System.Drawing.Color.Black;
            this.vial16.Location = new System.Drawing.Point(4, 49);
            this.vial16.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial16.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial16.Name = "vial16";
            this.vial16.Size = new System.Drawing.Size(14, 14);
            this.vial16.TabIndex = 16;
            this.vial16.Text = "vial16";
            // 
            // vial17
            // 
            this.vial17.AutoSize = true;
            this.vial17.BackColor = System.Drawing.Color.Transparent;
            this.vial17.Description = null;
            this.vial17.ForeColor = System.Drawing.Color.Black;
            this.vial17.Location = new System.Drawing.Point(7, 36);
            this.vial17.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial17.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial17.Name = "vial17";
            this.vial17.Size = new System.Drawing.Size(14, 14);
            this.vial17.TabIndex = 17;
            this.vial17.Text = "vial17";
            // 
            // vial18
            // 
            this.vial18.AutoSize = true;
            this.vial18.BackColor = System.Drawing.Color.Transparent;
            this.vial18.Description = null;
            this.vial18.ForeColor = System.Drawing.Color.Black;
            this.vial18.Location = new System.Drawing.Point(13, 26);
            this.vial18.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial18.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial18.Name = "vial18";
            this.vial18.Size = new System.Drawing.Size(14, 14);
            this.vial18.TabIndex = 18;
            this.vial18.Text = "vial18";
            // 
            // vial19
            // 
            this.vial19.AutoSize = true;
            this.vial19.BackColor = System.Drawing.Color.Transparent;
            this.vial19.Description = null;
            this.vial19.ForeColor = System.Drawing.Color.Black;
            this.vial19.Location = new System.Drawing.Point(23, 17);
            this.vial19.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial19.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial19.Name = "vial19";
            this.vial19.Size = new System.Drawing.Size(14, 14);
            this.vial19.TabIndex = 19;
            this.vial19.Text = "vial19";
            // 
            // vial20
            // 
            this.vial20.AutoSize = true;
            this.vial20.BackColor = System.Drawing.Color.Transparent;
            this.vial20.Description = null;
            this.vial20.ForeColor = System.Drawing.Color.Black;
            this.vial20.Location = new System.Drawing.Point(33, 9);
            this.vial20.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial20.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial20.Name = "vial20";
            this.vial20.Size = new System.Drawing.Size(14, 14);
            this.vial20.TabIndex = 20;
            this.vial20.Text = "vial20";
            // 
            // vial21
            // 
            this.vial21.AutoSize = true;
            this.vial21.BackColor = System.Drawing.Color.Transparent;
            this.vial21.Description = null;
            this.vial21.ForeColor = System.Drawing.Color.Black;
            this.vial21.Location = new System.Drawing.Point(47, 5);
            this.vial21.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial21.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial21.Name = "vial21";
            this.vial21.Size = new System.Drawing.Size(14, 14);
            this.vial21.TabIndex = 21;
            this.vial21.Text = "vial21";
            // 
            // vial22
            // 
            this.vial22.AutoSize = true;
            this.vial22.BackColor = System.Drawing.Color.Transparent;
            this.vial22.Description = null;
            this.vial22.ForeColor = System.Drawing.Color.Black;
            this.vial22.Location = new System.Drawing.Point(61, 4);
            this.vial22.MaximumSize = new System.Drawing.Size(14, 14);
            this.vial22.MinimumSize = new System.Drawing.Size(14, 14);
            this.vial22.Name = "vial22";
            this.vial22.Size = new System.Drawing.Size(14, 14);
            this.vial22.TabIndex = 22;
            this.vial22.Text = "vial22";
            // 
            // txtTurretName
            // 
            this.txtTurretName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTurretName.AutoSize = true;
            this.txtTurretName.Location = new System.Drawing.Point(50, 58);
            this.txtTurretName.Name = "txtTurretName";
            this.txtTurretName.Size = new System.Drawing.Size(0, 13);
            this.txtTurretName.TabIndex = 23;
            // 
            // turret_22vial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTurretName);
            this.Controls.Add(this.vial22);
            this.Controls.Add(this.vial21);
            this.Controls.Add(this.vial20);
            this.Controls.Add(this.vial19);
            this.Controls.Add(this.vial18);
            this.Controls.Add(this.vial17);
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
            this.Name = "turret_22vial";
            this.Load += new System.EventHandler(this.turret_22vial_Load);
            this.Controls.SetChildIndex(this.vial1, 0);
            this.Controls.SetChildIndex(this.vial2, 0);
            this.Controls.SetChildIndex(this.vial3, 0);
            this.Controls.SetChildIndex(this.vial4, 0);
            this.Controls.SetChildIndex(this.vial5, 0);
            this.Controls.SetChildIndex(this.vial6, 0);
            this.Controls.SetChildIndex(this.vial7, 0);
            this.Controls.SetChildIndex(this.vial8, 0);
            this.Controls.SetChildIndex(this.vial9, 0);
            this.Controls.SetChildIndex(this.vial10, 0);
            this.Controls.SetChildIndex(this.vial11, 0);
            this.Controls.SetChildIndex(this.vial12, 0);
            this.Controls.SetChildIndex(this.vial13, 0);
            this.Controls.SetChildIndex(this.vial14, 0);
            this.Controls.SetChildIndex(this.vial15, 0);
            this.Controls.SetChildIndex(this.vial16, 0);
            this.Controls.SetChildIndex(this.vial17, 0);
            this.Controls.SetChildIndex(this.vial18, 0);
            this.Controls.SetChildIndex(this.vial19, 0);
            this.Controls.SetChildIndex(this.vial20, 0);
            this.Controls.SetChildIndex(this.vial21, 0);
            this.Controls.SetChildIndex(this.vial22, 0);
            this.Controls.SetChildIndex(this.txtTurretName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Agilent.Analytical.Als.SamplingDiagram.Vial vial1;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial2;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial3;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial4;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial5;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial6;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial7;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial8;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial9;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial10;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial11;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial12;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial13;
        private Agilent.Analytical.Als.SamplingDiagram.Vial vial14;
        private Vial vial15;
        private Vial vial16;
        private Vial vial17;
        private Vial vial18;
        private Vial vial19;
        private Vial vial20;
        private Vial vial21;
        private Vial vial22;
        private System.Windows.Forms.Label txtTurretName;
    }
}

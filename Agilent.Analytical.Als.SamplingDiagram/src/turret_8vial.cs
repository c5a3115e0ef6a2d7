/*
 * Draws an eight-vial standalone turret. The designer code places eight 28x28 vials around a
 * caption label. On Load, InitializeVial from the base class runs for numbers 1 to 8, matching the
 * range ValidTrayVialNum accepts. GetTrayType reports the same STANDALONE_TURRET kind as the
 * smaller turrets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public class turret_8vial : BaseTurret, IVialHolderUI
    {
        private IContainer components;
        private Vial vial1;
        private Vial vial2;
        private Vial vial3;
        private Vial vial4;
        private Vial vial5;
        private Vial vial6;
        private Vial vial7;
        private Vial vial8;
        private Label txtTurretName;

        public turret_8vial()
        {
            InitializeComponent();
        }

        public TrayType GetTrayType()
        {
            return TrayType.STANDALONE_TURRET;
        }

        /// <summary>
        /// Rejects 0, negatives, and 9 upward. For example, 8 passes because 8 &lt; 9.
        /// </summary>
        public override bool ValidTrayVialNum(int vialNum)
        {
            if (vialNum > 0 && vialNum < 9)
            {
                return true;
            }
            return false;
        }

        private void turret_8vial_Load(object sender, EventArgs e)
        {
            int i;
            // Bounds must stay equal to the range in ValidTrayVialNum.
            for (i = 1; i <= 8; i++)
            {
                InitializeVial(i);
            }
        }

        public void SetCaption(string caption)
        {
            txtTurretName.Text = caption;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The vials are 28 pixels square, not 30 as in the smaller turrets. The label is brought
        /// to the front last, so it is drawn over any vial it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            vial1 = new Vial();
            vial2 = new Vial();
            vial3 = new Vial();
            vial4 = new Vial();
            vial5 = new Vial();
            vial6 = new Vial();
            vial7 = new Vial();
            vial8 = new Vial();
            txtTurretName = new Label();
            SuspendLayout();
            // vial1
            vial1.AutoSize = true;
            vial1.BackColor = Color.Transparent;
            vial1.Description = null;
            vial1.ForeColor = Color.Black;
            vial1.Location = new Point(96, 40);
            vial1.MaximumSize = new Size(28, 28);
            vial1.MinimumSize = new Size(28, 28);
            vial1.Name = "vial1";
            vial1.Size = new Size(28, 28);
            vial1.TabIndex = 3;
            vial1.Text = "vial2";
            // vial2
            vial2.AutoSize = true;
            vial2.BackColor = Color.Transparent;
            vial2.Description = null;
            vial2.ForeColor = Color.Black;
            vial2.Location = new Point(92, 69);
            vial2.MaximumSize = new Size(28, 28);
            vial2.MinimumSize = new Size(28, 28);
            vial2.Name = "vial2";
            vial2.Size = new Size(28, 28);
            vial2.TabIndex = 4;
            vial2.Text = "vial2";
            // vial3
            vial3.AutoSize = true;
            vial3.BackColor = Color.Transparent;
            vial3.Description = null;
            vial3.ForeColor = Color.Black;
            vial3.Location = new Point(70, 90);
            vial3.MaximumSize = new Size(28, 28);
            vial3.MinimumSize = new Size(28, 28);
            vial3.Name = "vial3";
            vial3.Size = new Size(28, 28);
            vial3.TabIndex = 5;
            vial3.Text = "vial2";
            // vial4
            vial4.AutoSize = true;
            vial4.BackColor = Color.Transparent;
            vial4.Description = null;
            vial4.ForeColor = Color.Black;
            vial4.Location = new Point(41, 95);
            vial4.MaximumSize = new Size(28, 28);
            vial4.MinimumSize = new Size(28, 28);
            vial4.Name = "vial4";
            vial4.Size = new Size(28, 28);
            vial4.TabIndex = 6;
            vial4.Text = "vial2";
            // vial5
            vial5.AutoSize = true;
            vial5.BackColor = Color.Transparent;
            vial5.Description = null;
            vial5.ForeColor = Color.Black;
            vial5.Location = new Point(16, 78);
            vial5.MaximumSize = new Size(28, 28);
            vial5.MinimumSize = new Size(28, 28);
            vial5.Name = "vial5";
            vial5.Size = new Size(28, 28);
            vial5.TabIndex = 7;
            vial5.Text = "vial2";
            // vial6
            vial6.AutoSize = true;
            vial6.BackColor = Color.Transparent;
            vial6.Description = null;
            vial6.ForeColor = Color.Black;
            vial6.Location = new Point(5, 50);
            vial6.MaximumSize = new Size(28, 28);
            vial6.MinimumSize = new Size(28, 28);
            vial6.Name = "vial6";
            vial6.Size = new Size(28, 28);
            vial6.TabIndex = 8;
            vial6.Text = "vial2";
            // vial7
            vial7.AutoSize = true;
            vial7.BackColor = Color.Transparent;
            vial7.Description = null;
            vial7.ForeColor = Color.Black;
            vial7.Location = new Point(17, 20);
            vial7.MaximumSize = new Size(28, 28);
            vial7.MinimumSize = new Size(28, 28);
            vial7.Name = "vial7";
            vial7.Size = new Size(28, 28);
            vial7.TabIndex = 9;
            vial7.Text = "vial2";
            // vial8
            vial8.AutoSize = true;
            vial8.BackColor = Color.Transparent;
            vial8.Description = null;
            vial8.ForeColor = Color.Black;
            vial8.Location = new Point(44, 7);
            vial8.MaximumSize = new Size(28, 28);
            vial8.MinimumSize = new Size(28, 28);
            vial8.Name = "vial8";
            vial8.Size = new Size(28, 28);
            vial8.TabIndex = 10;
            vial8.Text = "vial2";
            // txtTurretName
            txtTurretName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtTurretName.AutoSize = true;
            txtTurretName.Location = new Point(50, 58);
            txtTurretName.Name = "txtTurretName";
            txtTurretName.Size = new Size(0, 13);
            txtTurretName.TabIndex = 11;
            // turret_8vial
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtTurretName);
            Controls.Add(vial8);
            Controls.Add(vial7);
            Controls.Add(vial6);
            Controls.Add(vial5);
            Controls.Add(vial4);
            Controls.Add(vial3);
            Controls.Add(vial2);
            Controls.Add(vial1);
            Name = "turret_8vial";
            Load += new EventHandler(turret_8vial_Load);
            Controls.SetChildIndex(vial1, 0);
            Controls.SetChildIndex(vial2, 0);
            Controls.SetChildIndex(vial3, 0);
            Controls.SetChildIndex(vial4, 0);
            Controls.SetChildIndex(vial5, 0);
            Controls.SetChildIndex(vial6, 0);
            Controls.SetChildIndex(vial7, 0);
            Controls.SetChildIndex(vial8, 0);
            Controls.SetChildIndex(txtTurretName, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

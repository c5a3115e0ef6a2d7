/*
 * Draws a three-vial standalone turret. The designer code lays out three 30x30 vials along an arc,
 * next to a caption label. On Load, InitializeVial from the base class is called for numbers 1 to
 * 3, the range ValidTrayVialNum accepts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public class turret_3vial : BaseTurret, IVialHolderUI
    {
        private IContainer components;
        private Vial vial1;
        private Vial vial2;
        private Vial vial3;
        private Label txtTurretName;

        public turret_3vial()
        {
            InitializeComponent();
        }

        public TrayType GetTrayType()
        {
            return TrayType.STANDALONE_TURRET;
        }

        /// <summary>
        /// Valid range is 1 to 3. For example, 4 fails 4 &lt; 4.
        /// </summary>
        public override bool ValidTrayVialNum(int vialNum)
        {
            if (vialNum > 0 && vialNum < 4)
            {
                return true;
            }
            return false;
        }

        private void turret_3vial_Load(object sender, EventArgs e)
        {
            int i;
            for (i = 1; i <= 3; i++)
            {
                InitializeVial(i);
            }
        }

        /// <summary>
        /// The label is AutoSize, so its width follows the caption text.
        /// </summary>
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
        /// Each SetChildIndex(..., 0) call moves a control to the front. The final order is label,
        /// vial3, vial2, vial1, so the caption is drawn above every vial.
        /// </summary>
        private void InitializeComponent()
        {
            vial1 = new Vial();
            vial2 = new Vial();
            vial3 = new Vial();
            txtTurretName = new Label();
            SuspendLayout();
            // vial1
            vial1.AutoSize = true;
            vial1.BackColor = Color.Transparent;
            vial1.Description = null;
            vial1.ForeColor = Color.Black;
            vial1.Location = new Point(94, 43);
            vial1.MaximumSize = new Size(30, 30);
            vial1.MinimumSize = new Size(30, 30);
            vial1.Name = "vial1";
            vial1.Size = new Size(30, 30);
            vial1.TabIndex = 2;
            vial1.Text = "vial2";
            // vial2
            vial2.AutoSize = true;
            vial2.BackColor = Color.Transparent;
            vial2.Description = null;
            vial2.ForeColor = Color.Black;
            vial2.Location = new Point(86, 74);
            vial2.MaximumSize = new Size(30, 30);
            vial2.MinimumSize = new Size(30, 30);
            vial2.Name = "vial2";
            vial2.Size = new Size(30, 30);
            vial2.TabIndex = 3;
            vial2.Text = "vial3";
            // vial3
            vial3.AutoSize = true;
            vial3.BackColor = Color.Transparent;
            vial3.Description = null;
            vial3.ForeColor = Color.Black;
            vial3.Location = new Point(60, 92);
            vial3.MaximumSize = new Size(30, 30);
            vial3.MinimumSize = new Size(30, 30);
            vial3.Name = "vial3";
            vial3.Size = new Size(30, 30);
            vial3.TabIndex = 4;
            vial3.Text = "vial4";
            // txtTurretName
            txtTurretName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtTurretName.AutoSize = true;
            txtTurretName.Location = new Point(50, 58);
            txtTurretName.Name = "txtTurretName";
            txtTurretName.Size = new Size(0, 13);
            txtTurretName.TabIndex = 5;
            // turret_3vial
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtTurretName);
            Controls.Add(vial3);
            Controls.Add(vial2);
            Controls.Add(vial1);
            Name = "turret_3vial";
            Load += new EventHandler(turret_3vial_Load);
            Controls.SetChildIndex(vial1, 0);
            Controls.SetChildIndex(vial2, 0);
            Controls.SetChildIndex(vial3, 0);
            Controls.SetChildIndex(txtTurretName, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

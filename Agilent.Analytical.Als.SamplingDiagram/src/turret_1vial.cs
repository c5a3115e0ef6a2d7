/*
 * Draws a one-vial standalone turret. The designer setup places one 30x30 vial and a caption
 * label, and hooks the Load handler. That handler later passes vial number 1 to InitializeVial
 * from the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public class turret_1vial : BaseTurret, IVialHolderUI
    {
        private IContainer components;
        private Vial vial1;
        private Label txtTurretName;

        public turret_1vial()
        {
            InitializeComponent();
        }

        public TrayType GetTrayType()
        {
            return TrayType.STANDALONE_TURRET;
        }

        /// <summary>
        /// Accepts only 1. For example, 0 fails the first test and 2 fails 2 &lt; 2.
        /// </summary>
        public override bool ValidTrayVialNum(int vialNum)
        {
            if (vialNum > 0 && vialNum < 2)
            {
                return true;
            }
            return false;
        }

        private void turret_1vial_Load(object sender, EventArgs e)
        {
            int i;
            // Runs once, with i = 1, which is the one number ValidTrayVialNum accepts.
            for (i = 1; i <= 1; i++)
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
        /// Load is hooked here, so vial setup waits until the control first loads. The last
        /// SetChildIndex call puts the label at index 0, in front of the vial.
        /// </summary>
        private void InitializeComponent()
        {
            vial1 = new Vial();
            txtTurretName = new Label();
            SuspendLayout();
            // vial1
            vial1.AutoSize = true;
            vial1.BackColor = Color.Transparent;
            vial1.Description = null;
            vial1.ForeColor = Color.Black;
            vial1.Location = new Point(94, 44);
            vial1.MaximumSize = new Size(30, 30);
            vial1.MinimumSize = new Size(30, 30);
            vial1.Name = "vial1";
            vial1.Size = new Size(30, 30);
            vial1.TabIndex = 1;
            vial1.Text = "vial1";
            // txtTurretName
            txtTurretName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtTurretName.AutoSize = true;
            txtTurretName.Location = new Point(50, 58);
            txtTurretName.Name = "txtTurretName";
            txtTurretName.Size = new Size(0, 13);
            txtTurretName.TabIndex = 6;
            // turret_1vial
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtTurretName);
            Controls.Add(vial1);
            Name = "turret_1vial";
            Load += new EventHandler(turret_1vial_Load);
            Controls.SetChildIndex(vial1, 0);
            Controls.SetChildIndex(txtTurretName, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

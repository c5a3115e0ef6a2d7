/*
 * Shows a fixed ring of 27 Vial controls, placed by the designer code, with a caption label in the
 * middle. When the control loads, it calls the base class's InitializeVial for each number from 1
 * to 27, and ValidTrayVialNum accepts the same range. GetTrayType reports the control as a
 * standalone turret.
 */
using System;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// This turret displays 27 vials placed in a single circle, with a caption in its center.
    /// </summary>
    public partial class turret_27vial : BaseTurret, IVialHolderUI
    {
        #region IVialHolderUI implementation

        public TrayType GetTrayType()
        {
            return TrayType.STANDALONE_TURRET;
        }

        #endregion

        #region BaseTurret methods

        public override bool ValidTrayVialNum(int vialNum)
        {
            bool retVal = false;
            // Both bounds are exclusive, so 1 and 27 pass while 0 and 28 fail.
            if (vialNum > 0 && vialNum < 28)
                retVal = true;
            return retVal;
        }
        #endregion

        #region Class Event Handlers
        public turret_27vial()
        {
            InitializeComponent();
        }

        private void turret_27vial_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= 27; i++)
                InitializeVial(i);
        }
        #endregion

        #region Public Members
        public void SetCaption(string caption)
        {
            this.txtTurretName.Text = caption;
        }

        #endregion
    }
}

/*
 * Specializes the base turret for a standalone turret of 22 vials, accepting vial numbers 1 to 22
 * and giving each vial the base's initial appearance when the control loads.
 */
using System;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public partial class turret_22vial : BaseTurret, IVialHolderUI
    {


        public turret_22vial()
        {
            InitializeComponent();

        }

        #region IVialHolderUI Members

        public TrayType GetTrayType()
        {
          return TrayType.STANDALONE_TURRET;
        }

        #endregion

        override public bool ValidTrayVialNum(int vialNum)
        {
            if (vialNum > 0 && vialNum < 23)
                return true;

            return false;
        }

        private void turret_22vial_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= 22; i++)
            {
                InitializeVial(i);
            }
        }

        /// <summary>
        /// Hides rather than overrides the base SetCaption, so the label only changes when this is
        /// called through a turret_22vial reference.
        /// </summary>
        public new void SetCaption(string caption)
        {
           this.txtTurretName.Text = caption;
        }

    }
}

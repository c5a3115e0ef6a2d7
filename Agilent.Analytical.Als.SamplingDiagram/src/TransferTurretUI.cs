/*
 * Shows a three-position turret as a user control that implements IVialHolderUI. The child
 * controls are named vial1 to vial3, and each method finds one in the control collection by a name
 * built from the position number. Found vials are recoloured, given a tooltip or marked exhausted.
 * Load repaints each vial it finds gray, replacing the white and dark gray set in the designer.
 * Colour requests take two routes: SetVialColor writes BackColor directly, while SetVialStatus
 * goes through Util.SetVialColor. Most position-based methods report false for numbers outside
 * 1..3 or a missing control name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Agilent.Analytical.Als.SamplingDiagram
{
    public partial class TransferTurretUI : UserControl, IVialHolderUI
    {
        #region IVialHolderUI Members

        #region Constructor

        public TransferTurretUI()
        {
            InitializeComponent();
        }

        #endregion

        public UserControl GetUserControl()
        {
            return this;
        }

        public bool SetVialColor(int vialNum, Color color)
        {
            if (vialNum >= 1 && vialNum <= 3)
            {
                int indexVial = this.Controls.IndexOfKey("vial" + vialNum);
                if (indexVial != -1)
                {
                    // Sets BackColor directly, without the Util.SetVialColor call that
                    // SetVialStatus uses.
                    this.Controls[indexVial].BackColor = color;
                }
                else return false;
            }
            else return false;
            return true;
        }

        public bool SetVialStatus(int vialNum, Color color)
        {
            // Unlike the standalone turret, a number outside the range is reported here as false
            // rather than ignored.
            return (vialNum >= 1 && vialNum <= 3) && Util.SetVialColor(this, vialNum, color);
        }

        public bool SetVialBlinking(int vialNum, bool blinking)
        {
            // Changes nothing and returns true whatever the number.
            return true;
        }


        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            if (vialNum >= 1 && vialNum <= 3)
            {
                // Position 2 looks up "vial2", and -1 means no child has that name.
                int indexVial = this.Controls.IndexOfKey("vial" + vialNum);
                if (indexVial != -1)
                {
                    if (this.Controls[indexVial] is Vial)
                    {
                        ((Vial)Controls[indexVial]).SetTooltip(tooltip);
                    }
                }
                else return false;
            }
            else return false;
            // Reached for any found control, so true is returned even when the control is not a
            // Vial and no tooltip was set.
            return true;
        }

        public void SetCaption(string caption)
        {
            label1.Text = caption;
        }

        public TrayType GetTrayType()
        {
            return TrayType.TRANSFER_TURRET;
        }

        #endregion

        private void TransferTurretUI_Load(object sender, EventArgs e)
        {
            // The bound of 3 matches the designer's three vial names.
            for (int i = 1; i <= 3; i++)
            {
                int indexVial = this.Controls.IndexOfKey("vial" + i);
                if (indexVial != -1)
                {
                    this.Controls[indexVial].BackColor = Color.Gray;
                }
            }
        }

        #region IVialHolderUI Members


        public bool SetVialExhausted(int vialNum, bool isExhausted)
        {
            if (vialNum >= 1 && vialNum <= 3)
            {
                int indexVial = this.Controls.IndexOfKey("vial" + vialNum);
                if (indexVial != -1)
                {
                    if (this.Controls[indexVial] is Vial)
                    {
                        ((Vial)Controls[indexVial]).SetExhausted(isExhausted);
                    }
                }
                else return false;
            }
            else return false;
            // As in SetVialTooltip, a found control that is not a Vial still gives true.
            return true;
        }

        #endregion
    }
}

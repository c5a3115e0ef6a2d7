/*
 * Shows a sixteen-position turret as a user control that implements IVialHolderUI. The child vial
 * controls are named vial1 through vial16, and each method finds one by building that name from
 * the position number and looking it up in the control collection. Found vials are recoloured,
 * given a tooltip or marked exhausted. Load repaints every vial it finds gray, replacing the white
 * set in the designer. Position-based methods report false when the number is outside 1..16 or the
 * named control is missing, except where noted below.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Agilent.Analytical.Als.SamplingDiagram
{
    public partial class StandAloneTurretUI : UserControl, IVialHolderUI
    {

        #region IVialHolderUI Members

        #region Constructor(s)

        public StandAloneTurretUI()
        {
            InitializeComponent();
            timer.Tick += new EventHandler(timer_Tick);
        }

        #endregion

        public UserControl GetUserControl()
        {
            return this;
        }

        public bool SetVialColor(int vialNum, Color color)
        {
            // Numbers outside the range, such as 0 or 17, return false without calling Util.
            // Inside the range, the result is whatever Util.SetVialColor reports.
            return (vialNum >= 1 && vialNum <= 16) && Util.SetVialColor(this, vialNum, color);
        }

        /// <summary>
        /// Because of the || short-circuit, any number outside 1..16 returns true with nothing
        /// changed. Only a failing Util call inside the range gives false.
        /// </summary>
        public bool SetVialStatus(int vialNum, Color color)
        {
            // don't flag error if value is not in range
            return (vialNum < 1 || vialNum > 16) || Util.SetVialColor(this, vialNum, color);
        }

        /// <summary>
        /// Changes nothing and returns true for every number.
        /// </summary>
        public bool SetVialBlinking(int vialNum, bool blinking)
        {
            return true;
        }



        private void timer_Tick(object sender, EventArgs e)
        {
        }

        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            if (vialNum >= 1 && vialNum <= 16)
            {
                // Position 5 looks up the key "vial5". IndexOfKey returns -1 when no child has
                // that name, and that case is reported as false.
                int indexVial = this.Controls.IndexOfKey("vial" + vialNum);
                if (indexVial != -1)
                {
                    if (this.Controls[indexVial] is Vial)
                    {
                        ((Vial)Controls[indexVial]).SetTooltip(tooltip);
                    }
                    // Returns true once the named control exists, even if it is not a Vial and no
                    // tooltip was set.
                    return true;
                }
                else return false;
            }
            else return false;
        }

        public void SetCaption(string caption)
        {
            label1.Text = caption;
        }

        public void Initialize()
        {
        }

        public TrayType GetTrayType()
        {
            return TrayType.STANDALONE_TURRET;
        }

        #endregion

        private void StandAloneTurretUI_Load(object sender, EventArgs e)
        {
            // The bounds 1..16 match the designer's vial names, and any name that is missing is
            // skipped.
            for (int i = 1; i <= 16; i++)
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
            if (vialNum >= 1 && vialNum <= 16)
            {
                int indexVial = this.Controls.IndexOfKey("vial" + vialNum);
                if (indexVial != -1)
                {
                    if (this.Controls[indexVial] is Vial)
                    {
                        ((Vial)Controls[indexVial]).SetExhausted(isExhausted);
                    }
                    // As in SetVialTooltip, a found control that is not a Vial still gives true.
                    return true;
                }
                else return false;
            }
            return false;
        }

        #endregion
    }
}

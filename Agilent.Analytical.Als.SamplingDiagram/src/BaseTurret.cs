/*
 * Provides a base user control for turret diagrams whose vials are child controls named "vial"
 * plus their number. Each per-vial method first asks the virtual ValidTrayVialNum whether the
 * number is in range. It then finds the child by that key with Controls.IndexOfKey and casts it to
 * Vial, and a subclass narrows the range by overriding ValidTrayVialNum. Color and status changes
 * go to Util, while tooltip, exhausted state and initial appearance are set on the Vial directly.
 */
using System.Windows.Forms;
using System.Drawing; 

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public partial class BaseTurret : UserControl
    {
        public BaseTurret()
        {
            InitializeComponent();

        }

 	    public void Initialize() {
        }
        #region BaseTray Members

        public UserControl GetUserControl()
        {
            return this;
        }

        public bool SetVialColor(int vialNum, Color color)
        {
            bool isValidVialNum = false;

            if (ValidTrayVialNum(vialNum))
            {
              return  Util.SetVialColor(this, vialNum, color);
            }

            return isValidVialNum;
        }

        public bool SetVialStatus(int vialNum, Color color)
        {
            bool isValidVialNum = false;

            if (ValidTrayVialNum(vialNum))
            {
                return Util.SetVialStatus(this, vialNum, color);
            }

            return isValidVialNum;
        }


        /// <summary>
        /// Accepts any number here, so on a plain BaseTurret every call goes on to the key lookup,
        /// where a missing key gives false or no change.
        /// </summary>
        virtual public bool ValidTrayVialNum(int vialNum)
        {
            return true; // overide me
        }

        public bool SetVialBlinking(int vialNum, bool blinking)
        {
            return true;
        }

        /// <summary>
        /// Returns true only when the number passes ValidTrayVialNum and a child keyed
        /// "vial"+number exists and is a Vial; for example, vial 0 on turret_22vial fails the range
        /// check and returns false.
        /// </summary>
        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            bool isValidVialNum = false;

            if (ValidTrayVialNum(vialNum))
            {
                int index = Controls.IndexOfKey("vial" + vialNum);
                if (index != -1)
                {
                    Vial vial = Controls[index] as Vial;
                    if (vial != null)
                    {
                        vial.SetTooltip(tooltip);
                        isValidVialNum = true;
                    }
                }
            }

            return isValidVialNum;
        }

        public void SetCaption(string caption)
        {
        }

        public bool SetVialExhausted(int vialNum, bool isExhausted)
        {
            bool isValidVialNum = false;

            if (ValidTrayVialNum(vialNum))
            {
                int index = Controls.IndexOfKey("vial" + vialNum);
                if (index != -1)
                {
                    Vial vial = Controls[index] as Vial;
                    if (vial != null)
                    {
                        vial.SetExhausted(isExhausted);
                    }
                       

                    return true;
                }

            }

            return isValidVialNum;
        }
        #endregion

        /// <summary>
        /// Resets the vial to dark gray with no border; a number with no matching child is ignored,
        /// and no range check is made here.
        /// </summary>
        public void InitializeVial(int vialnum)
        {
            int index = Controls.IndexOfKey("vial" + vialnum);
            if (index != -1)
            {
                Vial vial = Controls[index] as Vial;
                if (vial != null)
                {
                    vial.BackColor = Color.DarkGray;
                    vial.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// The 100-position round tray: two rings of 50 vials, 1-50 outside and 51-100 inside, counted
    /// clockwise from the top. Each vial is a child named "vial" plus its number.
    /// </summary>
    public class RoundTray : UserControl, IVialHolderUI
    {
        /// <summary>
        /// Vial numbers run 1 to 100; the first 50 sit on the outer ring and the rest on the inner
        /// ring.
        /// </summary>
        const int POSITIONS = 100;
        const int PER_RING = 50;
        const int VIAL_SIZE = 12;

        public RoundTray()
        {
            SuspendLayout();
            BackColor = Color.Transparent;
            Size = new Size(330, 330);
            Name = "RoundTray";
            // Half of the 330-pixel control, so both rings are centred in it.
            int center = 165;
            for (int i = 1; i <= POSITIONS; i++)
            {
                int radius = i <= PER_RING ? 150 : 125;
                // Vials 1 and 51 both get angle 0, at the top, and each further vial moves 7.2
                // degrees on, for example vial 13 at 86.4 degrees.
                double angle = 2 * Math.PI * ((i - 1) % PER_RING) / PER_RING;
                Vial vial = new Vial();
                vial.Name = "vial" + i;
                vial.Size = new Size(VIAL_SIZE, VIAL_SIZE);
                // Sin for x and minus Cos for y make the count run clockwise on a y-down screen;
                // subtracting half the vial size centres it. For vial 1: x = 165 + 0 - 6 = 159, y
                // = 165 - 150 - 6 = 9.
                vial.Location = new Point(center + (int)(radius * Math.Sin(angle)) - VIAL_SIZE / 2,
                                          center - (int)(radius * Math.Cos(angle)) - VIAL_SIZE / 2);
                vial.BackColor = Color.DarkGray;
                Controls.Add(vial);
            }
            ResumeLayout(false);
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        private bool ValidTrayVialNum(int vialNum)
        {
            // Accepts only 1 to 100 inclusive; 0, negative numbers and 101 or more are rejected.
            return vialNum > 0 && vialNum <= POSITIONS;
        }

        public bool SetVialColor(int vialNum, Color color)
        {
            return ValidTrayVialNum(vialNum) && Util.SetVialColor(this, vialNum, color);
        }

        /// <summary>
        /// Like the tray, the status is shown as the vial's back colour.
        /// </summary>
        public bool SetVialStatus(int vialNum, Color color)
        {
            return ValidTrayVialNum(vialNum) && Util.SetVialColor(this, vialNum, color);
        }

        /// <summary>
        /// Blinking is not supported by the tray.
        /// </summary>
        public bool SetVialBlinking(int vialNum, bool blinking)
        {
            // Always false, so callers can tell the call had no effect.
            return false;
        }

        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            Vial vial = FindVial(vialNum);
            if (vial == null)
                return false;
            vial.SetTooltip(tooltip);
            return true;
        }

        public void SetCaption(string caption)
        {
        }

        public TrayType GetTrayType()
        {
            return TrayType.ROUND_TRAY;
        }

        public bool SetVialExhausted(int vialNum, bool isExhausted)
        {
            Vial vial = FindVial(vialNum);
            if (vial == null)
                return false;
            vial.SetExhausted(isExhausted);
            return true;
        }

        private Vial FindVial(int vialNum)
        {
            if (!ValidTrayVialNum(vialNum))
                return null;
            // IndexOfKey matches by control Name, so this depends on the "vial" + number names set
            // in the constructor.
            int index = Controls.IndexOfKey("vial" + vialNum);
            return index != -1 ? Controls[index] as Vial : null;
        }
    }
}

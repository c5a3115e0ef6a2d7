#region Using Directives

using System.Windows.Forms;
using System.Drawing;

#endregion Using Directives


namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// Utility helper classes to be used internally
    /// </summary>
    public class Util
    {
        #region Public Members

        /// <summary>
        /// Minimum number of vials for a Triple Turret
        /// </summary>
        public const int MIN_VIALS_TT = 1;

        /// <summary>
        /// Maximum number of vials for a Triple Turret
        /// </summary>
        public const int MAX_VIALS_TT = 3;

        /// <summary>
        /// Minimum number of vials for a Standalone Turret
        /// </summary>
        public const int MIN_VIALS_ST = 1;

        /// <summary>
        /// Maximum number of vials for a Standalone Turret
        /// </summary>
        public const int MAX_VIALS_ST = 16;

        /// <summary>
        /// Minimum number of vials for a Tray
        /// </summary>
        public const int MIN_VIALS_TR = 1;

        /// <summary>
        /// Maximum number of vials for a Tray
        /// </summary>
        public const int MAX_VIALS_TR = 150;

        /// <summary>
        /// Minimum number of vials for a Resources Turret
        /// </summary>
        public const int MIN_VIALS_RS = 1;

        /// <summary>
        /// Maximum number of vials for a Resources Turret
        /// </summary>
        public const int MAX_VIALS_RS = 15;

        /// <summary>
        /// Front offset
        /// </summary>
        public const int FRONT_OFFSET = 100;

        /// <summary>
        /// Back offset
        /// </summary>
        public const int BACK_OFFSET = 200;

        /// <summary>
        /// Front Turret Key
        /// </summary>
        public const string FRONT_KEY = "FRONT TURRET";

        /// <summary>
        /// Back Turret Key
        /// </summary>
        public const string BACK_KEY = "BACK TURRET";

        /// <summary>
        /// Tray Key
        /// </summary>
        public const string TRAY_KEY = "TRAY";

        /// <summary>
        /// Colors for different vials
        /// </summary>
        public static Color READY_COLOR = Color.White;
        /// <summary>
        /// These are static fields, so one assignment changes the colour for every view that reads
        /// them afterwards.
        /// </summary>
        public static Color INPROCESS_COLOR = Color.Blue;
        public static Color FAIL_COLOR = Color.Red;
        public static Color SUCCEED_COLOR = Color.Black;

        /// <summary>
        /// Method to set the vial color
        /// </summary>
        /// <param name="usrCtrl">User Control housing the vial</param>
        /// <param name="vialNum">Vial Number</param>
        /// <param name="color">Back color</param>
        /// <returns>true if found the vial control and was able to update it, false if not or error</returns>
        public static bool SetVialColor(UserControl usrCtrl, int vialNum, Color color)
        {
            // The vial is looked up by its control Name, so vial 12 is found as "vial12". Only
            // direct children of usrCtrl are searched, the match ignores case, and the number is
            // not range-checked here.
            int index = usrCtrl.Controls.IndexOfKey("vial" + vialNum.ToString());
            // A missing vial gives false instead of an exception.
            if (index != -1)
            {
                usrCtrl.Controls[index].BackColor = color;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method to set the vial status
        /// </summary>
        /// <param name="usrCtrl">User Control housing the vial</param>
        /// <param name="vialNum">Vial Number</param>
        /// <param name="color">Fore color</param>
        /// <returns>true if found the vial control and was able to update it, false if not or error</returns>
        public static bool SetVialStatus(UserControl usrCtrl, int vialNum, Color color)
        {
            // Same lookup as SetVialColor, but here the fore colour is set and the back colour is
            // left as it is.
            int index = usrCtrl.Controls.IndexOfKey("vial" + vialNum.ToString());
            if (index != -1)
            {
                usrCtrl.Controls[index].ForeColor = color;
                return true;
            }
            return false;
        }

        #endregion Public Members
    }
}

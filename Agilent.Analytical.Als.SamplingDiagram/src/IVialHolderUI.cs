#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives


namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// This tray interface allow to support other type of 
    /// tray in the future easily, encapsulation and suppleness.
    /// IVialHolderUI interface
    /// </summary>
    public interface IVialHolderUI
    {
        /// <summary>
        /// Method to get the handle to the UserControl
        /// </summary>
        /// <returns></returns>
        UserControl GetUserControl();

        /// <summary>
        /// Method to set the vial color
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="color">new color</param>
        /// <returns>
        /// True if the new color was applied successfully
        /// False if new color was not applied successfully
        /// </returns>
        bool SetVialColor(int vialNum, Color color);

        /// <summary>
        /// Method to set the vial Foreground color
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="color">status color</param>
        /// <returns> 
        /// True if the new color was applied successfully
        /// False if new color was not applied successfully
        /// </returns>
        bool SetVialStatus(int vialNum, Color color);

        /// <summary>
        /// Method to set the vial blinking ON/OFF
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="blinking">whether the vial should blink or not</param>
        /// <returns>
        /// True if the control was found and updated
        /// False if the control was not found or not updated
        /// </returns>
        bool SetVialBlinking(int vialNum, bool blinking);

        /// <summary>
        /// Method to set the vial tooltip
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="tooltip">tooltip text</param>
        /// <returns>
        /// True if the control was found and updated
        /// False if the control was not found or not updated
        /// </returns>
        bool SetVialTooltip(int vialNum, String tooltip);

        /// <summary>
        /// Method to set the turret caption
        /// set ForeColor and BackColor inside of this method if needed, the caller will not change it
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="caption">text shown in the turret caption</param>
        void SetCaption(String caption);

        /// <summary>
        /// Method to get the type of tray without having to cast it
        /// </summary>
        /// <returns></returns>
        TrayType GetTrayType();

        /// <summary>
        /// Set if the vial is exhausted (can't be used anymore)
        /// </summary>
        /// <param name="vialNum"></param>
        /// <param name="isExhausted"></param>
        /// <returns></returns>
        bool SetVialExhausted(int vialNum, bool isExhausted);
    }


    /// <summary>
    /// Enumeration to specify the type of tray
    /// </summary>
    public enum TrayType : int
    {
        /// <summary>
        /// Values are set explicitly so that adding or reordering members does not change existing
        /// numbers. TRAY is 0, which is also what an unset TrayType holds.
        /// </summary>
        TRAY = 0,
        /// <summary>
        /// Util holds the vial limits for the standalone turret (1-16), the resources turret (1-15)
        /// and the tray (1-150).
        /// </summary>
        STANDALONE_TURRET = 1,
        TRANSFER_TURRET = 2,
        RESOURCES_TURRET = 3,
        ROUND_TRAY = 4,
        /// <summary>
        /// The VIAL_n_TURRET members continue the sequence from 5. Their values do not follow the
        /// vial count in the name; for example, VIAL_50_TURRET is 10.
        /// </summary>
        VIAL_1_TURRET = 5,
        VIAL_3_TURRET = 6,
        VIAL_8_TURRET = 7,
        VIAL_22_TURRET = 8,
        VIAL_27_TURRET = 9,
        /// <summary>
        /// Ten is the highest named value, but a cast from any other int still compiles and gives
        /// an unnamed TrayType.
        /// </summary>
        VIAL_50_TURRET = 10
    }

}

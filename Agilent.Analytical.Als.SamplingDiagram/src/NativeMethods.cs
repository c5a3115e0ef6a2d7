/*
 * Uses the Win32 SendMessage call to switch window redrawing off and back on for a WinForms
 * control, so a batch of changes can be made without flicker. Pair the calls: SuspendDrawing
 * first, then ResumeDrawing, which also repaints the control.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion Using Directives


namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// WIN32 API import (helper class)
    /// </summary>
    internal sealed class NativeMethods
    {
        #region Constructor, Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        private NativeMethods()
        {
        }

        #endregion Constructor, Destructors

        #region Public Methods 

        public static void SuspendDrawing(Control c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            else
            {
                // A wParam of 0 stops the window from redrawing. Reading Handle creates the window
                // handle if the control has none yet.
                SendMessage(c.Handle, NativeMethods.WM_SETREDRAW, 0, 0);
            }
        }

        public static void ResumeDrawing(Control c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            else
            {
                SendMessage(c.Handle, NativeMethods.WM_SETREDRAW, 1, 0);
                // Turning redraw back on does not repaint by itself, so Refresh shows the changes
                // made while drawing was off.
                c.Refresh();
            }
        }

        #endregion


        #region WIN32 API Imports

        private const int WM_SETREDRAW = 11;

        [DllImport("User32", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion
    }
}

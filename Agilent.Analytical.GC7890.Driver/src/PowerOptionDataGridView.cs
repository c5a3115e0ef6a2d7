using System;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
    // NOTE: The two public functions below need to be overridden in order to commit a
    // DataGridViewTimePicker's value when "Tab" key is clicked-and-released. If this project
    // were a Windows driver (whose DataGrid will always hold an active cell), the committing
    // process will be done through DataGridViewTimePicker.FirstChange function. However, in
    // condensed driver (whose DataGrid which should not, and does not, hold any active cell), the
    // hapening of this event will require the cell commit process to be done based on the
    // PowerOptionDataGridView.ProcessDataGridViewKey function (below).
    public class PowerOptionDataGridView : DataGridView
    {
        public PowerOptionDataGridView() : base() { }

        // Below is used when other keys are tabbed; i.e. combination from Tab and Control
        // keys. The end result, upon some other inputs, is equal to hitting the desired key
        // alone (without other keys below is simulating).
        [System.Security.Permissions.SecurityPermissionAttribute(
        System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Tab from a time picker cell is caught here as well as in ProcessDialogKey, so the
            // value is committed whichever path the key takes.
            if (e.KeyCode == Keys.Tab)
            {
                DataGridViewTimePicker vEditor = this.EditingControl as DataGridViewTimePicker;
                // Only the time picker editor is committed here. Other editors keep the base
                // grid's Tab handling.
                if (vEditor != null)
                    CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            return base.ProcessDataGridViewKey(e);
        }

        // Below is used when the "TAB" key is tabbed. This commits a DataGridViewTimePicker's
        // value if the Editing Control (the DataGridViewTimePicker) must be clicked again for
        // its value to be committed (lost focus and became black).
        [System.Security.Permissions.UIPermissionAttribute(
        System.Security.Permissions.SecurityAction.LinkDemand,
            Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masks off Shift, Control and Alt, so Shift+Tab and Ctrl+Tab also commit the edit.
            Keys vKeyCode = keyData & Keys.KeyCode;

            if (vKeyCode == Keys.Tab)
            {
                DataGridViewTimePicker vEditor = this.EditingControl as DataGridViewTimePicker;
                if (vEditor != null)
                    CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            // The commit runs before the base call, which moves focus. Otherwise the edited time
            // could be lost when the cell leaves edit mode.
            return base.ProcessDialogKey(keyData);
        }
    }
}

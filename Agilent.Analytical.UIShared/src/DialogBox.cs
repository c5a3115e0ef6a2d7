using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>what <see cref="DialogBox.Show"/> returns</summary>
    public static class dlgButtonCellIndicator
    {
        /// <summary>the box was closed without a button (Esc or its close box)</summary>
        public const int DefaultButton = -1;
        public const int Button1 = 0;
        public const int Button2 = 1;
        public const int Button3 = 2;
    }

    /// <summary>message box with buttons of the caller's choosing</summary>
    public static class DialogBox
    {
        /// <summary>
        /// Shows the text with one button per entry of buttons and returns the index of the button
        /// pressed, or <see cref="dlgButtonCellIndicator.DefaultButton"/> if the box was closed
        /// otherwise. defaultButton is the one that Enter presses.
        /// </summary>
        public static int Show(string text, string caption, string[] buttons, int defaultButton = 0)
        {
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
                table.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 3, 3, 10) }, 0, 0);
                var row = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
                int pressed = dlgButtonCellIndicator.DefaultButton;
                for (int i = buttons.Length - 1; i >= 0; i--)
                {
                    int index = i;
                    var button = new Button { Text = buttons[i], AutoSize = true };
                    button.Click += delegate { pressed = index; form.Close(); };
                    row.Controls.Add(button);
                    if (i == defaultButton) form.AcceptButton = button;
                }
                table.Controls.Add(row, 0, 1);
                form.Controls.Add(table);
                form.ShowDialog();
                return pressed;
            }
        }
    }
}

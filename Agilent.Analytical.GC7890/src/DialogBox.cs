using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// A message box with buttons of the caller's texts.
    /// </summary>
    public static class DialogBox
    {
        /// <summary>Shows text with one button per entry; returns the index of the button pressed
        /// (cancelButton when the box is closed otherwise).</summary>
        public static int Show(string text, string caption, string[] buttons, int cancelButton)
        {
            // The form is disposed when Show returns, so the result is read from form.Tag before
            // the using block ends.
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(12, 12) };
                form.Controls.Add(label);
                // The buttons sit 24 px below the label's wrapped height. The label wraps at 400
                // px, so long text grows downward, not wider.
                int top = label.PreferredSize.Height + 24;
                int left = 12;
                for (int i = 0; i < buttons.Length; i++)
                {
                    Button b = new Button { Text = buttons[i], Tag = i, AutoSize = true, Location = new Point(left, top) };
                    b.Click += (s, e) => { form.Tag = ((Button)s).Tag; form.Close(); };
                    form.Controls.Add(b);
                    left += b.PreferredSize.Width + 8;
                    // If cancelButton is not a valid index, no button is bound to Escape, but
                    // closing still returns cancelButton.
                    if (i == cancelButton)
                        form.CancelButton = b;
                }
                // The width fits the wider of the button row (left already includes a trailing 8
                // px gap) and the label with its margins. The height leaves 36 px for the buttons.
                form.ClientSize = new Size(System.Math.Max(left + 4, label.PreferredSize.Width + 24), top + 36);
                form.ShowDialog();
                return form.Tag is int ? (int)form.Tag : cancelButton;
            }
        }
    }
}

using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Asks for the name printed on the hydrogen sensor report (H2ReportGeneratedBy).
    /// </summary>
    public class H2ReportNameEntry : Form
    {
        private readonly TextBox m_txtName = new TextBox();

        public H2ReportNameEntry()
        {
            Text = i18N.H2ReportHeader;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 90);

            // The report's format string is reused as the prompt with its {0} placeholder removed
            // and the spaces trimmed.
            Label lbl = new Label { Text = i18N.H2ReportGeneratedBy.Replace("{0}", string.Empty).Trim(), Left = 10, Top = 12, Width = 300 };
            m_txtName.SetBounds(10, 32, 300, 20);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 154, Top = 60 };
            Button cancel = new Button { Text = u18N.CANCEL, DialogResult = DialogResult.Cancel, Left = 235, Top = 60 };
            Controls.AddRange(new Control[] { lbl, m_txtName, ok, cancel });
            // Enter closes the dialog with OK and Esc closes it with Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The name entered by the user.</summary>
        public new string Name
        {
            // This hides Control.Name. A reference typed as Form or Control returns the form's own
            // name, not the entered text.
            get { return m_txtName.Text; }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// A window that shows a read-only text report. Start opens it without waiting; lines added
    /// afterwards appear in it.
    /// </summary>
    public class DisplayRtf : Form
    {
        private readonly RichTextBox m_text;
        private int[] m_tabs = new int[0];

        private DisplayRtf(string caption)
        {
            Text = caption;
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            m_text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, WordWrap = false, BackColor = SystemColors.Window };
            Controls.Add(m_text);
        }

        /// <summary>Opens an empty report window titled caption, owned by owner's form (when it has one)
        /// and kept above other windows when topMost.</summary>
        public static DisplayRtf Start(Control owner, string caption, bool topMost)
        {
            DisplayRtf display = new DisplayRtf(caption);
            display.TopMost = topMost;
            Form ownerForm = owner == null ? null : owner.FindForm();
            if (ownerForm != null)
                display.Owner = ownerForm;
            else
                display.StartPosition = FormStartPosition.CenterScreen;
            display.Show();
            return display;
        }

        /// <summary>Tab stops, in pixels from the left, for the lines added from now on.</summary>
        public void SetTabs(int[] tabs)
        {
            m_tabs = tabs ?? new int[0];
        }

        /// <summary>Adds text (which may hold several lines) and ends it with a line break.</summary>
        public void AddLine(string text)
        {
            m_text.Select(m_text.TextLength, 0);
            m_text.SelectionTabs = m_tabs;
            m_text.SelectedText = text + "\n";
        }
    }
}

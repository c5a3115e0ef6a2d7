using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Resources
{
    /// <summary>
    /// The heading strip of the resource conservation page: a leaf mark, the page's title and a
    /// line saying what the schedule below is for.
    /// </summary>
    public class ResourceConservationBanner : UserControl
    {
        /// <summary>
        /// Green is used for the leaf, the title and the bottom line.
        /// </summary>
        private static readonly Color Green = Color.FromArgb(0, 122, 61);

        public ResourceConservationBanner()
        {
            // Double-buffered user painting avoids flicker. ResizeRedraw is needed because the
            // mark and the line depend on the size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(232, 244, 236);
            Size = new Size(400, 40);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Leaves 6 px above and below the mark. The default 40 px height gives a 28 px circle
            // at (8, 6).
            int mark = Height - 12;
            using (SolidBrush leaf = new SolidBrush(Green))
            using (Pen vein = new Pen(BackColor, 1.5f))
            {
                g.FillEllipse(leaf, 8, 6, mark, mark);
                // The vein is drawn in the back color so it looks cut out of the leaf.
                g.DrawLine(vein, 8 + mark / 4f, 6 + mark * 3 / 4f, 8 + mark * 3 / 4f, 6 + mark / 4f);
            }
            // Text starts 8 px right of the mark, which is 44 px at the default height.
            int left = 16 + mark;
            using (Font title = new Font(Font, FontStyle.Bold))
            using (SolidBrush text = new SolidBrush(ForeColor))
            using (SolidBrush heading = new SolidBrush(Green))
            {
                g.DrawString(u18N.RESOURCE_CONSERVATION, title, heading, left, 4);
                g.DrawString(u18N.RESOURCE_CONSERVATION_TEXT, Font, text, left, 4 + title.Height);
            }
            using (Pen line = new Pen(Green))
                g.DrawLine(line, 0, Height - 1, Width, Height - 1);
        }
    }
}

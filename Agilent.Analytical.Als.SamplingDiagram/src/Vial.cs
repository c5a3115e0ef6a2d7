/*
 * Draws one vial as a small circle that can be crossed out and shows a tooltip on hover.
 * SetExhausted stores the crossed-out state and forces a repaint, and OnPaint reads that state
 * each time it draws. Description and SetTooltip both write the same text field, and OnMouseHover
 * reads it to show or clear the tooltip. OnPaint also resets the control's region to the circle on
 * every paint, so the visible and clickable area follows the current size.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace Agilent.Analytical.Als.SamplingDiagram {
	/// <summary>
	/// A round label that draws a single vial, optionally crossed out, with a hover tooltip.
	/// </summary>
	public class Vial : Label {   
        #region Private Member Variables
        private string m_description = null;
        private ToolTip tt = null;
        /// <summary>
        /// OnPaint reads this to decide whether to draw the cross; SetExhausted changes it and
        /// triggers the repaint.
        /// </summary>
        private bool m_isExhausted = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Properties Implementation

        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }
        #endregion

        #region Class Event Handlers
        public Vial()
		{
			// This section is required for the Windows.Forms
			InitializeComponent();

            tt = new ToolTip();

            // With ResizeRedraw, any resize repaints the whole control, because the circle and its
            // region are recomputed from the client size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.ForeColor = System.Drawing.Color.Black;
            this.BackColor = System.Drawing.Color.Transparent;
        }
        #endregion
        #region Component Designer generated code

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = this.ClientRectangle;
            // For a 12 by 12 vial, the client rectangle (0,0,12,12) shrinks to (2,2,8,8), which
            // leaves room for the outline pen.
            rect.Inflate(-2, -2);
            using (SolidBrush b = new SolidBrush(this.BackColor))
            {
                using (Pen pen = new Pen(Color.Black, 1f))
                {
                    pe.Graphics.FillEllipse(b, rect);
                    pe.Graphics.DrawEllipse(pen, rect);

                    if (m_isExhausted)
                    {
                        using (Pen exPen = new Pen(Color.Black, 2.0f))
                        {
                            // The cross runs corner to corner across the full client rectangle,
                            // not just the shrunken circle.
                            pe.Graphics.DrawLine(exPen, new Point(this.ClientRectangle.Left, this.ClientRectangle.Top),
                              new Point(this.ClientRectangle.Right, this.ClientRectangle.Bottom));
                            pe.Graphics.DrawLine(exPen, new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom),
                              new Point(this.ClientRectangle.Right, this.ClientRectangle.Top));
                        }
                    }

                    // The region ellipse is one pixel larger on each side, (1,1,10,10) in the 12
                    // by 12 case, so the drawn outline stays inside it.
                    rect.Inflate(1, 1);
                    p.AddEllipse(rect);
                    // The old region is disposed only after the new one is assigned, so the
                    // control never holds a disposed region.
                    Region oldRegion = this.Region;
                    this.Region = new Region(p);
                    p.Dispose();
                    if (oldRegion != null) oldRegion.Dispose();
                }
            }
        }

        public void SetTooltip(string tooltip)
        {
            m_description = tooltip;
        }

        public void SetExhausted(bool isExhausted)
        {
            m_isExhausted = isExhausted;
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            // With no text, any tooltip already set on this control is removed instead of showing
            // an empty one.
            if (string.IsNullOrEmpty(m_description))
            {
                tt.RemoveAll();
                return;
            }

            // Display the tooltip text for several seconds then make it disappear.
            tt.Show(m_description, this, 10000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

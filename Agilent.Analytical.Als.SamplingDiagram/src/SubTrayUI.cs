/*
 * Shows one sub-tray of fifty sample positions as a Windows Forms control and lets a host change
 * how each position looks by its number. Every public setter builds the name "vial" plus the
 * number, finds that child through Controls.IndexOfKey, casts it to Vial and changes it, returning
 * false when no matching Vial exists. Offset drives the two number labels through SetVialLabels.
 * On Load every vial is reset to a transparent, borderless look, and Paint draws a diagonal
 * gradient behind the grid using TrayBackgroundColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// Fifty Vial children sit in five columns of ten. Each is found by its control name, "vial"
    /// plus its position, so renaming a child breaks every setter for that position.
    /// </summary>
    public class SubTrayUI : UserControl
    {
        /// <summary>
        /// InitializeComponent uses these fields to build and place the vials. The setters never
        /// read them and reach each vial by its Name instead.
        /// </summary>
        private Vial vial50;
        private Vial vial40;
        private Vial vial20;
        private Vial vial30;
        private Vial vial9;
        private Vial vial19;
        private Vial vial29;
        private Vial vial39;
        private Vial vial49;
        private Vial vial10;
        private Vial vial1;
        private Vial vial11;
        private Vial vial21;
        private Vial vial31;
        private Vial vial41;
        private Vial vial2;
        private Vial vial12;
        private Vial vial22;
        private Vial vial32;
        private Vial vial42;
        private Vial vial3;
        private Vial vial13;
        private Vial vial23;
        private Vial vial33;
        private Vial vial43;
        private Vial vial4;
        private Vial vial14;
        private Vial vial24;
        private Vial vial34;
        private Vial vial44;
        private Vial vial5;
        private Vial vial15;
        private Vial vial25;
        private Vial vial35;
        private Vial vial45;
        private Vial vial6;
        private Vial vial16;
        private Vial vial26;
        private Vial vial36;
        private Vial vial46;
        private Vial vial7;
        private Vial vial17;
        private Vial vial27;
        private Vial vial37;
        private Vial vial47;
        private Vial vial8;
        private Vial vial18;
        private Vial vial28;
        private Vial vial38;
        private Vial vial48;
        /// <summary>
        /// SetVialLabels rewrites both label texts from offset.
        /// </summary>
        private Label StartVialNumberLbl;
        private Label EndVialNumberLbl;

        /// <summary>
        /// The labels keep the designer text "101" and "144" until Offset is set, because this
        /// constructor does not call SetVialLabels.
        /// </summary>
        public SubTrayUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigns the field and sets the number labels from the given offset.
        /// </summary>
        public SubTrayUI(int offset) : this()
        {
            // InitializeComponent has already run through this(), so the labels exist when
            // SetVialLabels writes them.
            this.offset = offset;
            SetVialLabels();
        }

        /// <summary>
        /// Starts at 0, but the labels only show a value derived from it once SetVialLabels runs.
        /// </summary>
        private int offset;

        public int Offset
        {
            get { return offset; }
            // Any int is accepted, including negatives. With 0 the labels read "1" and "41".
            set
            {
                offset = value;
                SetVialLabels();
            }
        }

        /// <summary>Sets the background color of a vial to indicate its status.</summary>
        /// <param name="vialNum">The vial number.</param>
        /// <param name="color">The background color.</param>
        /// <returns>True if the vial was set successfully.</returns>
        public bool SetBackColor(int vialNum, Color color)
        {
            // Only positions 1 to 50 are accepted. Anything else returns false and touches no
            // vial.
            if (vialNum > 0 && vialNum < 51)
            {
                // IndexOfKey compares Name without regard to case and returns the first match.
                var controlIndex = Controls.IndexOfKey("vial" + vialNum);
                // IndexOfKey returns -1 when no child carries that name.
                if (controlIndex != -1)
                {
                    // If the named child is not a Vial, the cast gives null and the method returns
                    // false.
                    var vial = Controls[controlIndex] as Vial;
                    if (vial != null)
                    {
                        vial.BackColor = color;
                        // Also clears any border, so a vial coloured here is drawn without a
                        // border.
                        vial.BorderStyle = BorderStyle.None;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Sets the foreground color of a vial to indicate its status.</summary>
        /// <param name="vialNum">The vial number.</param>
        /// <param name="color">The foreground color.</param>
        /// <returns>True if the vial was set successfully.</returns>
        public bool SetForeColor(int vialNum, Color color)
        {
            if (vialNum > 0 && vialNum < 51)
            {
                var controlIndex = Controls.IndexOfKey("vial" + vialNum);
                if (controlIndex != -1)
                {
                    var vial = Controls[controlIndex] as Vial;
                    if (vial != null)
                    {
                        // Unlike SetBackColor, this leaves the border style as it was.
                        vial.ForeColor = color;
                        return true;
                    }
                }
            }
            // Out-of-range numbers and missing children both end here, so false does not say which
            // case occurred.
            return false;
        }

        /// <summary>Sets the vial labels.</summary>
        public void SetVialLabels()
        {
            // With offset 100, the start label under vial1 (bottom right) reads "101" and the end
            // label reads "141". The end label sits under vial41, the bottom of the leftmost
            // column.
            StartVialNumberLbl.Text = (offset + 1).ToString();
            EndVialNumberLbl.Text = (offset + 41).ToString();
        }

        private void SubTrayUIEx_Load(object sender, EventArgs e)
        {
            // Resets every vial to Transparent, which replaces the designer's red. It also
            // replaces any colour the host set before Load, so host colours must be applied after
            // the control loads.
            for (var i = 1; i <= 50; ++i)
            {
                InitializeVial(i);
            }
        }

        /// <summary>
        /// Uses the same lookup as the public setters, but skips a missing vial without reporting
        /// anything.
        /// </summary>
        private void InitializeVial(int vialnum)
        {
            var controlIndex = Controls.IndexOfKey("vial" + vialnum);
            if (controlIndex != -1)
            {
                var vial = Controls[controlIndex] as Vial;
                if (vial != null)
                {
                    vial.BackColor = Color.Transparent;
                    vial.BorderStyle = BorderStyle.None;
                }
            }
        }

        /// <summary>
        /// Writes Description by name. An unknown number changes nothing and reports nothing.
        /// </summary>
        private void SetVialText(int vialNum, string text)
        {
            var controlIndex = Controls.IndexOfKey("vial" + vialNum);
            if (controlIndex != -1)
            {
                var vial = Controls[controlIndex] as Vial;
                if (vial != null)
                {
                    vial.Description = text;
                }
            }
        }

        public bool SetVialExhausted(int vialNum, bool isExhausted)
        {
            // This method does no range check. A number outside 1 to 50 matches no child name and
            // returns false.
            var controlIndex = Controls.IndexOfKey("vial" + vialNum);
            if (controlIndex != -1)
            {
                var vial = Controls[controlIndex] as Vial;
                if (vial != null)
                {
                    vial.SetExhausted(isExhausted);
                    return true;
                }
            }
            return false;
        }

        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            // As with SetVialExhausted, an unknown position returns false.
            var controlIndex = Controls.IndexOfKey("vial" + vialNum);
            if (controlIndex != -1)
            {
                var vial = Controls[controlIndex] as Vial;
                if (vial != null)
                {
                    vial.SetTooltip(tooltip);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// End colour of the Paint gradient. The start colour is fixed at LightGray.
        /// </summary>
        private Color _backgroundColor = Color.DarkGray;

        /// <summary>
        /// Gets or sets the background color of the tray.
        /// </summary>
        public Color TrayBackgroundColor
        {
            get { return _backgroundColor; }
            // Setting this does not invalidate the control. The new colour appears on the next
            // repaint.
            set { _backgroundColor = value; }
        }

        private void SubTrayUI_Paint(object sender, PaintEventArgs e)
        {
            // Shades from light gray at the top-left to TrayBackgroundColor at the bottom-right.
            // The brush is disposed after each paint.
            using (var background = new LinearGradientBrush(ClientRectangle, Color.LightGray,  TrayBackgroundColor, LinearGradientMode.ForwardDiagonal))
                e.Graphics.FillRectangle(background, 0, 0, Width, Height);
        }
        private IContainer components;

        /// <summary>
        /// Disposes the component container if one exists. The base class then disposes the child
        /// vials and labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with each vial 15 by 15 on a 17-pixel pitch. Columns sit at x 82, 65,
        /// 48, 31 and 14, and rows run from y 162 up to 9. The Name given to each vial is the key
        /// every setter looks up. All vials start Red here and are made Transparent on Load. Layout
        /// is suspended while the 52 children are added and resumed afterwards. AutoSize with
        /// GrowAndShrink lets the control fit its children rather than keep the 108 by 190 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.StartVialNumberLbl = new System.Windows.Forms.Label();
            this.EndVialNumberLbl = new System.Windows.Forms.Label();
            this.vial1 = new Vial();
            this.vial11 = new Vial();
            this.vial21 = new Vial();
            this.vial31 = new Vial();
            this.vial41 = new Vial();
            this.vial2 = new Vial();
            this.vial12 = new Vial();
            this.vial22 = new Vial();
            this.vial32 = new Vial();
            this.vial42 = new Vial();
            this.vial3 = new Vial();
            this.vial13 = new Vial();
            this.vial23 = new Vial();
            this.vial33 = new Vial();
            this.vial43 = new Vial();
            this.vial4 = new Vial();
            this.vial14 = new Vial();
            this.vial24 = new Vial();
            this.vial34 = new Vial();
            this.vial44 = new Vial();
            this.vial5 = new Vial();
            this.vial15 = new Vial();
            this.vial25 = new Vial();
            this.vial35 = new Vial();
            this.vial45 = new Vial();
            this.vial6 = new Vial();
            this.vial16 = new Vial();
            this.vial26 = new Vial();
            this.vial36 = new Vial();
            this.vial46 = new Vial();
            this.vial7 = new Vial();
            this.vial17 = new Vial();
            this.vial27 = new Vial();
            this.vial37 = new Vial();
            this.vial47 = new Vial();
            this.vial8 = new Vial();
            this.vial18 = new Vial();
            this.vial28 = new Vial();
            this.vial38 = new Vial();
            this.vial48 = new Vial();
            this.vial9 = new Vial();
            this.vial19 = new Vial();
            this.vial29 = new Vial();
            this.vial39 = new Vial();
            this.vial49 = new Vial();
            this.vial10 = new Vial();
            this.vial20 = new Vial();
            this.vial30 = new Vial();
            this.vial40 = new Vial();
            this.vial50 = new Vial();
            this.SuspendLayout();
            // 
            // StartVialNumberLbl
            // 
            this.StartVialNumberLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartVialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.StartVialNumberLbl.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.StartVialNumberLbl.ForeColor = System.Drawing.Color.Black;
            this.StartVialNumberLbl.Location = new System.Drawing.Point(78, 178);
            this.StartVialNumberLbl.Name = "StartVialNumberLbl";
            this.StartVialNumberLbl.Size = new System.Drawing.Size(26, 12);
            this.StartVialNumberLbl.TabIndex = 2;
            this.StartVialNumberLbl.Text = "101";
            this.StartVialNumberLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EndVialNumberLbl
            // 
            this.EndVialNumberLbl.BackColor = System.Drawing.Color.Transparent;
            this.EndVialNumberLbl.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.EndVialNumberLbl.ForeColor = System.Drawing.Color.Black;
            this.EndVialNumberLbl.Location = new System.Drawing.Point(8, 177);
            this.EndVialNumberLbl.Name = "EndVialNumberLbl";
            this.EndVialNumberLbl.Size = new System.Drawing.Size(26, 12);
            this.EndVialNumberLbl.TabIndex = 444;
            this.EndVialNumberLbl.Text = "144";
            this.EndVialNumberLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vial1
            // 
            this.vial1.BackColor = System.Drawing.Color.Red;
            this.vial1.Description = null;
            this.vial1.ForeColor = System.Drawing.Color.Black;
            this.vial1.Location = new System.Drawing.Point(82, 162);
            this.vial1.Name = "vial1";
            this.vial1.Size = new System.Drawing.Size(15, 15);
            this.vial1.TabIndex = 445;
            this.vial1.Text = "1";
            // 
            // vial11
            // 
            this.vial11.BackColor = System.Drawing.Color.Red;
            this.vial11.Description = null;
            this.vial11.ForeColor = System.Drawing.Color.Black;
            this.vial11.Location = new System.Drawing.Point(65, 162);
            this.vial11.Name = "vial11";
            this.vial11.Size = new System.Drawing.Size(15, 15);
            this.vial11.TabIndex = 446;
            // 
            // vial21
            // 
            this.vial21.BackColor = System.Drawing.Color.Red;
            this.vial21.Description = null;
            this.vial21.ForeColor = System.Drawing.Color.Black;
            this.vial21.Location = new System.Drawing.Point(48, 162);
            this.vial21.Name = "vial21";
            this.vial21.Size = new System.Drawing.Size(15, 15);
            this.vial21.TabIndex = 447;
            // 
            // vial31
            // 
            this.vial31.BackColor = System.Drawing.Color.Red;
            this.vial31.Description = null;
            this.vial31.ForeColor = System.Drawing.Color.Black;
            this.vial31.Location = new System.Drawing.Point(31, 162);
            this.vial31.Name = "vial31";
            this.vial31.Size = new System.Drawing.Size(15, 15);
            this.vial31.TabIndex = 448;
            // 
            // vial41
            // 
            this.vial41.BackColor = System.Drawing.Color.Red;
            this.vial41.Description = null;
            this.vial41.ForeColor = System.Drawing.Color.Black;
            this.vial41.Location = new System.Drawing.Point(14, 162);
            this.vial41.Name = "vial41";
            this.vial41.Size = new System.Drawing.Size(15, 15);
            this.vial41.TabIndex = 449;
            // 
            // vial2
            // 
            this.vial2.BackColor = System.Drawing.Color.Red;
            this.vial2.Description = null;
            this.vial2.ForeColor = System.Drawing.Color.Black;
            this.vial2.Location = new System.Drawing.Point(82, 145);
            this.vial2.Name = "vial2";
            this.vial2.Size = new System.Drawing.Size(15, 15);
            this.vial2.TabIndex = 450;
            // 
            // vial12
            // 
            this.vial12.BackColor = System.Drawing.Color.Red;
            this.vial12.Description = null;
            this.vial12.ForeColor = System.Drawing.Color.Black;
            this.vial12.Location = new System.Drawing.Point(65, 145);
            this.vial12.Name = "vial12";
            this.vial12.Size = new System.Drawing.Size(15, 15);
            this.vial12.TabIndex = 451;
            // 
            // vial22
            // 
            this.vial22.BackColor = System.Drawing.Color.Red;
            this.vial22.Description = null;
            this.vial22.ForeColor = System.Drawing.Color.Black;
            this.vial22.Location = new System.Drawing.Point(48, 145);
            this.vial22.Name = "vial22";
            this.vial22.Size = new System.Drawing.Size(15, 15);
            this.vial22.TabIndex = 452;
            // 
            // vial32
            // 
            this.vial32.BackColor = System.Drawing.Color.Red;
            this.vial32.Description = null;
            this.vial32.ForeColor = System.Drawing.Color.Black;
            this.vial32.Location = new System.Drawing.Point(31, 145);
            this.vial32.Name = "vial32";
            this.vial32.Size = new System.Drawing.Size(15, 15);
            this.vial32.TabIndex = 453;
            // 
            // vial42
            // 
            this.vial42.BackColor = System.Drawing.Color.Red;
            this.vial42.Description = null;
            this.vial42.ForeColor = System.Drawing.Color.Black;
            this.vial42.Location = new System.Drawing.Point(14, 145);
            this.vial42.Name = "vial42";
            this.vial42.Size = new System.Drawing.Size(15, 15);
            this.vial42.TabIndex = 454;
            // 
            // vial3
            // 
            this.vial3.BackColor = System.Drawing.Color.Red;
            this.vial3.Description = null;
            this.vial3.ForeColor = System.Drawing.Color.Black;
            this.vial3.Location = new System.Drawing.Point(82, 128);
            this.vial3.Name = "vial3";
            this.vial3.Size = new System.Drawing.Size(15, 15);
            this.vial3.TabIndex = 455;
            // 
            // vial13
            // 
            this.vial13.BackColor = System.Drawing.Color.Red;
            this.vial13.Description = null;
            this.vial13.ForeColor = System.Drawing.Color.Black;
            this.vial13.Location = new System.Drawing.Point(65, 128);
            this.vial13.Name = "vial13";
            this.vial13.Size = new System.Drawing.Size(15, 15);
            this.vial13.TabIndex = 456;
            // 
            // vial23
            // 
            this.vial23.BackColor = System.Drawing.Color.Red;
            this.vial23.Description = null;
            this.vial23.ForeColor = System.Drawing.Color.Black;
            this.vial23.Location = new System.Drawing.Point(48, 128);
            this.vial23.Name = "vial23";
            this.vial23.Size = new System.Drawing.Size(15, 15);
            this.vial23.TabIndex = 457;
            // 
            // vial33
            // 
            this.vial33.BackColor = System.Drawing.Color.Red;
            this.vial33.Description = null;
            this.vial33.ForeColor = System.Drawing.Color.Black;
            this.vial33.Location = new System.Drawing.Point(31, 128);
            this.vial33.Name = "vial33";
            this.vial33.Size = new System.Drawing.Size(15, 15);
            this.vial33.TabIndex = 458;
            // 
            // vial43
            // 
            this.vial43.BackColor = System.Drawing.Color.Red;
            this.vial43.Description = null;
            this.vial43.ForeColor = System.Drawing.Color.Black;
            this.vial43.Location = new System.Drawing.Point(14, 128);
            this.vial43.Name = "vial43";
            this.vial43.Size = new System.Drawing.Size(15, 15);
            this.vial43.TabIndex = 459;
            // 
            // vial4
            // 
            this.vial4.BackColor = System.Drawing.Color.Red;
            this.vial4.Description = null;
            this.vial4.ForeColor = System.Drawing.Color.Black;
            this.vial4.Location = new System.Drawing.Point(82, 111);
            this.vial4.Name = "vial4";
            this.vial4.Size = new System.Drawing.Size(15, 15);
            this.vial4.TabIndex = 460;
            // 
            // vial14
            // 
            this.vial14.BackColor = System.Drawing.Color.Red;
            this.vial14.Description = null;
            this.vial14.ForeColor = System.Drawing.Color.Black;
            this.vial14.Location = new System.Drawing.Point(65, 111);
            this.vial14.Name = "vial14";
            this.vial14.Size = new System.Drawing.Size(15, 15);
            this.vial14.TabIndex = 461;
            // 
            // vial24
            // 
            this.vial24.BackColor = System.Drawing.Color.Red;
            this.vial24.Description = null;
            this.vial24.ForeColor = System.Drawing.Color.Black;
            this.vial24.Location = new System.Drawing.Point(48, 111);
            this.vial24.Name = "vial24";
            this.vial24.Size = new System.Drawing.Size(15, 15);
            this.vial24.TabIndex = 462;
            // 
            // vial34
            // 
            this.vial34.BackColor = System.Drawing.Color.Red;
            this.vial34.Description = null;
            this.vial34.ForeColor = System.Drawing.Color.Black;
            this.vial34.Location = new System.Drawing.Point(31, 111);
            this.vial34.Name = "vial34";
            this.vial34.Size = new System.Drawing.Size(15, 15);
            this.vial34.TabIndex = 463;
            // 
            // vial44
            // 
            this.vial44.BackColor = System.Drawing.Color.Red;
            this.vial44.Description = null;
            this.vial44.ForeColor = System.Drawing.Color.Black;
            this.vial44.Location = new System.Drawing.Point(14, 111);
            this.vial44.Name = "vial44";
            this.vial44.Size = new System.Drawing.Size(15, 15);
            this.vial44.TabIndex = 464;
            // 
            // vial5
            // 
            this.vial5.BackColor = System.Drawing.Color.Red;
            this.vial5.Description = null;
            this.vial5.ForeColor = System.Drawing.Color.Black;
            this.vial5.Location = new System.Drawing.Point(82, 94);
            this.vial5.Name = "vial5";
            this.vial5.Size = new System.Drawing.Size(15, 15);
            this.vial5.TabIndex = 465;
            // 
            // vial15
            // 
            this.vial15.BackColor = System.Drawing.Color.Red;
            this.vial15.Description = null;
            this.vial15.ForeColor = System.Drawing.Color.Black;
            this.vial15.Location = new System.Drawing.Point(65, 94);
            this.vial15.Name = "vial15";
            this.vial15.Size = new System.Drawing.Size(15, 15);
            this.vial15.TabIndex = 466;
            // 
            // vial25
            // 
            this.vial25.BackColor = System.Drawing.Color.Red;
            this.vial25.Description = null;
            this.vial25.ForeColor = System.Drawing.Color.Black;
            this.vial25.Location = new System.Drawing.Point(48, 94);
            this.vial25.Name = "vial25";
            this.vial25.Size = new System.Drawing.Size(15, 15);
            this.vial25.TabIndex = 467;
            // 
            // vial35
            // 
            this.vial35.BackColor = System.Drawing.Color.Red;
            this.vial35.Description = null;
            this.vial35.ForeColor = System.Drawing.Color.Black;
            this.vial35.Location = new System.Drawing.Point(31, 94);
            this.vial35.Name = "vial35";
            this.vial35.Size = new System.Drawing.Size(15, 15);
            this.vial35.TabIndex = 468;
            // 
            // vial45
            // 
            this.vial45.BackColor = System.Drawing.Color.Red;
            this.vial45.Description = null;
            this.vial45.ForeColor = System.Drawing.Color.Black;
            this.vial45.Location = new System.Drawing.Point(14, 94);
            this.vial45.Name = "vial45";
            this.vial45.Size = new System.Drawing.Size(15, 15);
            this.vial45.TabIndex = 469;
            // 
            // vial6
            // 
            this.vial6.BackColor = System.Drawing.Color.Red;
            this.vial6.Description = null;
            this.vial6.ForeColor = System.Drawing.Color.Black;
            this.vial6.Location = new System.Drawing.Point(82, 77);
            this.vial6.Name = "vial6";
            this.vial6.Size = new System.Drawing.Size(15, 15);
            this.vial6.TabIndex = 470;
            // 
            // vial16
            // 
            this.vial16.BackColor = System.Drawing.Color.Red;
            this.vial16.Description = null;
            this.vial16.ForeColor = System.Drawing.Color.Black;
            this.vial16.Location = new System.Drawing.Point(65, 77);
            this.vial16.Name = "vial16";
            this.vial16.Size = new System.Drawing.Size(15, 15);
            this.vial16.TabIndex = 471;
            // 
            // vial26
            // 
            this.vial26.BackColor = System.Drawing.Color.Red;
            this.vial26.Description = null;
            this.vial26.ForeColor = System.Drawing.Color.Black;
            this.vial26.Location = new System.Drawing.Point(48, 77);
            this.vial26.Name = "vial26";
            this.vial26.Size = new System.Drawing.Size(15, 15);
            this.vial26.TabIndex = 472;
            // 
            // vial36
            // 
            this.vial36.BackColor = System.Drawing.Color.Red;
            this.vial36.Description = null;
            this.vial36.ForeColor = System.Drawing.Color.Black;
            this.vial36.Location = new System.Drawing.Point(31, 77);
            this.vial36.Name = "vial36";
            this.vial36.Size = new System.Drawing.Size(15, 15);
            this.vial36.TabIndex = 473;
            // 
            // vial46
            // 
            this.vial46.BackColor = System.Drawing.Color.Red;
            this.vial46.Description = null;
            this.vial46.ForeColor = System.Drawing.Color.Black;
            this.vial46.Location = new System.Drawing.Point(14, 77);
            this.vial46.Name = "vial46";
            this.vial46.Size = new System.Drawing.Size(15, 15);
            this.vial46.TabIndex = 474;
            // 
            // vial7
            // 
            this.vial7.BackColor = System.Drawing.Color.Red;
            this.vial7.Description = null;
            this.vial7.ForeColor = System.Drawing.Color.Black;
            this.vial7.Location = new System.Drawing.Point(82, 60);
            this.vial7.Name = "vial7";
            this.vial7.Size = new System.Drawing.Size(15, 15);
            this.vial7.TabIndex = 475;
            // 
            // vial17
            // 
            this.vial17.BackColor = System.Drawing.Color.Red;
            this.vial17.Description = null;
            this.vial17.ForeColor = System.Drawing.Color.Black;
            this.vial17.Location = new System.Drawing.Point(65, 60);
            this.vial17.Name = "vial17";
            this.vial17.Size = new System.Drawing.Size(15, 15);
            this.vial17.TabIndex = 476;
            // 
            // vial27
            // 
            this.vial27.BackColor = System.Drawing.Color.Red;
            this.vial27.Description = null;
            this.vial27.ForeColor = System.Drawing.Color.Black;
            this.vial27.Location = new System.Drawing.Point(48, 60);
            this.vial27.Name = "vial27";
            this.vial27.Size = new System.Drawing.Size(15, 15);
            this.vial27.TabIndex = 477;
            // 
            // vial37
            // 
            this.vial37.BackColor = System.Drawing.Color.Red;
            this.vial37.Description = null;
            this.vial37.ForeColor = System.Drawing.Color.Black;
            this.vial37.Location = new System.Drawing.Point(31, 60);
            this.vial37.Name = "vial37";
            this.vial37.Size = new System.Drawing.Size(15, 15);
            this.vial37.TabIndex = 478;
            // 
            // vial47
            // 
            this.vial47.BackColor = System.Drawing.Color.Red;
            this.vial47.Description = null;
            this.vial47.ForeColor = System.Drawing.Color.Black;
            this.vial47.Location = new System.Drawing.Point(14, 60);
            this.vial47.Name = "vial47";
            this.vial47.Size = new System.Drawing.Size(15, 15);
            this.vial47.TabIndex = 479;
            // 
            // vial8
            // 
            this.vial8.BackColor = System.Drawing.Color.Red;
            this.vial8.Description = null;
            this.vial8.ForeColor = System.Drawing.Color.Black;
            this.vial8.Location = new System.Drawing.Point(82, 43);
            this.vial8.Name = "vial8";
            this.vial8.Size = new System.Drawing.Size(15, 15);
            this.vial8.TabIndex = 480;
            // 
            // vial18
            // 
            this.vial18.BackColor = System.Drawing.Color.Red;
            this.vial18.Description = null;
            this.vial18.ForeColor = System.Drawing.Color.Black;
            this.vial18.Location = new System.Drawing.Point(65, 43);
            this.vial18.Name = "vial18";
            this.vial18.Size = new System.Drawing.Size(15, 15);
            this.vial18.TabIndex = 481;
            // 
            // vial28
            // 
            this.vial28.BackColor = System.Drawing.Color.Red;
            this.vial28.Description = null;
            this.vial28.ForeColor = System.Drawing.Color.Black;
            this.vial28.Location = new System.Drawing.Point(48, 43);
            this.vial28.Name = "vial28";
            this.vial28.Size = new System.Drawing.Size(15, 15);
            this.vial28.TabIndex = 482;
            // 
            // vial38
            // 
            this.vial38.BackColor = System.Drawing.Color.Red;
            this.vial38.Description = null;
            this.vial38.ForeColor = System.Drawing.Color.Black;
            this.vial38.Location = new System.Drawing.Point(31, 43);
            this.vial38.Name = "vial38";
            this.vial38.Size = new System.Drawing.Size(15, 15);
            this.vial38.TabIndex = 483;
            // 
            // vial48
            // 
            this.vial48.BackColor = System.Drawing.Color.Red;
            this.vial48.Description = null;
            this.vial48.ForeColor = System.Drawing.Color.Black;
            this.vial48.Location = new System.Drawing.Point(14, 43);
            this.vial48.Name = "vial48";
            this.vial48.Size = new System.Drawing.Size(15, 15);
            this.vial48.TabIndex = 484;
            // 
            // vial9
            // 
            this.vial9.BackColor = System.Drawing.Color.Red;
            this.vial9.Description = null;
            this.vial9.ForeColor = System.Drawing.Color.Black;
            this.vial9.Location = new System.Drawing.Point(82, 26);
            this.vial9.Name = "vial9";
            this.vial9.Size = new System.Drawing.Size(15, 15);
            this.vial9.TabIndex = 485;
            // 
            // vial19
            // 
            this.vial19.BackColor = System.Drawing.Color.Red;
            this.vial19.Description = null;
            this.vial19.ForeColor = System.Drawing.Color.Black;
            this.vial19.Location = new System.Drawing.Point(65, 26);
            this.vial19.Name = "vial19";
            this.vial19.Size = new System.Drawing.Size(15, 15);
            this.vial19.TabIndex = 486;
            // 
            // vial29
            // 
            this.vial29.BackColor = System.Drawing.Color.Red;
            this.vial29.Description = null;
            this.vial29.ForeColor = System.Drawing.Color.Black;
            this.vial29.Location = new System.Drawing.Point(48, 26);
            this.vial29.Name = "vial29";
            this.vial29.Size = new System.Drawing.Size(15, 15);
            this.vial29.TabIndex = 487;
            // 
            // vial39
            // 
            this.vial39.BackColor = System.Drawing.Color.Red;
            this.vial39.Description = null;
            this.vial39.ForeColor = System.Drawing.Color.Black;
            this.vial39.Location = new System.Drawing.Point(31, 26);
            this.vial39.Name = "vial39";
            this.vial39.Size = new System.Drawing.Size(15, 15);
            this.vial39.TabIndex = 488;
            // 
            // vial49
            // 
            this.vial49.BackColor = System.Drawing.Color.Red;
            this.vial49.Description = null;
            this.vial49.ForeColor = System.Drawing.Color.Black;
            this.vial49.Location = new System.Drawing.Point(14, 26);
            this.vial49.Name = "vial49";
            this.vial49.Size = new System.Drawing.Size(15, 15);
            this.vial49.TabIndex = 489;
            // 
            // vial10
            // 
            this.vial10.BackColor = System.Drawing.Color.Red;
            this.vial10.Description = null;
            this.vial10.ForeColor = System.Drawing.Color.Black;
            this.vial10.Location = new System.Drawing.Point(82, 9);
            this.vial10.Name = "vial10";
            this.vial10.Size = new System.Drawing.Size(15, 15);
            this.vial10.TabIndex = 490;
            // 
            // vial20
            // 
            this.vial20.BackColor = System.Drawing.Color.Red;
            this.vial20.Description = null;
            this.vial20.ForeColor = System.Drawing.Color.Black;
            this.vial20.Location = new System.Drawing.Point(65, 9);
            this.vial20.Name = "vial20";
            this.vial20.Size = new System.Drawing.Size(15, 15);
            this.vial20.TabIndex = 491;
            // 
            // vial30
            // 
            this.vial30.BackColor = System.Drawing.Color.Red;
            this.vial30.Description = null;
            this.vial30.ForeColor = System.Drawing.Color.Black;
            this.vial30.Location = new System.Drawing.Point(48, 9);
            this.vial30.Name = "vial30";
            this.vial30.Size = new System.Drawing.Size(15, 15);
            this.vial30.TabIndex = 492;
            // 
            // vial40
            // 
            this.vial40.BackColor = System.Drawing.Color.Red;
            this.vial40.Description = null;
            this.vial40.ForeColor = System.Drawing.Color.Black;
            this.vial40.Location = new System.Drawing.Point(31, 9);
            this.vial40.Name = "vial40";
            this.vial40.Size = new System.Drawing.Size(15, 15);
            this.vial40.TabIndex = 493;
            // 
            // vial50
            // 
            this.vial50.BackColor = System.Drawing.Color.Red;
            this.vial50.Description = null;
            this.vial50.ForeColor = System.Drawing.Color.Black;
            this.vial50.Location = new System.Drawing.Point(14, 9);
            this.vial50.Name = "vial50";
            this.vial50.Size = new System.Drawing.Size(15, 15);
            this.vial50.TabIndex = 494;
            // 
            // SubTrayUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.EndVialNumberLbl);
            this.Controls.Add(this.StartVialNumberLbl);
            this.Controls.Add(this.vial1);
            this.Controls.Add(this.vial11);
            this.Controls.Add(this.vial21);
            this.Controls.Add(this.vial31);
            this.Controls.Add(this.vial41);
            this.Controls.Add(this.vial2);
            this.Controls.Add(this.vial12);
            this.Controls.Add(this.vial22);
            this.Controls.Add(this.vial32);
            this.Controls.Add(this.vial42);
            this.Controls.Add(this.vial3);
            this.Controls.Add(this.vial13);
            this.Controls.Add(this.vial23);
            this.Controls.Add(this.vial33);
            this.Controls.Add(this.vial43);
            this.Controls.Add(this.vial4);
            this.Controls.Add(this.vial14);
            this.Controls.Add(this.vial24);
            this.Controls.Add(this.vial34);
            this.Controls.Add(this.vial44);
            this.Controls.Add(this.vial5);
            this.Controls.Add(this.vial15);
            this.Controls.Add(this.vial25);
            this.Controls.Add(this.vial35);
            this.Controls.Add(this.vial45);
            this.Controls.Add(this.vial6);
            this.Controls.Add(this.vial16);
            this.Controls.Add(this.vial26);
            this.Controls.Add(this.vial36);
            this.Controls.Add(this.vial46);
            this.Controls.Add(this.vial7);
            this.Controls.Add(this.vial17);
            this.Controls.Add(this.vial27);
            this.Controls.Add(this.vial37);
            this.Controls.Add(this.vial47);
            this.Controls.Add(this.vial8);
            this.Controls.Add(this.vial18);
            this.Controls.Add(this.vial28);
            this.Controls.Add(this.vial38);
            this.Controls.Add(this.vial48);
            this.Controls.Add(this.vial9);
            this.Controls.Add(this.vial19);
            this.Controls.Add(this.vial29);
            this.Controls.Add(this.vial39);
            this.Controls.Add(this.vial49);
            this.Controls.Add(this.vial10);
            this.Controls.Add(this.vial20);
            this.Controls.Add(this.vial30);
            this.Controls.Add(this.vial40);
            this.Controls.Add(this.vial50);
            this.Name = "SubTrayUI";
            this.Size = new System.Drawing.Size(108, 190);
            this.Load += new System.EventHandler(this.SubTrayUIEx_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SubTrayUI_Paint);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Builds a WinForms control that draws a 50-vial turret as fixed 12 by 12 Vial controls laid over
 * a LargeTurret background, with a caption label on top. The constructor runs InitializeComponent,
 * which creates, places and stacks every child. The Load handler then paints each vial gray by
 * finding it through its Name. A host sets the label with SetCaption, checks positions with
 * ValidTrayVialNum, and reads the fixed tray type from GetTrayType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    public class turret_50vial : LargeTurret, IVialHolderUI
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Drawn beneath the vials and caption. InitializeComponent moves each child to index 0 in
        /// turn, so largeTurret1 ends up last in Controls and txtTurretName first, on top.
        /// </summary>
        private LargeTurret largeTurret1;
        /// <summary>
        /// Vials 1 to 25 sit on an outer ring and vials 26 to 50 on an inner ring. Min, max and
        /// size all pin each vial to 12 by 12 pixels.
        /// </summary>
        private Vial vial1;
        private Vial vial2;
        private Vial vial3;
        private Vial vial4;
        private Vial vial5;
        private Vial vial6;
        private Vial vial7;
        private Vial vial8;
        private Vial vial9;
        private Vial vial10;
        private Vial vial11;
        private Vial vial12;
        private Vial vial13;
        private Vial vial14;
        private Vial vial15;
        private Vial vial16;
        private Vial vial17;
        private Vial vial18;
        private Vial vial19;
        private Vial vial20;
        private Vial vial21;
        private Vial vial22;
        private Vial vial23;
        private Vial vial24;
        private Vial vial25;
        private Vial vial26;
        private Vial vial27;
        private Vial vial28;
        private Vial vial29;
        private Vial vial30;
        private Vial vial31;
        private Vial vial32;
        private Vial vial33;
        private Vial vial34;
        private Vial vial35;
        private Vial vial36;
        private Vial vial37;
        private Vial vial38;
        private Vial vial39;
        private Vial vial40;
        private Vial vial41;
        private Vial vial42;
        private Vial vial43;
        private Vial vial44;
        private Vial vial45;
        private Vial vial46;
        private Vial vial47;
        private Vial vial48;
        private Vial vial49;
        private Vial vial50;
        #endregion

        /// <summary>
        /// The base constructor runs first, so the child controls are added on top of whatever
        /// LargeTurret sets up.
        /// </summary>
        public turret_50vial():base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// return the tray type for this object
        /// </summary>
        public TrayType GetTrayType()
        {
            // Fixed for this control; setting the caption does not change it.
            return TrayType.STANDALONE_TURRET;
        }

        /// <summary>
        /// checks if the location on tray for this object is valid
        /// </summary>
        /// <param name="vialNum">location on tray (e.g. slot number, vial number, etc.)</param>
        public override bool ValidTrayVialNum(int vialNum)
        {
            // Accepts 1 to 50 inclusive; 0, negatives and 51 or more return false.
            if (vialNum > 0 && vialNum < 51)
                return true;
            return false;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once, when the control is first shown.
        /// </summary>
        private void turret_50vial_Load(object sender, EventArgs e)
        {
            // Covers the same 1 to 50 range that ValidTrayVialNum accepts.
            for (int i = 1; i <= 50; i++)
            {
                // Lookup goes by each control's Name, so a vial whose Name no longer reads "vial"
                // plus its number is skipped without error.
                int index = this.Controls.IndexOfKey("vial" + i);
                // This overrides the designer colours: vial1 starts White and the other vials
                // Transparent, but after Load all 50 show Gray.
                if (index != -1)
                    this.Controls[index].BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// To be used by parent app that uses this control to set the label text at the start of a run
        /// </summary>
        public void SetCaption(string caption)
        {
            // The label is AutoSize and starts at (61, 69), so a longer caption grows rightward
            // from that point. Until this is called, the label shows the designer text "TBD".
            this.txtTurretName.Text = caption;
        }

        /// <summary>
        /// Declared outside the designer region, but it is still created and stacked in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label txtTurretName;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose(). False from a finalizer, where managed objects
            // must not be touched.
            if (disposing )
            {
                // components starts as null and InitializeComponent does not create it, so this
                // check skips the call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base control also releases its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.largeTurret1 = new Agilent.Analytical.Als.SamplingDiagram.LargeTurret();
            this.vial1 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial2 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial3 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial4 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial5 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial6 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial7 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial8 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial9 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial10 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial11 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial12 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial13 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial14 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial15 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial16 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial17 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial18 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial19 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial20 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial21 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial22 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial23 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial24 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial25 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial26 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial27 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial28 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial29 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial30 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial31 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial32 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial33 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial34 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial35 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial36 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial37 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial38 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial39 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial40 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial41 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial42 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial43 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial44 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial45 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial46 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial47 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial48 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial49 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.vial50 = new Agilent.Analytical.Als.SamplingDiagram.Vial();
            this.txtTurretName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // largeTurret1
            // 
            this.largeTurret1.BackColor = System.Drawing.Color.Transparent;
            this.largeTurret1.Location = new System.Drawing.Point(0, 0);
            this.largeTurret1.Margin = new System.Windows.Forms.Padding(0);
            this.largeTurret1.Name = "largeTurret1";
            this.largeTurret1.Size = new System.Drawing.Size(150, 150);
            this.largeTurret1.TabIndex = 0;
            // 
            // vial1
            // 
            this.vial1.AutoSize = true;
            this.vial1.BackColor = System.Drawing.Color.White;
            this.vial1.Description = null;
            this.vial1.ForeColor = System.Drawing.Color.Black;
            this.vial1.Location = new System.Drawing.Point(128, 46);
            this.vial1.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial1.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial1.Name = "vial1";
            this.vial1.Size = new System.Drawing.Size(12, 12);
            this.vial1.TabIndex = 3;
            this.vial1.Text = "vial1";
            // 
            // vial2
            // 
            this.vial2.AutoSize = true;
            this.vial2.BackColor = System.Drawing.Color.Transparent;
            this.vial2.Description = null;
            this.vial2.ForeColor = System.Drawing.Color.Black;
            this.vial2.Location = new System.Drawing.Point(131, 58);
            this.vial2.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial2.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial2.Name = "vial2";
            this.vial2.Size = new System.Drawing.Size(12, 12);
            this.vial2.TabIndex = 4;
            this.vial2.Text = "vial2";
            // 
            // vial3
            // 
            this.vial3.AutoSize = true;
            this.vial3.BackColor = System.Drawing.Color.Transparent;
            this.vial3.Description = null;
            this.vial3.ForeColor = System.Drawing.Color.Black;
            this.vial3.Location = new System.Drawing.Point(131, 70);
            this.vial3.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial3.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial3.Name = "vial3";
            this.vial3.Size = new System.Drawing.Size(12, 12);
            this.vial3.TabIndex = 5;
            this.vial3.Text = "vial3";
            // 
            // vial4
            // 
            this.vial4.AutoSize = true;
            this.vial4.BackColor = System.Drawing.Color.Transparent;
            this.vial4.Description = null;
            this.vial4.ForeColor = System.Drawing.Color.Black;
            this.vial4.Location = new System.Drawing.Point(129, 82);
            this.vial4.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial4.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial4.Name = "vial4";
            this.vial4.Size = new System.Drawing.Size(12, 12);
            this.vial4.TabIndex = 6;
            this.vial4.Text = "vial4";
            // 
            // vial5
            // 
            this.vial5.AutoSize = true;
            this.vial5.BackColor = System.Drawing.Color.Transparent;
            this.vial5.Description = null;
            this.vial5.ForeColor = System.Drawing.Color.Black;
            this.vial5.Location = new System.Drawing.Point(126, 93);
            this.vial5.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial5.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial5.Name = "vial5";
            this.vial5.Size = new System.Drawing.Size(12, 12);
            this.vial5.TabIndex = 7;
            this.vial5.Text = "vial5";
            // 
            // vial6
            // 
            this.vial6.AutoSize = true;
            this.vial6.BackColor = System.Drawing.Color.Transparent;
            this.vial6.Description = null;
            this.vial6.ForeColor = System.Drawing.Color.Black;
            this.vial6.Location = new System.Drawing.Point(120, 103);
            this.vial6.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial6.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial6.Name = "vial6";
            this.vial6.Size = new System.Drawing.Size(12, 12);
            this.vial6.TabIndex = 8;
            this.vial6.Text = "vial6";
            // 
            // vial7
            // 
            this.vial7.AutoSize = true;
            this.vial7.BackColor = System.Drawing.Color.Transparent;
            this.vial7.Description = null;
            this.vial7.ForeColor = System.Drawing.Color.Black;
            this.vial7.Location = new System.Drawing.Point(112, 113);
            this.vial7.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial7.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial7.Name = "vial7";
            this.vial7.Size = new System.Drawing.Size(12, 12);
            this.vial7.TabIndex = 9;
            this.vial7.Text = "vial7";
            // 
            // vial8
            // 
            this.vial8.AutoSize = true;
            this.vial8.BackColor = System.Drawing.Color.Transparent;
            this.vial8.Description = null;
            this.vial8.ForeColor = System.Drawing.Color.Black;
            this.vial8.Location = new System.Drawing.Point(102, 120);
            this.vial8.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial8.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial8.Name = "vial8";
            this.vial8.Size = new System.Drawing.Size(12, 12);
            this.vial8.TabIndex = 10;
            this.vial8.Text = "vial8";
            // 
            // vial9
            // 
            this.vial9.AutoSize = true;
            this.vial9.BackColor = System.Drawing.Color.Transparent;
            this.vial9.Description = null;
            this.vial9.ForeColor = System.Drawing.Color.Black;
            this.vial9.Location = new System.Drawing.Point(90, 126);
            this.vial9.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial9.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial9.Name = "vial9";
            this.vial9.Size = new System.Drawing.Size(12, 12);
            this.vial9.TabIndex = 11;
            this.vial9.Text = "vial9";
            // 
            // vial10
            // 
            this.vial10.AutoSize = true;
            this.vial10.BackColor = System.Drawing.Color.Transparent;
            this.vial10.Description = null;
            this.vial10.ForeColor = System.Drawing.Color.Black;
            this.vial10.Location = new System.Drawing.Point(77, 129);
            this.vial10.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial10.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial10.Name = "vial10";
            this.vial10.Size = new System.Drawing.Size(12, 12);
            this.vial10.TabIndex = 12;
            this.vial10.Text = "vial10";
            // 
            // vial11
            // 
            this.vial11.AutoSize = true;
            this.vial11.BackColor = System.Drawing.Color.Transparent;
            this.vial11.Description = null;
            this.vial11.ForeColor = System.Drawing.Color.Black;
            this.vial11.Location = new System.Drawing.Point(64, 129);
            this.vial11.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial11.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial11.Name = "vial11";
            this.vial11.Size = new System.Drawing.Size(12, 12);
            this.vial11.TabIndex = 13;
            this.vial11.Text = "vial11";
            // 
            // vial12
            // 
            this.vial12.AutoSize = true;
            this.vial12.BackColor = System.Drawing.Color.Transparent;
            this.vial12.Description = null;
            this.vial12.ForeColor = System.Drawing.Color.Black;
            this.vial12.Location = new System.Drawing.Point(51, 126);
            this.vial12.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial12.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial12.Name = "vial12";
            this.vial12.Size = new System.Drawing.Size(12, 12);
            this.vial12.TabIndex = 14;
            this.vial12.Text = "vial12";
            // 
            // vial13
            // 
            this.vial13.AutoSize = true;
            this.vial13.BackColor = System.Drawing.Color.Transparent;
            this.vial13.Description = null;
            this.vial13.ForeColor = System.Drawing.Color.Black;
            this.vial13.Location = new System.Drawing.Point(39, 122);
            this.vial13.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial13.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial13.Name = "vial13";
            this.vial13.Size = new System.Drawing.Size(12, 12);
            this.vial13.TabIndex = 15;
            this.vial13.Text = "vial13";
            // 
            // vial14
            // 
            this.vial14.AutoSize = true;
            this.vial14.BackColor = System.Drawing.Color.Transparent;
            this.vial14.Description = null;
            this.vial14.ForeColor = System.Drawing.Color.Black;
            this.vial14.Location = new System.Drawing.Point(28, 115);
            this.vial14.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial14.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial14.Name = "vial14";
            this.vial14.Size = new System.Drawing.Size(12, 12);
            this.vial14.TabIndex = 16;
            this.vial14.Text = "vial14";
            // 
            // vial15
            // 
            this.vial15.AutoSize = true;
            this.vial15.BackColor = System.Drawing.Color.Transparent;
            this.vial15.Description = null;
            this.vial15.ForeColor = System.Drawing.Color.Black;
            this.vial15.Location = new System.Drawing.Point(20, 106);
            this.vial15.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial15.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial15.Name = "vial15";
            this.vial15.Size = new System.Drawing.Size(12, 12);
            this.vial15.TabIndex = 17;
            this.vial15.Text = "vial15";
            // 
            // vial16
            // 
            this.vial16.AutoSize = true;
            this.vial16.BackColor = System.Drawing.Color.Transparent;
            this.vial16.Description = null;
            this.vial16.ForeColor = System.Drawing.Color.Black;
            this.vial16.Location = new System.Drawing.Point(13, 97);
            this.vial16.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial16.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial16.Name = "vial16";
            this.vial16.Size = new System.Drawing.Size(12, 12);
            this.vial16.TabIndex = 18;
            this.vial16.Text = "vial16";
            // 
            // vial17
            // 
            this.vial17.AutoSize = true;
            this.vial17.BackColor = System.Drawing.Color.Transparent;
            this.vial17.Description = null;
            this.vial17.ForeColor = System.Drawing.Color.Black;
            this.vial17.Location = new System.Drawing.Point(8, 86);
            this.vial17.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial17.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial17.Name = "vial17";
            this.vial17.Size = new System.Drawing.Size(12, 12);
            this.vial17.TabIndex = 19;
            this.vial17.Text = "vial17";
            // 
            // vial18
            // 
            this.vial18.AutoSize = true;
            this.vial18.BackColor = System.Drawing.Color.Transparent;
            this.vial18.Description = null;
            this.vial18.ForeColor = System.Drawing.Color.Black;
            this.vial18.Location = new System.Drawing.Point(6, 73);
            this.vial18.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial18.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial18.Name = "vial18";
            this.vial18.Size = new System.Drawing.Size(12, 12);
            this.vial18.TabIndex = 20;
            this.vial18.Text = "vial18";
            // 
            // vial19
            // 
            this.vial19.AutoSize = true;
            this.vial19.BackColor = System.Drawing.Color.Transparent;
            this.vial19.Description = null;
            this.vial19.ForeColor = System.Drawing.Color.Black;
            this.vial19.Location = new System.Drawing.Point(6, 61);
            this.vial19.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial19.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial19.Name = "vial19";
            this.vial19.Size = new System.Drawing.Size(12, 12);
            this.vial19.TabIndex = 21;
            this.vial19.Text = "vial19";
            // 
            // vial20
            // 
            this.vial20.AutoSize = true;
            this.vial20.BackColor = System.Drawing.Color.Transparent;
            this.vial20.Description = null;
            this.vial20.ForeColor = System.Drawing.Color.Black;
            this.vial20.Location = new System.Drawing.Point(9, 49);
            this.vial20.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial20.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial20.Name = "vial20";
            this.vial20.Size = new System.Drawing.Size(12, 12);
            this.vial20.TabIndex = 22;
            this.vial20.Text = "vial20";
            // 
            // vial21
            // 
            this.vial21.AutoSize = true;
            this.vial21.BackColor = System.Drawing.Color.Transparent;
            this.vial21.Description = null;
            this.vial21.ForeColor = System.Drawing.Color.Black;
            this.vial21.Location = new System.Drawing.Point(14, 38);
            this.vial21.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial21.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial21.Name = "vial21";
            this.vial21.Size = new System.Drawing.Size(12, 12);
            this.vial21.TabIndex = 23;
            this.vial21.Text = "vial21";
            // 
            // vial22
            // 
            this.vial22.AutoSize = true;
            this.vial22.BackColor = System.Drawing.Color.Transparent;
            this.vial22.Description = null;
            this.vial22.ForeColor = System.Drawing.Color.Black;
            this.vial22.Location = new System.Drawing.Point(21, 28);
            this.vial22.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial22.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial22.Name = "vial22";
            this.vial22.Size = new System.Drawing.Size(12, 12);
            this.vial22.TabIndex = 24;
            this.vial22.Text = "vial22";
            // 
            // vial23
            // 
            this.vial23.AutoSize = true;
            this.vial23.BackColor = System.Drawing.Color.Transparent;
            this.vial23.Description = null;
            this.vial23.ForeColor = System.Drawing.Color.Black;
            this.vial23.Location = new System.Drawing.Point(30, 20);
            this.vial23.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial23.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial23.Name = "vial23";
            this.vial23.Size = new System.Drawing.Size(12, 12);
            this.vial23.TabIndex = 25;
            this.vial23.Text = "vial23";
            // 
            // vial24
            // 
            this.vial24.AutoSize = true;
            this.vial24.BackColor = System.Drawing.Color.Transparent;
            this.vial24.Description = null;
            this.vial24.ForeColor = System.Drawing.Color.Black;
            this.vial24.Location = new System.Drawing.Point(40, 13);
            this.vial24.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial24.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial24.Name = "vial24";
            this.vial24.Size = new System.Drawing.Size(12, 12);
            this.vial24.TabIndex = 26;
            this.vial24.Text = "vial24";
            // 
            // vial25
            // 
            this.vial25.AutoSize = true;
            this.vial25.BackColor = System.Drawing.Color.Transparent;
            this.vial25.Description = null;
            this.vial25.ForeColor = System.Drawing.Color.Black;
            this.vial25.Location = new System.Drawing.Point(52, 8);
            this.vial25.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial25.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial25.Name = "vial25";
            this.vial25.Size = new System.Drawing.Size(12, 12);
            this.vial25.TabIndex = 27;
            this.vial25.Text = "vial25";
            // 
            // vial26
            // 
            this.vial26.AutoSize = true;
            this.vial26.BackColor = System.Drawing.Color.Transparent;
            this.vial26.Description = null;
            this.vial26.ForeColor = System.Drawing.Color.Black;
            this.vial26.Location = new System.Drawing.Point(115, 48);
            this.vial26.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial26.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial26.Name = "vial26";
            this.vial26.Size = new System.Drawing.Size(12, 12);
            this.vial26.TabIndex = 28;
            this.vial26.Text = "vial26";
            // 
            // vial27
            // 
            this.vial27.AutoSize = true;
            this.vial27.BackColor = System.Drawing.Color.Transparent;
            this.vial27.Description = null;
            this.vial27.ForeColor = System.Drawing.Color.Black;
            this.vial27.Location = new System.Drawing.Point(121, 55);
            this.vial27.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial27.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial27.Name = "vial27";
            this.vial27.Size = new System.Drawing.Size(12, 12);
            this.vial27.TabIndex = 29;
            this.vial27.Text = "vial27";
            // 
            // vial28
            // 
            this.vial28.AutoSize = true;
            this.vial28.BackColor = System.Drawing.Color.Transparent;
            this.vial28.Description = null;
            this.vial28.ForeColor = System.Drawing.Color.Black;
            this.vial28.Location = new System.Drawing.Point(123, 65);
            this.vial28.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial28.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial28.Name = "vial28";
            this.vial28.Size = new System.Drawing.Size(12, 12);
            this.vial28.TabIndex = 30;
            this.vial28.Text = "vial28";
            // 
            // vial29
            // 
            this.vial29.AutoSize = true;
            this.vial29.BackColor = System.Drawing.Color.Transparent;
            this.vial29.Description = null;
            this.vial29.ForeColor = System.Drawing.Color.Black;
            this.vial29.Location = new System.Drawing.Point(122, 75);
            this.vial29.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial29.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial29.Name = "vial29";
            this.vial29.Size = new System.Drawing.Size(12, 12);
            this.vial29.TabIndex = 31;
            this.vial29.Text = "vial29";
            // 
            // vial30
            // 
            this.vial30.AutoSize = true;
            this.vial30.BackColor = System.Drawing.Color.Transparent;
            this.vial30.Description = null;
            this.vial30.ForeColor = System.Drawing.Color.Black;
            this.vial30.Location = new System.Drawing.Point(120, 85);
            this.vial30.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial30.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial30.Name = "vial30";
            this.vial30.Size = new System.Drawing.Size(12, 12);
            this.vial30.TabIndex = 32;
            this.vial30.Text = "vial30";
            // 
            // vial31
            // 
            this.vial31.AutoSize = true;
            this.vial31.BackColor = System.Drawing.Color.Transparent;
            this.vial31.Description = null;
            this.vial31.ForeColor = System.Drawing.Color.Black;
            this.vial31.Location = new System.Drawing.Point(115, 94);
            this.vial31.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial31.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial31.Name = "vial31";
            this.vial31.Size = new System.Drawing.Size(12, 12);
            this.vial31.TabIndex = 33;
            this.vial31.Text = "vial31";
            // 
            // vial32
            // 
            this.vial32.AutoSize = true;
            this.vial32.BackColor = System.Drawing.Color.Transparent;
            this.vial32.Description = null;
            this.vial32.ForeColor = System.Drawing.Color.Black;
            this.vial32.Location = new System.Drawing.Point(109, 103);
            this.vial32.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial32.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial32.Name = "vial32";
            this.vial32.Size = new System.Drawing.Size(12, 12);
            this.vial32.TabIndex = 34;
            this.vial32.Text = "vial32";
            // 
            // vial33
            // 
            this.vial33.AutoSize = true;
            this.vial33.BackColor = System.Drawing.Color.Transparent;
            this.vial33.Description = null;
            this.vial33.ForeColor = System.Drawing.Color.Black;
            this.vial33.Location = new System.Drawing.Point(102, 111);
            this.vial33.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial33.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial33.Name = "vial33";
            this.vial33.Size = new System.Drawing.Size(12, 12);
            this.vial33.TabIndex = 35;
            this.vial33.Text = "vial33";
            // 
            // vial34
            // 
            this.vial34.AutoSize = true;
            this.vial34.BackColor = System.Drawing.Color.Transparent;
            this.vial34.Description = null;
            this.vial34.ForeColor = System.Drawing.Color.Black;
            this.vial34.Location = new System.Drawing.Point(92, 116);
            this.vial34.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial34.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial34.Name = "vial34";
            this.vial34.Size = new System.Drawing.Size(12, 12);
            this.vial34.TabIndex = 36;
            this.vial34.Text = "vial34";
            // 
            // vial35
            // 
            this.vial35.AutoSize = true;
            this.vial35.BackColor = System.Drawing.Color.Transparent;
            this.vial35.Description = null;
            this.vial35.ForeColor = System.Drawing.Color.Black;
            this.vial35.Location = new System.Drawing.Point(81, 120);
            this.vial35.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial35.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial35.Name = "vial35";
            this.vial35.Size = new System.Drawing.Size(12, 12);
            this.vial35.TabIndex = 37;
            this.vial35.Text = "vial35";
            // 
            // vial36
            // 
            this.vial36.AutoSize = true;
            this.vial36.BackColor = System.Drawing.Color.Transparent;
            this.vial36.Description = null;
            this.vial36.ForeColor = System.Drawing.Color.Black;
            this.vial36.Location = new System.Drawing.Point(70, 121);
            this.vial36.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial36.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial36.Name = "vial36";
            this.vial36.Size = new System.Drawing.Size(12, 12);
            this.vial36.TabIndex = 38;
            this.vial36.Text = "vial36";
            // 
            // vial37
            // 
            this.vial37.AutoSize = true;
            this.vial37.BackColor = System.Drawing.Color.Transparent;
            this.vial37.Description = null;
            this.vial37.ForeColor = System.Drawing.Color.Black;
            this.vial37.Location = new System.Drawing.Point(59, 120);
            this.vial37.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial37.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial37.Name = "vial37";
            this.vial37.Size = new System.Drawing.Size(12, 12);
            this.vial37.TabIndex = 39;
            this.vial37.Text = "vial37";
            // 
            // vial38
            // 
            this.vial38.AutoSize = true;
            this.vial38.BackColor = System.Drawing.Color.Transparent;
            this.vial38.Description = null;
            this.vial38.ForeColor = System.Drawing.Color.Black;
            this.vial38.Location = new System.Drawing.Point(49, 117);
            this.vial38.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial38.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial38.Name = "vial38";
            this.vial38.Size = new System.Drawing.Size(12, 12);
            this.vial38.TabIndex = 40;
            this.vial38.Text = "vial38";
            // 
            // vial39
            // 
            this.vial39.AutoSize = true;
            this.vial39.BackColor = System.Drawing.Color.Transparent;
            this.vial39.Description = null;
            this.vial39.ForeColor = System.Drawing.Color.Black;
            this.vial39.Location = new System.Drawing.Point(39, 112);
            this.vial39.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial39.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial39.Name = "vial39";
            this.vial39.Size = new System.Drawing.Size(12, 12);
            this.vial39.TabIndex = 41;
            this.vial39.Text = "vial39";
            // 
            // vial40
            // 
            this.vial40.AutoSize = true;
            this.vial40.BackColor = System.Drawing.Color.Transparent;
            this.vial40.Description = null;
            this.vial40.ForeColor = System.Drawing.Color.Black;
            this.vial40.Location = new System.Drawing.Point(30, 105);
            this.vial40.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial40.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial40.Name = "vial40";
            this.vial40.Size = new System.Drawing.Size(12, 12);
            this.vial40.TabIndex = 42;
            this.vial40.Text = "vial40";
            // 
            // vial41
            // 
            this.vial41.AutoSize = true;
            this.vial41.BackColor = System.Drawing.Color.Transparent;
            this.vial41.Description = null;
            this.vial41.ForeColor = System.Drawing.Color.Black;
            this.vial41.Location = new System.Drawing.Point(23, 96);
            this.vial41.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial41.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial41.Name = "vial41";
            this.vial41.Size = new System.Drawing.Size(12, 12);
            this.vial41.TabIndex = 43;
            this.vial41.Text = "vial41";
            // 
            // vial42
            // 
            this.vial42.AutoSize = true;
            this.vial42.BackColor = System.Drawing.Color.Transparent;
            this.vial42.Description = null;
            this.vial42.ForeColor = System.Drawing.Color.Black;
            this.vial42.Location = new System.Drawing.Point(18, 88);
            this.vial42.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial42.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial42.Name = "vial42";
            this.vial42.Size = new System.Drawing.Size(12, 12);
            this.vial42.TabIndex = 44;
            this.vial42.Text = "vial42";
            // 
            // vial43
            // 
            this.vial43.AutoSize = true;
            this.vial43.BackColor = System.Drawing.Color.Transparent;
            this.vial43.Description = null;
            this.vial43.ForeColor = System.Drawing.Color.Black;
            this.vial43.Location = new System.Drawing.Point(15, 78);
            this.vial43.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial43.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial43.Name = "vial43";
            this.vial43.Size = new System.Drawing.Size(12, 12);
            this.vial43.TabIndex = 45;
            this.vial43.Text = "vial43";
            // 
            // vial44
            // 
            this.vial44.AutoSize = true;
            this.vial44.BackColor = System.Drawing.Color.Transparent;
            this.vial44.Description = null;
            this.vial44.ForeColor = System.Drawing.Color.Black;
            this.vial44.Location = new System.Drawing.Point(14, 67);
            this.vial44.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial44.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial44.Name = "vial44";
            this.vial44.Size = new System.Drawing.Size(12, 12);
            this.vial44.TabIndex = 46;
            this.vial44.Text = "vial44";
            // 
            // vial45
            // 
            this.vial45.AutoSize = true;
            this.vial45.BackColor = System.Drawing.Color.Transparent;
            this.vial45.Description = null;
            this.vial45.ForeColor = System.Drawing.Color.Black;
            this.vial45.Location = new System.Drawing.Point(16, 57);
            this.vial45.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial45.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial45.Name = "vial45";
            this.vial45.Size = new System.Drawing.Size(12, 12);
            this.vial45.TabIndex = 47;
            this.vial45.Text = "vial45";
            // 
            // vial46
            // 
            this.vial46.AutoSize = true;
            this.vial46.BackColor = System.Drawing.Color.Transparent;
            this.vial46.Description = null;
            this.vial46.ForeColor = System.Drawing.Color.Black;
            this.vial46.Location = new System.Drawing.Point(19, 48);
            this.vial46.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial46.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial46.Name = "vial46";
            this.vial46.Size = new System.Drawing.Size(12, 12);
            this.vial46.TabIndex = 48;
            this.vial46.Text = "vial46";
            // 
            // vial47
            // 
            this.vial47.AutoSize = true;
            this.vial47.BackColor = System.Drawing.Color.Transparent;
            this.vial47.Description = null;
            this.vial47.ForeColor = System.Drawing.Color.Black;
            this.vial47.Location = new System.Drawing.Point(23, 38);
            this.vial47.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial47.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial47.Name = "vial47";
            this.vial47.Size = new System.Drawing.Size(12, 12);
            this.vial47.TabIndex = 49;
            this.vial47.Text = "vial47";
            // 
            // vial48
            // 
            this.vial48.AutoSize = true;
            this.vial48.BackColor = System.Drawing.Color.Transparent;
            this.vial48.Description = null;
            this.vial48.ForeColor = System.Drawing.Color.Black;
            this.vial48.Location = new System.Drawing.Point(31, 30);
            this.vial48.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial48.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial48.Name = "vial48";
            this.vial48.Size = new System.Drawing.Size(12, 12);
            this.vial48.TabIndex = 50;
            this.vial48.Text = "vial48";
            // 
            // vial49
            // 
            this.vial49.AutoSize = true;
            this.vial49.BackColor = System.Drawing.Color.Transparent;
            this.vial49.Description = null;
            this.vial49.ForeColor = System.Drawing.Color.Black;
            this.vial49.Location = new System.Drawing.Point(39, 23);
            this.vial49.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial49.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial49.Name = "vial49";
            this.vial49.Size = new System.Drawing.Size(12, 12);
            this.vial49.TabIndex = 51;
            this.vial49.Text = "vial49";
            // 
            // vial50
            // 
            this.vial50.AutoSize = true;
            this.vial50.BackColor = System.Drawing.Color.Transparent;
            this.vial50.Description = null;
            this.vial50.ForeColor = System.Drawing.Color.Black;
            this.vial50.Location = new System.Drawing.Point(49, 18);
            this.vial50.MaximumSize = new System.Drawing.Size(12, 12);
            this.vial50.MinimumSize = new System.Drawing.Size(12, 12);
            this.vial50.Name = "vial50";
            this.vial50.Size = new System.Drawing.Size(12, 12);
            this.vial50.TabIndex = 52;
            this.vial50.Text = "vial50";
            // 
            // txtTurretName
            // 
            this.txtTurretName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTurretName.AutoSize = true;
            this.txtTurretName.Location = new System.Drawing.Point(61, 69);
            this.txtTurretName.Name = "txtTurretName";
            this.txtTurretName.Size = new System.Drawing.Size(29, 13);
            this.txtTurretName.TabIndex = 53;
            this.txtTurretName.Text = "TBD";
            // 
            // turret_50vial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtTurretName);
            this.Controls.Add(this.vial50);
            this.Controls.Add(this.vial49);
            this.Controls.Add(this.vial48);
            this.Controls.Add(this.vial47);
            this.Controls.Add(this.vial46);
            this.Controls.Add(this.vial45);
            this.Controls.Add(this.vial44);
            this.Controls.Add(this.vial43);
            this.Controls.Add(this.vial42);
            this.Controls.Add(this.vial41);
            this.Controls.Add(this.vial40);
            this.Controls.Add(this.vial39);
            this.Controls.Add(this.vial38);
            this.Controls.Add(this.vial37);
            this.Controls.Add(this.vial36);
            this.Controls.Add(this.vial35);
            this.Controls.Add(this.vial34);
            this.Controls.Add(this.vial33);
            this.Controls.Add(this.vial32);
            this.Controls.Add(this.vial31);
            this.Controls.Add(this.vial30);
            this.Controls.Add(this.vial29);
            this.Controls.Add(this.vial28);
            this.Controls.Add(this.vial27);
            this.Controls.Add(this.vial26);
            this.Controls.Add(this.vial25);
            this.Controls.Add(this.vial24);
            this.Controls.Add(this.vial23);
            this.Controls.Add(this.vial22);
            this.Controls.Add(this.vial21);
            this.Controls.Add(this.vial20);
            this.Controls.Add(this.vial19);
            this.Controls.Add(this.vial18);
            this.Controls.Add(this.vial17);
            this.Controls.Add(this.vial16);
            this.Controls.Add(this.vial15);
            this.Controls.Add(this.vial14);
            this.Controls.Add(this.vial13);
            this.Controls.Add(this.vial12);
            this.Controls.Add(this.vial11);
            this.Controls.Add(this.vial10);
            this.Controls.Add(this.vial9);
            this.Controls.Add(this.vial8);
            this.Controls.Add(this.vial7);
            this.Controls.Add(this.vial6);
            this.Controls.Add(this.vial5);
            this.Controls.Add(this.vial4);
            this.Controls.Add(this.vial3);
            this.Controls.Add(this.vial2);
            this.Controls.Add(this.vial1);
            this.Controls.Add(this.largeTurret1);
            this.Name = "turret_50vial";
            this.Load += new System.EventHandler(this.turret_50vial_Load);
            this.Controls.SetChildIndex(this.largeTurret1, 0);
            this.Controls.SetChildIndex(this.vial1, 0);
            this.Controls.SetChildIndex(this.vial2, 0);
            this.Controls.SetChildIndex(this.vial3, 0);
            this.Controls.SetChildIndex(this.vial4, 0);
            this.Controls.SetChildIndex(this.vial5, 0);
            this.Controls.SetChildIndex(this.vial6, 0);
            this.Controls.SetChildIndex(this.vial7, 0);
            this.Controls.SetChildIndex(this.vial8, 0);
            this.Controls.SetChildIndex(this.vial9, 0);
            this.Controls.SetChildIndex(this.vial10, 0);
            this.Controls.SetChildIndex(this.vial11, 0);
            this.Controls.SetChildIndex(this.vial12, 0);
            this.Controls.SetChildIndex(this.vial13, 0);
            this.Controls.SetChildIndex(this.vial14, 0);
            this.Controls.SetChildIndex(this.vial15, 0);
            this.Controls.SetChildIndex(this.vial16, 0);
            this.Controls.SetChildIndex(this.vial17, 0);
            this.Controls.SetChildIndex(this.vial18, 0);
            this.Controls.SetChildIndex(this.vial19, 0);
            this.Controls.SetChildIndex(this.vial20, 0);
            this.Controls.SetChildIndex(this.vial21, 0);
            this.Controls.SetChildIndex(this.vial22, 0);
            this.Controls.SetChildIndex(this.vial23, 0);
            this.Controls.SetChildIndex(this.vial24, 0);
            this.Controls.SetChildIndex(this.vial25, 0);
            this.Controls.SetChildIndex(this.vial26, 0);
            this.Controls.SetChildIndex(this.vial27, 0);
            this.Controls.SetChildIndex(this.vial28, 0);
            this.Controls.SetChildIndex(this.vial29, 0);
            this.Controls.SetChildIndex(this.vial30, 0);
            this.Controls.SetChildIndex(this.vial31, 0);
            this.Controls.SetChildIndex(this.vial32, 0);
            this.Controls.SetChildIndex(this.vial33, 0);
            this.Controls.SetChildIndex(this.vial34, 0);
            this.Controls.SetChildIndex(this.vial35, 0);
            this.Controls.SetChildIndex(this.vial36, 0);
            this.Controls.SetChildIndex(this.vial37, 0);
            this.Controls.SetChildIndex(this.vial38, 0);
            this.Controls.SetChildIndex(this.vial39, 0);
            this.Controls.SetChildIndex(this.vial40, 0);
            this.Controls.SetChildIndex(this.vial41, 0);
            this.Controls.SetChildIndex(this.vial42, 0);
            this.Controls.SetChildIndex(this.vial43, 0);
            this.Controls.SetChildIndex(this.vial44, 0);
            this.Controls.SetChildIndex(this.vial45, 0);
            this.Controls.SetChildIndex(this.vial46, 0);
            this.Controls.SetChildIndex(this.vial47, 0);
            this.Controls.SetChildIndex(this.vial48, 0);
            this.Controls.SetChildIndex(this.vial49, 0);
            this.Controls.SetChildIndex(this.vial50, 0);
            this.Controls.SetChildIndex(this.txtTurretName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

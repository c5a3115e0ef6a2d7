/*
 * Builds the vendor solvent vent calculator control, then sets its pressure units from the
 * calculator data and hides its unit selector. Unless the data are the defaults, it also copies in
 * inlet pressure, initial oven temperature and injection volume. The close button closes the form,
 * and both the help button and F1 open the solvent vent help page.
 */
using GC_Calculator_Tools;

namespace Agilent.Analytical.GC7890
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Agilent.Analytical.GC7890.GCModel;
    using static Agilent.Analytical.UIShared.Units;

    /// <summary>
    /// Dialog that hosts the solvent vent elimination rate calculator.
    /// </summary>
    public class ElimRateCalc : Form
    {
        private Button button1;
        private Button button2;
        private IContainer components = null;
        private GC_Calculator_Tools.ElimRateCalc elimRateCalc1;

        public ElimRateCalc(Agilent.Analytical.GC7890.GCModel.CalcData calcdata, CalcDataSource calcdatasource)
        {
            this.InitializeComponent();
            this.HelpRequested += new HelpEventHandler(this.button2_Click);
            this.elimRateCalc1.PressureUnits = calcdata.GCPressureUnits;
            this.elimRateCalc1.PressureUnitsControlDisplayed = false;
            // The control takes decimals, so the method values are cast from double here.
            if (calcdatasource != CalcDataSource.DS_Default)
            {
                // For any source other than defaults, gcOvenProgram must be set, because its
                // initial value is read two lines below.
                this.elimRateCalc1.InletPressure = (decimal) calcdata.InletPressure;
                // The inlet temperature field is fed the initial oven program value, not the inlet
                // temperature.
                this.elimRateCalc1.calcInletTemp = (decimal) calcdata.gcOvenProgram.InitialValue;
                this.elimRateCalc1.calcInjectedVolume = (decimal) calcdata.InjectionVolume;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Calculators.ShowHelp("SolventVentCalc.html");
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when set; InitializeComponent never creates it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The values set here are what the dialog shows for DS_Default, because the constructor
        /// overwrites only pressure units for that source.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ElimRateCalc));
            this.elimRateCalc1 = new GC_Calculator_Tools.ElimRateCalc();
            this.button2 = new Button();
            this.button1 = new Button();
            base.SuspendLayout();
            this.elimRateCalc1.BackColor = System.Drawing.Color.GhostWhite;
            this.elimRateCalc1.BarChecked = false;
            this.elimRateCalc1.BorderStyle = BorderStyle.FixedSingle;
            this.elimRateCalc1.calcInjectedVolume = new decimal(new int[] { 50, 0, 0, 0 });
            this.elimRateCalc1.calcInletTemp = new decimal(new int[] { 0x19, 0, 0, 0 });
            this.elimRateCalc1.calcVentFlow = new decimal(new int[] { 100, 0, 0, 0 });
            this.elimRateCalc1.CurrentUnits = 0;
            this.elimRateCalc1.EliminationRate = 0.0898024081286909;
            resources.ApplyResources(this.elimRateCalc1, "elimRateCalc1");
            this.elimRateCalc1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.elimRateCalc1.InjectedVolume = new decimal(new int[] { 50, 0, 0, 0 });
            this.elimRateCalc1.InletPressure = new decimal(new int[] { 10133, 0, 0, 0x20000 });
            this.elimRateCalc1.InletTemp = new decimal(new int[] { 0x19, 0, 0, 0 });
            this.elimRateCalc1.KpaChecked = false;
            this.elimRateCalc1.Name = "elimRateCalc1";
            this.elimRateCalc1.OutletPressure = new decimal(new int[] { 10133, 0, 0, 0x20000 });
            this.elimRateCalc1.PressureUnits = EPressureUnits.psi;
            this.elimRateCalc1.PressureUnitsControlDisplayed = true;
            this.elimRateCalc1.PsiChecked = false;
            this.elimRateCalc1.ResidualSolvent = new decimal(new int[] { 10, 0, 0, 0 });
            this.elimRateCalc1.SuggVentTimeEnabled = true;
            this.elimRateCalc1.ValveTime = 0.5567779421721937;
            this.elimRateCalc1.ValveTimeEnabled = true;
            this.elimRateCalc1.VentFlow = new decimal(new int[] { 100, 0, 0, 0 });
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.elimRateCalc1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "ElimRateCalc";
            base.ResumeLayout(false);
        }
    }
}

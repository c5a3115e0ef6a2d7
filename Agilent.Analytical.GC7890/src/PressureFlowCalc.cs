/*
 * Hosts the pressure and flow calculator control in a dialog and seeds it from a CalcData
 * snapshot. The constructor first builds the controls through InitializeComponent, then overwrites
 * the designer defaults. Pressure units always come from CalcData, and the unit selector is
 * hidden. Inlet, oven, column, gas, liner and outlet settings are copied only when the data source
 * is not DS_Default. One button closes the dialog; the other button and F1 both open the help
 * page.
 */
using GC_Calculator_Tools;

namespace Agilent.Analytical.GC7890
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Agilent.Analytical.GC7890.GCModel;
    using static Agilent.Analytical.UIShared.Units;
    using Agilent.Analytical.WS7890.Client;

    public class PressureFlowCalc : Form
    {
        private Button button1;
        private Button button2;
        private IContainer components = null;
        private GC_Calculator_Tools.PressureFlowCalc pressureFlowCalc1;

        public PressureFlowCalc(Agilent.Analytical.GC7890.GCModel.CalcData calcdata, CalcDataSource CalculatorDataSource)
        {
            // InitializeComponent has to run first, because it creates pressureFlowCalc1 and sets
            // the defaults that the lines below overwrite.
            this.InitializeComponent();
            // F1 (HelpRequested) goes to the same handler as the help button, so both open the
            // same page.
            this.HelpRequested += new HelpEventHandler(this.button2_Click);
            this.pressureFlowCalc1.PressureUnits = calcdata.GCPressureUnits;
            this.pressureFlowCalc1.PressureUnitsControlDisplayed = false;
            // With DS_Default nothing below is copied, and the control keeps the designer values,
            // for example ColumnLength 30.0, ColumnDiameter 320.0 and InletPressure 101.33.
            if (CalculatorDataSource != CalcDataSource.DS_Default)
            {
                this.pressureFlowCalc1.InletPressure = calcdata.InletPressure;
                this.pressureFlowCalc1.InletTemperature = calcdata.InletTemperature;
                this.pressureFlowCalc1.OvenTemperature = calcdata.gcOvenProgram.InitialValue;
                this.pressureFlowCalc1.ColumnDiameter = calcdata.ColumnInnerDiameter;
                this.pressureFlowCalc1.ColumnFilmThickness = calcdata.ColumnFilmThickness;
                this.pressureFlowCalc1.ColumnLength = calcdata.ColumnLength;
                this.pressureFlowCalc1.CarrierGas = calcdata.Gas;
                // The liner volume is copied only when a liner description exists; otherwise the
                // control keeps whatever volume it already had.
                if (calcdata.LinerDescription != null)
                {
                    this.pressureFlowCalc1.LinerVolume = calcdata.LinerVolume;
                }
                // 0x19 selects the column outlet and 0x1b the vent. Every other connection value,
                // including ones not listed here, falls through to MS.
                if (calcdata.OutletConnection == (PneumaticConnectionEnum)0x19)
                {
                    this.pressureFlowCalc1.OutletConnection = EOutletSelect.osColumn;
                }
                else if (calcdata.OutletConnection == (PneumaticConnectionEnum)0x1b)
                {
                    this.pressureFlowCalc1.OutletConnection = EOutletSelect.osVent;
                }
                else
                {
                    this.pressureFlowCalc1.OutletConnection = EOutletSelect.osMS;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowDriverHelp("PressFlowCalc.html");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PressureFlowCalc));
            this.pressureFlowCalc1 = new GC_Calculator_Tools.PressureFlowCalc();
            this.button2 = new Button();
            this.button1 = new Button();
            base.SuspendLayout();
            this.pressureFlowCalc1.BackColor = System.Drawing.Color.GhostWhite;
            this.pressureFlowCalc1.ColumnDiameter = 320.0;
            this.pressureFlowCalc1.ColumnFilmThickness = 0.25;
            this.pressureFlowCalc1.ColumnLength = 30.0;
            resources.ApplyResources(this.pressureFlowCalc1, "pressureFlowCalc1");
            this.pressureFlowCalc1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.pressureFlowCalc1.InletPressure = 101.33;
            this.pressureFlowCalc1.InletTemperature = 1.0;
            this.pressureFlowCalc1.MinimumSize = new System.Drawing.Size(650, 0x1c0);
            this.pressureFlowCalc1.Name = "pressureFlowCalc1";
            this.pressureFlowCalc1.OvenTemperature = 35.0;
            this.pressureFlowCalc1.PressureUnits = EPressureUnits.psi;
            this.pressureFlowCalc1.PressureUnitsControlDisplayed = true;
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
            base.Controls.Add(this.pressureFlowCalc1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "PressureFlowCalc";
            base.ResumeLayout(false);
        }
    }
}

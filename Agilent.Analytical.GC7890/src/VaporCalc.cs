/*
 * Hosts the vapor volume calculator control in a dialog. The data constructor builds the controls
 * and then copies these values from CalcData: inlet temperature and pressure, injection volume,
 * pressure units and the current liner. It also fills the liner list from the liner catalog. The
 * parameterless constructor keeps the designer values. One button closes the dialog and the other
 * shows the help page.
 */
using GC_Calculator_Tools;

namespace Agilent.Analytical.GC7890
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Agilent.Analytical.JaldeZa;
	using Agilent.Analytical.GC7890.GCModel;
	using static Agilent.Analytical.UIShared.Units;

	public class VaporCalc : Form
	{
		private Button button1;
		private Button button2;
		private IContainer components = null;
		private GC_Calculator_Tools.VaporCalc vaporCalc1;

		public VaporCalc(CalcDataSource CalculatorDataSource, Agilent.Analytical.GC7890.GCModel.CalcData calcdata)
		{
			this.InitializeComponent();
			this.HelpRequested += new HelpEventHandler(this.button2_Click);
			this.vaporCalc1.PressureUnits = calcdata.GCPressureUnits;
			this.vaporCalc1.PressureUnitsControlDisplayed = false;
			this.vaporCalc1.InletTemperature = calcdata.InletTemperature;
			this.vaporCalc1.InjectionVolumeMinimum = 0.0;
			// This replaces the designer's maximum of 10.0 with 1000.0 before InjectionVolume is
			// assigned, so the wider range is already in place when the volume is set.
			this.vaporCalc1.InjectionVolumeMaximum = 1000.0;
			this.vaporCalc1.InjectionVolume = calcdata.InjectionVolume;
			this.vaporCalc1.InletPressure = calcdata.InletPressure;
			List<Agilent.Analytical.JaldeZa.Liner> catalog = Agilent.Analytical.JaldeZa.Liner.GetCatalog();
			this.vaporCalc1.LinerList = catalog;
			// The current liner is passed as a new object that holds only the volume and the part
			// number, with the part number stored as its name.
			GC_Calculator_Tools.VaporCalc.Liner gCLiner = new GC_Calculator_Tools.VaporCalc.Liner();
			gCLiner.volume = calcdata.LinerVolume;
			gCLiner.name = calcdata.LinerPartNumber;
			this.vaporCalc1.GCLiner = gCLiner;
		}

		/// <summary>
		/// Without CalcData the designer values stay: zero inputs and a volume range of 0 to 10. F1
		/// is not hooked to the help page here.
		/// </summary>
		public VaporCalc()
		{
			this.InitializeComponent();
			this.vaporCalc1.PressureUnitsControlDisplayed = false;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Calculators.ShowHelp("VaporVolumeCalc.html");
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VaporCalc));
			this.button1 = new Button();
			this.button2 = new Button();
			this.vaporCalc1 = new GC_Calculator_Tools.VaporCalc();
			base.SuspendLayout();
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.vaporCalc1.BackColor = System.Drawing.Color.GhostWhite;
			this.vaporCalc1.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.vaporCalc1, "vaporCalc1");
			this.vaporCalc1.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.vaporCalc1.InjectionVolume = 0.0;
			this.vaporCalc1.InjectionVolumeMaximum = 10.0;
			this.vaporCalc1.InjectionVolumeMinimum = 0.0;
			this.vaporCalc1.InletPressure = 0.0;
			this.vaporCalc1.InletTemperature = 0.0;
			this.vaporCalc1.IsStandAlone = false;
			this.vaporCalc1.Name = "vaporCalc1";
			this.vaporCalc1.PressureUnits = EPressureUnits.psi;
			this.vaporCalc1.PressureUnitsControlDisplayed = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.vaporCalc1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "VaporCalc";
			base.ResumeLayout(false);
		}
	}
}

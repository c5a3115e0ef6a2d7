using System;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.WS7890.Client;
using Xunit;

namespace GC7890.Tests
{
    public class CalculatorTests
    {
        // An inlet of a method: He, 30 m x 250 um x 0.25 um column (in m), 10 psi (Pa gauge), oven 50 C.
        static CalcData Inlet()
        {
            var cd = new CalcData();
            cd.Gas = Agilent.Analytical.UIShared.GasType.Helium;
            cd.ColumnLength = 30; cd.ColumnInnerDiameter = 250e-6; cd.ColumnFilmThickness = 0.25e-6; cd.ColumnPhaseRatio = 250;
            cd.InletPressure = 68947.57; cd.InletPressureMin = 0; cd.InletPressureMax = 1034213.6;
            cd.InletTemperature = 250; cd.OvenMin = -60; cd.OvenMax = 450;
            cd.gcOvenProgram = new RampProgram { InitialValue = 50, InitialHoldTime = 1,
                Ramp = new[] { new RampLine { Rate = 10, Next = 250, HoldTime = 5 } } };
            cd.SyringeCapacity = 10; cd.InjectionVolume = 1;
            cd.LinerVolume = 870; cd.LinerPartNumber = "LINER-870"; cd.LinerDescription = "split liner";
            cd.OutletConnection = PneumaticConnectionEnum.Ambient;
            return cd;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // Solvent vent: the method's inlet pressure, oven start temperature and injection volume go
        // in; the control gives an elimination rate and the vent time for the whole volume.
        [Fact]
        public void SolventVentTakesTheMethodAndGivesTheVentTime()
        {
            var cd = Inlet(); cd.InjectionVolume = 5;
            using (var dlg = new Agilent.Analytical.GC7890.ElimRateCalc(cd, CalcDataSource.DS_Inlet1))
            {
                var c = Field<GC_Calculator_Tools.ElimRateCalc>(dlg, "elimRateCalc1");
                Assert.Equal(68947.57m, c.InletPressure);
                Assert.Equal(50m, c.calcInletTemp);          // the oven's initial value, as the dialog feeds it
                Assert.Equal(5m, c.calcInjectedVolume);
                Assert.True(c.EliminationRate > 0);
                Assert.Equal(5 / (c.EliminationRate * 1000), c.ValveTime, 6);
            }
        }

        // Pressure/flow: the method's column and pressure go in; an ambient outlet is shown as MS
        // (vacuum), and the flow is that of He through the column at 10 psi.
        [Fact]
        public void PressureFlowTakesTheColumnAndGivesTheFlow()
        {
            var cd = Inlet();
            using (var dlg = new Agilent.Analytical.GC7890.PressureFlowCalc(cd, CalcDataSource.DS_Inlet1))
            {
                var c = Field<GC_Calculator_Tools.PressureFlowCalc>(dlg, "pressureFlowCalc1");
                Assert.Equal(GC_Calculator_Tools.EOutletSelect.osMS, c.OutletConnection);
                Assert.Equal(870, c.LinerVolume);
                Assert.Equal(50, c.OvenTemperature);
                Assert.InRange(c.ColumnFlow, 1.0, 2.5);
                cd.OutletConnection = (PneumaticConnectionEnum)0x19;
                using (var dlg2 = new Agilent.Analytical.GC7890.PressureFlowCalc(cd, CalcDataSource.DS_Inlet1))
                {
                    var c2 = Field<GC_Calculator_Tools.PressureFlowCalc>(dlg2, "pressureFlowCalc1");
                    Assert.Equal(GC_Calculator_Tools.EOutletSelect.osColumn, c2.OutletConnection);
                    Assert.True(c2.ColumnFlow < c.ColumnFlow);   // atmosphere at the outlet: less flow
                }
            }
        }

        // Vapour volume: the method's injection, inlet and liner go in; the vapour of the injection
        // is set against the liner's volume.
        [Fact]
        public void VaporVolumeSetsTheInjectionAgainstTheLiner()
        {
            var cd = Inlet(); cd.InjectionVolume = 2;
            using (var dlg = new Agilent.Analytical.GC7890.VaporCalc(CalcDataSource.DS_Inlet1, cd))
            {
                var c = Field<GC_Calculator_Tools.VaporCalc>(dlg, "vaporCalc1");
                Assert.Equal(2, c.InjectionVolume);
                Assert.Equal(870, c.GCLiner.volume);
                Assert.Equal("LINER-870", c.GCLiner.name);
                Assert.True(c.VaporVolume > 0);
                Assert.Equal(c.VaporVolume / 870 * 100, c.LinerFillPercent, 6);
            }
        }

        static Calculators Parent(CalcData cd)
        {
            var gcm = new GCContextualMethod();
            return new Calculators(new GasChromatograph(gcm), cd, CalcDataSource.DS_Inlet1);
        }

        // Closes the message box that the dialog shows, and records its text.
        static string RunClosingMessages(Action action)
        {
            string text = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (!(f is dlgMethodTranslator) && !(f is Calculators))
                    {
                        foreach (Control ctl in f.Controls) if (ctl is Label || ctl.GetType().Name.Contains("Label")) text += ctl.Text;
                        text = text ?? f.Text;
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        // Method translation to the same column keeps the pressure and the syringe, is within the limits and saves;
        // the column's ambient outlet is at atmospheric pressure.
        [Fact]
        public void MethodTranslationSavesWhenWithinThePressureLimits()
        {
            var cd = Inlet();
            using (var parent = Parent(cd))
            using (var dlg = new dlgMethodTranslator(CalcDataSource.DS_Inlet1, cd, parent))
            {
                Call(dlg, "dlgMethodTranslator_Load", dlg, EventArgs.Empty);
                Assert.Equal(101325, Field<GC_Calculator_Tools.MethodTranslator>(dlg, "methodTranslator1").OriginalModel.OutletPressureAbs);
                Call(dlg, "button1_Click", dlg, EventArgs.Empty);
                Assert.NotNull(parent.TranslatedData);
                Assert.Null(parent.TranslatedColumn);
                Assert.Equal(68947.57, parent.TranslatedData.InletPressure, 0);
                Assert.Equal(10, parent.TranslatedData.SyringeCapacity);
            }
        }

        // Translation to a new 20 m x 180 um column: the user agrees to pick a column, picks that
        // column from the catalog and uses it as it is; the translated method is saved with it.
        [Fact]
        public void MethodTranslationToANewColumnSavesWithTheChosenColumn()
        {
            DBAccess.DBPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mt" + Guid.NewGuid().ToString("N"))).FullName;
            DBAccess.AddColumns(new System.Collections.Generic.List<ColumnDef> { new ColumnDef { PartNumber = "COL-20-180", Length = 20, Diameter = 180e-6, Film = 0.18e-6 } });
            var cd = Inlet();
            using (var parent = Parent(cd))
            using (var dlg = new dlgMethodTranslator(CalcDataSource.DS_Inlet1, cd, parent))
            {
                Call(dlg, "dlgMethodTranslator_Load", dlg, EventArgs.Empty);
                var mt = Field<GC_Calculator_Tools.MethodTranslator>(dlg, "methodTranslator1");
                Field<NumericUpDown>(mt, "nLen").Value = 20; Field<NumericUpDown>(mt, "nDiam").Value = 180; Field<NumericUpDown>(mt, "nFilm").Value = 0.18m;
                bool picked = false;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is dlgMethodTranslator || f is Calculators || (f is ColumnSelection && picked)) continue;
                        if (f is ColumnSelection) { picked = true; Call(f, "SetSelection", Column.RetrieveColumn("COL-20-180")); }
                        var ok = f is ColumnSelection ? Field<Button>(f, "btnOK") : (Button)f.AcceptButton; // OK of the messages, Use of the choice
                        f.BeginInvoke(new Action(ok.PerformClick));
                        return;
                    }
                };
                timer.Start();
                try { Call(dlg, "button1_Click", dlg, EventArgs.Empty); } finally { timer.Dispose(); }
                Assert.Equal("COL-20-180", parent.TranslatedColumn.PartNumber);
                Assert.Equal(180e-6, parent.TranslatedData.ColumnInnerDiameter);
                Assert.Equal(20, parent.TranslatedData.ColumnLength);
            }
        }

        // A translated pressure above the inlet's upper limit is refused with a message; nothing is saved.
        [Fact]
        public void MethodTranslationRefusesAPressureAboveTheLimit()
        {
            var cd = Inlet(); cd.InletPressureMax = 50000;
            using (var parent = Parent(cd))
            using (var dlg = new dlgMethodTranslator(CalcDataSource.DS_Inlet1, cd, parent))
            {
                Call(dlg, "dlgMethodTranslator_Load", dlg, EventArgs.Empty);
                string shown = RunClosingMessages(() => Call(dlg, "button1_Click", dlg, EventArgs.Empty));
                Assert.NotNull(shown);
                Assert.Null(parent.TranslatedData);
            }
        }

        // A new column geometry with the installed column locked is refused before any column is
        // looked for in the inventory; nothing is saved.
        [Fact]
        public void MethodTranslationToAnotherColumnRefusesALockedColumn()
        {
            var cd = Inlet(); cd.Locked = true;
            using (var parent = Parent(cd))
            using (var dlg = new dlgMethodTranslator(CalcDataSource.DS_Inlet1, cd, parent))
            {
                Call(dlg, "dlgMethodTranslator_Load", dlg, EventArgs.Empty);
                var mt = Field<GC_Calculator_Tools.MethodTranslator>(dlg, "methodTranslator1");
                mt.GetType().GetField("len", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mt, 15.0);
                string shown = RunClosingMessages(() => Call(dlg, "button1_Click", dlg, EventArgs.Empty));
                Assert.NotNull(shown);
                Assert.Null(parent.TranslatedData);
            }
        }
    }
}

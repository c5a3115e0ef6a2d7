using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using GCContextualMethod = Agilent.Analytical.WS7890.Client.GCContextualMethod;
using PneumaticConnectionEnum = Agilent.Analytical.WS7890.Client.PneumaticConnectionEnum;
using RampLine = Agilent.Analytical.WS7890.Client.RampLine;
using RampProgram = Agilent.Analytical.WS7890.Client.RampProgram;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.UIShared;
using DBAccess = Agilent.Analytical.JaldeZa.DBAccess;

namespace LibraryExamples
{
    /// <summary>
    /// Opens one of the library screens that nothing in the tree opens, named by the first
    /// argument, filled with example input:  mono LibraryExamples.exe SetpointAndActual
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment. OLE features such as the clipboard and
        /// drag and drop fail without it.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With no argument the switch falls to the default branch, which prints usage and
            // exits with 1.
            string screen = args.Length > 0 ? args[0] : string.Empty;
            switch (screen)
            {
                case "SetpointAndActual":
                    Application.Run(SetpointAndActualForm());
                    return 0;
                case "ColumnSelection":
                    // The selection screens list the consumables database, so the catalog rows are
                    // written first.
                    AddExampleCatalog();
                    var column = new Column { GCSerialNumber = "GC1", Location = 1 };
                    // The column is passed by ref and may come back as another object. The
                    // concatenation runs left to right, so the fields are read after the call. "R"
                    // prints the diameter so that it parses back to the same double.
                    Console.WriteLine(ColumnSelection.InstallColumnFromInventory(ref column) + " " + column.PartNumber + " " + column.SerialNumber + " " + column.ActualDiameter.ToString("R"));
                    return 0;
                case "LinerSelection":
                    AddExampleCatalog();
                    var liner = new Liner { GCSerialNumber = "GC1", Location = 1 };
                    Console.WriteLine(LinerSelection.InstallLinerFromInventory(ref liner));
                    return 0;
                case "SyringeSelection":
                    AddExampleCatalog();
                    var syringe = new Syringe { GCSerialNumber = "GC1", Location = 1 };
                    Console.WriteLine(SyringeSelection.InstallSyringeFromInventory(ref syringe));
                    return 0;
                case "ColumnEditor":
                    // The ?. prints an empty line when no column is returned.
                    Console.WriteLine(ColumnEditor.GetNewColumn()?.PartNumber);
                    return 0;
                case "BarcodeWizard":
                    AddExampleCatalog();
                    BarcodeWizard.Run("GC1");
                    return 0;
                case "ColCalHoldup":
                    // a 30 m x 320 um column as the driver describes it: calculated = nominal until calibrated
                    var info = ColumnDescription.MakeDefaultColumn();
                    info.NominalLength = info.CalculatedLength = 30;
                    info.CalculatedDiameter = info.NominalDiameter;
                    // The string is built left to right, so CalculatedLength is read after the
                    // calibration has run and shows the value it left.
                    Console.WriteLine(ColCalHoldup.CalibrateHoldup(CalibrationModeID.LENGTH_ONLY, info,
                        new CalibrationConditions(50, 100000, 0, false, GasType.Helium)) + " " + info.CalculatedLength);
                    return 0;
                case "ColCalLength":
                    var measured = ColumnDescription.MakeDefaultColumn();
                    // As above, the length is read after SetNewColumnLength returns.
                    Console.WriteLine(ColCalLength.SetNewColumnLength(measured) + " " + measured.CalculatedLength);
                    return 0;
                case "ElimRateCalc":
                    Application.Run(new ElimRateCalc(ExampleInlet(), CalcDataSource.DS_Inlet1));
                    return 0;
                case "PressureFlowCalc":
                    Application.Run(new PressureFlowCalc(ExampleInlet(), CalcDataSource.DS_Inlet1));
                    return 0;
                case "VaporCalc":
                    // VaporCalc takes the data source first; the other two calculators take it
                    // second.
                    Application.Run(new VaporCalc(CalcDataSource.DS_Inlet1, ExampleInlet()));
                    return 0;
                // Both screens share one Calculators instance. The translator dialog is given that
                // instance, so a save lands in calculators.TranslatedData, which is read below in
                // either case.
                case "MethodTranslator":
                case "Calculators":
                    AddExampleCatalog();
                    var inlet = ExampleInlet();
                    var calculators = new Calculators(new GasChromatograph(new GCContextualMethod()), inlet, CalcDataSource.DS_Inlet1);
                    if (screen == "Calculators") Application.Run(calculators);
                    else using (var translator = new dlgMethodTranslator(CalcDataSource.DS_Inlet1, inlet, calculators)) translator.ShowDialog(); // as Calculators shows it
                    var saved = calculators.TranslatedData;   // what "Translate and Save" saved
                    // {2:0} rounds the inlet pressure to whole pascals. A null TranslatedColumn
                    // prints as nothing.
                    if (saved != null) Console.WriteLine("{0} m x {1} m, {2:0} Pa, column {3}", saved.ColumnLength, saved.ColumnInnerDiameter, saved.InletPressure, calculators.TranslatedColumn?.PartNumber);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: LibraryExamples <screen>; screens: SetpointAndActual, ColumnSelection, LinerSelection, SyringeSelection, ColumnEditor, BarcodeWizard, ColCalHoldup, ColCalLength, ElimRateCalc, PressureFlowCalc, VaporCalc, MethodTranslator, Calculators");
                    return 1;
            }
        }

        /// <summary>front inlet data as the calculators get it (column in m): helium, 30 m x 250 um, 10 psi, 250 C, 50 to 250 C at 10 C/min</summary>
        static CalcData ExampleInlet()
        {
            var cd = new CalcData();
            cd.Gas = GasType.Helium;
            // Column sizes are in metres, and the phase ratio agrees with them: 250e-6 / (4 x
            // 0.25e-6) = 250.
            cd.ColumnLength = 30; cd.ColumnInnerDiameter = 250e-6; cd.ColumnFilmThickness = 0.25e-6; cd.ColumnPhaseRatio = 250;
            // Pressures are in pascals at 6894.757 Pa per psi: 68947.57 is 10 psi, and the maximum
            // 1034213.6 is 150 psi.
            cd.InletPressure = 68947.57; cd.InletPressureMax = 1034213.6; cd.InletTemperature = 250; cd.OvenMin = -60; cd.OvenMax = 450;
            // The oven holds at 50 C, ramps for (250 - 50) / 10 = 20 min to 250 C, then holds
            // again.
            cd.gcOvenProgram = new RampProgram { InitialValue = 50, InitialHoldTime = 1, Ramp = new[] { new RampLine { Rate = 10, Next = 250, HoldTime = 5 } } };
            // The liner values match LIN-4MM, and the 10 uL capacity matches SYR-10UL in
            // AddExampleCatalog.
            cd.SyringeCapacity = 10; cd.InjectionVolume = 1; cd.LinerVolume = 870; cd.LinerPartNumber = "LIN-4MM"; cd.LinerDescription = "Split liner";
            cd.OutletConnection = PneumaticConnectionEnum.Ambient;
            return cd;
        }

        /// <summary>two catalog columns, a liner and a syringe in the consumables database (JaldeZa.db next to the program)</summary>
        static void AddExampleCatalog()
        {
            // Column lengths, diameters and films are in metres, as in CalcData. Liner and syringe
            // sizes are stored as text.
            DBAccess.AddColumns(new List<ColumnDef> { new ColumnDef { PartNumber = "COL-30-320", Manufacturer = "Maker", Phase = "5 % phenyl", Length = 30, Diameter = 320e-6, Film = 0.25e-6, MaxTemp = 325, ProgTemp = 350, MinTemp = -60 },
                new ColumnDef { PartNumber = "COL-20-180", Manufacturer = "Maker", Phase = "5 % phenyl", Length = 20, Diameter = 180e-6, Film = 0.18e-6, MaxTemp = 325, ProgTemp = 350, MinTemp = -60 } });
            DBAccess.AddLiners(new List<LinerDef> { new LinerDef { PartNumber = "LIN-4MM", Manufacturer = "Maker", Description = "Split liner", IDiam = "4", Volume = "870", Unit_Quantity = "5/pk" } });
            DBAccess.AddSyringes(new List<SyringeDef> { new SyringeDef { PartNumber = "SYR-10UL", Manufacturer = "Maker", Description = "10 uL syringe", Volume = "10", Needle = "23-26s/42/cone" } });
        }

        /// <summary>three zones: oven and inlet temperatures (label left) and an inlet pressure (label on top)</summary>
        static Form SetpointAndActualForm()
        {
            var form = new Form { Text = "SetpointAndActual", ClientSize = new Size(340, 200) };
            var provider = new QuantityProvider();
            var oven = new SetpointAndActual { Location = new Point(10, 10), Text = "Oven",
                HeaderSetpointText = "Setpoint", HeaderActualText = "Actual" };
            oven.Specialize(provider, new QPInfo(UnitsTypes.Temperature) { MinValue = -80, MaxValue = 450 });
            oven.Setpoint = 250.0;
            oven.Actual = 249.6;

            var inlet = new SetpointAndActual { Location = new Point(10, 60), Text = "Inlet", ShowHeaders = false, CanTurnOff = true };
            inlet.Specialize(provider, new QPInfo(UnitsTypes.Temperature) { MinValue = 0, MaxValue = 400 });
            inlet.Setpoint = 280.0;
            inlet.Actual = 280.1;

            var pressure = new SetpointAndActual { Location = new Point(10, 100), Text = "Inlet pressure (psi)",
                LabelLocation = SetpointLabelLocation.Top, ShowHeaders = false };
            // Limits and values are held in pascals: 1000 x 6894.757 = 6894757 Pa is the maximum,
            // and the actual 68812 Pa is about 9.98 psi.
            pressure.Specialize(provider, new QPInfo(UnitsTypes.Pressure) { MinValue = 0, MaxValue = 1000 * 6894.757 });
            pressure.Setpoint = 68947.57;   // 10 psi
            pressure.Actual = 68812.0;

            provider.StartupBinding();   // as the screens that hold the control do: entries are checked as the user leaves them
            form.Controls.AddRange(new Control[] { oven, inlet, pressure });
            return form;
        }
    }
}

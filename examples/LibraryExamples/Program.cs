using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;

namespace LibraryExamples
{
    /// <summary>
    /// Opens one of the library screens that nothing in the tree opens, named by the first
    /// argument, filled with example input:  mono LibraryExamples.exe SetpointAndActual
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            string screen = args.Length > 0 ? args[0] : string.Empty;
            switch (screen)
            {
                case "SetpointAndActual":
                    Application.Run(SetpointAndActualForm());
                    return 0;
                default:
                    Console.Error.WriteLine("usage: LibraryExamples <screen>; screens: SetpointAndActual");
                    return 1;
            }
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
            pressure.Specialize(provider, new QPInfo(UnitsTypes.Pressure) { MinValue = 0, MaxValue = 1000 * 6894.757 });
            pressure.Setpoint = 68947.57;   // 10 psi
            pressure.Actual = 68812.0;

            form.Controls.AddRange(new Control[] { oven, inlet, pressure });
            return form;
        }
    }
}

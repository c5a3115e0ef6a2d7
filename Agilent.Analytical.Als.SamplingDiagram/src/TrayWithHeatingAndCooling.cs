using System;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// The 150-vial tray with a line below it for the heated zone, the tray center and the cooled
    /// zone temperatures.
    /// </summary>
    public class TrayWithHeatingAndCooling : TrayUI
    {
        private Label temperaturesLabel;

        public TrayWithHeatingAndCooling()
        {
            temperaturesLabel = new Label();
            temperaturesLabel.AutoSize = true;
            temperaturesLabel.Dock = DockStyle.Bottom;
            temperaturesLabel.Name = "temperaturesLabel";
            Controls.Add(temperaturesLabel);
        }

        /// <summary>
        /// Shows the actual temperatures, each zone with its setpoint as received.
        /// </summary>
        public void UpdateStatus(double heaterActual, string heaterSetpoint, double centerActual, double coolerActual, string coolerSetpoint)
        {
            temperaturesLabel.Text = String.Format("{0} {1} ({2})   {3} {1}   {4} {1} ({5})",
                heaterActual, i18N.degC, heaterSetpoint, centerActual, coolerActual, coolerSetpoint);
        }
    }
}

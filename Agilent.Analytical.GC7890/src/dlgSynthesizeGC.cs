using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Makes up a GC configuration without an instrument: the user ticks the parts the GC has
    /// (split/splitless inlets, flame ionization detectors, injectors) and gets a contextual method
    /// whose fixed configuration holds them, with a default method for them.
    /// </summary>
    public class dlgSynthesizeGC : Form
    {
        private readonly CheckedListBox m_parts = new CheckedListBox() { Dock = DockStyle.Fill, CheckOnClick = true };

        private dlgSynthesizeGC()
        {
            Text = "Synthesize GC";
            m_parts.Items.AddRange(new object[] { u18N.FRONT_INLET, u18N.BACK_INLET, u18N.FRONT_DETECTOR, u18N.BACK_DETECTOR, u18N.FRONT_INJ, u18N.BACK_INJ });
            for (int i = 0; i < m_parts.Items.Count; i++)
                m_parts.SetItemChecked(i, i % 2 == 0);
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button() { Text = u18N.CANCEL, DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(m_parts);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>The made-up GC, or null when the user cancels.</summary>
        public static GCContextualMethod SynthesizeGC()
        {
            using (dlgSynthesizeGC dlg = new dlgSynthesizeGC())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return null;
                GCContextualMethod gc = new GCContextualMethod();
                gc.configuration.GCConfiguration = new GC_Configuration()
                {
                    Fixed = new GC_ConfigurationFixed()
                    {
                        Inlet = new GC_ConfigurationFixedInlet[] { dlg.Inlet(0), dlg.Inlet(1) },
                        // every position a GC reports, as the status items read them: two inlets, four
                        // detectors (front, back, aux 1, aux 2), an aux heater, an APC and a PCM
                        Detector = new GC_ConfigurationFixedDetector[] { dlg.Detector(2), dlg.Detector(3), Unfitted(), Unfitted() },
                        AuxHeater = new HeaterFixedInfo[] { new HeaterFixedInfo() },
                        APC = new PoP_DeviceInfo[] { new PoP_DeviceInfo() },
                        PCM = new GC_ConfigurationFixedPCM[] { new GC_ConfigurationFixedPCM() { EPC = new PoP_DeviceInfo() } },
                        ALS = new GC_ConfigurationFixedALS() { FrontInjector = dlg.Injector(4), BackInjector = dlg.Injector(5), Tray = new GC_ConfigurationFixedALSTray() },
                    },
                    Variable = new VariableConfiguration(),
                };
                // the made-up GC's default method: the main setpoints of the oven and the ticked parts
                gc.method = new Method() { GC = new MethodGC()
                {
                    Oven = new OvenMethod() { Setpoints = new OvenMethodSetpoints() { Temperature = new RampControl() { InitialValue = 50, InitialHoldTime = 0.5, PostRunValue = 50, Ramp = new RampSpec[] { new RampSpec() { Rate = 40, Next = 130, HoldTime = 0.5 } } } } },
                    Inlet = new InletMethod[] { dlg.InletMethod(0), dlg.InletMethod(1) },
                    Detector = new DetectorMethod[] { dlg.DetectorMethod(2), dlg.DetectorMethod(3) },
                } };
                return gc;
            }
        }

        private GC_ConfigurationFixedInlet Inlet(int item)
        {
            return new GC_ConfigurationFixedInlet() { ConfiguredForGC = m_parts.GetItemChecked(item), TypeID = DeviceTypeID.Inlet_7890_SS };
        }

        private InletMethod InletMethod(int item)
        {
            return !m_parts.GetItemChecked(item) ? null : new InletMethod() { Setpoints = new InletMethodSetpoints() { Temperature = new RampControl() { InitialValue = 250 }, SeptumPurgeFlow = 3 } };
        }

        private DetectorMethod DetectorMethod(int item)
        {
            return !m_parts.GetItemChecked(item) ? null : new DetectorMethod() { Setpoints = new DetectorMethodSetpoints() { Heater = OnOffState.On, Temperature = 300, FuelFlow = 30 } };
        }

        private GC_ConfigurationFixedDetector Detector(int item)
        {
            return new GC_ConfigurationFixedDetector() { Signal = new PoP_DeviceInfo[] { new PoP_DeviceInfo() { ConfiguredForGC = m_parts.GetItemChecked(item), TypeID = DeviceTypeID.Detector_FID } } };
        }

        private static GC_ConfigurationFixedDetector Unfitted()
        {
            return new GC_ConfigurationFixedDetector() { Signal = new PoP_DeviceInfo[] { new PoP_DeviceInfo() } };
        }

        /// <summary>A ticked injector: a G4513A tower with a 10 uL syringe and a 16-vial turret (what the ALS diagram and the configuration read).</summary>
        private ALSInjectorInfo Injector(int item)
        {
            return !m_parts.GetItemChecked(item) ? new ALSInjectorInfo() : new ALSInjectorInfo() { Present = true, Model = "G4513A", SyringeVolume = 10, TurretMaxSamples = 16 };
        }
    }
}

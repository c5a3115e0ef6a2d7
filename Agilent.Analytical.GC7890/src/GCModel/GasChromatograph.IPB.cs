using System.Collections.Generic;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class GasChromatograph
    {
        /// <summary>
        /// The GC for the parts lookup: model name, serial number and firmware from the connection
        /// settings and configuration, and a component per configured inlet (FrontInlet, BackInlet),
        /// detector (FrontDetector, BackDetector, AuxDetector1, AuxDetector2) and installed column
        /// (Column1, ... with the column as its part).
        /// </summary>
        public IPBModelConfiguration IPBConfiguration
        {
            get
            {
                IPBModelConfiguration ipb = new IPBModelConfiguration();
                // Build ensures configuration is not null; ConnectionSettings itself may be null,
                // in which case model name and serial number stay unset.
                ConnectionSettings settings = ContextualMethod.configuration.ConnectionSettings;
                if (settings != null)
                {
                    ipb.modelName = settings.ModelName;
                    ipb.instrumentSerialNum = settings.SerialNumber;
                }
                // The firmware stays unset when any level of the configuration is missing.
                if (Configuration != null && Configuration.Fixed != null && Configuration.Fixed.FWRevision != null)
                    ipb.instrumentFWVersion = Configuration.Fixed.FWRevision.GCApplication;

                List<IPBModelConfigurationComponentConfiguration> components = new List<IPBModelConfigurationComponentConfiguration>();
                // Unconfigured positions are null in m_inlets and are skipped. The name, not the
                // index in the array, carries the position.
                foreach (GCInlet inlet in m_inlets)
                    if (inlet != null)
                        components.Add(new IPBModelConfigurationComponentConfiguration()
                        {
                            name = PositionName(inlet.Position, "FrontInlet", "BackInlet", "Inlet"),
                            Type = inlet.TypeId.ToString(),
                        });
                foreach (GCDetector detector in m_detectors)
                    if (detector != null)
                        components.Add(new IPBModelConfigurationComponentConfiguration()
                        {
                            name = detector.Position == 0 ? "FrontDetector" : detector.Position == 1 ? "BackDetector" : "AuxDetector" + (detector.Position - 1),
                            Type = detector.TypeId.ToString(),
                        });
                VariableConfiguration variable = Configuration == null ? null : Configuration.Variable;
                if (variable != null && variable.Column != null)
                    for (int i = 0; i < variable.Column.Length; i++)
                    {
                        GC_ColumnInfo c = variable.Column[i];
                        // Absent columns are skipped, but numbering keeps the index. With column 2
                        // absent and column 3 present, the names are Column1 and Column3.
                        if (c == null || !c.Present)
                            continue;
                        components.Add(new IPBModelConfigurationComponentConfiguration()
                        {
                            name = "Column" + (i + 1),
                            Type = "Column",
                            Parts = new[] { new IPBModelConfigurationComponentConfigurationPart() { type = "Column", Number = c.Name, Description = c.Type } },
                        });
                    }
                ipb.ComponentConfigurations = components.ToArray();
                return ipb;
            }
        }
    }
}

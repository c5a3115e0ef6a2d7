using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.GC7890.GCModel.AuditTrail;
using Agilent.Analytical.GC7890.GCModel.Reporting;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class GasChromatograph
    {
        /// <summary>
        /// The arrays start empty so the accessors and reports work before the first Build.
        /// </summary>
        private GCInlet[] m_inlets = new GCInlet[0];
        private GCDetector[] m_detectors = new GCDetector[0];
        private GCAux[] m_aux = new GCAux[0];
        private GCValve[] m_valves = new GCValve[0];
        private Dictionary<int, string> m_labels = new Dictionary<int, string>();

        #region Building
        /// <summary>(Re)builds the model from a contextual method: configuration, method and supplement.</summary>
        public void Build(GCContextualMethod method)
        {
            // Method keeps the caller's argument, even null. ContextualMethod is never null after
            // this line.
            Method = method;
            ContextualMethod = method ?? new GCContextualMethod();
            // Missing parts are filled here so later code can read configuration and method
            // without null checks.
            if (ContextualMethod.configuration == null)
                ContextualMethod.configuration = new GCConnectionConfiguration();
            if (ContextualMethod.method == null)
                ContextualMethod.method = new WS7890.Client.Method();
            Configuration = ContextualMethod.configuration.GCConfiguration;
            // BuildModules reads liners from the previous inlets, so it must run after
            // Configuration is set and before anything else replaces m_inlets.
            BuildModules();
        }

        /// <summary>(Re)builds the model from a configuration alone, keeping the method it has.</summary>
        public void Build(GC_Configuration configuration)
        {
            // The configuration is written into the current context, so the method objects the
            // model holds are kept.
            GCContextualMethod context = ContextualMethod ?? new GCContextualMethod();
            context.configuration.GCConfiguration = configuration;
            Build(context);
            // Build just set Method to context, so it is cleared afterwards.
            Method = null;
        }

        private void BuildModules()
        {
            GC_ConfigurationFixed fix = Configuration == null ? null : Configuration.Fixed;
            VariableConfiguration variable = Configuration == null ? null : Configuration.Variable;
            MethodGC gc = ContextualMethod.method.GC;
            Liner[] liners = m_inlets.Select(i => i == null ? null : i.Liner).ToArray();

            // Inlets: position 0 front, 1 back.
            List<GCInlet> inlets = new List<GCInlet>();
            if (fix != null && fix.Inlet != null)
                for (int i = 0; i < fix.Inlet.Length; i++)
                {
                    GC_ConfigurationFixedInlet f = fix.Inlet[i];
                    // An unconfigured position stays as a null entry, so an array index always
                    // equals the inlet position.
                    if (f == null || !f.ConfiguredForGC)
                    {
                        inlets.Add(null);
                        continue;
                    }
                    inlets.Add(new GCInlet()
                    {
                        Position = i,
                        TypeId = f.TypeID,
                        Name = PositionName(i, u18N.FRONT_INLET, u18N.BACK_INLET, u18N.INLET),
                        InstallableLimit = 1,
                        Liner = i < liners.Length ? liners[i] : null,
                        Method = gc != null && gc.Inlet != null && i < gc.Inlet.Length ? gc.Inlet[i] : null,
                    });
                }
            m_inlets = inlets.ToArray();

            // Detectors: front, back, aux 1, aux 2.
            List<GCDetector> detectors = new List<GCDetector>();
            if (fix != null && fix.Detector != null)
                for (int i = 0; i < fix.Detector.Length; i++)
                {
                    GC_ConfigurationFixedDetector f = fix.Detector[i];
                    // A detector counts as configured only through its first signal.
                    if (f == null || f.Signal == null || f.Signal.Length == 0 || f.Signal[0] == null || !f.Signal[0].ConfiguredForGC)
                    {
                        detectors.Add(null);
                        continue;
                    }
                    DeviceTypeID type = f.Signal[0].TypeID;
                    bool tcd = type == DeviceTypeID.KHz_GC_THERMAL_CONDUCTIVITY_DETECTOR_TCD_WITH_K2_CELL;
                    bool ecd = type == DeviceTypeID._7890_GC_ECD;
                    // The gas labels depend on the detector type (see the comment below). The
                    // detector report uses LabelGas1 as the name of the FuelFlow row.
                    detectors.Add(new GCDetector()
                    {
                        Position = i,
                        TypeId = type,
                        Name = DetectorName(i),
                        // A conductivity cell and an electron capture detector take no fuel.
                        LabelGas1 = tcd ? u18N.FLOW : ecd ? u18N.MAKEUP_FLOW : u18N.FUEL_FLOW,
                        LabelGas2 = tcd || ecd ? u18N.MAKEUP_FLOW : u18N.UTILITY_FLOW,
                        Method = gc != null && gc.Detector != null && i < gc.Detector.Length ? gc.Detector[i] : null,
                    });
                }
            m_detectors = detectors.ToArray();

            // Thermal aux zones.
            List<GCAux> aux = new List<GCAux>();
            if (fix != null && fix.AuxHeater != null)
                for (int i = 0; i < fix.AuxHeater.Length; i++)
                {
                    HeaterFixedInfo f = fix.AuxHeater[i];
                    if (f == null || !f.ConfiguredForGC)
                    {
                        aux.Add(null);
                        continue;
                    }
                    // When variable info is missing, the heater type is the enum default and the
                    // name is the default name for that position.
                    HeaterVariableInfo v = variable != null && variable.AuxHeater != null && i < variable.AuxHeater.Length ? variable.AuxHeater[i] : null;
                    aux.Add(new GCAux()
                    {
                        Position = i,
                        HeaterType = v == null ? default(PositionID) : v.Type,
                        Name = v == null ? AuxHeater.GetDefaultThermalAuxName(i) : GCLists.PositionIds.Display(v.Type),
                    });
                }
            m_aux = aux.ToArray();

            // Valves 1..8.
            m_valves = new GCValve[8];
            // There are always 8 valves and none is null. Absent valves are NotInstalled with a
            // loop volume of 0. The lambdas and the 0..7 loop in IsConsistentMethod rely on this.
            for (int i = 0; i < m_valves.Length; i++)
            {
                VariableConfigurationValve v = variable != null && variable.Valve != null && i < variable.Valve.Length ? variable.Valve[i] : null;
                m_valves[i] = new GCValve()
                {
                    Number = i + 1,
                    Type = v == null ? GCValve.NotInstalled : v.Type,
                    Configuration = new GCValveConfiguration() { LoopVolume = v == null ? 0.0 : v.LoopVolume },
                };
            }

            // Autosampler.
            GC_ConfigurationFixedALS fals = fix == null ? null : fix.ALS;
            VariableConfigurationALS vals = variable == null ? null : variable.ALS;
            ALSInfo info = new ALSInfo()
            {
                FrontInjector = ALSInjector.From(fals == null ? null : fals.FrontInjector, vals == null ? null : vals.FrontInjector),
                BackInjector = ALSInjector.From(fals == null ? null : fals.BackInjector, vals == null ? null : vals.BackInjector),
            };
            // A method without a sampler section gets an empty control, so AlsMethod is never null
            // after a build.
            ALSControl control = ContextualMethod.method.Sampler ?? new ALSControl();
            // The same GCALS object is kept across rebuilds; only its configuration and method are
            // replaced.
            if (ALS == null)
                ALS = new GCALS();
            ALS.AlsConfiguration = info;
            ALS.AlsMethod = control;
        }

        private static string PositionName(int pos, string front, string back, string other)
        {
            // For example, position 2 with other "Inlet" gives "Inlet 3".
            return pos == 0 ? front : pos == 1 ? back : string.Format("{0} {1}", other, pos + 1);
        }

        private static string DetectorName(int pos)
        {
            switch (pos)
            {
                case 0: return u18N.FRONT_DETECTOR;
                case 1: return u18N.BACK_DETECTOR;
                case 2: return u18N.AUX_DETECTOR_1;
                case 3: return u18N.AUX_DETECTOR_2;
                // For example, position 4 gives "Detector 5".
                default: return string.Format("{0} {1}", u18N.DETECTOR, pos + 1);
            }
        }
        #endregion

        #region Modules
        /// <summary>The inlet positions (null where none is configured).</summary>
        public GCInlet[] Inlets
        {
            get { return m_inlets; }
        }

        public GCInlet InletAt(int pos)
        {
            // An out-of-range position and an unconfigured position both give null.
            return pos >= 0 && pos < m_inlets.Length ? m_inlets[pos] : null;
        }

        public GCDetector DetectorAt(int pos)
        {
            return pos >= 0 && pos < m_detectors.Length ? m_detectors[pos] : null;
        }

        public GCAux AuxAt(int pos)
        {
            return pos >= 0 && pos < m_aux.Length ? m_aux[pos] : null;
        }

        /// <summary>Aux EPC module pos: its three channels.</summary>
        public GCPneumaticModule ApcAt(int pos)
        {
            // Position 0 or less uses APC1, 1 uses APC2, and any higher position uses APC3 as the
            // first channel's name. If that text is null, the module name is used instead. For
            // position 1 the other channels are the APC text followed by " 2 2" and " 2 3".
            string first = pos <= 0 ? u18N.APC1 : pos == 1 ? u18N.APC2 : u18N.APC3;
            string name = string.Format("{0} {1}", u18N.APC, pos + 1);
            return new GCPneumaticModule(first == null ? name : first, name + " 2", name + " 3");
        }

        /// <summary>PCM module pos (A, B, C): channels A and B.</summary>
        public GCPneumaticModule PcmAt(int pos)
        {
            switch (pos)
            {
                case 0: return new GCPneumaticModule(u18N.PCM_A_CHANNEL_A, u18N.PCM_A_CHANNEL_B);
                case 1: return new GCPneumaticModule(u18N.PCM_B_CHANNEL_A, u18N.PCM_B_CHANNEL_B);
                // Any position other than 0 or 1 gives module C.
                default: return new GCPneumaticModule(u18N.PCM_C_CHANNEL_A, u18N.PCM_C_CHANNEL_B);
            }
        }

        /// <summary>Valves 1..8 at indexes 0..7.</summary>
        public GCValve[] Valves
        {
            get { return m_valves; }
        }

        public GCALS ALS { get; private set; }

        public ALSInfo SamplerConfiguration
        {
            // ALS is set only by BuildModules, so it is null before the first Build.
            get { return ALS.AlsConfiguration; }
        }

        /// <summary>The mini sample station's configuration, or null when there is none.</summary>
        public GC_ConfigurationFixedMSS MSS
        {
            get { return Configuration == null || Configuration.Fixed == null ? null : Configuration.Fixed.MSS; }
        }

        public PressureUnitsEnum PressureUnits
        {
            // Without variable configuration, the enum's default value is returned.
            get { return Configuration == null || Configuration.Variable == null ? default(PressureUnitsEnum) : Configuration.Variable.PressureUnits; }
        }

        /// <summary>Run time in minutes: the length of the oven program.</summary>
        public double RunTime()
        {
            MethodGC gc = ContextualMethod.method.GC;
            if (gc == null || gc.Oven == null || gc.Oven.Setpoints == null)
                return 0.0;
            // Without an oven program the run time is 0.
            return Utility.TotalRampTime(gc.Oven.Setpoints.Temperature);
        }

        /// <summary>Labels read from the GC (by label type) for the editor's texts.</summary>
        public void ApplyLabels(Dictionary<int, string> labels)
        {
            // The dictionary is copied, so later changes the caller makes do not reach the model.
            m_labels = labels == null ? new Dictionary<int, string>() : new Dictionary<int, string>(labels);
        }

        public void Dispose()
        {
            m_labels.Clear();
        }
        #endregion

        #region Contract
        /// <summary>Writes the model's configuration, method and supplement into target.</summary>
        public void ExportToContract(GCContextualMethod target)
        {
            if (target == null)
                return;
            if (target.configuration == null)
                target.configuration = new GCConnectionConfiguration();
            // The target gets the model's own configuration and method objects, not copies. Later
            // edits through the model also show in the target.
            target.configuration.GCConfiguration = Configuration;
            target.method = ContextualMethod.method;
            // When the model has no supplement, the target keeps its own.
            if (ContextualMethod.supplement != null)
                target.supplement = ContextualMethod.supplement;
        }

        /// <summary>Takes a new method, keeping the configuration.</summary>
        public void ImportFromContract(WS7890.Client.Method method)
        {
            // The configuration is kept. The modules are rebuilt so each position picks up its
            // setpoints from the new method.
            ContextualMethod.method = method ?? new WS7890.Client.Method();
            BuildModules();
        }

        /// <summary>Takes a whole contextual method.</summary>
        public void ImportFromContract(GCContextualMethod method)
        {
            Build(method);
        }

        /// <summary>A contextual method read from XML, with configuration in it taken from
        /// configuration when it has none; null when the XML holds no GC method.</summary>
        public static GCContextualMethod RehydrateContext(string xmlMethod, GC_Configuration configuration)
        {
            GCContextualMethod method;
            try
            {
                // Any error while reading the XML gives null, the same result as XML without a GC
                // method.
                method = Utility.GetFromXml<GCContextualMethod>(xmlMethod);
            }
            catch (Exception)
            {
                return null;
            }
            if (method == null || method.method == null || method.method.GC == null)
                return null;
            if (method.configuration == null)
                method.configuration = new GCConnectionConfiguration();
            // The given configuration is used only when the method carries none of its own.
            if (method.configuration.GCConfiguration == null)
                method.configuration.GCConfiguration = configuration;
            return method;
        }

        /// <summary>Compares the hardware a method was made for with a configuration.</summary>
        public static EInconsistency IsConsistentMethod(string xmlMethod, GC_Configuration configuration, ref string differences, bool suppressMinorDifferences)
        {
            // If reading the XML fails, method stays null and the comparison below reports
            // Inconsistent.
            GCContextualMethod method = null;
            try
            {
                method = Utility.GetFromXml<GCContextualMethod>(xmlMethod);
            }
            catch (Exception)
            {
            }
            return IsConsistentMethod(method, configuration, ref differences, suppressMinorDifferences);
        }

        /// <summary>
        /// Compares the method's configuration with configuration: inlet, detector and aux zone
        /// types, injectors and valves. Each difference is a line of differences. With
        /// suppressMinorDifferences, valve and injector differences alone (options the method
        /// can run without) give EI_Diff_OptionsOnly instead of Inconsistent.
        /// </summary>
        public static EInconsistency IsConsistentMethod(GCContextualMethod method, GC_Configuration configuration, ref string differences, bool suppressMinorDifferences)
        {
            StringBuilder major = new StringBuilder();
            StringBuilder minor = new StringBuilder();
            GC_Configuration mine = method == null || method.configuration == null ? null : method.configuration.GCConfiguration;
            // A missing configuration on either side is Inconsistent, with the resolution report
            // text as the difference.
            if (mine == null || mine.Fixed == null || configuration == null || configuration.Fixed == null)
            {
                differences = u18N.METHOD_RESOLUTION_REPORT;
                return EInconsistency.Inconsistent;
            }
            GasChromatograph a = new GasChromatograph(mine);
            GasChromatograph b = new GasChromatograph(configuration);
            // Positions are compared up to the longer list. A position that is missing or
            // unconfigured on one side shows as "-".
            for (int i = 0; i < Math.Max(a.m_inlets.Length, b.m_inlets.Length); i++)
                Compare(major, PositionName(i, u18N.FRONT_INLET, u18N.BACK_INLET, u18N.INLET), Type(a.InletAt(i) == null ? (DeviceTypeID?)null : a.InletAt(i).TypeId), Type(b.InletAt(i) == null ? (DeviceTypeID?)null : b.InletAt(i).TypeId));
            for (int i = 0; i < Math.Max(a.m_detectors.Length, b.m_detectors.Length); i++)
                Compare(major, DetectorName(i), Type(a.DetectorAt(i) == null ? (DeviceTypeID?)null : a.DetectorAt(i).TypeId), Type(b.DetectorAt(i) == null ? (DeviceTypeID?)null : b.DetectorAt(i).TypeId));
            for (int i = 0; i < Math.Max(a.m_aux.Length, b.m_aux.Length); i++)
                Compare(major, AuxHeater.GetDefaultThermalAuxName(i), a.AuxAt(i) == null ? "-" : a.AuxAt(i).HeaterType.ToString(), b.AuxAt(i) == null ? "-" : b.AuxAt(i).HeaterType.ToString());
            Compare(minor, u18N.FRONT_INJ, a.ALS.AlsConfiguration.FrontInjector.Present.ToString(), b.ALS.AlsConfiguration.FrontInjector.Present.ToString());
            Compare(minor, u18N.BACK_INJ, a.ALS.AlsConfiguration.BackInjector.Present.ToString(), b.ALS.AlsConfiguration.BackInjector.Present.ToString());
            for (int i = 0; i < 8; i++)
                Compare(minor, string.Format("{0} {1}", u18N.VALVE, i + 1), ValveText(a.m_valves[i]), ValveText(b.m_valves[i]));
            // Major differences are listed before minor ones.
            differences = major.ToString() + minor.ToString();
            if (major.Length == 0 && minor.Length == 0)
                return EInconsistency.Consistent;
            // Without suppressMinorDifferences, minor differences alone also give Inconsistent.
            if (major.Length == 0 && suppressMinorDifferences)
                return EInconsistency.EI_Diff_OptionsOnly;
            return EInconsistency.Inconsistent;
        }

        private static string Type(DeviceTypeID? type)
        {
            return type.HasValue ? type.Value.ToString() : "-";
        }

        private static string ValveText(GCValve valve)
        {
            return valve.Type == GCValve.NotInstalled ? "-" : valve.Type.ToString();
        }

        private static void Compare(StringBuilder sb, string what, string inMethod, string inConfiguration)
        {
            if (inMethod != inConfiguration)
                sb.AppendLine(string.Format("{0}: {1} / {2}", what, inMethod, inConfiguration));
        }
        #endregion

        #region Signals and injectors
        /// <summary>Adds the signal sources the method acquires (those with a source set).</summary>
        public void GetSupportedSignals(List<SignalSourceInfo> signals)
        {
            MethodSupplement supplement = ContextualMethod.supplement;
            if (signals == null || supplement == null || supplement.signal == null)
                return;
            foreach (SignalSourceInfo ssi in supplement.signal)
                if (ssi != null && (int)ssi.P0 != 0)
                    signals.Add(ssi);
        }

        /// <summary>The inject locations the configuration has: ALS injectors, gas sampling valves, sample station.</summary>
        public void GetInjectorInfo(out IRCInjectorInfo injectorInfo)
        {
            List<IRCInjectLocationType> locations = new List<IRCInjectLocationType>();
            ALSInfo als = ALS.AlsConfiguration;
            // Both ALS towers share one location. Multi-inject is offered only when both towers
            // are present.
            if (als.FrontInjector.Present || als.BackInjector.Present)
                locations.Add(new InjectLocationTypeHelper() { Name = u18N.FRONT_INJ + "/" + u18N.BACK_INJ, LocationID = "GC_INJECTOR", AllInjectorsName = u18N.DUAL, MultiInjectSupport = als.FrontInjector.Present && als.BackInjector.Present });
            // Multi-inject is offered for gas sampling valves only when more than one is
            // installed.
            if (m_valves.Any(v => v.Type == ValveType.GasSampling))
                locations.Add(new InjectLocationTypeHelper() { Name = u18N.GAS_SAMP_VALVE, LocationID = "GC_VALVE", AllInjectorsName = u18N.BOTH, MultiInjectSupport = m_valves.Count(v => v.Type == ValveType.GasSampling) > 1 });
            if (MSS != null)
                locations.Add(new InjectLocationTypeHelper() { Name = "MiniSampleStation", LocationID = "MiniSampleStation", AllInjectorsName = u18N.BOTH, MultiInjectSupport = false });
            injectorInfo = new InjectorInfoHelper() { InjectLocation = locations.ToArray() };
        }
        #endregion

        #region Reports and driver items
        private string PressureUnitText
        {
            get { return Units.Notifier.DisplayPressureUnits; }
        }

        /// <summary>The method's setpoints: oven program, inlets, columns, detectors, injectors.</summary>
        public ReportType ReportParametersStructured()
        {
            ReportType report = new ReportType(u18N.METHOD);
            MethodGC gc = ContextualMethod.method.GC;
            if (gc == null)
                return report;
            // The report IDs are what GetDriverItem and SetDriverItem take and what the editor's
            // ID prefixes match. Positions are numbered from 1, so inlet position 0 is "Inlet1".
            if (gc.Oven != null && gc.Oven.Setpoints != null && gc.Oven.Setpoints.Temperature != null)
                AddRamp(report.Add(new SectionType(u18N.OVEN)), "Oven.Temperature", u18N.TEMPERATURE, gc.Oven.Setpoints.Temperature, "\u00b0C");
            // Rows added without a setter, such as run time, liner, heater and sample volume, are
            // read-only in the editor.
            report.Add("RunTime", u18N.RUN_TIME, RunTime(), "min");
            // Each setter captures the method object itself, so setting a driver item writes
            // straight into ContextualMethod.method.
            report.Add("PostRunHoldTime", "Post run", gc.PostRunHoldTime, "min", v => gc.PostRunHoldTime = Parse(v));
            foreach (GCInlet inlet in m_inlets.Where(i => i != null && i.Method != null && i.Method.Setpoints != null))
            {
                SectionType s = report.Add(new SectionType(inlet.Name));
                string id = "Inlet" + (inlet.Position + 1);
                InletMethodSetpoints sp = inlet.Method.Setpoints;
                if (sp.Temperature != null)
                    AddRamp(s, id + ".Temperature", u18N.TEMPERATURE, sp.Temperature, "\u00b0C");
                if (sp.Pressure != null)
                    AddRamp(s, id + ".Pressure", u18N.PRESSURE, sp.Pressure, PressureUnitText, UnitsTypes.Pressure);
                s.Add(id + ".TotalFlow", u18N.FLOW, sp.TotalFlow, "mL/min", v => sp.TotalFlow = Parse(v));
                s.Add(id + ".SeptumPurgeFlow", u18N.SEPTUM_PURGE_FLOW, sp.SeptumPurgeFlow, "mL/min", v => sp.SeptumPurgeFlow = Parse(v));
                if (inlet.Liner != null)
                    s.Add(id + ".Liner", u18N.LINER, inlet.Liner.ToString(), null);
            }
            if (gc.Column != null)
                for (int i = 0; i < gc.Column.Length; i++)
                {
                    ColumnMethod c = gc.Column[i];
                    if (c == null || c.Setpoints == null)
                        continue;
                    SectionType s = report.Add(new SectionType(u18N.COLUMN + " " + (i + 1)));
                    s.Add("Column" + (i + 1) + ".Mode", "Mode", c.Setpoints.Mode, null);
                    if (c.Setpoints.Flow != null)
                        AddRamp(s, "Column" + (i + 1) + ".Flow", u18N.FLOW, c.Setpoints.Flow, "mL/min");
                }
            foreach (GCDetector det in m_detectors.Where(d => d != null && d.Method != null && d.Method.Setpoints != null))
            {
                SectionType s = report.Add(new SectionType(det.Name));
                string id = "Detector" + (det.Position + 1);
                DetectorMethodSetpoints sp = det.Method.Setpoints;
                s.Add(id + ".Heater", u18N.TEMPERATURE, sp.Heater, null);
                s.Add(id + ".Temperature", u18N.TEMPERATURE, sp.Temperature, "\u00b0C", v => sp.Temperature = Parse(v));
                s.Add(id + ".FuelFlow", det.LabelGas1, sp.FuelFlow, "mL/min", v => sp.FuelFlow = Parse(v));
            }
            for (int i = 0; i < 2; i++)
            {
                // AlsMethod is never null after BuildModules, but an injector without a first
                // sample gets no section.
                ALSInjectorControl inj = i == 0 ? ALS.AlsMethod.FrontInjector : ALS.AlsMethod.BackInjector;
                if (inj == null || inj.Sample == null || inj.Sample.Length == 0 || inj.Sample[0] == null)
                    continue;
                SectionType s = report.Add(new SectionType(i == 0 ? u18N.FRONT_INJ : u18N.BACK_INJ));
                s.Add("Injector" + (i + 1) + ".SampleVolume", u18N.SYRINGE_SIZE, ALS.uLSampleVolume(i), "\u00b5L");
            }
            return report;
        }

        /// <summary>A ramp's rows; values of the given kind are shown in its display units and taken back from them.</summary>
        private static void AddRamp(SectionType s, string id, string name, RampControl ramp, string unit, UnitsTypes type = UnitsTypes.E_Counts)
        {
            QPInfo q = new QPInfo(type);
            // Hold times are not converted; only the initial value, the rates and the next values
            // go through the converter.
            s.Add(id + ".Initial", name, q.DisplayValue(ramp.InitialValue), unit, v => ramp.InitialValue = q.RawValue(Parse(v)));
            s.Add(id + ".InitialHold", name + " (hold)", ramp.InitialHoldTime, "min", v => ramp.InitialHoldTime = Parse(v));
            if (ramp.Ramp != null)
                for (int i = 0; i < ramp.Ramp.Length; i++)
                {
                    RampSpec r = ramp.Ramp[i];
                    // The ramp list ends at the first null entry or rate of 0 or less. With rates
                    // 10, 0 and 5, only ramp 1 is shown.
                    if (r == null || r.Rate <= 0)
                        break;
                    string rid = id + ".Ramp" + (i + 1);
                    s.Add(rid + ".Rate", "Ramp " + (i + 1) + " rate", q.DisplayValue(r.Rate), unit + "/min", v => r.Rate = q.RawValue(Parse(v)));
                    s.Add(rid + ".Next", "Ramp " + (i + 1) + " value", q.DisplayValue(r.Next), unit, v => r.Next = q.RawValue(Parse(v)));
                    s.Add(rid + ".Hold", "Ramp " + (i + 1) + " hold", r.HoldTime, "min", v => r.HoldTime = Parse(v));
                }
        }

        private static double Parse(string value)
        {
            // Throws FormatException on text that is not an invariant-culture number.
            // CheckValidity applies the same rules.
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The configuration: modules, columns, injectors (with syringes and liners when includeConsumables).</summary>
        public ReportType GCConfigurationParametersStructured(bool includeConsumables)
        {
            ReportType report = new ReportType(u18N.CONFIGURATION);
            foreach (GCInlet inlet in m_inlets.Where(i => i != null))
            {
                SectionType s = report.Add(new SectionType(inlet.Name));
                s.Add("Config.Inlet" + (inlet.Position + 1) + ".Type", inlet.Name, inlet.TypeId, null);
                if (includeConsumables && inlet.Liner != null)
                    s.Add("Config.Inlet" + (inlet.Position + 1) + ".Liner", u18N.LINER, inlet.Liner.ToString(), null);
            }
            VariableConfiguration variable = Configuration == null ? null : Configuration.Variable;
            if (variable != null && variable.Column != null)
                for (int i = 0; i < variable.Column.Length; i++)
                {
                    GC_ColumnInfo c = variable.Column[i];
                    if (c == null || !c.Present)
                        continue;
                    SectionType s = report.Add(new SectionType(u18N.COLUMN + " " + (i + 1)));
                    string id = "Config.Column" + (i + 1);
                    s.Add(id + ".Name", u18N.COLUMN, c.Name, null);
                    s.Add(id + ".Length", "Length", c.NominalLength, "m");
                    s.Add(id + ".Diameter", "Diameter", c.NominalDiameter, null);
                    s.Add(id + ".Film", "Film", c.FilmThickness, null);
                    s.Add(id + ".In", "In", c.InletConnection, null);
                    s.Add(id + ".Out", "Out", c.OutletConnection, null);
                }
            foreach (GCDetector det in m_detectors.Where(d => d != null))
                report.Add(new SectionType(det.Name)).Add("Config.Detector" + (det.Position + 1) + ".Type", det.Name, det.TypeId, null);
            foreach (GCAux aux in m_aux.Where(a => a != null))
                report.Add("Config.Aux" + (aux.Position + 1), aux.Name, aux.HeaterType, null);
            // Only installed valves are listed; their numbers run from 1 to 8.
            foreach (GCValve valve in m_valves.Where(v => v.Type != GCValve.NotInstalled))
                report.Add("Config.Valve" + valve.Number, u18N.VALVE + " " + valve.Number, valve.Type, null);
            ALSInfo als = ALS.AlsConfiguration;
            for (int i = 0; i < 2; i++)
            {
                ALSInjector inj = i == 0 ? als.FrontInjector : als.BackInjector;
                if (!inj.Present)
                    continue;
                SectionType s = report.Add(new SectionType(i == 0 ? u18N.FRONT_INJ : u18N.BACK_INJ));
                s.Add("Config.Injector" + (i + 1) + ".Model", i == 0 ? u18N.FRONT_INJ : u18N.BACK_INJ, inj.Model, null);
                s.Add("Config.Injector" + (i + 1) + ".Syringe", u18N.SYRINGE_SIZE, inj.SyringeVolume, "\u00b5L");
                Syringe syringe = i == 0 ? ALS.FrontSyringe : ALS.BackSyringe;
                if (includeConsumables && syringe != null)
                    s.Add("Config.Injector" + (i + 1) + ".SyringePart", u18N.SYRINGE, syringe.ToString(), null);
            }
            if (MSS != null)
                report.Add("Config.MSS", "MiniSampleStation", MSS.Model, null);
            if (variable != null)
                report.Add("Config.PressureUnits", u18N.PRESSURE, PressureUnitText, null);
            return report;
        }

        public string GCConfigurationParameters()
        {
            return GCConfigurationParametersStructured(true).ToFormattedString();
        }

        /// <summary>Every parameter of the method report, by ID.</summary>
        public IEnumerable<ParameterType> FlattenReport()
        {
            // Every lookup rebuilds and flattens the whole method report, so each get and set call
            // pays that cost.
            return ReportParametersStructured().Flatten();
        }

        private ParameterType FindItem(string id)
        {
            // If two parameters share an ID, the first in report order is used.
            return FlattenReport().FirstOrDefault(p => p.ID == id);
        }

        /// <summary>The text of a method parameter; "&lt;ERROR&gt;" when there is none.</summary>
        public void GetDriverItem(string id, out string value)
        {
            ParameterType p = FindItem(id);
            value = p == null ? "<ERROR>" : p.Value;
        }

        /// <summary>The value of a numeric method parameter; NaN when there is none.</summary>
        public void GetDriverItem(string id, out double value)
        {
            ParameterType p = FindItem(id);
            // Missing or non-numeric text both give NaN.
            if (p == null || !double.TryParse(p.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                value = double.NaN;
        }

        /// <summary>The value of an integer method parameter; int.MinValue when there is none.</summary>
        public void GetDriverItem(string id, out int value)
        {
            double d;
            GetDriverItem(id, out d);
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. NaN, meaning a
            // missing item, gives int.MinValue.
            value = double.IsNaN(d) ? int.MinValue : (int)Math.Round(d);
        }

        /// <summary>Sets a method parameter that can be set; ArgumentException otherwise.</summary>
        public void SetDriverItem(string id, string value)
        {
            ParameterType p = FindItem(id);
            if (p == null || p.Setter == null)
                throw new ArgumentException("No settable driver item " + id, "id");
            // The setter parses the text, so text that is not a number throws FormatException
            // here.
            p.Setter(value);
        }

        public void SetDriverItem(string id, double value)
        {
            // "R" round-trips the double, so the setter parses back exactly the value given.
            SetDriverItem(id, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void SetDriverItem(string id, int value)
        {
            SetDriverItem(id, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The differences from this model's method to other's.</summary>
        public AuditTrail.ArrayOfAuditTrailEntryType GetAuditTrail(GasChromatograph other)
        {
            // A null other is passed on as a null report.
            IEnumerable<AuditTrail.AuditTrailEntryType> entries = AuditTrail.AuditTrailEntryType.CompareSectionTypes(ReportParametersStructured(), other == null ? null : other.ReportParametersStructured(), false, null);
            return new AuditTrail.ArrayOfAuditTrailEntryType() { AuditTrailEntryType = entries.ToArray() };
        }
        #endregion
    }
}

/*
 * Exposes one gas chromatograph configuration to a host data system through a set of configuration
 * interfaces. It answers queries about options, connection, chrom and monitor traces, injectors,
 * processing modes, analytical results, audit trails, schedules and sample containers. The shared
 * state is m_gcConfig, a GCContextualMethod that SetConfigSettings (or SetAutoConfigSettings)
 * either parses from XML or synthesizes through a dialog, plus m_signals, the signal list derived
 * from it on the XML path. Most queries read m_gcConfig, so it must be set before they can give
 * instrument-specific answers; some fall back to defaults, null or zero without it, while others
 * dereference it directly. Report and audit-trail text comes from wrapping a configuration in a
 * GasChromatograph, attaching liners and syringes, and then formatting or comparing the resulting
 * ReportType objects.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.GCModel.AuditTrail;
using Agilent.Analytical.GC7890.GCModel.Reporting;
using Agilent.Analytical.GC7890.DataHelper;

using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ConfigInterfaces;
using Utility=Agilent.Analytical.GC7890.Utility;   // To remove ambiguity with System.Utility
using Agilent.RapidControl.AnalyticalResults;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// RC Configuration Interface Facade class of the GC
    /// </summary>
    public class RCConfigIF : 
        IRCConfigIFConfigAuditTrail,
        IRCConfigIFConfigAuditTrailXML,
        IRCConfigIFChromTrace,
        IRCConfigIFFormatConfigSettings,
        IRCConfigIFFormatConfigSettingsXML,
        IRCConfigIFInjector,
        IRCConfigIFMonitorTrace,
        IRCConfigIFSequenceProcessModes,
        IRCConfigIFBase,
        IRCConfigIFBaseEvents, 
        IRCConfigIFAutoCFGBase,
        IRCIFBase,
        IRCConfigIFAnalyticalResult,
        IRCConfigRecoverableErrors
    {
        /// <summary>
        /// These sources are static, so every instance shares them. They are created with
        /// SourceLevels.Off and emit nothing unless the application configuration file sets a
        /// switch level for sources with these names. In this class tsRC logs most interface entry
        /// points and tsGC logs most error and detail messages.
        /// </summary>
        static public TraceSource tsRC = new TraceSource("RC7890:", SourceLevels.Off);
        static public TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);

        /// <summary>
        /// Holds the current instrument configuration and method, and is null until
        /// SetConfigSettings assigns it. Each set replaces it wholesale with no merging, and almost
        /// every query below reads it.
        /// </summary>
        GCContextualMethod m_gcConfig = null;
        /// <summary>
        /// Holds the signals reported by a GasChromatograph built from m_gcConfig. It is refilled
        /// only when settings arrive as XML, so a synthesized configuration keeps whatever list an
        /// earlier XML set left, or null. It drives trace counts and trace lookups when the
        /// ReportAllSignals setting is on.
        /// </summary>
        List<SignalSourceInfo> m_signals = null;

        // Constructor
        public RCConfigIF()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "RCConfigIF Constructor");

            // When the AnnounceCTors setting is true, a modal message box shows the current
            // process ID, and construction waits until the box is dismissed. The default of false
            // skips it.
            if (Utility.GetMyConfigSetting<bool>("AnnounceCTors", false))
            {
                MessageBox.Show("Proc ID: " + Process.GetCurrentProcess().Id.ToString(), "RCConfigIF");
            }
        }

        #region IRCConfigIFBase Implementation

        #region Events support
        LogEntryEventHandler m_logEntryHandler;  //Declare the LogEntry event delegate
        /// <summary>
        /// The explicit accessors keep subscribers in a private field so LogEntryHelper can take a
        /// snapshot of the delegate before invoking it. Delegate.Remove of a handler that was never
        /// added leaves the list unchanged.
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add { m_logEntryHandler = (LogEntryEventHandler)Delegate.Combine(m_logEntryHandler, value); }
            remove { m_logEntryHandler = (LogEntryEventHandler)Delegate.Remove(m_logEntryHandler, value); }
        }

        DriverRequestEventHandler m_driverRequestHandler;  //Declare the DriverRequest event delegate
        /// <summary>
        /// This uses the same accessor pattern as LogEntry. DriverRequestHelper snapshots
        /// m_driverRequestHandler the same way before raising it.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add { m_driverRequestHandler = (DriverRequestEventHandler)Delegate.Combine(m_driverRequestHandler, value); }
            remove { m_driverRequestHandler = (DriverRequestEventHandler)Delegate.Remove(m_driverRequestHandler, value); }
        }
        #endregion // Events

        /// <summary>
        /// Invoked by a driver to receive instrument configuration options.
        /// </summary>
        /// <param name="ConfigOptions">[out] Interface that exposes configuration parameters</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetConfigOptions(out IRCConfigOptions ConfigOptions)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions");
            // The out parameter is cleared first, so a caller sees null if creating the helper
            // below throws and the catch swallows the exception.
            ConfigOptions = null;
            try
            {
                // This stays empty unless connection settings are available, so the serial number
                // reported without a configuration is an empty string.
                string strSerialNumber = string.Empty;

                ConfigOptionsHelper configOptions = new ConfigOptionsHelper();
                // Both checks test for a missing configuration themselves, so they can run before
                // the null test below. With no configuration they return false.
                configOptions.EnablePretreatment = this.EnablePretreatmentCheck();
                configOptions.EnableTrayUI = this.EnableTrayUICheck();
                configOptions.MethodVolumeOption = true; // New in 5.1.0 to inform DS that internal standard concentration methods will have volume options

                // The helper goes into the out parameter before the configuration is evaluated. An
                // early return or a later exception therefore still hands back an object holding
                // these defaults, plus whatever was set before the failure.
                ConfigOptions = configOptions;
                ConfigOptions.EnableBaselineCheck = false;
                ConfigOptions.EnablePDA = false;
                ConfigOptions.EnableSEC = false;
                ConfigOptions.EnableSystemCheck = false;
                ConfigOptions.EnableSystemSuitability = false;
                ConfigOptions.HideExpectedTraceGraph = true;
                ConfigOptions.SerialNumber = strSerialNumber;
                ConfigOptions.UniqueStorageName = "GC7890";
                ConfigOptions.WantDownloadTabSupport = false;
                ConfigOptions.WantFractionCollection = false;
                ConfigOptions.WantPrePostSequencePhases = true;
                ConfigOptions.WantUploadMethodSupport = true;
                tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions: ASTrayLabel = {0};", ConfigOptions.ASTrayLabel);
                tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions: ModuleID = {0};", ConfigOptions.ModuleID);
                tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions: TabLabel = {0};", ConfigOptions.TabLabel);

                // Evaluate
                if ((m_gcConfig == null) ||
                    (m_gcConfig.configuration == null) ||
                    (m_gcConfig.configuration.GCConfiguration == null) ||
                    (m_gcConfig.configuration.GCConfiguration.Fixed == null) ||
                    (m_gcConfig.configuration.GCConfiguration.Variable == null))
                {
                    // Returning here leaves ASTrayLabel, TabLabel, ModuleID, FirmwareRevision and
                    // SampleIdentification at the helper's own values, and the serial number
                    // empty.
                    tsGC.TraceEvent(TraceEventType.Error, 1, "IRCConfigIFBase.GetConfigOptions Error: Config is null");
                    return;  // No changes
                }

                // Set Serial Number
                if (m_gcConfig.configuration.ConnectionSettings != null)
                {
                    // ConnectionSettings is optional here; without it the empty serial number set
                    // above is kept.
                    strSerialNumber = m_gcConfig.configuration.ConnectionSettings.SerialNumber;
                    ConfigOptions.SerialNumber = strSerialNumber;
                    tsGC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions: Serial Number = {0};", strSerialNumber);
                }

                // The tray label and tab label both show the full model number, while ModuleID
                // uses the succinct form taken from the same configuration.
                ConfigOptions.ASTrayLabel = Utility.GetModelNumberFull(m_gcConfig);
                ConfigOptions.TabLabel = Utility.GetModelNumberFull(m_gcConfig);
                ConfigOptions.ModuleID = Utility.GetModelNumberSuccinct(m_gcConfig);
                // FWRevision, ALS and Tray are not null-checked on these lines. A null in any of
                // them throws here, the catch below handles it, and the options not yet assigned
                // keep their earlier values.
                ConfigOptions.FirmwareRevision = m_gcConfig.configuration.GCConfiguration.Fixed.FWRevision.GCApplication.ToString();
                tsGC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConfigOptions: BCR Present = {0};", m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent);

                // Sample identification is offered exactly when the tray's BCRPresent flag is
                // true.
                ConfigOptions.SampleIdentification = m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent;
            }
            catch (Exception Ex)
            {
                // The exception is logged by message only and not rethrown, so the caller still
                // receives the partly filled ConfigOptions.
                tsGC.TraceEvent(TraceEventType.Error, 1, "IRCConfigIFBase.GetConfigOptions Exception: {{{0}}}", Ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when all of these hold: the model is neither GC7820 nor GC7820T,
        /// AlsComponent.HasRoverTray reports a tray, and the front or back injector is present, has
        /// model "G4513A" and is CompatibleWithTray. Even then the EnablePretreatment setting
        /// (default true) decides the result. Example: a tray with a present, compatible front
        /// G4513A and no setting gives true; the same injector with another model string gives
        /// false.
        /// </summary>
        private bool EnablePretreatmentCheck()
        {
            if (m_gcConfig == null || 
                m_gcConfig.configuration == null || 
                m_gcConfig.configuration.GCConfiguration == null || 
                m_gcConfig.configuration.GCConfiguration.Fixed == null ||
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS == null)
                return false;

            // The model test comes before the tray test, so these two models return false whatever
            // their tray or injector configuration.
            if (GC7890.Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820)  || GC7890.Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820T))
                return false; // These two are never permitted to have a tray

            // Pretreatment requires a Hi Speed tray, and compatible injectors (configured)
            if (AlsComponent.HasRoverTray(m_gcConfig))
            {
                // Check to make sure a tray compatible injector is configured.
                if ((((m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null) &&
                      m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present) &&
                     (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Model == "G4513A") &&
                     m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.CompatibleWithTray) ||
                    (((m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null) &&
                      m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present) &&
                     (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Model == "G4513A") &&
                     m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.CompatibleWithTray))
                {
                    // Pretreatment is an optional setting that must be enabled by configure file.
                    // Pretreatment tab will not appear unless that setting is true.
                    return Utility.GetConfigSetting<bool>("EnablePretreatment", true);
                }
            }
            // This is reached when there is no tray or no injector that meets all the conditions.
            return false;
        }

        /// <summary>
        /// Looser than EnablePretreatmentCheck: any present front or back injector qualifies, with
        /// no model, tray or compatibility test, and the EnableTrayUI setting (default true) then
        /// decides the result. Without ALS information the result is false.
        /// </summary>
        private bool EnableTrayUICheck()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.EnableTrayUICheck");
            if (m_gcConfig == null || 
                m_gcConfig.configuration == null || 
                m_gcConfig.configuration.GCConfiguration == null || 
                m_gcConfig.configuration.GCConfiguration.Fixed == null ||
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS == null)
            {
                tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.EnableTrayUICheck returning false");
                return false;
            }

            // Check to make sure a tray compatible injector is configured.
            if (((m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null) &&
                 m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present) ||
                ((m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null) &&
                 m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present))
            {
                tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.EnableTrayUICheck returning true");
                return Utility.GetConfigSetting<bool>("EnableTrayUI", true);
            }
            // Neither injector is present, or both are null.
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.EnableTrayUICheck returning false");
            return false;
        }

        /// <summary>
        /// Invoked by a driver to retrieve connection parameters.
        /// </summary>
        /// <param name="ConnectionInfo">[out] DataHelper object that exposes connection parameters</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetConnectionInfo(out IRCConnectionInfo ConnectionInfo)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConnectionInfo");
            ConnectionInfo = new ConnectionInfoHelper();
            // The connection settings are dereferenced without checks, so SetConfigSettings must
            // already have loaded a configuration that has them. Otherwise a
            // NullReferenceException reaches the caller.
            ConnectionType connectionType = m_gcConfig.configuration.ConnectionSettings.TypeOfConnection;
            // Only a LAN connection maps to a type name. Every other ConnectionType is reported
            // with an empty Type string, while Address and Details are still filled.
            if (connectionType == ConnectionType.LAN)
            {
                ConnectionInfo.Type = "TCPIP";
            }
            else
            {
                ConnectionInfo.Type = string.Empty;
            }
            ConnectionInfo.Address = m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification;
            ConnectionInfo.Details = m_gcConfig.configuration.ConnectionSettings.GCNotes;
            // The port is always reported as not shared.
            ConnectionInfo.SharedPort = false;
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetConnectionInfo, return true with Address {{{0}}}", m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification);
        }

        /// <summary>
        /// Invoked by a driver to receive model specific key slots
        /// </summary>
        /// <param name="nSlots">[out] Int array with the size of nKeySlotsCount(from the driver config. xml.file)</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetKeySlots(out int[] nSlots)
        {
            // Produces exactly one key slot. One value is used when the full model number equals
            // u18N.MODEL_7820A, and the other value for any other model string.
            string strModelNum = Utility.GetModelNumberFull(m_gcConfig);
            nSlots = new int[1];
            if (strModelNum == GC7890.u18N.MODEL_7820A)
            {
                nSlots[0] = 109000;
            }
            else
            {
                nSlots[0] = 108600;
            }
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetKeySlot - return {0}", nSlots[0]);
        }

        /// <summary>
        /// Invoked by a driver to set the configuration settings.
        /// </summary>
        /// <param name="xmlConfigSettings">[in] receives the xml data to be used by the driver</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // ScopeTracer wraps the whole body in a using block, so its disposal runs on every
            // exit path, including the early return.
            using (ScopeTracer s = new ScopeTracer(tsRC, "IRCConfigIFBase.SetConfigSettings(\"{0}\")", xmlConfigSettings))
            {
                // Null or empty input is ignored, leaving both the current configuration and the
                // signal list as they were.
                if (string.IsNullOrEmpty(xmlConfigSettings))
                    return;
                // A lone question mark asks for a configuration produced by dlgSynthesizeGC
                // instead of parsed XML. m_signals is not rebuilt on this path.
                if (xmlConfigSettings == "?")
                {
                    m_gcConfig = dlgSynthesizeGC.SynthesizeGC();
                }
                else
                {
                    // Deserialization errors are not caught in this method and propagate to the
                    // caller. m_gcConfig is replaced only if GetFromXml returns.
                    m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
                    GasChromatograph gc = new GasChromatograph(m_gcConfig);
                    // A fresh list replaces the old one, so trace numbering reflects the latest
                    // XML configuration. The new list is passed to GetSupportedSignals, which is
                    // its only source of entries here.
                    m_signals = new List<SignalSourceInfo>();
                    gc.GetSupportedSignals(m_signals);
                }
            }
        }

        /// <summary>
        /// Invoked by the system to retrieve the default configuration settings as XML.
        /// </summary>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetDefaultConfigSettings");
            // The result stays empty if serialization throws, because the catch only logs.
            xmlConfigSettings = string.Empty;
            try
            {
                // With nothing configured yet, a default-constructed GCContextualMethod is
                // serialized, so the caller gets serialized settings rather than an empty string.
                if (m_gcConfig == null)
                {
                    xmlConfigSettings = Utility.PutToXml(new GCContextualMethod());
                }
                else
                {
                    xmlConfigSettings = Utility.PutToXml(m_gcConfig);
                }
                tsGC.TraceEvent(TraceEventType.Verbose, 1, "IRCConfigIFBase.GetDefaultConfigSettings, return xmlConfigsettings{{{0}}}", xmlConfigSettings);
            }
            catch (System.Exception Ex)
            {
                tsGC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFBase.GetDefaultConfigSettings error {{{0}}}", Ex.Message);
            }
        }

        #endregion

        #region IRCConfigIFChromTrace Implementation

        /// <summary>
        /// Invoked by a driver to retrieve the chrom config info, per give ion chrom number.
        /// </summary>
        /// <param name="nTraceNumber">[in] Chrom trace ion number</param>
        /// <param name="TraceConfig">[out] chromtrace ion information</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetChromTraceInfo(int nTraceNumber, out IRCChromTraceInfo TraceConfig)
        {
            // Trace numbers are 1-based: when all signals are reported, number n maps to
            // m_signals[n - 1].
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFChromTrace.GetChromTraceInfo(" + nTraceNumber + ")");
            TraceConfig = null;
            try
            {
                ChromTraceInfoHelper traceInfo = new ChromTraceInfoHelper();
                // With ReportAllSignals off (the default), the trace number goes straight to
                // GetSignalInfo.
                if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false))
                {
                    // Only the upper bound is checked. A number beyond the signal count, or a
                    // missing list, falls back to signal number 1. Example: with three signals,
                    // trace 3 uses m_signals[2] and trace 5 uses signal 1.
                    if ((m_signals != null) && (nTraceNumber <= m_signals.Count))
                    {
                        DriverUtilities.GetSignalInfo(m_signals[nTraceNumber - 1], null, m_gcConfig, traceInfo, null);
                    }
                    else
                    {
                        DriverUtilities.GetSignalInfo(1, null, m_gcConfig, traceInfo, null);
                    }
                }
                else
                {
                    DriverUtilities.GetSignalInfo(nTraceNumber, null, m_gcConfig, traceInfo, null);
                }
                TraceConfig = traceInfo;
            }
            catch (Exception ex)
            {
                // Any failure in the lookup is logged and reported as a null TraceConfig rather
                // than thrown.
                tsRC.TraceEvent(TraceEventType.Information, 1, "...GetChromTraceInfo Exception: " + ex.Message);
                TraceConfig = null;
            }
        }

        /// <summary>
        /// Invoked by the system to get if the instrument supports multi-channel data.
        /// If this returns false PreferredStartTime and PreferredEndTime of ChromTrace info is not required.
        /// </summary>
        /// <returns></returns>
        public bool WantMultiChannel()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFChromTrace.WantMultiChannel - Not implemented, Return false");
            return false;
        }

        /// <summary>
        /// Invoked by a driver to receive the total number of chrom ion traces to be created.
        /// This should not be dependent upon ANY configuration, because this function is
        /// called before the method is set.
        /// </summary>
        /// <returns>Total number of chrom ion traces</returns>
        public int GetTotalNumberOfChromTraces()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFChromTrace.GetTotalNumberOfChromTraces");

            // With ReportAllSignals on, the count follows m_signals, which stays 0 until XML
            // settings have been applied.
            if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false))  // New for 5.3.0
            {
                if (m_signals != null)
                    return m_signals.Count;
                return 0;
            }

            // This fixed count applies when ReportAllSignals is off. Traces 1 to 4 are then passed
            // as plain numbers to GetSignalInfo, and GetTotalNumberOfMonitorTraces returns the
            // same value.
            return 4;  // Legacy 7890A
        }

        #endregion

        #region IRCConfigIFConfigAuditTrail Implementation

        /// <summary>
        /// Return a string that describes only changed grouped configuration audit trail entries.
        /// </summary>
        /// <param name="strOldSettings"></param>
        /// <param name="strNewSettings"></param>
        /// <returns>Changed audit trail entries, per the outlined file(s).</returns>
        public string GetConfigAuditTrail(string strOldSettings, string strNewSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFConfigAuditTrail.GetConfigAuditTrail");
            // Shares its parsing and comparison with GetConfigAuditTrailXML, but returns one text
            // line per changed entry.
            return GetConfigSettingsAuditTrail(strOldSettings, strNewSettings);
        }
        #endregion

        #region IRCConfigIFConfigAuditTrailXML Implementation

        /// <summary>
        /// Return a string that describes only changed grouped configuration audit trail entries.
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns>Changed audit trail entries, per the outlined file(s).</returns>
        public string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFConfigAuditTrailXML.GetConfigSettingsAuditTrail");

            // Both settings strings are parsed into full contextual methods so each can be
            // rendered as a structured configuration report.
            GCContextualMethod oldContextualMethod = Utility.GetFromXml<GCContextualMethod>(xmlOldSettings);
            GCContextualMethod newContextualMethod = Utility.GetFromXml<GCContextualMethod>(xmlNewSettings);
            // The comparison runs on the reports built by FormatConfigSettingsXML, so only values
            // that appear in the configuration report can produce audit entries.
            IEnumerable<GCModel.AuditTrail.AuditTrailEntryType> atEntries =
                GCModel.AuditTrail.AuditTrailEntryType.CompareSectionTypes(FormatConfigSettingsXML(oldContextualMethod), FormatConfigSettingsXML(newContextualMethod), false, null);
            // The entries are wrapped in an ArrayOfAuditTrailEntryType so the result serializes as
            // a single XML document. When nothing changed, the array is empty.
            return Utility.PutToNonWSDLXml(new GCModel.AuditTrail.ArrayOfAuditTrailEntryType() { AuditTrailEntryType = atEntries.ToArray() });
        }
        #endregion

        #region private implementation of Audit trail

        /// <summary>
        /// Performs the same parsing and comparison as GetConfigAuditTrailXML; only the output
        /// shape differs.
        /// </summary>
        private string GetConfigSettingsAuditTrail(string xmlOldSettings, string xmlNewSettings)
        {
            tsGC.TraceEvent(TraceEventType.Information, 1, "GetConfigSettingsAuditTrail");

            GCContextualMethod oldContextualMethod = Utility.GetFromXml<GCContextualMethod>(xmlOldSettings);
            GCContextualMethod newContextualMethod = Utility.GetFromXml<GCContextualMethod>(xmlNewSettings);
            IEnumerable<GCModel.AuditTrail.AuditTrailEntryType> atEntries =
                GCModel.AuditTrail.AuditTrailEntryType.CompareSectionTypes(FormatConfigSettingsXML(oldContextualMethod),
                FormatConfigSettingsXML(newContextualMethod),
                false, null);
            // Each entry's AuditTrailText becomes one line ending in a newline. With no changes
            // the result is an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (GCModel.AuditTrail.AuditTrailEntryType atEntry in atEntries)
            {
                sb.AppendLine(atEntry.AuditTrailText);
            }

            return sb.ToString();
        }

        #endregion

        #region IRCConfigIFFormatConfigSettings Implementation

        /// <summary>
        /// String that describes the userconfiguration for the instrument.
        /// </summary>
        /// <returns>A string that describes the user configuration.</returns>
        public string FormatConfigSettings()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFConfig.FormatConfigSettings");

            // Built from configuration.GCConfiguration alone, whereas the static
            // FormatConfigSettingsXML builds from the whole contextual method. m_gcConfig must
            // already be set, or this line throws.
            GasChromatograph gcConfig = new GasChromatograph (m_gcConfig.configuration.GCConfiguration);

            // Add liner if one is provided
            if (m_gcConfig.configuration.Liners != null)
                if (gcConfig.Inlets != null)
                    for (int i = 0; ((i < m_gcConfig.configuration.Liners.Length) && (i < gcConfig.Inlets.Length)); i++)
                    {
                        // Liners and inlets are paired by index up to the shorter array, and null
                        // slots on either side are skipped. Example: three liners and two inlets
                        // attach liners 0 and 1 only.
                        if (gcConfig.Inlets[i] != null && m_gcConfig.configuration.Liners[i] != null)
                            gcConfig.Inlets[i].Liner = GCController.MakeLiner (m_gcConfig.configuration.Liners[i].LinerInfo);
                    }

            // Add syringe if one is provided
            if (m_gcConfig.configuration.Syringes != null)
            {
                // Index 0 is the front syringe and index 1 the back, so a non-null Syringes array
                // needs at least two elements. gcConfig.ALS is dereferenced without a check.
                if (m_gcConfig.configuration.Syringes[0] != null)
                    gcConfig.ALS.FrontSyringe = GCController.MakeSyringe (m_gcConfig.configuration.Syringes[0].SyringeInfo);
                if (m_gcConfig.configuration.Syringes[1] != null)
                    gcConfig.ALS.BackSyringe = GCController.MakeSyringe (m_gcConfig.configuration.Syringes[1].SyringeInfo);
            }

            // Passes true to GCConfigurationParametersStructured and flattens the structured
            // report into display text.
            string strRet = gcConfig.GCConfigurationParametersStructured(true).ToFormattedString();
            return strRet;
        }

        /// <summary>
        /// Formats a report for a method other than the one stored in config. It swaps
        /// config.method temporarily, formats the report, then puts the original back so the
        /// caller's object ends with its own method.
        /// </summary>
        static string FormatSpecialMethod(GCContextualMethod config, MethodPlusType method)
        {
            // Save original Method
            Method originalMethod = config.method;
            config.method = method.Method;
            // The GasChromatograph has to be built while the replacement method is in place,
            // because the swap acts on the object it is built from.
            GasChromatograph gcConfig = new GasChromatograph(config);
            string strRet = gcConfig.ReportParametersStructured().ToFormattedString();
            // Restoring the method matters because config is the caller's instance and this method
            // changed it.
            config.method = originalMethod;
            return strRet;
        }
        #endregion

        #region IRCConfigIFMonitorTrace Implementation

        /// <summary>
        /// Invoked by the system to retrieve a specific monitor trace configuration information
        /// </summary>
        /// <param name="nTraceNumber">[in] monitor trace number</param>
        /// <param name="TraceConfig">[out] monitor trace config info</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetMonitorTraceInfo(int nTraceNumber, out IRCMonitorTraceInfo TraceConfig)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFMonitorTrace.GetMonitorTraceInfo(" + nTraceNumber + ")");

            // Reuses the chrom trace lookup to obtain the signal details, then copies SignalID,
            // TraceName, DetectorName, YAxisTitle and YAxisMult into a monitor trace description.
            ChromTraceInfoHelper traceInfo = new ChromTraceInfoHelper();

            // Uses the same selection as GetChromTraceInfo, but there is no try block here, so a
            // failing lookup propagates to the caller instead of yielding null.
            if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false)) // New for 5.3.0
            {
                if ((m_signals != null) && (nTraceNumber <= m_signals.Count))
                {
                    DriverUtilities.GetSignalInfo(m_signals[nTraceNumber - 1], null, m_gcConfig, traceInfo, null);
                }
                else
                {
                    DriverUtilities.GetSignalInfo(1, null, m_gcConfig, traceInfo, null);
                }
            }
            else
            {
                DriverUtilities.GetSignalInfo(nTraceNumber, null, m_gcConfig, traceInfo, null);
            }
            TraceConfig = new MonitorTraceInfoHelper(
                 traceInfo.SignalID,
                 traceInfo.TraceName,
                 traceInfo.DetectorName,
                 traceInfo.YAxisTitle,
                 traceInfo.YAxisMult);
        }

        /// <summary>
        /// Invoked by a driver to receive the total number of monitor traces to be created.
        /// </summary>
        /// <returns>Total number of monitor traces</returns>
        /// <remarks>None</remarks>
        public int GetTotalNumberOfMonitorTraces()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFMonitorTrace.GetTotalNumberOfMonitorTraces");

            // Gives the same count as GetTotalNumberOfChromTraces in both branches, so chrom and
            // monitor trace numbers cover the same range.
            if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false)) // New for 5.3.0
            {
                if (m_signals != null)
                    return m_signals.Count;
                return 0;
            }

            return 4; // 7890A
        }

        #endregion

        #region IRCConfigIFInjector Implementation

        /// <summary>
        /// Invoked by a driver to retrieve injector information.
        /// </summary>
        /// <param name="InjectorInfo">[out] IRCInjectorInfo object that represents the inject locations available for for the instrument.</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetInjectorInfo(out IRCInjectorInfo InjectorInfo)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFInjector.GetInjectorInfo");

            InjectorInfo = null;
            InjectorInfo = new InjectorInfoHelper();
            // Three fixed inject locations are offered regardless of the configuration, and each
            // supports multiple injections.
            InjectorInfo.InjectLocation = new IRCInjectLocationType[3];

            #region GC Injector
            // The GC injector is the only location whose all-injectors label is u18N.DUAL; the
            // valve and the MiniSampleStation use u18N.BOTH.
            InjectorInfo.InjectLocation[0] = new InjectLocationTypeHelper();
            InjectorInfo.InjectLocation[0].Name = i18N.GC_Injector;
            InjectorInfo.InjectLocation[0].LocationID = "GC_INJECTOR";
            InjectorInfo.InjectLocation[0].AllInjectorsName = u18N.DUAL;
            InjectorInfo.InjectLocation[0].MultiInjectSupport = true;
            #endregion
            #region GC Valve
            InjectorInfo.InjectLocation[1] = new InjectLocationTypeHelper();
            InjectorInfo.InjectLocation[1].Name = i18N.GC_Valve;
            InjectorInfo.InjectLocation[1].LocationID = "GC_VALVE";
            InjectorInfo.InjectLocation[1].AllInjectorsName = u18N.BOTH;
            InjectorInfo.InjectLocation[1].MultiInjectSupport = true;
            #endregion
            #region MiniSampleStation
            InjectorInfo.InjectLocation[2] = new InjectLocationTypeHelper();
            InjectorInfo.InjectLocation[2].Name = i18N.MiniSampleStation;
            InjectorInfo.InjectLocation[2].LocationID = "MiniSampleStation";
            InjectorInfo.InjectLocation[2].AllInjectorsName = u18N.BOTH;
            InjectorInfo.InjectLocation[2].MultiInjectSupport = true;
            #endregion
        }

        #endregion

        #region Private Event Helper Methods
        private void LogEntryHelper(string strEntry)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "LogEntryHelper called with entry {{{0}}}", strEntry);
            try
            {
                // Copying the delegate to a local before the null test means a handler removed on
                // another thread between the test and the call cannot cause a call through null.
                LogEntryEventHandler LocalEvent = m_logEntryHandler;
                if (LocalEvent == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "LogEntry event has no subscribers.");
                }
                else
                {
                    // The same entry string is passed as both arguments.
                    LocalEvent(strEntry, strEntry);
                }
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "LogErrorHelper() exiting.");
            }
        }

        /// <summary>
        /// Raises DriverRequest for a single item and reports true only when a subscriber returns
        /// an array whose first element exists and has ReturnValue eSuccess. No subscribers, a null
        /// array or a null first element all leave false.
        /// </summary>
        private void DriverRequestHelper(string id, ref bool bReturnValue)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper called with item {{{0}}}.", id);
            // Assigned first, so every path that does not reach a successful response leaves the
            // caller's variable false, including one where a handler throws.
            bReturnValue = false;
            try
            {
                DriverRequestEventHandler LocalEvent = m_driverRequestHandler;
                if (LocalEvent == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper event has no subscribers.");
                }
                else
                {
                    // The request always carries exactly one id, which is why only the first
                    // returned element is inspected.
                    string[] items = new string[] { id };
                    IRCDriverRequest[] returnValues = null;
                    LocalEvent(items, ref returnValues);

                    if (returnValues != null && returnValues[0] != null)
                    {
                        bReturnValue = (returnValues[0].ReturnValue == EDriverRequestReturnValue.eSuccess);
                    }
                }
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper() exiting.");
            }
        }
        #endregion // Event Helpers

        #region IRCConfigIFSequenceProcessModes Implementation

        /// <summary>
        /// Invoked by a driver to retrieve supported and default acquisition process modes.
        /// </summary>
        /// <param name="eSupportedModes">[out] The acquisition process modes that this driver supports.</param>
        /// <param name="eDefaultMode">[out] Indicates the default acquisition process mode (must be of enumerated type eSupportedModes).</param>
        /// <param name="bSupportNormalMode">[out] Indicates whether the instrument also supports sequence-based normal mode acquisition. If not set Silent mode is always used for acquisition process.</param>
        /// <returns></returns>
        public virtual void GetSequenceProcessingMode(out ESequenceProcessModes eSupportedModes, out ESequenceProcessModes eDefaultMode, out bool bSupportNormalMode)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFSequenceProcessModes.GetSequenceProcessingMode");
            // These starting values are kept when the configuration cannot be read. Normal mode
            // support is reported as true on every path.
            eSupportedModes = ESequenceProcessModes.eNextSampleOverlap;  // Bitmask
            eDefaultMode = ESequenceProcessModes.eFullSequenceDownload;
            bSupportNormalMode = true;

            try
            {
                // Order matters: a missing tray narrows support to eFullSequenceDownload, then a
                // non-null MSS sets it back to eNextSampleOverlap. Example: no tray and no MSS
                // gives eFullSequenceDownload; no tray with an MSS gives eNextSampleOverlap.
                if (!m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present)
                {
                    eSupportedModes = ESequenceProcessModes.eFullSequenceDownload;
                }
                if (m_gcConfig.configuration.GCConfiguration.Fixed.MSS != null)
                {
                    eSupportedModes = ESequenceProcessModes.eNextSampleOverlap;
                }
            }
            catch (NullReferenceException Ex)
            {
                // A null anywhere in the chain to Tray stops evaluation before either assignment.
                // The starting values remain: overlap supported and full download as default.
                tsGC.TraceEvent(TraceEventType.Error, 1, "IRCConfigIFSequenceProcessModes.GetSequenceProcessingMode: Null Config prevented determination of tray presence. Error {0}", Ex.Message);
            }
            catch (Exception Ex)
            {
                tsGC.TraceEvent(TraceEventType.Error, 1, "IRCConfigIFSequenceProcessModes.GetSequenceProcessingMode: Error prevented determination of tray presence {0}", Ex.Message);
            }
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCConfigIFSequenceProcessModes.GetSequenceProcessingMode {0}, {1}, {2}", eSupportedModes, eDefaultMode, bSupportNormalMode);
        }

        #endregion

        #region IRCConfigIFAnalyticalResult
        /// <summary>
        /// Invoked by a driver to retrieve the analytical results configuration info.
        /// </summary>
        /// <param name="resultNumber">[in] Analytical result number (1-based)</param>
        /// <param name="resultConfig">[out] analytical result information</param>
        /// <returns>Return value reference</returns>
        /// <remarks>None</remarks>
        public void GetAnalyticalResultInfo(int resultNumber, out Agilent.RapidControl.AnalyticalResults.IRCAnalyticalResultInfo resultConfig)
        {
            // Analytical results exist only for configurations that Utility.Is7890B accepts. For
            // all others every result number yields null.
            if (!Utility.Is7890B(m_gcConfig))
            {
                resultConfig = null;
                return;
            }

            // Result numbers are 1-based: 1 is the EMF channel and 2 is run conditions. Any other
            // number falls through to null.
            switch (resultNumber)
            {
                case 1: // EMF
                    AnalyticalChannel aca_EMF = new AnalyticalChannel(Utility.AnalyticalChannelIDs.EMF.ToString());
                    aca_EMF.Description = i18N.AnalyticalChannel_EMF;
                    aca_EMF.Name = i18N.AnalyticalChannel_EMF;
                    resultConfig = aca_EMF;
                    return;

                case 2: // Run conditions
                    AnalyticalChannel aca_Run_Conditions = new AnalyticalChannel(Utility.AnalyticalChannelIDs.Run_Conditions.ToString());
                    aca_Run_Conditions.Description = i18N.AnalyticalChannel_Run_Conditions;
                    aca_Run_Conditions.Name = i18N.AnalyticalChannel_Run_Conditions;
                    resultConfig = aca_Run_Conditions;
                    return;
            }
            resultConfig = null;
        }

        /// <summary>
        /// Invoked by a driver to retrieve the total number of analytical results to be created.
        /// </summary>
        /// <returns>Total number of analytical results</returns>
        /// <remarks>None</remarks>
        public int GetTotalNumberOfAnalyticalResults()
        {
            // Uses the same model gate as GetAnalyticalResultInfo. The count comes from
            // Utility.Supported_Channels_7890B, while the switch there names only results 1 and 2.
            if (Utility.Is7890B(m_gcConfig))
            {
                return Utility.Supported_Channels_7890B;
            }
            return 0;
        }
        #endregion // IRCConfigIFAnalyticalResult

        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Serializes the current configuration as it is. Unlike GetDefaultConfigSettings, it
            // substitutes no default when m_gcConfig is null.
            xmlConfigSettings = Utility.PutToXml(this.m_gcConfig);
        }

        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            // Auto-configuration input is handled exactly like manual settings, including the
            // empty-string and "?" cases.
            this.SetConfigSettings(xmlAutoConfigSettings);
        }

        #region IRCConfigIFFormatConfigSettingsXML
        /// <summary>
        /// Static so the audit-trail methods can format parsed configurations other than
        /// m_gcConfig. Liners and syringes are attached under the same index rules as
        /// FormatConfigSettings.
        /// </summary>
        public static ReportType FormatConfigSettingsXML(GCContextualMethod gcConfig)
        {
            GasChromatograph gcConfiguration = new GasChromatograph(gcConfig);

            // Add liner if one is provided
            if (gcConfig.configuration.Liners != null)
            {
                if (gcConfiguration.Inlets != null)
                {
                    for (int i = 0; ((i < gcConfig.configuration.Liners.Length) && (i < gcConfiguration.Inlets.Length)); i++)
                    {
                        if (gcConfiguration.Inlets[i] != null && gcConfig.configuration.Liners[i] != null)
                            gcConfiguration.Inlets[i].Liner = GCController.MakeLiner(gcConfig.configuration.Liners[i].LinerInfo);
                    }
                }
            }

            // Add syringe if one is provided
            if (gcConfig.configuration.Syringes != null)
            {
                if (gcConfig.configuration.Syringes[0] != null)
                    gcConfiguration.ALS.FrontSyringe = GCController.MakeSyringe(gcConfig.configuration.Syringes[0].SyringeInfo);
                if (gcConfig.configuration.Syringes[1] != null)
                    gcConfiguration.ALS.BackSyringe = GCController.MakeSyringe(gcConfig.configuration.Syringes[1].SyringeInfo);
            }

            // Returns the structured report itself, so callers can either compare it or serialize
            // it.
            ReportType ret = gcConfiguration.GCConfigurationParametersStructured(true);
            return ret;
        }

        public string FormatConfigSettingsXML()
        {
            // This instance overload formats the stored configuration and serializes the report
            // with PutToNonWSDLXml. It needs m_gcConfig to be set.
            return Utility.PutToNonWSDLXml(FormatConfigSettingsXML(m_gcConfig));
        }
        #endregion // IRCConfigIFFormatConfigSettingsXML

        #region IRCConfigRecoverableErrors Implementation
        /// <summary>
        /// Returns the recoverable errors of the configured instrument when enabled in the configuration file.
        /// </summary>
        /// <returns>IRCRecoverableError objects</returns>
        public IRCRecoverableError[] GetRecoverableErrors()
        {
            // Both conditions are required: the DataSystemRecoverableErrors setting defaults to
            // false, and without a configuration there is nothing to inspect.
            if (Utility.GetConfigSetting<bool>("DataSystemRecoverableErrors", false) && (m_gcConfig != null))
            {
                return new RecoverableErrors(m_gcConfig).Errors;
            }
            // Null rather than an empty array is returned when recoverable errors are disabled or
            // no configuration is set.
            return null;
        }
        #endregion // IRCConfigRecoverableErrors

        #region Instrument schedule formatting
        /// <summary>
        /// Returns a readable description of the instrument power schedule.
        /// </summary>
        /// <param name="schedule">Schedule entries</param>
        /// <returns>Formatted schedule text</returns>
        public string FormatInstrumentSchedule(InstrumentScheduleEntryType[] schedule)
        {
            // Output begins with a heading line and a schedule-type line, followed by lines that
            // depend on the type.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(i18N.InstrumentSchedule);
            // The entries become per-day objects, and DetermineType classifies the whole set.
            // Daily reads element 0, and Workweek and Weekly read element 1, so the array must
            // hold enough days for the chosen type.
            IEnumerable<PowerOptionDay> days = InstrumentSchedule.WSDLScheduleToUISchedule(schedule, null);
            PowerOptionDay[] dayArray = days.ToArray();
            PowerScheduleType scheduleType = InstrumentSchedule.DetermineType(dayArray);
            sb.AppendLine(InstrumentSchedule.FormatScheduleType(scheduleType));
            string dayText;
            switch (scheduleType)
            {
                // A single day, element 0, describes every day.
                case PowerScheduleType.Daily:
                    sb.AppendLine(FormatPowerOptionDay(dayArray[0], false));
                    break;
                // Element 1 is printed under the weekday heading and element 0 under the weekend
                // heading.
                case PowerScheduleType.Workweek:
                    sb.AppendLine(i18N.ScheduleWeekdays);
                    sb.AppendLine(FormatPowerOptionDay(dayArray[1], false));
                    sb.AppendLine(i18N.ScheduleWeekend);
                    sb.AppendLine(FormatPowerOptionDay(dayArray[0], false));
                    break;
                // Only the weekday line is printed, again from element 1.
                case PowerScheduleType.Weekly:
                    sb.AppendLine(i18N.ScheduleWeekdays);
                    sb.AppendLine(FormatPowerOptionDay(dayArray[1], false));
                    break;
                // Each day is listed with its name, and days with neither a sleep nor a wake event
                // format to an empty string and are skipped. A type not handled by any case
                // produces only the two header lines.
                case PowerScheduleType.Custom:
                    foreach (PowerOptionDay day in dayArray)
                    {
                        dayText = FormatPowerOptionDay(day, true);
                        if (!string.IsNullOrEmpty(dayText))
                        {
                            sb.AppendLine(dayText);
                        }
                    }
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one day's text in three parts: an optional "Name: " prefix, then the sleep text,
        /// then the wake text. The prefix appears only when printDay is true and the day has a
        /// sleep or wake event, so an idle day yields an empty string.
        /// </summary>
        private string FormatPowerOptionDay(PowerOptionDay powerOptionDay, bool printDay = false)
        {
            string text = (printDay && (powerOptionDay.SleepsToday || powerOptionDay.WakesToday)) ? powerOptionDay.LocalizedName + ": " : string.Empty;
            if (powerOptionDay.SleepsToday)
            {
                text = string.Format("{0}{1}", text, string.Format(i18N.SleepAtTimeFormat, powerOptionDay.SleepTime));
                // The width adjustment with 45 runs after the sleep text is added and before the
                // wake text is appended. It therefore covers only the prefix and the sleep
                // portion.
                text = Utility.CompensateForUnicodeHalfWidth(text, 45);
            }
            if (powerOptionDay.WakesToday)
            {
                text = string.Format("{0}{1}", text, string.Format(i18N.WakeAtTimeFormat, powerOptionDay.WakeTime));
            }
            return text;
        }
        #endregion // Instrument schedule formatting

        #region Sample Container definitions
        /// <summary>
        /// Describes a 150-location tray as three racks of 50 locations each, labeled "Rack 1" to
        /// "Rack 3". The rendering comes from SampleContainers.Agilent7693_150tray, and the whole
        /// container is serialized to an XML string.
        /// </summary>
        private string Agilent7693TraySampleContainer()
        {
            SampleContainer sc = new SampleContainer();
            sc.Version = "1.0.0.0";
            sc.Rendering = new SampleContainerRendering();

            sc.Rendering.XML = SampleContainers.Agilent7693_150tray;

            List<SampleContainerBlock> blocks = new List<SampleContainerBlock>();
            SampleContainerBlock block = new SampleContainerBlock();
            block.Id = "Rack 1";
            block.NumLocations = 50;
            blocks.Add(block);
            block = new SampleContainerBlock();
            block.Id = "Rack 2";
            block.NumLocations = 50;
            blocks.Add(block);
            block = new SampleContainerBlock();
            block.Id = "Rack 3";
            block.NumLocations = 50;
            blocks.Add(block);

            // The racks are stored in the order they were added, with Rack 1 first.
            sc.Addressing = blocks.ToArray();

            XmlSerializer mySerializer = new XmlSerializer(sc.GetType());
            // The invariant culture keeps any culture-sensitive formatting in the serialized text
            // independent of the machine's locale.
            StringWriter myWriter = new StringWriter(CultureInfo.InvariantCulture);
            mySerializer.Serialize(myWriter, sc);
            return myWriter.ToString();
        }

        /// <summary>
        /// Returns five predefined container definitions in a fixed order; none of them depend on
        /// the configuration.
        /// </summary>
        public string[] GetDefaultSampleContainer()
        {
            List<string> scs = new List<string>();
            scs.Add(SampleContainers._96Agilent_Plate);
            scs.Add(SampleContainers._7697111Tray);
            scs.Add(SampleContainers.RCSampleContainer_7693_150);
            scs.Add(SampleContainers.RCSampleContainer_7683_100);
            scs.Add(SampleContainers.RCSampleContainer_7693_50);
            return scs.ToArray();
        }

        /// <summary>
        /// Lists two container devices, which are also independent of the configuration.
        /// </summary>
        public string[] GetPossibleSampleContainerDevices()
        {
            List<string> devices = new List<string>();
            devices.Add(SampleContainers.RCSampleContainerDevice_7683_100);
            devices.Add(SampleContainers.RCSampleContainerDevice_7693_150);
            return devices.ToArray();
        }
        #endregion // Sample Containers
    }
}

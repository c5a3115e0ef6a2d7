/*
 * Adapts a gas chromatograph model to many host-facing process, resource, autosampler, method,
 * pretreat and sequence-validation interfaces, all on one object. Configuration XML from
 * SetConfigSettings and method XML from SetMethodSettings are deserialized into m_gcConfig and
 * used to build the model in m_theGC. UpdateConfigDependencies then derives state that other calls
 * read: the autosampler limits in m_ALSInfo, the Ezsp flag and the signal list. Resource and
 * driver-item calls go through the model's GetDriverItem and SetDriverItem, and string IDs are
 * looked up in a lazily built dictionary of report parameters. Sequence validation keeps one Ezsp
 * sequence object under a lock; it is created by StartSequenceValidation and dropped on
 * EndSequenceValidation or on any failure. Many members dereference m_theGC or m_gcConfig, so a
 * configuration or method must be set before them.
 */
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.GCModel.Reporting;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Schema;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Every interface is implemented on this one instance. State written by the configuration
    /// calls (m_gcConfig, m_theGC, m_ALSInfo, m_signals, m_EzspIsActive) is shared by the resource,
    /// autosampler, method and pretreat members. All of them see the same configuration until the
    /// next SetConfigSettings or SetMethodSettings replaces it.
    /// </summary>
    public class RCProcessIF :
        IRCResourcesProvider, IRCResourceDescriptions, IRCResources,
        IRCProcessDriverItem, IRCProcessIFChromTrace, IRCProcessIFControl,
        IRCProcessIFControlEvents, IRCProcessIFInjector, IRCProcessIFFormatMethodSettings,
        IRCProcessIFMethodResolution, IRCProcessIFMethodSettingsAuditTrail, IRCProcessIFFormatPretreatSettings,
        IRCProcessIFPretreat, IRCProcessIFOverlap, IRCProcessIFAutosampler, IRCProcessMethodVolume,
        IRCProcessIFResourceAvailability, IRCProcessIFResourceCalculation, IRCProcessIFValidateSequence,
        IRCProcessIFFullSequenceBase, IRCDriverDataEventsIF, IRCProcessIFFormatMethodSettingsXML, IRCProcessIFMethod, 
        IRCProcessIFMethodSettingsAuditTrailXML, IRCProcessIFBase,
        IRCProcessIFBaseEvents, IRCIFBase, IRCProcessIFAnalyticalResults
    {
        /// <summary>
        /// Both trace sources start at SourceLevels.Off, so nothing is written unless a listener
        /// configuration raises their level. tsRC mostly records which interface call was entered;
        /// tsGC records the values passed in and returned.
        /// </summary>
        public static TraceSource tsRC = new TraceSource("RC7890:", SourceLevels.Off);
        public static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);

        #region Resource Provider

        /// <summary>
        /// Maps each parameter ID in the model's flattened report to its entry. The map is built on
        /// first read from m_theGC, so that first read needs a model. Setting it to null, which is
        /// done after the model is replaced, forces the next read to rebuild it from the new model.
        /// ToDictionary throws if the report holds a duplicate ID.
        /// </summary>
        private Dictionary<string, ParameterType> GCResourceDictionary
        {
            get
            {
                if (m_GCResourceDictionary == null)
                {
                    m_GCResourceDictionary =
                        m_theGC.FlattenReport().ToDictionary(i => i.ID);
                }
                return m_GCResourceDictionary;
            }
            set
            {
                m_GCResourceDictionary = value;
            }
        }


        /// <summary>
        /// The match ignores case. An empty identifier, "method" or "methodfileinfo" returns this
        /// object as the resource interface; any other value, including null, leaves resources
        /// null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IRCResources resources)
        {
            resources = null;
            if (identifier == null) { return; }
            switch (identifier.ToLower())
            {
                case "":
                case "methodfileinfo":
                case "method":
                    resources = this;
                    return;
            }
            return;
        }

        public IRCResourceResult CheckResource(string ID)
        {
            IRCKeyValue value;
            return GetResourceProperty(ID, out value);
        }

        /// <summary>
        /// Every ID is checked even after a failure, so results holds one entry per input. The
        /// return is true only if all entries came back eOK. A null array returns false with
        /// results null; an empty array returns true with an empty results array.
        /// </summary>
        public bool CheckResources(string[] IDs, out IRCResourceResult[] results)
        {
            results = null;
            if (IDs == null) { return false; }
            bool okay = true;
            results = new IRCResourceResult[IDs.Length];
            for (int i = 0; i < IDs.Length; ++i)
            {
                results[i] = CheckResource(IDs[i]);
                okay &= (results[i].ResourceResult == EResourceResult.eOK);
            }
            return okay;
        }

        /// <summary>
        /// No action resources are offered here, so every request reports an unknown ID and returns
        /// no output parameters.
        /// </summary>
        public IRCResourceResult ExecuteResourceAction(string resourceID, IRCKeyValueCollection inParameters, out IRCKeyValueCollection outParameters)
        {
            outParameters = null;
            return RCResourceResult.eUnknownID;
        }

        /// <summary>
        /// Works like CheckResources but also fills values index by index. Failed IDs get an
        /// RCResourceResultNone value from GetResourceProperty, so the arrays stay aligned with the
        /// input.
        /// </summary>
        public bool GetResourceProperties(string[] IDs, out IRCKeyValue[] values, out IRCResourceResult[] results)
        {
            results = null;
            values = null;
            if (IDs == null) { return false; }
            bool okay = true;
            results = new IRCResourceResult[IDs.Length];
            values = new IRCKeyValue[IDs.Length];
            for (int i = 0; i < IDs.Length; ++i)
            {
                results[i] = GetResourceProperty(IDs[i], out values[i]);
                okay &= (results[i].ResourceResult == EResourceResult.eOK);
            }
            return okay;
        }

        /// <summary>
        /// An ID found in the report dictionary counts as a string resource whatever its text looks
        /// like. Otherwise RCResourceResult.RIParse decides the type from the ID text. The return
        /// value tells the caller which of the two cases applied.
        /// </summary>
        private bool TryMethodItem(string id, out RIType idType)
        {
            bool result = GCResourceDictionary.ContainsKey(id);
            idType = result ? RIType.eSTRING : RCResourceResult.RIParse(id);
            return result;
        }

        /// <summary>
        /// Resolves one resource by its type. Report IDs are read straight from the dictionary,
        /// with value, unit and name. Other IDs are read through the driver-item getters, and each
        /// getter's sentinel marks a miss: int.MinValue for integers, "&lt;ERROR&gt;" for strings,
        /// NaN or double.MinValue for doubles. A miss replaces value with RCResourceResultNone and
        /// returns eUnknownID. Exceptions thrown by the model propagate to the caller.
        /// </summary>
        public IRCResourceResult GetResourceProperty(string ID, out IRCKeyValue value)
        {
            bool exists = false;
            RIType idtype;
            bool isKnownMethod = TryMethodItem(ID, out idtype);
            // For string IDs driverID is the ID as given; for other types the first two characters
            // are dropped. A typed ID shorter than two characters therefore makes Substring throw,
            // and a null ID already throws in the dictionary lookup.
            string driverID = idtype == RIType.eSTRING ? ID : ID.Substring(2);

            switch (idtype)
            {
                case RIType.eINTEGER:
                    {
                        var ri = new RCResourceResultInt(ID, 0);
                        value = ri;
                        int outItem;
                        GetDriverItemInt(driverID, out outItem);
                        ri.Value = outItem;
                        exists = (outItem != int.MinValue);
                    }
                    break;
                case RIType.eSTRING:
                    if (isKnownMethod)
                    {
                        ParameterType source = GCResourceDictionary[ID];
                        var rs = new RCResourceResultString(ID, source.Value, source.Unit, source.Name);
                        exists = true;
                        value = rs;

                    }
                    else
                    {
                        var rs = new RCResourceResultString(ID, null);
                        value = rs;
                        string outItem;
                        GetDriverItem(ID, out outItem);
                        rs.Value = outItem;
                        exists = outItem != "<ERROR>";
                    }
                    break;
                case RIType.eNONE:
                default:
                    {
                        var rd = new RCResourceResultDouble(ID, 0.0);
                        value = rd;
                        double outItem = double.NaN;

                        // Two numeric IDs map to fixed driver items. "1000" reads GC.RunLength and
                        // scales it by 60, so 25 becomes 1500. "1020" reads Oven.T.setpoint
                        // unchanged. SetResourceProperty applies the inverse of both mappings.
                        switch (ID) // POSTPROCESSING AND SPECIAL HANDLING FOR ID-MAPPED RESOURCES
                        {
                            case "1000": // Method Total Run Duration?
                                GetDriverItemDouble("GC.RunLength", out outItem);
                                outItem *= 60.0d;
                                break;
                            case "1020": // Temperature
                                GetDriverItemDouble("Oven.T.setpoint", out outItem);
                                break;
                                
                            default:
                            {
                                // Any other ID is read only if it starts with "rtlpressure" (in
                                // any case) or parsed as a double type. Otherwise outItem stays
                                // NaN and the ID is reported unknown.
                                exists = (ID.StartsWith("rtlpressure", StringComparison.OrdinalIgnoreCase) || 
                                    idtype == RIType.eDOUBLE);
                                if (exists)
                                    GetDriverItemDouble(driverID, out outItem);
                                break;
                            }
                        }
                        rd.Value = outItem;
                        // This test decides existence for every path through the double branch.
                        // The earlier assignment only decides whether the getter is called.
                        exists = !double.IsNaN(outItem) && outItem != double.MinValue;
                    }
                    break;
            }

            if (exists) { return RCResourceResult.eOK; }
            value = new RCResourceResultNone(ID);
            return RCResourceResult.eUnknownID;
        }

        /// <summary>
        /// Applies the values one by one and returns true only if all succeed. Writes that
        /// succeeded before a failing one stay applied. A null array returns false with results
        /// null.
        /// </summary>
        public bool SetResourceProperties(IRCKeyValue[] values, bool rollbackOnUnavailableProperties, out IRCResourceResult[] results)
        {
            results = null;
            if (values == null) { return false; }
            bool okay = true;
            results = new IRCResourceResult[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                results[i] = SetResourceProperty(values[i]);
                okay &= (results[i].ResourceResult == EResourceResult.eOK);
            }
            return okay;
        }

        /// <summary>
        /// Writes one resource. The ID is lower-cased before RIParse, so string IDs reach
        /// SetDriverItem in lower case. A value whose runtime type does not match the parsed type,
        /// such as a string value for an integer ID, is rejected with eUnknownID. A double written
        /// to "1000" is divided by 60 to undo the scaling in GetResourceProperty, so 1500 stores a
        /// run length of 25. Driver exceptions propagate.
        /// </summary>
        public IRCResourceResult SetResourceProperty(IRCKeyValue value)
        {
            string id, driverID;
            id = value.ID.ToLower();
            RIType idtype = RCResourceResult.RIParse(id);
            driverID = idtype == RIType.eSTRING ? id : id.Substring(2);
            
            switch (idtype)
            {
                case RIType.eINTEGER:
                    {
                        var ri = value as IRCKeyValueInt;
                        if (ri == null) { return RCResourceResult.eUnknownID; }
                        SetDriverItemInt(driverID, ri.Value);
                    }
                    break;
                case RIType.eSTRING:
                    {
                        var rs = value as IRCKeyValueString;
                        if (rs == null) { return RCResourceResult.eUnknownID; }
                        SetDriverItem(driverID, rs.Value);
                        break;
                    }
                case RIType.eNONE:
                case RIType.eDOUBLE:
                    {
                        IRCKeyValueDouble rd = value as IRCKeyValueDouble;
                        if (rd == null) { return RCResourceResult.eUnknownID; }

                        switch (id) // POSTPROCESSING AND SPECIAL HANDLING FOR ID-MAPPED METHOD ITEMS
                        {
                            case "1000": // Method Total Run Duration?
                                SetDriverItemDouble("GC.RunLength", rd.Value / 60.0d);
                                break;
                            case "1020": // Temperature
                                SetDriverItemDouble("Oven.T.setpoint", rd.Value);
                                break;
                            default:
                                SetDriverItemDouble(driverID, rd.Value);
                                break;
                        }
                    }
                    break;
            }

            return RCResourceResult.eOK;
        }

        // Resource Descriptions

        public IRCKeyIdentification GetResourceDescription(string id)
        {
            // Wraps the array overload, so an unknown ID yields a description named
            // "<ID-NOT-FOUND>" rather than null.
            return GetResourceDescriptions(new string[] { id })[0];
        }

        /// <summary>
        /// Returns one description for each report parameter currently in the dictionary, built
        /// from its ID, name and unit.
        /// </summary>
        public IRCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            return GCResourceDictionary.Values.Select(
                r => new RCKeyIdentificationString(r.ID, r.Name, r.Unit)).ToArray();
        }

        /// <summary>
        /// Descriptions come back in input order. IDs missing from the report dictionary get the
        /// "&lt;ID-NOT-FOUND&gt;" name and an empty unit. A null array returns null.
        /// </summary>
        public IRCKeyIdentification[] GetResourceDescriptions(string[] ids)
        {
            if (ids == null) { return null; }
            ParameterType r = null;
            IRCKeyIdentification[] ids2 = new IRCKeyIdentification[ids.Length];
            for (int i = 0; i < ids.Length; ++i)
            {
                ids2[i] = GCResourceDictionary.TryGetValue(ids[i], out r)
                    ? new RCKeyIdentificationString(ids[i], r.Name, r.Unit)
                    : new RCKeyIdentificationString(ids[i], "<ID-NOT-FOUND>", "");
            }
            return ids2;
        }
        #endregion Resource Prover

        /// <summary>
        /// Snapshot of the tray and injector hardware, read by the vial and volume checks. Only
        /// InitializeAutosamplerSettings fills it. A vial count of -1 means the tray or turret is
        /// absent, and a syringe size of 0.0 means none was specified.
        /// </summary>
        private class ALSConfigInfo
        {
            public bool TrayPresent;
            public bool FrontInjectorPresent;
            public bool BackInjectorPresent;
            public bool FrontTurretCompatibleWithTray;
            public bool BackTurretCompatibleWithTray;
            public int TrayMaxVial;
            public int FrontTurretMaxVial;
            public int BackTurretMaxVial;
            public double FrontSyringeSize;
            public double BackSyringeSize;
            public ALSConfigInfo()
            {
                TrayPresent = false;
                FrontInjectorPresent = false;
                BackInjectorPresent = false;
                FrontTurretCompatibleWithTray = false;
                BackTurretCompatibleWithTray = false;
                TrayMaxVial = -1;
                FrontTurretMaxVial = -1;
                BackTurretMaxVial = -1;
                FrontSyringeSize = 0.0;
                BackSyringeSize = 0.0;
            }
        }

        /// <summary>
        /// Serializes the method replacement done in ReturnedRequestResponse.
        /// </summary>
        object m_lock = new object();
        ALSConfigInfo m_ALSInfo = new ALSConfigInfo();

        /// <summary>
        /// Also creates the sample-prep utilities used for standard (non-Ezsp) pretreat formatting
        /// and serialization. When the "AnnounceCTors" setting is true, a message box shows the
        /// process ID and blocks construction until it is dismissed.
        /// </summary>
        public RCProcessIF()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "RCProcessIF Constructor");

            if (Utility.GetMyConfigSetting<bool>("AnnounceCTors", false))
            {
                System.Windows.Forms.MessageBox.Show("Proc ID: " +
                    Process.GetCurrentProcess().Id.ToString(), "RCProcessIF");
            }
            m_samplePrepDriverUtilities = SamplePrepUtilitiesFactory.Create();
        }

        /// <summary>
        /// Front turret vials are numbered from 101 to this value plus the turret size; the back
        /// turret uses 200 plus its size. A tray with more positions than this value is described
        /// as tray-only.
        /// </summary>
        private const int m_TRAYMAXVIAL = 100;
        private const int m_ROVERTRAYMAXVIAL = 150;

        /// <summary>
        /// Front, back and MSS IDs must match these strings exactly. Valve IDs only need to start
        /// with m_GCVALVE; volume validation and lookup then parse a valve number from 1 to 8 after
        /// that prefix.
        /// </summary>
        private const string m_GCFRONT = "GC_Front";
        private const string m_GCBACK = "GC_Back";
        private const string m_GCVALVE = "GC_Valve";
        private const string m_MSS = "MiniSampleStation";

        private Dictionary<string, ParameterType> m_GCResourceDictionary;
        /// <summary>
        /// m_gcConfig is the configuration given by SetConfigSettings, and SetMethodSettings
        /// replaces only its Variable section. m_theGC is the model rebuilt from each new
        /// configuration or method; resource, driver-item and report calls read it.
        /// </summary>
        private GCContextualMethod m_gcConfig;
        private GasChromatograph m_theGC;

        /// <summary>
        /// Liner and syringe data from the configuration, applied to inlets and the ALS by
        /// SetupConsumables. Index 0 of m_syringes is the front syringe and index 1 the back.
        /// </summary>
        private SyringeBarcodeData[] m_syringes;
        private LinerBarcodeData[] m_liners;

        private ISamplePrepDriverUtilities m_samplePrepDriverUtilities;
        /// <summary>
        /// m_EzspSequence is the validator for the sequence in progress and is guarded by
        /// m_ezspObjLock. m_EzspPretreatSettings holds raw Ezsp program XML when
        /// SetPretreatSettings accepted one, otherwise null. m_EzspIsActive is cached by
        /// UpdateConfigDependencies.
        /// </summary>
        private IEzspSequence m_EzspSequence;
        private string m_EzspPretreatSettings;
        bool m_EzspIsActive;
        /// <summary>
        /// Signals the model reports as supported, rebuilt on each configuration update.
        /// GetChromTraceRunInfo indexes it with 1-based trace numbers.
        /// </summary>
        List<SignalSourceInfo> m_signals;

        #region IRCProcessIFAutosampler Interface

        /// <summary>
        /// Returns a vial number as a string. With a tray, the default is tray vial 1. It becomes
        /// the first turret vial (101 front, 201 back) when the injector's model matches the
        /// compared model string and the tray-compatibility flag tested below is false. Without a
        /// tray, front gets 101, back 201 and the MSS 1. Any other ID keeps "1".
        /// </summary>
        public void GetDefaultVial(string strInjectorID, out string strVial)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFAutosampler.GetDefaultVial");

            strVial = "1";

            if (m_ALSInfo.TrayPresent)
            {
                strVial = "1";

                if (strInjectorID == m_GCFRONT &&
                   String.Compare("G4513A", m_theGC.ALS.AlsConfiguration.FrontInjector.Model, true) == 0 &&
                   false == m_ALSInfo.FrontTurretCompatibleWithTray)
                {
                    strVial = "101";
                }

                if (strInjectorID == m_GCBACK &&
                   String.Compare("G4513A", m_theGC.ALS.AlsConfiguration.BackInjector.Model, true) == 0 &&
                   false == m_ALSInfo.FrontTurretCompatibleWithTray)
                {
                    strVial = "201";
                }
            }
            else
            { // No Tray
                if (strInjectorID == m_GCFRONT)
                {
                    strVial = "101";
                }
                else if (strInjectorID == m_GCBACK)
                {
                    strVial = "201";
                }
                else if (strInjectorID == m_MSS)
                {
                    strVial = "1";
                }
            }
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.GetDefaultVial for InjectorID {{{0}}} returning vial {{{1}}}", strInjectorID, strVial);
        }

        /// <summary>
        /// The method's first sample volume is treated as a percentage of the syringe: a Volume of
        /// 20 with a 10 uL syringe gives 20 × 10 / 100 = 2.0. Valve and MSS IDs, unknown IDs and
        /// any exception, such as a missing sample entry, fall back to 1.0. The units are
        /// microliters in every case.
        /// </summary>
        public void GetDefaultVolume(string strInjectorID, out double dVolume, out string strVolumeUnits)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFAutosampler.GetDefaultVolume");

            dVolume = 1.0;

            try
            {
                if (strInjectorID == m_GCFRONT)
                {
                    dVolume = (m_theGC.ALS.AlsMethod.FrontInjector.Sample[0].Volume *
                       m_theGC.ALS.AlsConfiguration.FrontInjector.SyringeVolume) / 100.0;
                }
                else if (strInjectorID == m_GCBACK)
                {
                    dVolume = (m_theGC.ALS.AlsMethod.BackInjector.Sample[0].Volume *
                       m_theGC.ALS.AlsConfiguration.BackInjector.SyringeVolume) / 100.0;
                }
                else if (String.Compare(m_GCVALVE, 0, strInjectorID, 0, m_GCVALVE.Length, false) == 0)
                {
                    dVolume = 1.0;
                }
                else if (strInjectorID == m_MSS)
                {
                    dVolume = 1.0;
                }
            }
            catch (Exception ex)
            {
                tsGC.TraceEvent(TraceEventType.Information, 1,
                    "IRCProcessIFAutosampler.GetDefaultVolume Exception: {{{0}}}", ex.Message);

                dVolume = 1.0;
            }

            strVolumeUnits = u18N.microLiters;
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.GetDefaultVolume, returning {{{0}}} {{{1}}}", dVolume, strVolumeUnits);
        }

        /// <summary>
        /// Builds short and long texts for the valid vial range. Front covers 101 to 100 plus the
        /// turret size (a 16-vial turret gives 101–116), back 201 to 200 plus its size, valves
        /// 1–32, the MSS 1–2, and anything else 0–0. The branch order matters: the MSS gets its own
        /// text only when no tray is present, because any non-valve ID with a tray takes the
        /// tray-and-turret text first.
        /// </summary>
        public void GetValidVialDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage)
        {
            bool bTrayCompatible = false;

            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFAutosampler.GetValidVialDescription");

            int nStart = 0;
            int nEnd = 0;
            if (strInjectorID == m_GCFRONT)
            {
                nStart = 101;
                nEnd = m_TRAYMAXVIAL + m_ALSInfo.FrontTurretMaxVial;
                bTrayCompatible = m_ALSInfo.FrontTurretCompatibleWithTray;
            }
            else if (strInjectorID == m_GCBACK)
            {
                nStart = 201;
                nEnd = 200 + m_ALSInfo.BackTurretMaxVial;
                bTrayCompatible = m_ALSInfo.BackTurretCompatibleWithTray;
            }
            else if (String.Compare(m_GCVALVE, 0, strInjectorID, 0, m_GCVALVE.Length, false) == 0)
            {
                nStart = 1;
                nEnd = 32;
            }
            else if (strInjectorID == m_MSS)
            {
                nStart = 1;
                nEnd = 2;
            }
            else
            {
                nStart = 0;
                nEnd = 0;
            }

            // Tray present && compatible && greater than 100 --> Just show Tray
            if ((strInjectorID == m_GCBACK || strInjectorID == m_GCFRONT) &&
               bTrayCompatible && m_ALSInfo.TrayPresent &&
               m_ALSInfo.TrayMaxVial > m_TRAYMAXVIAL)
            {
                strShortLabel = String.Format(i18N.PR_ValidVialsTrayShort, 1, m_ALSInfo.TrayMaxVial);
                strCompleteMessage = String.Format(i18N.PR_ValidVialsTrayLong, 1, m_ALSInfo.TrayMaxVial);
            }
            // Virtually Anything Else - Show the Tray and Turret
            else if (m_ALSInfo.TrayPresent &&
               String.Compare(m_GCVALVE, 0, strInjectorID, 0, m_GCVALVE.Length, false) != 0)
            {
                strShortLabel = String.Format(i18N.PR_ValidVialsTrayTurretShort,
                   1, m_ALSInfo.TrayMaxVial, nStart, nEnd);
                strCompleteMessage = String.Format(i18N.PR_ValidVialsTrayTurretLong,
                   1, m_ALSInfo.TrayMaxVial, nStart, nEnd);
            }
            else if (strInjectorID == m_MSS)
            {
                strShortLabel = String.Format(i18N.PR_ValidVialsMSSShort, nStart, nEnd);
                strCompleteMessage = String.Format(i18N.PR_ValidVialsMSSLong, nStart, nEnd);
            }
            else
            {
                strShortLabel = String.Format(i18N.PR_ValidVialsTurretShort, nStart, nEnd);
                strCompleteMessage = String.Format(i18N.PR_ValidVialsTurretLong, nStart, nEnd);
            }
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.GetValidVialDescription for InjectorID {{{0}}} returning shortLabel {{{1}}}",
               strInjectorID, strShortLabel);
        }

        /// <summary>
        /// Front and back ranges come from the syringe sizes in m_ALSInfo. Valves and the MSS
        /// return fixed unknown-volume texts. Other IDs fall through with a size of 0.0.
        /// </summary>
        public void GetValidVolumeDescription(string strInjectorID, out string strShortLabel, out string strCompleteMessage)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.GetValidVolumeDescription - Return 1-10uL"
               );
            double dVolume = 0.0;
            if (strInjectorID == m_GCFRONT)
            {
                dVolume = m_ALSInfo.FrontSyringeSize;
            }
            else if (strInjectorID == m_GCBACK)
            {
                dVolume = m_ALSInfo.BackSyringeSize;
            }
            else if (String.Compare(m_GCVALVE, 0, strInjectorID, 0, m_GCVALVE.Length, false) == 0)
            {
                strShortLabel = String.Format(i18N.PR_ValveVolumeUnknown);
                strCompleteMessage = String.Format(i18N.PR_ValveVolumeUnknown);
                return;
            }
            else if (strInjectorID == m_MSS)
            {
                strShortLabel = String.Format(i18N.PR_MSSVolumeUnknown);
                strCompleteMessage = String.Format(i18N.PR_MSSVolumeUnknown);
                return;
            }

            // Half the syringe size is passed after the literal 1 in the short label, whatever the
            // variable name says. A 10 uL syringe gives a short label built from 1 and "5.0", and
            // a complete message quoting "10.0".
            var minVolume = 0.5 * dVolume;
            // From the requirements document:
            // "The legacy syringe limitation (from the old HP6890) #1/10th syringe, 10 uL syringe should only max out at 5 uL. 
            // It is the second number in the range. This is the only strange thing about the range. Our GC ALS Driver says 
            // the max volume range is 50% of the syringe size, so in this case, it’s telling the software developer that the 
            // syringe is 10 uL and then the allowed range is 1 to 5 uL. This doesn’t sound too weird either. The minute the 
            // method sequence tells the same driver that I really want to use 7.5 uL, the driver yells at me and says it is 
            // out of range. I guess really it is a bug because it says it is in range if the sequence starts out, but then 
            // when you actually load the method into the GC, it tells you the range is out."

            strShortLabel = String.Format(i18N.PR_ValidVolume, 
                1, minVolume.ToString("F1"), u18N.microLiters);
            strCompleteMessage = String.Format(i18N.PR_ValidVolumeRange, 
                dVolume.ToString("F1"), u18N.microLiters);
        }

        public void GetValidVialPositions(string strInjectorID, out IRCVialPositionEntry[] VialPositions)
        {
            VialPositions = null;
        }

        public void GetValidInjectionVolumes(string strInjectorID, out IRCInjectionVolumeEntry[] InjectionVolumes)
        {
            InjectionVolumes = null;
        }

        /// <summary>
        /// Advances a vial number and wraps it within the range it belongs to. Tray positions wrap
        /// by modulo: with a 150-vial tray, vial 149 plus 3 gives 152 % 150 = 2. Turret positions
        /// wrap back to the turret start: for a 16-vial front turret (101–116), vial 115 plus 3
        /// gives 118, then 100 + (18 % 16) = 102. A non-positive vial, an unknown injector, or a
        /// vial in neither range returns false with an empty string.
        /// </summary>
        public bool IncrementVial(string strInjectorID, string strCurrentVial, int nIncrementBy, out string strNextVial)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.IncrementVial"
               );
            tsGC.TraceEvent(TraceEventType.Information, 1, "   ** strInjectorID={" +
               strInjectorID + "}, strCurrentVial={" + strCurrentVial +
               "}, nIncrementBy={" + nIncrementBy.ToString() + "} **");

            // determine the method injector type
            int trayiNumVials, turretVialStart, turretVialEnd, trayVialStart;
            // Despite its name, trayVialStart holds the last turret vial. trayiNumVials is the
            // tray size the injector can reach; it is 0 when the tray is absent or the turret is
            // not compatible, so no vial of 1 or more takes the tray path.
            if (strInjectorID == m_GCFRONT)
            {
                turretVialEnd = m_ALSInfo.FrontTurretMaxVial;
                turretVialStart = 101;
                trayVialStart = m_TRAYMAXVIAL + turretVialEnd;
                trayiNumVials = 0;
                if (m_ALSInfo.TrayPresent && m_ALSInfo.FrontTurretCompatibleWithTray)
                {
                    trayiNumVials = m_ALSInfo.TrayMaxVial;
                }
            }
            else if (strInjectorID == m_GCBACK)
            {
                turretVialEnd = m_ALSInfo.BackTurretMaxVial;
                turretVialStart = 201;
                trayVialStart = 200 + turretVialEnd;
                trayiNumVials = 0;
                if (m_ALSInfo.TrayPresent && m_ALSInfo.BackTurretCompatibleWithTray)
                {
                    trayiNumVials = m_ALSInfo.TrayMaxVial;
                }
            }
            else if (String.Compare(m_GCVALVE, 0, strInjectorID, 0, m_GCVALVE.Length, false) == 0)
            {
                // Valves use positions 1–32 and the MSS 1–2, with no tray. For a valve, 31 plus 3
                // gives 34, then 0 + (34 % 32) = 2.
                turretVialEnd = 32;
                turretVialStart = 1;
                trayVialStart = turretVialEnd;
                trayiNumVials = 0;
            }
            else if (strInjectorID == m_MSS)
            {
                turretVialEnd = 2;
                turretVialStart = 1;
                trayVialStart = turretVialEnd;
                trayiNumVials = 0;
            }
            else
            {
                turretVialEnd = 0;
                turretVialStart = 0;
                trayVialStart = 0;
                trayiNumVials = 0;
            }

            // Text that cannot be parsed becomes -1 and fails here. A turretVialEnd of 0 comes
            // from the unrecognized-injector branch.
            int nCurrentVial = Utility.TryParseDefault(strCurrentVial, -1);
            if (nCurrentVial <= 0 || turretVialEnd == 0)
            {
                strNextVial = String.Empty;
                tsGC.TraceEvent(TraceEventType.Information, 1,
                    "...IncrementVial received Invalid InjectorID or Vial: strInjectorID={{{0}}}, strCurrentVial={{{1}}}", strInjectorID, strCurrentVial);
                return false;
            }

            int nNextVial;
            if (nCurrentVial <= trayiNumVials) // Tray Position
            {
                nNextVial = nCurrentVial + nIncrementBy;
                if (nNextVial > trayiNumVials)
                {
                    nNextVial = nNextVial % trayiNumVials;
                }
            }
            else if (nCurrentVial >= turretVialStart && nCurrentVial <= trayVialStart) // Turret Position
            {
                if (turretVialEnd == 1)
                {
                    nNextVial = 1;
                }
                else
                {

                    nNextVial = nCurrentVial + nIncrementBy;
                    if (nNextVial > trayVialStart)
                    {
                        nNextVial = turretVialStart - 1 +
                           ((nNextVial - turretVialStart + 1) % turretVialEnd);
                    }
                }
            }
            else
            {
                strNextVial = String.Empty;
                tsGC.TraceEvent(TraceEventType.Information, 1,
                    "...IncrementVial received Invalid InjectorID or Vial: strInjectorID={{{0}}}, strCurrentVial={{{1}}}", strInjectorID, strCurrentVial);
                return false;
            }

            strNextVial = nNextVial.ToString();
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.IncrementVial returning true, with Next Vial={{{0}}}", strNextVial);
            return true;
        }

        /// <summary>
        /// For valve IDs, the number after the prefix must be 1–8 and that valve must be a
        /// gas-sampling valve. Its loop volume is scaled by 1000, and the request must be within 50
        /// of the result: a loop value of 0.25 gives 250, so 200 to 300 pass and 310 fails. The MSS
        /// accepts any volume, and other unknown IDs fail. Front and back are checked against fixed
        /// syringe fractions below.
        /// </summary>
        public bool ValidateInjectionVolume(string strInjectorID, double dVialVolume, string strVial, out string strError)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.ValidateInjectionVolume"
               );
            tsGC.TraceEvent(TraceEventType.Information, 1, "   ** strInjectorID={" +
               strInjectorID + "}, dVialVolume={" + dVialVolume.ToString() + "} **");

            bool bReturnValue = false;
            double dSyringeSize;
            NumberOfStops numStops;
            if (strInjectorID == m_GCFRONT)
            {
                dSyringeSize = m_ALSInfo.FrontSyringeSize;
                numStops = m_theGC.ALS.AlsConfiguration.FrontInjector.NumberOfSampleStops;
            }
            else if (strInjectorID == m_GCBACK)
            {
                dSyringeSize = m_ALSInfo.BackSyringeSize;
                numStops = m_theGC.ALS.AlsConfiguration.BackInjector.NumberOfSampleStops;
            }
            else
            {
                if (strInjectorID.StartsWith(m_GCVALVE))
                {
                    int valveNumber;

                    // int.TryParse sets valveNumber to 0 when parsing fails; the trace logs that 0
                    // and the range check then rejects it.
                    bool valveNumberIsGood = (int.TryParse(strInjectorID.Substring(m_GCVALVE.Length), out valveNumber));
                    tsGC.TraceEvent(TraceEventType.Information, 1,
                       " Valve Number is {0}",
                       valveNumber);

                    if (!valveNumberIsGood || valveNumber < 1 || valveNumber > 8)
                    {
                        strError = i18N.ValveNumberInvalid;
                        return false;
                    }

                    tsGC.TraceEvent(TraceEventType.Information, 1,
                      " Valve Type is {0}",
                      m_theGC.Valves[valveNumber - 1].Type);

                    if (m_theGC.Valves[valveNumber - 1].Type != ValveType.GasSampling)
                    {
                        strError = i18N.ValveTypeNotGasSamplingValve;
                        return false;
                    }

                    double valveLoopVolume = m_theGC.Valves[valveNumber - 1].Configuration.LoopVolume;
                    valveLoopVolume *= 1000.0; //L to uL
                    tsGC.TraceEvent(TraceEventType.Information, 1,
                      " Gas Sampling Valve Loop Volume is {0} uL",
                      valveLoopVolume);
                    if (Math.Abs(valveLoopVolume - dVialVolume) > 50.0)
                    {
                        strError = String.Format(i18N.GsvInjectionVolumeOutOfRange, dVialVolume.ToString(), valveLoopVolume.ToString());
                        return false;
                    }

                    strError = String.Empty;
                    return true;

                }
                else if (strInjectorID == m_MSS)
                {
                    strError = String.Empty;
                    return true;
                }
                strError = String.Format(i18N.PR_VolumeInvalid, dVialVolume.ToString(), 0, 0, u18N.microLiters);

                return false;
            }

            // Check for Normal & Small Capacity Autosamplers and verify legacy syringe logic
            // These two sampler types behave in a similar, but slightly different fashion

            if (numStops != NumberOfStops.Two)
            {
                // For injectors whose stop count is not Two, the volume must lie between 2% and
                // 50% of the syringe (with 0.001 slack). It must also equal one of 2%, 10%, 20%,
                // 30%, 40% or 50% within 0.001. A 10 uL syringe therefore accepts 0.2, 1, 2, 3, 4
                // and 5, while an in-range value such as 2.5 reaches the final else and fails.
                if ((dVialVolume + 0.001 < 0.02 * dSyringeSize) ||
                   (dVialVolume - 0.001 > 0.5 * dSyringeSize))
                {
                    strError = String.Format(
                       i18N.PR_VolumeInvalid, dVialVolume.ToString(), 0, 0, u18N.microLiters);
                    return false;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.02 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.1 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.2 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.3 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.4 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.5 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else
                {
                    strError = String.Format(
                       i18N.PR_VolumeInvalid, dVialVolume.ToString(), 0, 0, u18N.microLiters);

                    bReturnValue = false;
                }
            }
            else
            { // if statement above is for non Small samplers
              // Small Sampler Logic
                if ((dVialVolume + 0.001 < 0.01 * dSyringeSize) ||
                   (dVialVolume - 0.001 > 0.5 * dSyringeSize))
                {
                    strError = String.Format(
                       i18N.PR_VolumeInvalid, dVialVolume.ToString(), 0, 0, u18N.microLiters);
                    return false;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.01 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.02 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.03 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.04 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.05 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.06 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.07 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.08 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.09 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.1 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.11 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.12 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.13 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.14 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.15 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.16 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.17 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.18 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.19 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.2 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.21 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.22 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.23 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.24 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.25 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.26 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.27 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.28 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.29 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.3 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.31 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.32 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.33 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.34 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.35 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.36 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.37 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.38 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.39 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.4 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.41 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.42 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.43 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.44 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.45 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.46 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.47 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.48 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.49 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else if ((bReturnValue = VolumesAreEqual(dVialVolume, 0.5 * dSyringeSize)) == true)
                {
                    strError = String.Empty;
                }
                else
                {
                    strError = String.Format(
                       i18N.PR_VolumeInvalid, dVialVolume.ToString(), 0, 0, u18N.microLiters);

                    bReturnValue = false;
                }
            }
            // AS/ALS Volume Check End 

            return bReturnValue;
        }

        // Use the tray and turret settings in m_ALSInfo to reject values
        public bool ValidateVial(string strInjector, string strVial, out string strError)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.ValidateVial");
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "   ** strInjector={{{0}}}, strVial={{{1}}} **", strInjector, strVial);

            // The "ForceValidateVialToReturnTrue" setting skips every check below.
            if (Utility.GetMyConfigSetting<bool>("ForceValidateVialToReturnTrue", false))
            {
                strError = String.Empty;
                return true;
            }

            string sMethod;
            bool bReturnValue = false;
            int nStart = 0;
            int nEnd = 0;

            // Validate for v3.5 since Vial now has the format:
            // Vial1;Vial2;Vial3
            // This scenario is currently used when the MSS is used
            // with this form "Vial;Solvpos;Syrvial" for each prep or request
            if (!String.IsNullOrEmpty(strVial))
            {
                // A value with two or three ';'-separated parts is checked part by part through
                // this same method. Each part has no ';', so it takes the single-vial path. The
                // result is true only if every part passes, and the per-part messages are joined
                // without separators. Four or more parts are rejected outright.
                string[] vialString = strVial.Split(new char[] { ';' });
                if (vialString.Length > 1)
                {
                    if (vialString.Length > 3)
                    {
                        strError = strError = String.Format(i18N.PR_InvalidVialNumber, strVial);
                        return false;
                    }

                    bool okay = true;
                    StringBuilder buff = new StringBuilder();
                    string perVialMsg;
                    foreach (string eachVial in vialString)
                    {
                        okay &= ValidateVial(strInjector, eachVial, out perVialMsg);
                        buff.Append(perVialMsg);
                    }
                    strError = buff.ToString();
                    return okay;
                }
            }

            // Text that cannot be parsed becomes -1 and is rejected here. A vial of 0 passes this
            // test but fails every range below, since each range starts at 1 or higher.
            int nVial = Utility.TryParseDefault(strVial, -1);
            if (nVial < 0)
            {
                strError = String.Format(i18N.PR_InvalidVialNumber, strVial);
                return false;
            }
            else if (String.IsNullOrEmpty(strInjector))
            {
                strError = String.Format(i18N.PR_InvalidInjectorSpecifier, strInjector);
                return false;
            }

            // else if block to Determine method injector type
            if (strInjector == m_GCFRONT)
            {
                nStart = 101;
                nEnd = m_TRAYMAXVIAL + m_ALSInfo.FrontTurretMaxVial;
                sMethod = u18N.FRONT_INJ;
            }
            else if (strInjector == m_GCBACK)
            {
                nStart = 201;
                nEnd = 200 + m_ALSInfo.BackTurretMaxVial;
                sMethod = u18N.BACK_INJ;
            }
            else if (String.Compare(m_GCVALVE, 0, strInjector, 0, m_GCVALVE.Length, false) == 0)
            {
                nStart = 1;
                nEnd = 32;
                sMethod = u18N.GC_Valve;
            }
            else if (strInjector == m_MSS)
            {
                nStart = 1;
                nEnd = 2;
                sMethod = u18N.MiniSampleStation;
            }
            else
            {
                strError = String.Format(i18N.PR_InvalidInjectorSpecifier, strInjector);
                return false;
            }

            // Valve positions are checked against 1–32 whether or not a tray exists.
            if (String.Compare(m_GCVALVE, 0, strInjector, 0, m_GCVALVE.Length, false) == 0)
            {
                if (nVial >= nStart && nVial <= nEnd)
                {
                    strError = String.Empty;
                    bReturnValue = true;
                }
                else
                {
                    strError = String.Format(i18N.PR_ValvePositionOutOfRange, strVial) +
                       System.Environment.NewLine +
                       String.Format(i18N.PR_ValidValvePositionLong, nStart, nEnd);
                    bReturnValue = false;
                }
            }
            else if (m_ALSInfo.TrayPresent)
            {
                // if tray and front turret present add logic here
                if (nVial >= 1 && nVial <= m_ALSInfo.TrayMaxVial)
                {
                    // A vial in the tray range is accepted for a front or back injector whose
                    // turret is tray-compatible. For an injector that is not compatible, the vial
                    // is accepted only if it also lies in that injector's own turret range.
                    // Otherwise the error names the injector and its turret range.
                    if (strInjector == m_GCFRONT && m_ALSInfo.FrontTurretCompatibleWithTray)
                    {
                        strError = String.Empty;
                        bReturnValue = true;
                    }
                    else if (strInjector == m_GCBACK && m_ALSInfo.BackTurretCompatibleWithTray)
                    {
                        strError = String.Empty;
                        bReturnValue = true;
                    }
                    else if (strInjector == m_GCFRONT && !m_ALSInfo.FrontTurretCompatibleWithTray &&
                       nVial >= nStart && nVial <= nEnd)
                    {
                        strError = String.Empty;
                        bReturnValue = true;
                    }
                    else if (strInjector == m_GCBACK && !m_ALSInfo.BackTurretCompatibleWithTray &&
                       nVial >= nStart && nVial <= nEnd)
                    {
                        strError = String.Empty;
                        bReturnValue = true;
                    }
                    else
                    {
                        strError = String.Format(i18N.PR_TurretIncompatibleWithTray, sMethod) +
                           System.Environment.NewLine +
                           String.Format(i18N.PR_ValidVialsTurretLong, nStart, nEnd);
                        bReturnValue = false;
                    }
                }
                else if (nVial >= nStart && nVial <= nEnd)
                { // Turret is valid
                    strError = String.Empty;
                    bReturnValue = true;
                }
                else
                { // Turret and Tray are invalid
                    // The vial is outside both ranges. For a tray-compatible front or back
                    // injector, the hint shows the tray alone when the tray has more than 100
                    // positions, matching GetValidVialDescription; otherwise it shows both the
                    // tray and turret ranges.
                    if ((strInjector == m_GCFRONT || strInjector == m_GCBACK) &&
                       ((strInjector == m_GCFRONT && m_ALSInfo.FrontTurretCompatibleWithTray) ||
                       (strInjector == m_GCBACK && m_ALSInfo.BackTurretCompatibleWithTray)))
                    {
                        if (m_ALSInfo.TrayMaxVial > m_TRAYMAXVIAL)
                        {
                            strError = String.Format(i18N.PR_VialOutOfRange, strVial) +
                               System.Environment.NewLine +
                               String.Format(i18N.PR_ValidVialsTrayLong, 1, m_ALSInfo.TrayMaxVial);
                        }
                        else
                        {
                            strError = String.Format(i18N.PR_VialOutOfRange, strVial) +
                               System.Environment.NewLine +
                               String.Format(i18N.PR_ValidVialsTrayTurretLong, 1, m_ALSInfo.TrayMaxVial, nStart, nEnd);
                        }
                    }
                    else
                    {
                        strError = String.Format(i18N.PR_VialOutOfRange, strVial) +
                           System.Environment.NewLine +
                           String.Format(i18N.PR_ValidVialsTrayTurretLong, 1, m_ALSInfo.TrayMaxVial, nStart, nEnd);
                    }

                    bReturnValue = false;
                }
            }
            else if (strInjector == m_MSS)
            {
                // Without a tray, MSS vials must be 1 or 2.
                if (nVial >= nStart && nVial <= nEnd)
                {
                    strError = String.Empty;
                    bReturnValue = true;
                }
                else
                {
                    strError = String.Format(i18N.PR_VialOutOfRange, strVial) +
                       System.Environment.NewLine +
                       String.Format(i18N.PR_ValidVialsMSSLong, nStart, nEnd);
                    bReturnValue = false;
                }
            }
            else
            { // Tray Not Present
                // Without a tray, front and back vials must lie in their turret range, for example
                // 101–116 for a 16-vial front turret.
                if (nVial >= nStart && nVial <= nEnd)
                {
                    strError = String.Empty;
                    bReturnValue = true;
                }
                else
                {
                    strError = String.Format(i18N.PR_VialOutOfRange, strVial) +
                       System.Environment.NewLine +
                       String.Format(i18N.PR_ValidVialsTurretLong, nStart, nEnd);
                    bReturnValue = false;
                }
            }

            tsGC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFAutosampler.ValidateVial for InjectorID {{{0}}}-Vial {{{1}}} returning {{{2}}}, strError={{{3}}}",
               strInjector, strVial, bReturnValue, strError);

            return bReturnValue;
        }
        #endregion IRCProcessIFAutosampler Interface

        #region IRCProcessIFBase Interface

        public event LogEntryEventHandler LogEntry;
         
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Runtime comes from the model's RunTime and stays 0.0 before a model exists. The device
        /// group ID is always empty.
        /// </summary>
        public void GetDeviceRuntime(out double Runtime, out string ManufacturerDeviceGroupID)
        {
            Runtime = 0.0;
            ManufacturerDeviceGroupID = String.Empty;

            if (m_theGC != null)
            {
                Runtime = m_theGC.RunTime();
            }
        }

        public double GetDeviceMaximumRunTime()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFBase.GetDeviceMaximumRunTime");
            // Utility.MaxRunTime is scaled by 60, the same factor that resource "1000" applies to
            // the run length.
            return Utility.MaxRunTime * 60.0;
        }

        public bool IsOKToExit(string xmlStatus, out string strWhyNot)
        {
            strWhyNot = String.Empty;
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFBase.IsOKToExit - Not Implemented, Return TRUE");
            return true;
        }

        public bool IsTargetDevice(int lDeviceType, int lData)
        { // lData is serial number of product
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFBase.IsTargetDevice - Not Implemented, Return FALSE");
            return false;
        }

        /// <summary>
        /// A null or empty string is ignored and the previous configuration stays. Otherwise the
        /// model is rebuilt through the virtual getMyChromatographicModel, and the resource
        /// dictionary is cleared so it rebuilds on its next read. UpdateConfigDependencies runs
        /// SetupConsumables with the liner and syringe arrays of the previous configuration. The
        /// arrays are then replaced and SetupConsumables runs again, so the new ones are what the
        /// model keeps.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFBase.SetConfigSettings");

            if (string.IsNullOrEmpty(xmlConfigSettings)) return;

            m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);

            m_theGC = getMyChromatographicModel(m_gcConfig);
            GCResourceDictionary = null;

            UpdateConfigDependencies();

            // 3.3 code
            m_liners = m_gcConfig.configuration.Liners;
            m_syringes = m_gcConfig.configuration.Syringes;
            SetupConsumables();
        }

        /// <summary>
        /// Liners are paired with inlets by index, up to the shorter of the two arrays, and null
        /// slots on either side are skipped. Syringe slot 0 goes to the front of the ALS and slot 1
        /// to the back, so a non-null m_syringes needs at least two entries. A model must exist.
        /// </summary>
        private void SetupConsumables()
        {
            // Load liner & syringe into the GC
            if (m_liners != null && m_theGC.Inlets != null)
            {
                for (int i = 0; i < m_liners.Length && i < m_theGC.Inlets.Length; ++i)
                {
                    if (m_theGC.Inlets[i] != null && m_liners[i] != null)
                    {
                        m_theGC.Inlets[i].Liner = GCController.MakeLiner(m_liners[i].LinerInfo);
                    }
                }
            }

            if (m_syringes != null)
            {
                if (m_syringes[0] != null)
                {
                    m_theGC.ALS.FrontSyringe = GCController.MakeSyringe(m_syringes[0].SyringeInfo);
                }
                if (m_syringes[1] != null)
                {
                    m_theGC.ALS.BackSyringe = GCController.MakeSyringe(m_syringes[1].SyringeInfo);
                }
            }
        }

        /// <summary>
        /// The steps run in order: display units, saved model number, ALS limits from m_gcConfig,
        /// the Ezsp license check (which raises RequestDriverData), the signal list from m_theGC,
        /// then consumables. A NullReferenceException while reading the pressure units is swallowed
        /// before the assignment, so the current units stay unchanged. The method is virtual so a
        /// derived driver can extend it.
        /// </summary>
        protected virtual void UpdateConfigDependencies()
        {
            try
            {
                UIShared.Units.Notifier.CurrentUnits =
                    Utility.wsPU(m_gcConfig.configuration.GCConfiguration.Variable.PressureUnits);
            }
            catch (NullReferenceException)
            {
            }

            Utility.SetSavedModelNumber(m_gcConfig);

            InitializeAutosamplerSettings();

            m_EzspIsActive = IsEasySamplePrepActive();

            m_signals = new List<SignalSourceInfo>();
            m_theGC.GetSupportedSignals(m_signals);

            // Load liner & syringe into the GC
            SetupConsumables();
        }

        /// <summary>
        /// Trace numbers are 1-based. With "ReportAllSignals" set, trace n maps to m_signals[n-1],
        /// and a number past the end of the list, or a missing list, falls back to signal 1.
        /// Without that setting the number goes straight to GetSignalInfo.
        /// </summary>
        public void GetChromTraceRunInfo(int nTraceNumber, out IRCChromTraceRunInfo TraceRunInfo)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFChromTrace.GetChromTraceRunInfo(" + nTraceNumber + ")");

            ChromTraceRunInfoHelper result = new ChromTraceRunInfoHelper();
            if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false))
            {
                if (m_signals != null && nTraceNumber <= m_signals.Count)
                {
                    DriverUtilities.GetSignalInfo(m_signals[nTraceNumber - 1], m_theGC, m_theGC.ContextualMethod, null, result);
                }
                else
                {
                    DriverUtilities.GetSignalInfo(1, m_theGC, m_theGC.ContextualMethod, null, result);
                }
            }
            else
            {
                DriverUtilities.GetSignalInfo(nTraceNumber, m_theGC, m_theGC.ContextualMethod, null, result);
            }
            TraceRunInfo = result;
        }

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;

        // Not currently being called
        public void SetDeviceStatus(string xmlStatus)
        {
        }

        /// <summary>
        /// Only GetMethod responses are acted on: the response text is applied as the new method
        /// under m_lock, and an empty response shows a failure dialog instead. Other response
        /// types, a null result from deserialization and all exceptions are only traced, so nothing
        /// propagates to the host.
        /// </summary>
        public void ReturnedRequestResponse(string xmlReturnedResponse)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIF.ReturnedRequestResponse");
            tsGC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIF ReturnedRequestResponse {{{0}}}", xmlReturnedResponse);

            try
            {
                ControlResponseItem responseItem = Utility.GetFromXml<ControlResponseItem>(xmlReturnedResponse);

                if (responseItem == null)
                {
                    tsGC.TraceEvent(TraceEventType.Error, 1, "IRCProcessIF ReturnedRequestResponse received null ReturnedResponse");
                    return;
                }

                switch (responseItem.Type)
                {
                    case ControlResponseItemType.GetMethod:
                        if (string.IsNullOrEmpty(responseItem.Response))
                        {
                            tsGC.TraceEvent(TraceEventType.Error, 1, "IRCProcessIF GetMethod Response has empty ParamsXml");
                            System.Windows.Forms.MessageBox.Show(i18N.MethodUploadFailed, i18N.GCType);
                            return; // ERROR
                        }
                        tsGC.TraceEvent(TraceEventType.Information, 1,
                           "...IRCProcessIF request will update the actual Method with {{{0}}}", responseItem.Response);
                        lock (m_lock)
                        {
                            SetMethodSettings(responseItem.Response);
                        }
                        tsGC.TraceEvent(TraceEventType.Information, 1,
                           "...IRCProcessIF request finished updating the Method");
                        break;
                }
            }
            catch (Exception ex)
            {
                tsGC.TraceEvent(TraceEventType.Error, 1,
                   "IRCProcessIF.ReturnedRequestResponse Exception of type {0} was thrown; message: \"{1}\"",
                   ex.GetType().ToString(), ex.Message);
            }
        }

        #endregion IRCProcessIFBase Interface

        #region IRCProcessIFInjector Interface

        /// <summary>
        /// Falls back to a temporary model built from m_gcConfig when no model exists yet. Any
        /// failure leaves InjectorInfo null instead of throwing.
        /// </summary>
        public void GetInjectorInfo(out IRCInjectorInfo InjectorInfo)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFInjector.GetInjectorInfo");

            InjectorInfo = null;

            try
            {
                GasChromatograph theGC = m_theGC;
                if (theGC == null)
                {
                    theGC = new GasChromatograph(m_gcConfig);
                }

                if (theGC != null)
                {
                    theGC.GetInjectorInfo(out InjectorInfo);
                }
            }
            catch (Exception ex)
            {
                tsGC.TraceEvent(TraceEventType.Error, 1,
                   "IRCProcessIFInjector.GetInjectorInfo Error: {{{0}}}",
                   ex.Message);
                InjectorInfo = null;
            }
        }
        #endregion IRCProcessIFInjector Interface

        #region IRCProcessIFMethod & IRCProcessIFMethodSettingsAuditTrail Interfaces

        /// <summary>
        /// AlsErrorAction in the stored configuration is overridden only while serializing. It is
        /// set from the "DefaultAlsErrorActionIsPause" setting (Pause by default), written out,
        /// then restored. m_gcConfig therefore ends as it started unless PutToXml throws in
        /// between.
        /// </summary>
        public void GetDefaultMethodSettings(out string xmlMethodSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethod.GetDefaultMethodSettings");

            SequenceAction sa = SequenceAction.Pause;
            if (m_gcConfig.supplement != null)
            {
                sa = m_gcConfig.supplement.AlsErrorAction;
                m_gcConfig.supplement.AlsErrorAction =
                   Utility.GetConfigSetting<bool>("DefaultAlsErrorActionIsPause", true) ?
                   SequenceAction.Pause : SequenceAction.Continue;
            }

            xmlMethodSettings = Utility.PutToXml(m_gcConfig);

            if (m_gcConfig.supplement != null)
            {
                m_gcConfig.supplement.AlsErrorAction = sa;
            }

            tsGC.TraceEvent(TraceEventType.Verbose, 1, "GetDefaultMethodSettings returning {{{0}}}", xmlMethodSettings);
        }

        /// <summary>
        /// Exports the live model into a new contract, so the XML reflects edits made through
        /// driver items. ConnectionSettings is then copied over from the stored configuration.
        /// Returns null when no model exists.
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethod.GetMethodSettings");

            xmlMethodSettings = null;

            if (m_theGC != null)
            {
                GCContextualMethod method = new GCContextualMethod();
                m_theGC.ExportToContract(method);

                if (m_gcConfig != null)
                {
                    // Preserve the CDS and any other device connection settings.
                    method.configuration.ConnectionSettings = m_gcConfig.configuration.ConnectionSettings;
                }

                xmlMethodSettings = Utility.PutToXml(method);
            } // if (m_theGC != null)
        } // GetMethodSettings

        /// <summary>
        /// With no stored configuration, the incoming method becomes the configuration through
        /// SetConfigSettings, which rebuilds the model built just before. Otherwise only the
        /// Variable section is taken: CryoType values are copied from the current inlets into the
        /// incoming ones, and the model is rebuilt from the incoming method. The stored Variable
        /// section is then replaced and derived state and the resource dictionary are refreshed.
        /// Fixed hardware and connection settings in m_gcConfig stay as they were.
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethod.SetMethodSettings");
            tsGC.TraceEvent(TraceEventType.Verbose, 1, "...new method is {{{0}}}", xmlMethodSettings);

            // Only set variable gc settings
            GCContextualMethod thatMethod = Utility.GetFromXml<GCContextualMethod>(xmlMethodSettings);
            // The incoming XML must deserialize with a configuration.GCConfiguration.Variable
            // path, or this dereference throws.
            VariableConfiguration method_varConfig = thatMethod.configuration.GCConfiguration.Variable;

            if (m_gcConfig == null)
            {
                m_theGC = getMyChromatographicModel(thatMethod);
                SetConfigSettings(xmlMethodSettings);
                return;
            }

            VariableConfiguration theirGC_varConfig = m_gcConfig.configuration.GCConfiguration.Variable;

            // unlock variable GC Columns before sending an updated xml
            foreach (var col in theirGC_varConfig.Column)
            {
                col.Locked = false;
            }

            PreserveGCConfigSettings(theirGC_varConfig, method_varConfig);

            m_theGC = getMyChromatographicModel(thatMethod);

            //update configuration and dependancies with the replaced method
            m_gcConfig.configuration.GCConfiguration.Variable = method_varConfig;
            UpdateConfigDependencies();
            GCResourceDictionary = null;
        }

        /// <summary>
        /// Copies by index, so the method's inlet array must be at least as long as the
        /// configuration's, or indexing throws. CryoType is the only setting carried over from the
        /// current hardware here.
        /// </summary>
        internal static void PreserveGCConfigSettings(VariableConfiguration gcVarConfig, VariableConfiguration mthVarConfig)
        {
            for (int i = 0; i < gcVarConfig.Inlet.Length; i++)
            {
                mthVarConfig.Inlet[i].CryoType = gcVarConfig.Inlet[i].CryoType;
            }
        }

        /// <summary>
        /// Virtual factory that lets a derived driver substitute its own GasChromatograph subclass.
        /// SetConfigSettings and SetMethodSettings use it; the temporary models built for audit
        /// trails, injector info and overlap checks do not.
        /// </summary>
        public virtual GasChromatograph getMyChromatographicModel(GCContextualMethod GCContextualMethod)
        {
            return new GasChromatograph(GCContextualMethod);
        }


        public bool ValidateEntireMethod()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethod.ValidateEntireMethod - Not Implemented, Return true");
            return true;
        }


        /// <summary>
        /// Created only by SetPressureConverter, which must run before ConvertPressures or
        /// PressureConverter.
        /// </summary>
        QPInfo pConverter { get; set; }
        void SetPressureConverter()
        {
            pConverter = new QPInfo();
            pConverter.SetupField(UIShared.UnitsTypes.Pressure);
        }

        /// <summary>
        /// Matches an audit line of the form "method: Sampler: …Injector: …Volume: changed from …"
        /// up to the end of that line. It is compiled once and shared by all instances.
        /// </summary>
        static Regex s_sampleVolume = new Regex(@"method: Sampler: .+Injector: .+Volume: changed from [^\r\n]+", RegexOptions.Compiled);

        private string ReportSyringeVolumePercents(string auditTrail)
        {
            // $& reinserts the whole match, so each matching line keeps its text and gains " % "
            // plus the syringe-size label at its end.
            return s_sampleVolume.Replace(auditTrail, "$& % " + u18N.SYRINGE_SIZE);
        }

        /// <summary>
        /// Builds one model from each XML and asks the old model for its differences from the new
        /// one. The result is a header line followed by one line per entry, or an empty string when
        /// there are no entries.
        /// </summary>
        public string GetMethodSettingsAuditTrail(string xmlOldMethodSettings, string xmlNewMethodSettings)
        {
            StringBuilder buff = new StringBuilder();
            GCContextualMethod method1, method2;
            GasChromatograph gc1, gc2;

            method1 = Utility.GetFromXml<GCContextualMethod>(xmlOldMethodSettings);
            method2 = Utility.GetFromXml<GCContextualMethod>(xmlNewMethodSettings);
            gc1 = new GasChromatograph(method1);
            gc2 = new GasChromatograph(method2);

            Agilent.Analytical.GC7890.GCModel.AuditTrail.ArrayOfAuditTrailEntryType array = gc1.GetAuditTrail(gc2);
            if (array != null && array.AuditTrailEntryType != null && array.AuditTrailEntryType.Length > 0)
            {
                buff.AppendLine(i18N.GCType + " " + u18N.CHANGED);
                foreach (Agilent.Analytical.GC7890.GCModel.AuditTrail.AuditTrailEntryType element in array.AuditTrailEntryType)
                {
                    buff.AppendLine(element.AuditTrailText);
                }
            }
            string result = buff.ToString();
            return result;
        }

        /// <summary>
        /// Converts pressure setpoints in place for inlets, aux pressures and both PCM channels,
        /// and skips any section that is absent. For ChannelA, the plain Pressure value is
        /// converted as well as its pneumatics ramp.
        /// </summary>
        private void ConvertPressures(GCContextualMethod context)
        {
            if (context == null || context.method == null || context.method.GC == null)
            {
                return;
            }

            if (context.method.GC.Inlet != null)
            {
                for (int i = 0; i < context.method.GC.Inlet.Length; ++i)
                {
                    if (context.method.GC.Inlet[i].Setpoints != null)
                    {
                        PressureConverter(context.method.GC.Inlet[i].Setpoints.Pressure);
                    }
                }
            }


            if (context.method.GC.AuxPressure != null)
            {
                for (int i = 0; i < context.method.GC.AuxPressure.Length; ++i)
                {
                    PressureConverter(context.method.GC.AuxPressure[i].Pressure);
                }
            }

            if (context.method.GC.PCM != null)
            {
                for (int i = 0; i < context.method.GC.PCM.Length; ++i)
                {
                    if (context.method.GC.PCM[i].ChannelA != null &&
                       context.method.GC.PCM[i].ChannelA.Setpoints != null)
                    {
                        PressureConverter(context.method.GC.PCM[i].ChannelA.Setpoints.Pneumatics);
                        context.method.GC.PCM[i].ChannelA.Setpoints.Pressure =
                           pConverter.DisplayValue(context.method.GC.PCM[i].ChannelA.Setpoints.Pressure);
                    }
                    if (context.method.GC.PCM[i].ChannelB != null)
                    {
                        PressureConverter(context.method.GC.PCM[i].ChannelB.Pressure);
                    }
                }
            }
        }

        /// <summary>
        /// Converts a ramp's initial and post-run values, then each step's target and rate. It
        /// stops at the first step whose rate is not positive: with rates 10, 5, 0, 8 only the
        /// first two steps are converted. Rates go through the same pressure converter as targets.
        /// </summary>
        private void PressureConverter(RampControl ramp)
        {
            if (ramp == null)
            {
                return;
            }

            QPInfo localConverter = new QPInfo();
            localConverter.SetupField(UIShared.UnitsTypes.Pressure);

            ramp.InitialValue = pConverter.DisplayValue(ramp.InitialValue);
            ramp.PostRunValue = pConverter.DisplayValue(ramp.PostRunValue);

            if (ramp.Ramp == null)
            {
                return;
            }

            for (int i = 0; i < ramp.Ramp.Length; ++i)
            {
                if (ramp.Ramp[i].Rate <= 0.0)
                {
                    return;
                }
                ramp.Ramp[i].Next = pConverter.DisplayValue(ramp.Ramp[i].Next);
                ramp.Ramp[i].Rate = pConverter.DisplayValue(ramp.Ramp[i].Rate);
            }
        }

        // Create the formatted method listing using the method settings
        public string FormatMethodSettings()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFFormatMethodSettings.FormatMethodSettings");
            // Reads the live model, so m_theGC must exist.
            string formattedMethod = m_theGC.ReportParametersStructured().ToFormattedString();
            tsGC.TraceEvent(TraceEventType.Verbose, 1,
                "...returning Formatted Method Listing: {{{0}}}",
                formattedMethod);

            return formattedMethod;
        }
        #endregion IRCProcessIFMethod & IRCProcessIFMethodSettingsAuditTrail Interfaces

        #region IRCProcessIFMethodResolution Interface

        public void AutomaticallyResolveMethod(string xmlOldMethod, out string xmlResolvedMethod)
        {
            // Method not currently implemented in any driver
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethodResolution.AutomaticallyResolveMethod called. Not currently implemented! Returning <NULL>.");

            xmlResolvedMethod = null;
        }

        /// <summary>
        /// Returns InconsistentCannotBeResolved when no configuration is stored, and builds the
        /// model from the incoming method if none exists yet. The incoming XML is compared with the
        /// stored GC configuration. With "DebugConsistentMethod" set, fixed and variable
        /// differences are shown in dialogs and appended to strInconsistencies. Inconsistent
        /// becomes Consistent when SuppressMethodResolution is set, and every result other than
        /// Consistent maps to InconsistentNeedsResolution.
        /// </summary>
        public virtual EConsistentMethod IsConsistentMethod(string xmlMethodSettings, out string strInconsistencies)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFMethodResolution.IsConsistentMethod");
            strInconsistencies = String.Empty;

            if (m_gcConfig == null)
            {
                return EConsistentMethod.InconsistentCannotBeResolved;
            }
            else if (m_theGC == null)
            {
                SetMethodSettings(xmlMethodSettings);
            }

            GasChromatograph.EInconsistency ec = GasChromatograph.IsConsistentMethod(
                xmlMethodSettings,
                m_gcConfig.configuration.GCConfiguration,
                ref strInconsistencies, m_gcConfig.configuration.SuppressMethodResolution);

            // Debugging Trouble
            if (ec != GasChromatograph.EInconsistency.Consistent &&
               Utility.GetMyConfigSetting<bool>("DebugConsistentMethod", false))
            {
                StringBuilder buffer = new StringBuilder();
                GCContextualMethod incomingMethod = Utility
               .GetFromXml<GCContextualMethod>(xmlMethodSettings);

                string differences;
                // GC Type Fixed
                if (!Utility.AreEqual(incomingMethod.configuration.GCConfiguration.Fixed,
                   m_gcConfig.configuration.GCConfiguration.Fixed, out differences))
                {
                    buffer.Append("(Debug) Fixed Configs Differ");
                    System.Windows.Forms.MessageBox.Show(differences, buffer.ToString());
                    buffer.AppendLine(differences);
                }
                // GC Type Variable
                if (!Utility.AreEqual(incomingMethod.configuration.GCConfiguration.Variable,
                   m_gcConfig.configuration.GCConfiguration.Variable, out differences))
                {
                    buffer.AppendLine("(Debug) Variable Configs Differ");
                    System.Windows.Forms.MessageBox.Show(differences, "(Debug) Variable Configs Differ");
                    buffer.AppendLine(differences);
                }
                strInconsistencies += buffer.ToString();
            }

            if (ec == GasChromatograph.EInconsistency.Inconsistent &&
               m_gcConfig.configuration.SuppressMethodResolution)
            {
                ec = GasChromatograph.EInconsistency.Consistent;
            }

            EConsistentMethod result = (ec == GasChromatograph.EInconsistency.Consistent) ?
               EConsistentMethod.Consistent : EConsistentMethod.InconsistentNeedsResolution;
            tsRC.TraceEvent(TraceEventType.Information, 1,
                string.Format("IRCProcessIFMethodResolution.IsConsistentMethod returning {1}; {2}{0}{3}", Environment.NewLine, result.ToString(), ec.ToString(), strInconsistencies)
               );
            return result;
        }
        #endregion IRCProcessIFMethodResolution Interface

        #region IRCProcessIFOverlap Interface

        /// <summary>
        /// A fresh model built from m_gcConfig supplies the sampler and MSS presence, while the
        /// overlap mode still comes from the live model's method supplement. Overlap is reported
        /// when a front injector, back injector or MSS exists and the mode is anything other than
        /// noOverlap.
        /// </summary>
        public bool CurrentSettingsSupportOverlap()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1, "IRCProcessIFOverlap.CurrentSettingsSupportOverlap");

            bool result = false;
            ALSInfo cfg = null;

            //use a new model to check configuration in case the ALS is faulted
            GasChromatograph gcModel = new GasChromatograph(m_gcConfig);
            if (gcModel != null)
            {
                cfg = gcModel.SamplerConfiguration;
            }
            if (cfg != null)
            {
                if (cfg.FrontInjector.Present || cfg.BackInjector.Present)
                {
                    if (m_theGC.ContextualMethod.supplement.overlappedInjectionMode !=
                       MethodSupplement.OverlappedInjectionMode.noOverlap)
                    {
                        result = true;
                    }
                }
            }
            if (gcModel.MSS != null)
            {
                if (m_theGC.ContextualMethod.supplement.overlappedInjectionMode !=
                   MethodSupplement.OverlappedInjectionMode.noOverlap)
                {
                    result = true;
                    tsRC.TraceEvent(TraceEventType.Information, 1,
                       "IRCProcessIFOverlap.CurrentSettingsSupportOverlap, mss exists, returning {0}", result);
                }
            }

            tsGC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIFOverlap.CurrentSettingsSupportOverlap, returning {0}", result);
            return result;
        }
        #endregion IRCProcessIFOverlap Interface

        #region IRCProcessDriverItem Interface

        /// <summary>
        /// Each driver-item accessor forwards to the live model. On failure the out value is
        /// assigned first, which the compiler requires because it cannot see that
        /// HandleDriverItemException throws. The exception is then rethrown, so callers such as
        /// GetResourceProperty receive it.
        /// </summary>
        public void GetDriverItem(string Identifier, out string DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.GetDriverItem: {0}", Identifier);

            try
            {
                m_theGC.GetDriverItem(Identifier, out DriverItem);
            }
            catch (Exception ex)
            {
                DriverItem = null;
                HandleDriverItemException(ex);
            }
        }

        public void GetDriverItemDouble(string Identifier, out double DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.GetDriverItemDouble: {0}", Identifier);

            try
            {
                m_theGC.GetDriverItem(Identifier, out DriverItem);
            }
            catch (Exception ex)
            {
                DriverItem = 0.0;
                HandleDriverItemException(ex);
            }
        }

        public void GetDriverItemInt(string Identifier, out int DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.GetDriverItemInt: {0}", Identifier);

            try
            {
                m_theGC.GetDriverItem(Identifier, out DriverItem);
            }
            catch (Exception ex)
            {
                DriverItem = 0;
                HandleDriverItemException(ex);
            }
        }

        public void SetDriverItem(string Identifier, string DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.SetDriverItem: {0} = {1}", Identifier, DriverItem);

            try
            {
                m_theGC.SetDriverItem(Identifier, DriverItem);
            }
            catch (Exception ex)
            {
                HandleDriverItemException(ex);
            }
        }

        public void SetDriverItemDouble(string Identifier, double DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.SetDriverItemDouble: {0} = {1}", Identifier, DriverItem);

            try
            {
                m_theGC.SetDriverItem(Identifier, DriverItem);
            }
            catch (Exception ex)
            {
                HandleDriverItemException(ex);
            }
        }

        public void SetDriverItemInt(string Identifier, int DriverItem)
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessDriverItem.SetDriverItemInt: {0} = {1}", Identifier, DriverItem);

            try
            {
                m_theGC.SetDriverItem(Identifier, DriverItem);
            }
            catch (Exception ex)
            {
                HandleDriverItemException(ex);
            }
        }

        /// <summary>
        /// Rethrows the caught exception to the caller of the driver-item method; nothing is
        /// swallowed here.
        /// </summary>
        void HandleDriverItemException(Exception ex)
        {
            // Throw the exception up the chain
            throw ex;
        }

        #endregion IRCProcessDriverItem Interface

        #region Privates

        /// <summary>
        /// Returns 0.0 when no model exists.
        /// </summary>
        private double CalculateTotalRunTime()
        {
            if (m_theGC == null) { return 0.0; }
            return m_theGC.RunTime();
        }

        /// <summary>
        /// Copies tray and turret presence and sizes from the Fixed ALS configuration and syringe
        /// sizes from the Variable one. A missing ALS section resets everything to absent. An
        /// absent injector sets its turret to -1 and its syringe to 0.0, and a syringe size not
        /// marked as specified also becomes 0.0. TurretMaxSamples is truncated to int.
        /// </summary>
        private void InitializeAutosamplerSettings()
        {

            if (m_gcConfig != null &&
               m_gcConfig.configuration != null &&
               m_gcConfig.configuration.GCConfiguration != null &&
               m_gcConfig.configuration.GCConfiguration.Fixed != null &&
               m_gcConfig.configuration.GCConfiguration.Fixed.ALS != null)
            {

                // Determine Tray Settings
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray != null &&
                   m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present)
                {
                    m_ALSInfo.TrayPresent = true;
                    m_ALSInfo.TrayMaxVial = m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Positions;
                }
                else
                {
                    m_ALSInfo.TrayPresent = false;
                    m_ALSInfo.TrayMaxVial = -1;
                }

                // Determine Front Turret Settings
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null &&
                   m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present)
                {
                    m_ALSInfo.FrontInjectorPresent = true;
                    m_ALSInfo.FrontTurretMaxVial = (int)
                       m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.TurretMaxSamples;
                    m_ALSInfo.FrontTurretCompatibleWithTray =
                       m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.CompatibleWithTray;
                    if (m_gcConfig.configuration.GCConfiguration.Variable != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS.FrontInjector != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS.FrontInjector.SyringeVolumeSpecified)
                    {
                        m_ALSInfo.FrontSyringeSize =
                           m_gcConfig.configuration.GCConfiguration.Variable.ALS.FrontInjector.SyringeVolume;
                    }
                    else
                    {
                        m_ALSInfo.FrontSyringeSize = 0.0;
                    }
                }
                else
                {
                    m_ALSInfo.FrontInjectorPresent = false;
                    m_ALSInfo.FrontTurretMaxVial = -1;
                    m_ALSInfo.FrontTurretCompatibleWithTray = false;
                    m_ALSInfo.FrontSyringeSize = 0.0;
                }

                // Determine Back Turret Settings
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null &&
                   m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present)
                {
                    m_ALSInfo.BackInjectorPresent = true;
                    m_ALSInfo.BackTurretMaxVial = (int)
                       m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.TurretMaxSamples;
                    m_ALSInfo.BackTurretCompatibleWithTray =
                       m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.CompatibleWithTray;
                    if (m_gcConfig.configuration.GCConfiguration.Variable != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS.BackInjector != null &&
                        m_gcConfig.configuration.GCConfiguration.Variable.ALS.BackInjector.SyringeVolumeSpecified)
                    {
                        m_ALSInfo.BackSyringeSize =
                           m_gcConfig.configuration.GCConfiguration.Variable.ALS.BackInjector.SyringeVolume;
                    }
                    else
                    {
                        m_ALSInfo.BackSyringeSize = 0.0;
                    }
                }
                else
                {
                    m_ALSInfo.BackInjectorPresent = false;
                    m_ALSInfo.BackTurretMaxVial = -1;
                    m_ALSInfo.BackTurretCompatibleWithTray = false;
                    m_ALSInfo.BackSyringeSize = 0.0;
                }
            }
            else
            {
                // Default to no tray and no turrets
                m_ALSInfo.TrayPresent = false;
                m_ALSInfo.FrontInjectorPresent = false;
                m_ALSInfo.BackInjectorPresent = false;
                m_ALSInfo.FrontTurretCompatibleWithTray = false;
                m_ALSInfo.BackTurretCompatibleWithTray = false;
                m_ALSInfo.TrayMaxVial = -1;
                m_ALSInfo.FrontTurretMaxVial = -1;
                m_ALSInfo.BackTurretMaxVial = -1;
                m_ALSInfo.FrontSyringeSize = 0.0;
                m_ALSInfo.BackSyringeSize = 0.0;
            }

            tsGC.TraceEvent(TraceEventType.Information, 1,
               "InitializeAutosamplerSettings Results:");
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "...TrayPresent={{{0}}}, MaxVial={{{1}}}",
               m_ALSInfo.TrayPresent, m_ALSInfo.TrayMaxVial);
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "...FrontInjectorPresent={{{0}}}, MaxVial={{{1}}}, TransferVial={{{2}}}, SyringeSize={{{3}}}",
               m_ALSInfo.FrontInjectorPresent, m_ALSInfo.FrontTurretMaxVial, m_ALSInfo.FrontTurretCompatibleWithTray,
               m_ALSInfo.FrontSyringeSize);
            tsGC.TraceEvent(TraceEventType.Information, 1,
               "...BackInjectorPresent={{{0}}}, MaxVial={{{1}}}, TransferVial={{{2}}}, SyringeSize={{{3}}}",
               m_ALSInfo.BackInjectorPresent, m_ALSInfo.BackTurretMaxVial, m_ALSInfo.BackTurretCompatibleWithTray,
               m_ALSInfo.BackSyringeSize);
        }

        /// <summary>
        /// Uses an absolute, inclusive tolerance of 0.001. 0.9995 and 1.0 differ by 0.0005 and
        /// count as equal; 1.002 and 1.0 do not.
        /// </summary>
        private bool VolumesAreEqual(double dVolumeA, double dVolumeB)
        {
            const double ERRORBAR = 0.001;
            tsGC.TraceEvent(TraceEventType.Information, 1, "VolumesAreEqual checking {{{0}}} and {{{1}}}", dVolumeA, dVolumeB);
            double dActualDifference = Math.Abs(dVolumeA - dVolumeB);

            bool bReturn;
            // Consider the condition the same
            if (dActualDifference <= ERRORBAR)
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }

            tsGC.TraceEvent(TraceEventType.Information, 1, "VolumesAreEqual difference is {{{0}}}, returning {{{1}}}", dActualDifference, bReturn);
            return bReturn;
        }

        /// <summary>
        /// Compares the highest value of the oven ramp, from Utility.MaxRampValue, with the
        /// configured maximum oven temperature; an equal value counts as consistent. Any exception,
        /// such as a missing configuration, yields false.
        /// </summary>
        private bool IsMethodOvenMaxTempConsistent(RampControl rcOven)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
               "Entering ProcessIF.IsMethodOvenMaxTempConsistent.");
            try
            {
                double dMethodMaxOvenTemp = Utility.MaxRampValue(rcOven, true);
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                   "...Utility.MaxRampValue calculated MaxOvenTemp to be {{{0}}}.",
                   dMethodMaxOvenTemp);

                double dGCMaxOvenTemp = m_gcConfig.configuration.GCConfiguration.Variable.Oven.MaximumTemperature;

                if (dMethodMaxOvenTemp <= dGCMaxOvenTemp)
                {
                    tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                       "...MethodMaxOvenTemp is LESS than GC Config OvenMax {{{0}}}, return true.", dGCMaxOvenTemp);
                    return true;
                }
                else
                {
                    tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                       "...MethodMaxOvenTemp is GREATER than GC Config OvenMax {{{0}}}, return true.", dGCMaxOvenTemp);
                    return false;
                }
            }
            catch (Exception ex)
            {
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                   "..IsMethodOvenMaxTempConsistent Exception {{{0}}}, return false.", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so an unsubscribe between the
        /// check and the call cannot null it. The entry text is passed as both arguments. Handler
        /// exceptions propagate after the exit trace in finally.
        /// </summary>
        protected void LogEntryHelper(string strEntry)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
               "LogEntryHelper called with entry {{{0}}}", strEntry);

            try
            {
                LogEntryEventHandler ev = LogEntry;
                if (ev == null)
                {
                    tsGC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                       "LogEntry event has no subscribers.");
                }
                else
                {
                    ev(strEntry, strEntry);
                }
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "LogErrorHelper() exiting.");
            }
        }

        /// <summary>
        /// Raises DriverRequest for one ID. bReturnValue is true only when a handler returns a
        /// first response whose ReturnValue is eSuccess, and false when there is no subscriber.
        /// </summary>
        private void DriverRequestHelper(string id, ref bool bReturnValue)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
               "DriverRequestHelper called with item {{{0}}}.", id);

            bReturnValue = false;
            try
            {
                DriverRequestEventHandler ev = DriverRequest;
                if (ev == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                       "DriverRequestHelper event has no subscribers.");
                }
                else
                {
                    IRCDriverRequest[] dr = null;
                    ev(new string[] { id }, ref dr);
                    if (dr != null && dr[0] != null)
                    {
                        bReturnValue = (dr[0].ReturnValue == EDriverRequestReturnValue.eSuccess);
                    }
                }
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "QueryInformationHelper() exiting.");
            }
        }

        /// <summary>
        /// True only when the Ezsp package reports itself installed and the license read through
        /// RequestDriverData (read mode, instrument-local scope) is non-empty and valid. With no
        /// RequestDriverData subscriber, the data object stays as created. A NullReferenceException
        /// yields false quietly; other exceptions show a dialog and yield false. The license is
        /// read again on every call.
        /// </summary>
        private bool IsEasySamplePrepActive()
        {
            try
            {
                if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
                {
                    IRCDriverData data = new DriverDataHelper();
                    IRCDriverDataOptions options = new DriverDataOptionsHelper(EDriverDataMode.Read, EDriverDataScope.InstrumentLocal);
                    int cookie = -1;
                    OnRequestDriverData(EasySamplePrepLicenseInfo.EasySamplePrepLicense, options, ref data, ref cookie);
                    if (data != null &&
                        !string.IsNullOrEmpty(data.DriverData) &&
                        EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(data.DriverData))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Unexpected Program Error");
                return false;
            }
        }
        #endregion Privates

        private void OnValidationEvent(object sender, ValidationEventArgs e)
        {
        }

        #region IRCProcessIFFormatPretreatSettings Interface

        /// <summary>
        /// The Ezsp listing is returned when Ezsp is active and the stored program XML is valid;
        /// the two checks before that only trace which condition failed. An ArgumentException from
        /// the Ezsp path falls through to the standard listing, and other exceptions return the
        /// localized error text. The standard listing describes the front and back towers and the
        /// tray from the Fixed ALS configuration and formats m_alsSamplerCommands.
        /// </summary>
        public string FormatPretreatSettings()
        {
            tsRC.TraceEvent(TraceEventType.Information, 1,
               "IRCProcessIF.FormatPretreatSettings");

            // if using EZSP, return its formatted pretreat
            try
            {
                if (!IsEasySamplePrepActive())
                {
                    tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: Easy SamplePrep not active");
                }
                if (!EzspUtility.IsValidEzspProgramXml(m_EzspPretreatSettings))
                {
                    tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: Invalid Easy SamplePrep settings");
                    tsRC.TraceInformation(m_EzspPretreatSettings);
                }
                if (IsEasySamplePrepActive() &&
                    EzspUtility.IsValidEzspProgramXml(m_EzspPretreatSettings))
                {
                    tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: Printing Easy SamplePrep method.");
                    return EzspUtility.FormatEzspProgram(m_EzspPretreatSettings);
                }
            }
            catch (ArgumentException)
            {
                tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: ArgumentException from Easy SamplePrep printing.");
            }
            catch (Exception ex)
            {
                tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: Caught from Easy SamplePrep printing: {0}", ex.Message);
                return string.Format(i18NEzsp.ErrorPrintingEasySamplePrepProgram, ex.Message);
            }

            // else return the standard sample prep
            tsRC.TraceInformation("IRCProcessIF.FormatPretreatSettings: Printing standard sample prep program.");

            // If invalid config, return emptiness
            if (m_gcConfig == null)
            {
                return i18N.ErrorPrintingSamplePrepProgram;
            }

            // Towers are listed front then back, matching the order used for deserialization in
            // SetPretreatSettings.
            var towerDefn = new AlsTowerConfig[]
			{ 
				new AlsTowerConfig(
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.SyringeVolume,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Model,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.TurretMaxSamples,
					m_GCFRONT
				),
				new AlsTowerConfig(
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.SyringeVolume,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Model,
					m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.TurretMaxSamples,
					m_GCBACK
				)
			};
            var trayDefn = new AlsTrayConfig(
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present,
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Model,
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Positions,
                m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent
            );
            var spDefn = new AlsSamplePrepConfig(towerDefn, trayDefn);

            return m_samplePrepDriverUtilities.FormattedListing(m_alsSamplerCommands, spDefn);
        }
        #endregion IRCProcessIFFormatPretreatSettings Interface

        #region IRCProcessIFPretreat Interface

        /// <summary>
        /// Standard sampler commands from the last non-Ezsp SetPretreatSettings call; null until
        /// one arrives.
        /// </summary>
        private List<ISamplerCommand> m_alsSamplerCommands;
        /// <summary>
        /// With Ezsp active, the default is an empty Ezsp program document; otherwise it is the
        /// serialized empty command list.
        /// </summary>
        public void GetDefaultPretreatSettings(out string pretreatSettings)
        {
            tsRC.TraceInformation("IRCProcessIFPretreat:GetDefaultPretreatSettings");

            if (IsEasySamplePrepActive())
            {
                pretreatSettings = "<?xml version=\"1.0\"?>\n<SamplePrepProgram xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://schemas.example/Analytical/AutomationEngine/SamplePreparationProgram/2008/05/09\"/>";
            }
            else
            {
                pretreatSettings = m_samplePrepDriverUtilities.Serialize(new List<ISamplerCommand>());
            }
        }

        public void GetPretreatSettings(out string pretreatSettings)
        {
            tsRC.TraceInformation("IRCProcessIFPretreat:GetPretreatSettings");

            // Serializes the stored standard commands; Ezsp program XML held in
            // m_EzspPretreatSettings is not returned here.
            pretreatSettings = m_samplePrepDriverUtilities.Serialize(m_alsSamplerCommands);
        }

        /// <summary>
        /// Null or empty input leaves the previous settings untouched. Valid Ezsp program XML is
        /// stored as is while Ezsp is active. Anything else clears the Ezsp program and is parsed
        /// into standard commands against the current front, back and tray configuration, replacing
        /// the previous list. If Deserialize throws, the Ezsp program is already cleared but
        /// m_alsSamplerCommands keeps the old list.
        /// </summary>
        public void SetPretreatSettings(string xmlPretreatSettings)
        {
            tsRC.TraceInformation("IRCProcessIFPretreat:SetPretreatSettings");

            if (string.IsNullOrEmpty(xmlPretreatSettings))
            {
                return;
            }

            if (IsEasySamplePrepActive() &&
                EzspUtility.IsValidEzspProgramXml(xmlPretreatSettings))
            {
                tsRC.TraceInformation("IRCProcessIFPretreat:SetPretreatSettings: Using Easy SamplePrep settings");
                m_EzspPretreatSettings = xmlPretreatSettings;
            }
            else
            {
                m_EzspPretreatSettings = null;

                List<ISamplerCommand> commands = new List<ISamplerCommand>();
                if (m_gcConfig == null)
                {
                    System.Windows.Forms.MessageBox.Show("Null configuration!");
                }
                var towerDefn = new AlsTowerConfig[]
                { 
                    new AlsTowerConfig(
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.SyringeVolume,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Model,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.TurretMaxSamples,
                        m_GCFRONT
                    ),
                    new AlsTowerConfig(
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.SyringeVolume,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Model,
                        m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.TurretMaxSamples,
                        m_GCBACK
                    )
                };
                var trayDefn = new AlsTrayConfig(
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Model,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Positions,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent
                );
                var spDefn = new AlsSamplePrepConfig(towerDefn, trayDefn);

                commands.AddRange(m_samplePrepDriverUtilities.Deserialize(xmlPretreatSettings, spDefn));
                m_alsSamplerCommands = commands;
            }
        }
        #endregion IRCProcessIFPretreat Interface

        #region IRCProcessMethodVolume Interface

        /// <summary>
        /// An empty ID with exactly one injector present picks that injector; front only gives
        /// GC_Front. Front and back volumes come from the model's uLSampleVolume at index 0 or 1.
        /// Valve IDs 1–8 of gas-sampling type return the loop volume scaled by 1000. Other IDs give
        /// 0.0, as does any NullReferenceException, including one from a null ID that reaches
        /// StartsWith.
        /// </summary>
        public void GetMethodVolume(string injectorID, out double volume)
        {
            volume = 0.0;

            try
            {
                if (String.IsNullOrEmpty(injectorID) &&
                   (m_ALSInfo.FrontInjectorPresent ^ m_ALSInfo.BackInjectorPresent)
                  )
                {
                    if (m_ALSInfo.FrontInjectorPresent)
                    {
                        injectorID = m_GCFRONT;
                    }
                    else
                    {
                        injectorID = m_GCBACK;
                    }
                }

                switch (injectorID)
                {
                    case m_GCFRONT:
                        volume = m_theGC.ALS.uLSampleVolume(0);
                        break;
                    case m_GCBACK:
                        volume = m_theGC.ALS.uLSampleVolume(1);
                        break;
                    default:
                        int i;
                        if (injectorID.StartsWith(m_GCVALVE) &&
                            Int32.TryParse(injectorID.Substring(m_GCVALVE.Length), out i) &&
                            i > 0 && i <= 8 &&
                            m_theGC.Valves[i - 1].Type == ValveType.GasSampling)
                        {
                            volume = m_theGC.Valves[i - 1].Configuration.LoopVolume;
                            volume = volume * 1000.0; // L to uL
                        }
                        break;
                }
            }

            catch (NullReferenceException) { }
        }

        #endregion IRCProcessMethodVolume Interface

        #region Inner Classes

        /// <summary>
        /// Holds the error array returned through IRCSequenceErrors; the single-error constructor
        /// wraps its argument in a one-element array.
        /// </summary>
        protected class RCSequenceErrors : IRCSequenceErrors
        {
            public RCSequenceErrors() { }

            public RCSequenceErrors(IRCSequenceError[] errorArray)
            {
                errorsField = errorArray;
            }

            public RCSequenceErrors(IRCSequenceError error)
            {
                errorsField = new IRCSequenceError[1];
                errorsField[0] = error;
            }

            public IRCSequenceError[] Errors
            {
                get { return errorsField; }
                set { errorsField = value; }
            }

            private IRCSequenceError[] errorsField;
        }

        /// <summary>
        /// Carries one reason string for a sequence error.
        /// </summary>
        protected class RCSequenceError : IRCSequenceError
        {
            public RCSequenceError() { }
            public RCSequenceError(string reason) { reasonField = reason; }

            public string Reason
            {
                get { return reasonField; }
                set { reasonField = value; }
            }

            private string reasonField;
        }

        #endregion Inner Classes

        #region IRCProcessIFResourceAvailability Interface

        /// <summary>
        /// When Ezsp is inactive or the input is empty, the result is Available with null errors.
        /// Otherwise a new sequence object, separate from m_EzspSequence, is created for each call
        /// and wired to this driver's storage events before the check. If creation fails, the
        /// result is Prohibited with the exception message in the error.
        /// </summary>
        public EResourceAvailabilityResult CheckResourceAvailability(string xmlResources, out IRCSequenceErrors errors)
        {
            if (!m_EzspIsActive || string.IsNullOrEmpty(xmlResources))
            {
                errors = null;

                return EResourceAvailabilityResult.Available;
            }

            IEzspSequence sequence = null;
            try
            {
                sequence = EzspUtility.CreateEzspSequence();
            }
            catch (Exception ex)
            {
                errors = new RCSequenceErrors(new RCSequenceError(
                        string.Format(i18NEzsp.Fmt_CannotCheckResourceAvailability, ex.Message)));
                sequence = null;

                return EResourceAvailabilityResult.Prohibited;
            }

            if (sequence != null)
            {
                // Storage requests from the sequence are answered through this driver's events, so
                // the host's subscribers serve them. Store and unlock throw when no one
                // subscribes.
                sequence.RequestDriverData += OnRequestDriverData;
                sequence.StoreDriverData += OnStoreDriverData;
                sequence.UnlockDriverData += OnUnlockDriverData;

                return sequence.CheckResourceAvailability(xmlResources, out errors);
            }

            errors = new RCSequenceErrors(new RCSequenceError(
                    string.Format(i18NEzsp.Fmt_CannotCheckResourceAvailability, string.Empty)));
            sequence = null;

            return EResourceAvailabilityResult.Prohibited;
        }
        #endregion IRCProcessIFResourceAvailability Interface

        #region IRCProcessIFResourceCalculation Interface

        /// <summary>
        /// Needs a validator from StartSequenceValidation. A failure discards it so that a new
        /// validation can start, and the exception is rethrown.
        /// </summary>
        public string CalculateResources()
        {
            if (!m_EzspIsActive)
            {
                return string.Empty;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    return m_EzspSequence.CalculateResources();
                }
                catch
                {
                    m_EzspSequence = null;
                    throw;
                }
            }
        }

        #endregion IRCProcessIFResourceCalculation Interface

        #region IRCProcessIFValidateSequence Interface

        /// <summary>
        /// Guards m_EzspSequence. Calls must come in this order: StartSequenceValidation, then
        /// SetSequence, AddMethodSettings or AddPretreatSettings, then ValidateSequence or
        /// CalculateResources, then EndSequenceValidation. Any call other than Start without a
        /// validator throws NullReferenceException, and any failure inside sets the validator back
        /// to null.
        /// </summary>
        object m_ezspObjLock = new object();
        /// <summary>
        /// Forwards one method's settings, under the given id, to the validator.
        /// </summary>
        public virtual void AddMethodSettings(int id, string xmlMethodSettings)
        {
            if (!m_EzspIsActive)
            {
                return;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    m_EzspSequence.AddMethodSettings(id, xmlMethodSettings);
                }
                catch
                {
                    m_EzspSequence = null;
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards one pretreat program, under the given id, to the validator.
        /// </summary>
        public virtual void AddPretreatSettings(int id, string xmlPretreatSettings)
        {
            if (!m_EzspIsActive)
            {
                return;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    m_EzspSequence.AddPretreatSettings(id, xmlPretreatSettings);
                }
                catch
                {
                    m_EzspSequence = null;
                    throw;
                }
            }
        }

        /// <summary>
        /// Starting while a validator exists throws InvalidOperationException, so only one
        /// validation runs at a time. The new validator is wired to the storage events before it
        /// starts. If its StartSequenceValidation throws, the validator stays assigned and later
        /// starts are refused until EndSequenceValidation runs.
        /// </summary>
        public virtual void StartSequenceValidation()
        {
            if (!m_EzspIsActive)
            {
                return;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence != null)
                {
                    throw new InvalidOperationException("Validation in process, try again later.");
                }

                m_EzspSequence = EzspUtility.CreateEzspSequence();
                m_EzspSequence.RequestDriverData += OnRequestDriverData;
                m_EzspSequence.StoreDriverData += OnStoreDriverData;
                m_EzspSequence.UnlockDriverData += OnUnlockDriverData;
                m_EzspSequence.StartSequenceValidation();
            }
        }

        /// <summary>
        /// The validator is released in finally, so the next start can proceed even when ending
        /// fails.
        /// </summary>
        public virtual void EndSequenceValidation()
        {
            if (!m_EzspIsActive)
            {
                return;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    m_EzspSequence.EndSequenceValidation();
                }
                finally
                {
                    m_EzspSequence = null;
                }
            }
        }

        /// <summary>
        /// Hands the host sequence to the validator.
        /// </summary>
        public virtual void SetSequence(IRCSequence sequence)
        {
            if (!m_EzspIsActive)
            {
                return;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    m_EzspSequence.SetSequence(sequence);
                }
                catch
                {
                    m_EzspSequence = null;
                    throw;
                }
            }
        }

        /// <summary>
        /// With Ezsp inactive, every sequence is reported valid, together with one empty-reason
        /// error entry rather than null.
        /// </summary>
        public virtual ESequenceValidationResult ValidateSequence(out IRCSequenceErrors errors)
        {
            if (!m_EzspIsActive)
            {
                errors = new RCSequenceErrors(new RCSequenceError(string.Empty));
                return ESequenceValidationResult.InputsAreValid;
            }

            lock (m_ezspObjLock)
            {
                if (m_EzspSequence == null)
                {
                    throw new NullReferenceException("Sequence validator has not yet been instantiated, try again later.");
                }

                try
                {
                    return m_EzspSequence.ValidateSequence(out errors);
                }
                catch
                {
                    m_EzspSequence = null;
                    throw;
                }
            }
        }

        #endregion IRCProcessIFValidateSequence Interface

        #region IRCDriverDataEventsIF Interface

        public event RequestDriverDataEventHandler RequestDriverData;
        /// <summary>
        /// With no subscriber the request is skipped silently and data and cookie stay as passed;
        /// store and unlock throw instead.
        /// </summary>
        void OnRequestDriverData(string ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int cookie)
        {
            RequestDriverDataEventHandler handler = RequestDriverData;
            if (handler != null)
            {
                handler(ID, options, ref data, ref cookie);
            }
        }

        public event StoreDriverDataEventHandler StoreDriverData;
        /// <summary>
        /// Throws InvalidOperationException when nothing handles storage; the exception reaches
        /// whichever Ezsp call triggered the store.
        /// </summary>
        void OnStoreDriverData(string ID, IRCDriverDataOptions options, IRCDriverData data, int cookie)
        {
            StoreDriverDataEventHandler handler = StoreDriverData;
            if (handler != null)
            {
                handler(ID, options, data, cookie);
                return;
            }

            throw new InvalidOperationException("No Driver Storage Event support.");
        }

        public event UnlockDriverDataEventHandler UnlockDriverData;
        void OnUnlockDriverData(string ID, IRCDriverDataOptions options, int cookie)
        {
            UnlockDriverDataEventHandler handler = UnlockDriverData;
            if (handler != null)
            {
                handler(ID, options, cookie);
                return;
            }

            throw new InvalidOperationException("No Driver Storage Event support.");
        }
        #endregion IRCDriverDataEventsIF Interface

        #region IRCProcessIFAnalyticalResults Interface

        /// <summary>
        /// Results exist only when Utility.Is7890B accepts the stored configuration. Result 1 is
        /// the EMF channel and result 2 the run-conditions channel, both with a localized name and
        /// description. Other numbers, and every number for other configurations, give null.
        /// </summary>
        public void GetAnalyticalResultsRunInfo(int resultNumber, out IRCAnalyticalResultRunInfo resultRunInfo)
        {
            if (!Utility.Is7890B(m_gcConfig))
            {
                resultRunInfo = null;
                return;
            }

            switch (resultNumber)
            {
                case 1:
                    {
                        AnalyticalChannel emfChannel = new AnalyticalChannel(Utility.AnalyticalChannelIDs.EMF.ToString());
                        emfChannel.Description = i18N.AnalyticalChannel_EMF;
                        emfChannel.Name = i18N.AnalyticalChannel_EMF;
                        resultRunInfo = emfChannel;
                        return;
                    }
                case 2:
                    {
                        AnalyticalChannel runConditionsChannel = new AnalyticalChannel(Utility.AnalyticalChannelIDs.RunConditions.ToString());
                        runConditionsChannel.Description = i18N.AnalyticalChannel_Run_Conditions;
                        runConditionsChannel.Name = i18N.AnalyticalChannel_Run_Conditions;
                        resultRunInfo = runConditionsChannel;
                        return;
                    }
                default:
                    resultRunInfo = null;
                    return;
            }
        }

        #endregion IRCProcessIFAnalyticalResults Interface

        /// <summary>
        /// Serializes the live model's structured parameter report to XML with
        /// Utility.PutToNonWSDLXml instead of formatting it as text.
        /// </summary>
        public string FormatMethodSettingsXML()
        {
            return Utility.PutToNonWSDLXml(m_theGC.ReportParametersStructured());
        }

        /// <summary>
        /// Uses the same comparison as GetMethodSettingsAuditTrail, but the entry array is
        /// serialized to XML as it is, with no header line; a model must be buildable from both
        /// strings.
        /// </summary>
        public string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            GCContextualMethod method1, method2;
            GasChromatograph gc1, gc2;

            method1 = Utility.GetFromXml<GCContextualMethod>(xmlOldSettings);
            method2 = Utility.GetFromXml<GCContextualMethod>(xmlNewSettings);
            gc1 = new GasChromatograph(method1);
            gc2 = new GasChromatograph(method2);

            Agilent.Analytical.GC7890.GCModel.AuditTrail.ArrayOfAuditTrailEntryType audits = gc1.GetAuditTrail(gc2);
            string returnValue = Utility.PutToNonWSDLXml(audits);

            return returnValue;
        }
    }
}

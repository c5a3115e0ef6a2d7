/*
 * Prepares GC method downloads and readies the instrument for a run, as part of the partial
 * GCController class. Column-flow shutdown event messages are filtered so that only those for
 * inlets the configuration treats as column inlets are kept. Before a method configuration goes
 * down, it is merged in place with the user configuration read back from the GC: persisted inlet,
 * detector, auxiliary heater, oven and column-lock values are kept, syringe volumes are taken from
 * barcode data in m_syringes, and EMF records are chosen from the column inventory. Monitor signal
 * requests are built only from signals that appear in m_allowedSignals. The run-state methods
 * check validity, GC ownership held in m_bHasGCOwnership and the GC instrument mode before marking
 * the device ready for data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.GC7890.GCModel;
using static Agilent.Analytical.UIShared.Units;
using Agilent.Analytical.WS7890.Client;

using IRCControlMethodUploadStatus = Agilent.RapidControl.ControlInterfaces.IRCControlMethodUploadStatus;

namespace Agilent.Analytical.GC7890.Driver {
    public partial class GCController :
        Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider,
        Agilent.RapidControl.ResourceInterfaces.IRCResources,
        Agilent.RapidControl.ControlInterfaces.IRCControlRun,
        Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents,
        Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces,
        Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl,
        Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus,
        Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig,
        Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem,
        Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace,
        Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload,
        Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier,
        Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase,
        Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase,
        Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun,
        System.IDisposable,
        IEzspTrackedChangeEventHandler,
        IEzspControllerCallback,
        Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF,
        Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler,
        Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources,
        Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig,
Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents, Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload, Agilent.RapidControl.ControlInterfaces.IRCControlIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents, Agilent.RapidControl.IRCIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState, Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors, Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation  {

        /// <summary>
        /// Filter EventLogMessages list for column shutdown errors that are valid.
        /// </summary>
        /// <param name="list">List of event messages</param>
        /// <param name="config">Current GC configuration</param>
        /// <returns>List containing only valid column shutdown messages</returns>
        private IEnumerable<EventLogMessages> FilterColumnShutdowns(
            List<EventLogMessages> list,
            GC_Configuration config)
        {
            // sanity
            if (null == list || 0 == list.Count)
                return null;

            // Null or empty input has already returned null rather than an empty sequence, so
            // callers must check for null; past this point a list is always returned, though it
            // may be empty.
            List<EventLogMessages> filteredList = new List<EventLogMessages>();

            foreach (EventLogMessages msg in list)
            {
                EventLogMessages cpyMsg = msg;

                // There is no default branch, so any message not named in a case is dropped; the
                // result holds only column-flow-dead messages whose inlet passes IsColumnInlet.
                switch (cpyMsg)
                {
                    #region Column Inlet 1
                    // The operating, maximum and minimum variants for inlet 1 are grouped and kept
                    // together, and only when InPort1 is a column inlet in the supplied
                    // configuration.
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_1:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MAXIMUM_1:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MINIMUM_1:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort1, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 2
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_2:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MAXIMUM_2:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MINIMUM_2:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort2, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 3
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_3:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MAXIMUM_3:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MINIMUM_3:
                        // Inlet 3 is kept when either the base port or its A port is a column
                        // inlet; for example, a configuration with only InPort3A as a column inlet
                        // still keeps these messages.
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort3, config) ||
                            IsColumnInlet(PneumaticConnectionEnum.InPort3A, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 4
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_4:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MAXIMUM_4:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MINIMUM_4:
                        // As with inlet 3, inlet 4 accepts either InPort4 or InPort4A.
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort4, config) ||
                            IsColumnInlet(PneumaticConnectionEnum.InPort4A, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 5
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_5:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MAXIMUM_5:
                    case EventLogMessages.GC_COLUMNFLOWDEAD_MINIMUM_5:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort5, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 6
                    // From inlet 6 onward only the OPERAT message is matched; any other message
                    // with these numbers hits no case and is dropped.
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_6:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort6, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 7
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_7:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort7, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 8
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_8:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort8, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 9
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_9:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort9, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 10
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_10:
                        // Message numbers above 9 map to lettered ports rather than to a port of
                        // the same number: 10 to InPort1A, 11 to InPort2A, 12 to InPort3B, 13 to
                        // InPort4B and 14 to InPort5B.
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort1A, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 11
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_11:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort2A, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 12
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_12:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort3B, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 13
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_13:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort4B, config))
                            filteredList.Add(msg);
                        break;
                    #endregion

                    #region Column Inlet 14
                    case EventLogMessages.GC_COLUMNFLOWDEAD_OPERAT_14:
                        if (IsColumnInlet(PneumaticConnectionEnum.InPort5B, config))
                            filteredList.Add(msg);
                        break;
                    #endregion
                }
            }

            // Messages keep their original order, and any duplicates in the input stay duplicated.
            return filteredList;
        }

        /// <summary>
        /// Updates the ALS Syringe volume with the barcode information acquired during post-inject.
        /// </summary>
        /// <param name="injector">GC inlet injector info</param>
        /// <param name="data">Barcode data acquired post-inject</param>
        private void UpdateALSSyringe(ALSInjectorVariableInfo injector, SyringeBarcodeData data, bool logChanges
            = true)
        {
            // Each early return leaves SyringeVolume untouched. The update happens only when the
            // injector reports a volume, the barcode status code is zero, and the syringe info has
            // a part number and a positive database ID.
            if (null == injector)       //sanity
                return;

            //we are looking for syringe info
            if (false == injector.SyringeVolumeSpecified)   // sanity
                return;

            //Check barcode status code
            if (data.StatusCode != 0)   //non-zero status is no data
                return;

            //sanity - check existence of syringe info
            if (null == data.SyringeInfo
                || String.IsNullOrEmpty(data.SyringeInfo.PartNumber)
                || data.SyringeInfo.UserDatabaseID <= 0
                )
                return;

            //log syringe size change and update volume on GC inlet
            if (logChanges && !Agilent.Analytical.GC7890.Utility.ApproximatelyEqual(injector.SyringeVolume, data.SyringeInfo.Volume))
            {
                // Position 0 selects the front-syringe format and any other position selects the
                // back one. The old volume is formatted with false and the new volume with true.
                String msg = String.Format((data.Position == 0) ? i18N.FMT_SYRINGESIZE_FRONT : i18N.FMT_SYRINGESIZE_BACK,
                    Agilent.Analytical.UIShared.Units.VolumeUnits.FormatDisplay(injector.SyringeVolume, false),
                    Agilent.Analytical.UIShared.Units.VolumeUnits.FormatDisplay(data.SyringeInfo.Volume, true));
                Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information,
                    Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None,
                    msg);
            }
            // The volume is assigned even when logging is off or the sizes are approximately
            // equal, so once the checks pass the barcode value always replaces the injector's
            // volume.
            injector.SyringeVolume = data.SyringeInfo.Volume;
        }


        // Edits cfg in place so that values the GC holds, and which the method no longer carries,
        // survive the download. The live user configuration is read first, and every later step
        // depends on that read succeeding.
        private void UpdateVariableConfiguration(VariableConfiguration cfg) {
            bool accessSucceeded = default(bool);
            GCAccessor<object, VariableConfiguration> vccAccessor =
new GCAccessor<object, VariableConfiguration>(m_gc.GetUserConfiguration, m_gc, OnAccessorException);
            // accessSucceeded reports whether the read worked; GCConfig is used only when it is
            // true.
            VariableConfiguration GCConfig = vccAccessor.AccessGC(m_wviWsdl.VersionDate, "GetUserConfiguration", out accessSucceeded);

            // On a failed read cfg is left completely unchanged, including syringes and EMFs, and
            // both a programming error and a user-visible log entry are raised.
            if (!accessSucceeded) {
                ReportProgrammingError("Attempt to upload user configuration from GC failed.");
                Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Error, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, i18N.CTL_ConfigULFailed);
                return;

            } else {
                // m_syringes[0] is paired with the front injector and m_syringes[1] with the back
                // one. The default logChanges of true means volume changes are logged.
                if (null != cfg.ALS) {
                    UpdateALSSyringe(cfg.ALS.FrontInjector, m_syringes[0]);
                    UpdateALSSyringe(cfg.ALS.BackInjector, m_syringes[1]);
                }

                //retrieve persisted values that are no longer part of the method file
                //inlet
                for (int i = 0; i < cfg.Inlet.Length; i++) {
                    // Every loop below is bounded by cfg's array length and indexes GCConfig at
                    // the same position, so GCConfig's arrays must be at least as long and in the
                    // same order.
                    cfg.Inlet[i].CryoType = GCConfig.Inlet[i].CryoType;
                    cfg.Inlet[i].FlowSensorAutoCal = GCConfig.Inlet[i].FlowSensorAutoCal;
                    cfg.Inlet[i].HighTemperatureMMIOffset = GCConfig.Inlet[i].HighTemperatureMMIOffset;
                    cfg.Inlet[i].SeptumPurgeRegulaterAutoCal = GCConfig.Inlet[i].SeptumPurgeRegulaterAutoCal;
                }

                //Detector
                for (int i = 0; i < cfg.Detector.Length; i++) {
                    // The detector values read from the GC are copied over, while these Specified
                    // flags are cleared so that cfg marks those detector settings as absent.
                    cfg.Detector[i].AutoAdjustSpecified = false;
                    cfg.Detector[i].BeadVoltage = GCConfig.Detector[i].BeadVoltage;
                    cfg.Detector[i].BlosBeadSpecified = false;
                    cfg.Detector[i].DryBeadSpecified = false;
                    cfg.Detector[i].ElectrometerOnly = GCConfig.Detector[i].ElectrometerOnly;
                    cfg.Detector[i].LitOffset = GCConfig.Detector[i].LitOffset;
                    cfg.Detector[i].MaxBeadVoltageSpecified = false;
                }

                //auxilary Heater
                for (int i = 0; i < cfg.AuxHeater.Length; i++) {
                    // The heater type comes from the GC, and cryo type, maximum temperature and
                    // maximum rate are marked unspecified.
                    cfg.AuxHeater[i].Type = GCConfig.AuxHeater[i].Type;
                    cfg.AuxHeater[i].CryoTypeSpecified = false;
                    cfg.AuxHeater[i].MaxTempSpecified = false;
                    cfg.AuxHeater[i].MaxRateSpecified = false;
                }

                //Oven
                cfg.Oven.Type = GCConfig.Oven.Type;
                // Oven type and voltage are hardware properties, so the GC's values overwrite
                // whatever the method holds.
                cfg.Oven.Voltage = GCConfig.Oven.Voltage;

                //UserConfig
                // Persist Advance(System)method settings
                cfg.AutoPrepRunEnabled = GCConfig.AutoPrepRunEnabled;

                //Column and Column Heater
                for (int i = 0; i < cfg.Column.Length; i++) {
                    // Missing segments are created in cfg wherever the GC has them. This ensures
                    // that the locked branch below hands GCConfig a non-null segment instead of
                    // wiping the GC's segment with null.
                    if (null != GCConfig.Column[i].InSegment && cfg.Column[i].InSegment == null) {
                        cfg.Column[i].InSegment = new ColumnSegment();
                    }
                    if (null != GCConfig.Column[i].OutSegment && cfg.Column[i].OutSegment == null) {
                        cfg.Column[i].OutSegment = new ColumnSegment();
                    }
                    if (null != GCConfig.Column[i].Segment2 && cfg.Column[i].Segment2 == null) {
                        cfg.Column[i].Segment2 = new ColumnSegment();
                    }

                    // For a locked column, the GC entry takes the method's heater ID and segments
                    // and then replaces cfg's entry. The result keeps the GC's other column
                    // settings but uses the method's heater and segment data.
                    if (GCConfig.Column[i].Locked) { // Persist the Locked settings from the User Configuration...
                        GCConfig.Column[i].HeaterID = cfg.Column[i].HeaterID;

                        // Write Column Segment Ranamping Data
                        GCConfig.Column[i].InSegment = cfg.Column[i].InSegment;
                        GCConfig.Column[i].OutSegment = cfg.Column[i].OutSegment;
                        GCConfig.Column[i].Segment2 = cfg.Column[i].Segment2;

                        cfg.Column[i] = GCConfig.Column[i];

                    } else { // Lock has been released...
                        // When the GC reports the column unlocked, cfg is forced to unlocked as
                        // well, so a stale lock in the method is not sent down.
                        cfg.Column[i].Locked = false;
                    }
                }

                // A second pass decides per column whether EMF values are sent, using the column
                // entries as they stand after the lock merge above.
                for (int i = 0; i < cfg.Column.Length; i++) {
                    // If a GC column lacks LockedSpecified, the whole method returns rather than
                    // continuing, so EMFs for that column and every later column are left as they
                    // were.
                    var fromGC = GCConfig.Column[i];

                    //set EMF information only if the feature is supported
                    if (!fromGC.LockedSpecified)
                        return;

                    var currentConfig = cfg.Column[i];

                    //if there is no information in the method, current GC config should also be empty, or V.v. 
                    if (String.IsNullOrEmpty(fromGC.SerialNumber) &&
                        String.IsNullOrEmpty(currentConfig.SerialNumber)) {
                        // When neither the GC nor the method names a column serial number, null
                        // EMFs are sent.
                        currentConfig.EMFs = null;
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Column " + (i + 1) + " - sending down null for EMFs. Either same serial number or locked column. FW should not modify the values of EMFs.");
                        continue;
                    }

                    //if this column is the same as the current GC column, do not set EMFs.
                    if (fromGC.SerialNumber == currentConfig.SerialNumber || fromGC.Locked) {
                        // A matching serial number or a locked GC column also sends null, so
                        // existing EMF counters on the GC are not overwritten.
                        currentConfig.EMFs = null;
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Column " + (i + 1) + " - sending down null for EMFs. Either same serial number or locked column. FW should not modify the values of EMFs.");
                        continue;
                    }


                    //different column, load the EMF values from the database. 
                    //if nothing found, set null so that the FirmwareShould reset THEM
                    var col = JaldeZa.Column.GetInventoryColumn(currentConfig.SerialNumber);
                    // For a different column, EMFs come from the inventory entry for cfg's serial
                    // number, and only when that entry exists and has EMF XML.
                    if (null != col && !String.IsNullOrEmpty(col.EMFData)) {

                        // The stored XML is deserialized as a list of EMF records and turned into
                        // the array sent with the column.
                        currentConfig.EMFs = col == null ? null : Agilent.Analytical.GC7890.Utility.GetFromXml<List<EMF>>(col.EMFData).ToArray();
                        // Exactly three records are required; any other count, or a null result,
                        // falls to the else branch and sends null.
                        if (null != currentConfig.EMFs && 3 == currentConfig.EMFs.Length) {

                            //change the device IDs to match the current GC  
                            currentConfig.EMFs[0].Id.Device_ID = (21 + i).ToString();
                            currentConfig.EMFs[1].Id.Device_ID = (21 + i).ToString();
                            currentConfig.EMFs[2].Id.Device_ID = (21 + i).ToString();

                            // These differences are used only for the trace. For example, a
                            // primary counter of 500 with an int value of 120 traces 380
                            // injections. The third record is not traced.
                            var inj = currentConfig.EMFs[0].EMF_PrimaryCounter - currentConfig.EMFs[0].Value.IntValue;
                            var cyc = currentConfig.EMFs[1].EMF_PrimaryCounter - currentConfig.EMFs[1].Value.IntValue;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, $"Sending EMFs for Column {i + 1} Injections = {inj} Oven Cycles = {cyc}");

                        } else {
                            // Null is sent because the inventory data did not yield exactly three
                            // records.
                            currentConfig.EMFs = null;
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Column " + (i + 1) + " - sending down null for EMFs. Diff. column, FW should reset the EMF values. (EMF value from database was null or less than 3 EMFs found in DB.) FW should reset EMFs");
                        }
                    } else {
                        // Null is sent because the serial number is missing from inventory or its
                        // EMF data is empty.
                        currentConfig.EMFs = null;
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Column " + (i + 1) + " - sending down null for EMFs. Column not found in inventory or Null EMF data. FW should reset EMFs.");
                    }
                }

            }
        }

        /// <summary>
        /// Method that gets the consistency of the GC method and the PAC method
        /// </summary>
        protected virtual GasChromatograph.EInconsistency CallIsConsistent(string xmlMethod, GC_Configuration theClonedConfigLive, ref string theConfigDifferences) {
            // The short overload always passes false for suppressMinorDifferences.
            return CallIsConsistent(xmlMethod, theClonedConfigLive, ref theConfigDifferences, false);
        }

        /// <summary>
        /// Method that gets the consistency of the GC method and the PAC method
        /// </summary>
        protected virtual GasChromatograph.EInconsistency CallIsConsistent(string xmlMethod, GC_Configuration theClonedConfigLive, ref string theConfigDifferences, bool suppressMinorDifferences) {
            string differences = null;
            // The static check fills a local string, so the caller's ref value is not touched
            // until the result is known.
            GasChromatograph.EInconsistency theIsConsistentResult = GasChromatograph.IsConsistentMethod(xmlMethod, theClonedConfigLive, ref differences, suppressMinorDifferences);
            if (null != differences) {
                // A string is copied into the ref parameter when differences were reported;
                // otherwise an empty string is set, so callers never receive null.
                theConfigDifferences = (String)differences.Clone();
            } else {
                theConfigDifferences = string.Empty;
            }
            return theIsConsistentResult;
        }

        private SubscribeToDataRequest MakeDataRequest() {
            // Each call returns a new request with fresh RunningTime objects for both the start
            // time and the run start time.
            return new SubscribeToDataRequest {
                StartTime = new RunningTime(),
                RunStartTime = new RunningTime()
            };
        }

        private bool VerifySignal(SignalSourceInfo ssi) {
            // A signal is allowed only when some entry in m_allowedSignals matches it on P0, P1
            // and P2 together; an empty allowed list rejects every signal.
            return m_allowedSignals.Any(s => s.P0 == ssi.P0 && s.P1 == ssi.P1 && s.P2 == ssi.P2);
        }

        private SubscribeToDataRequest CopyMonitorSignalInfo(
            MethodSupplement signalDefinitions,
            int index) {
            // index must be within signalDefinitions.signal. A signal whose module is NONE yields
            // null, so no request is made for that slot.
            SignalSourceInfo SSI = signalDefinitions.signal[index];

            //sanity
            //P0 => SignalSourceModuleID
            if (SSI.P0 == SignalSourceModuleID.NONE)
                return null;

            //make sure the signal is allowed
            if (!VerifySignal(SSI)) {
                // A disallowed signal is replaced with the default both in the request and in the
                // caller's MethodSupplement, so the stored method is corrected too.
                SSI = MethodSupplement.MakeDefaultSignal();
                signalDefinitions.signal[index] = SSI; //replace the illegal signal with a valid one
            }

            SubscribeToDataRequest request = MakeDataRequest();
            request.SignalSource = SSI;
            //build our resource string - this is built identically to what we do with resource creation of LC
            request.Tag1 = s_traceTag + (index + 1).ToString();
            return request;
        }

        #region IRCControlBasicRunStates Implementation

        /// <summary>
        /// InitializeDeviceForRun requests an instrument to be configured
        /// and prepared for the next run.
        /// 
        /// It returns true if the initialization worked; otherwise false.
        /// When false, the driver should report the reason via the log.
        /// </summary>		
        public void InitializeDeviceForRun(Agilent.RapidControl.DataInterfaces.IRCInitializeDeviceFlags flags) {
            //sanity
            if (null == flags)
                throw new System.ArgumentNullException(@"InitializeDeviceForRun");

            // The preview and shutdown flags are captured for the scope trace below, along with
            // the baseline-check flag.
            Boolean bPreviewFlag = flags.Preview;
            Boolean bShutdownFlag = flags.Shutdown;

            // Be sure to reset the state of this flag
            // IF InitializeDeviceForRun will be called again.
            m_receivedInitializeDeviceForNextRun = true;

            //---- instrument tracing---------------------

            using (ScopeTracer st = new ScopeTracer(tracer, @"InitializeDeviceForRun({0}, {1}, {2})", bPreviewFlag, bShutdownFlag, flags.BaselineCheck)) {
                // Each failed check below throws an exception that tells the sequence to log and
                // abort, instead of returning a value.
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, @"IRCControlBasicRunStates.InitializeDeviceForRun");

                // Both a GC connection and a configuration are required; without them no ownership
                // or mode checks run.
                if (false == IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig)) {
                    ReportProgrammingError(@"InitializeDeviceForRun() returning false because of invalid state");

                    //new exception format
                    throw new Agilent.RapidControl.Types.RCControlException(Agilent.RapidControl.Types.RCControlException.RCActions.LogAndAbortSequence,
                        String.Format(i18N.InitForRunInvalidState, Agilent.Analytical.GC7890.Utility.GetModelNumberFull(m_method))
                    );
                }

                // Ownership is requested again once; if m_bHasGCOwnership is still false after
                // that request, the run is aborted.
                if (false == m_bHasGCOwnership) {
                    //we'll try to grab ownership again.  maybe it was stolen away from us or the owner stopped.
                    RequestGCOwnership();
                    if (false == m_bHasGCOwnership) {
                        //okay, we tried, failed - raise an exception.
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "InitializeDeviceForRun: Unable to get ownership.");
                        //new exception format...
                        throw new Agilent.RapidControl.Types.RCControlException(Agilent.RapidControl.Types.RCControlException.RCActions.LogAndAbortSequence,
                            i18N.InitNotOwner
                        );
                    }
                }

                //this is GC instruction mode, not the DRIVER instruction mode
                if (null != m_status &&
                    null != m_status.InstrumentMode &&
                    m_status.InstrumentMode.InstrumentMode == InstrumentModeType.Service) {

                    //this is a workaround - some components check instrument mode and do not call IsInitializeForRun. (e.g ALS)
                    //this is a workaround - bug in FW not resetting the instrument mode.
                    throw new Agilent.RapidControl.Types.RCControlException(Agilent.RapidControl.Types.RCControlException.RCActions.LogAndAbortSequence,
                        String.Format(i18N.InitForRunInvalidState, Agilent.Analytical.GC7890.Utility.GetModelNumberFull(m_method))
                    );
                }

                //previously, added defensively--.  if AcqComplete was not properly called, call it to start the polling thread.
                //polling thread may still be running -- we have seen acquisition complete called twice
                AcquisitionIsComplete(); //not sure that we need this, but doing it to be defensive.

                // At this point the state is valid, ownership is held, and the GC is not in
                // Service mode (a null status or null mode passes). Only a 7890B model is woken
                // here.
                if (Agilent.Analytical.GC7890.Utility.Is7890B(m_method)) {
                    WakeUp(false);
                }
                // These flags are set only after every check has passed, so a thrown exception
                // leaves the device not marked ready for data.
                m_bDeviceIsReadyForData = true;
                m_bExternalStop = false;
                // Sleep hold is engaged as the last step of a successful initialization.
                SetSleepHold(true);
            }
        }

        /// <summary>
        /// IsDeviceInitializedForRun is used to determine if a device is
        /// properly initialized for a run, or if it is doing something
        /// else that precludes running without a pre-run initialization.
        /// </summary>
        public virtual bool IsDeviceInitializedForRun() {
            //---- instrument tracing---------------------
            using (new ScopeTracer(tracer, @"IsDeviceInitializedForRun()")) {
                // This method uses the same validity and ownership tests as InitializeDeviceForRun
                // but reports failure by returning false instead of throwing.
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, @"IRCControlBasicRunStates.IsDeviceInitializedForRun");

                // An invalid state is reported as not initialized and is only traced, not logged
                // to the user.
                if (false == IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig)) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, @"IsDeviceInitializedForRun() returning false because of invalid state");
                    return false;
                }

                // Unlike InitializeDeviceForRun, no attempt is made here to regain ownership, and
                // the GC instrument mode is not checked.
                if (false == m_bHasGCOwnership) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, @"IsDeviceInitializedForRun() returning false because driver does not own GC");
                    return false;
                }

                // A true result only means the GC and configuration exist and ownership is held;
                // readiness for data is not checked.
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, @"IsDeviceInitializedForRun() returning true");
                return true;
            }
        }


        #endregion //#region IRCControlBasicRunStates Implementation
    }
}

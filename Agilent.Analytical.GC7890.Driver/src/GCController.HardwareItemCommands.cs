/*
 * Carries out one-off hardware commands for the GC controller, and reads back stored labels,
 * metadata and column comp data. Each command method first asks CanDoIdleOperation for a rejection
 * reason. That method runs its checks in a fixed order and requests GC ownership only as its last
 * step. The command then builds a request object and sends it through a GCAccessor, which wraps an
 * m_gc call and routes failures to OnAccessorException. Run state is read from m_status and
 * m_stateDriverContained under m_objLock, while firmware revision and valve setup come from
 * m_configLive. FillInjectionInformation separately turns a vial string into a turret or tray
 * source for a start request.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.Types;

using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

using Agilent.Analytical.GC7890.GCLists;


namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController
    {
        /// <summary>
        /// Reads the stored CP label text from the s_CPLabelStore settings under the default
        /// persistence path. string.Empty is passed as the fallback for s_CPLabelKey, and the using
        /// block disposes the settings object before the text is returned.
        /// </summary>
        private string RetrieveCPLabels()
        {
            string labels = string.Empty;
            using (DriverSettings settings = new DriverSettings(s_CPLabelStore, GetDefaultPersistencePath())) {
                labels = settings.GetString(s_CPLabelKey, string.Empty);
            }
            return labels;
        }

        /// <summary>
        /// Returns the GC metadata as XML text; whatever GetGCMetadata yields is passed straight to
        /// Utility.PutToXml with no check.
        /// </summary>
        private string GetGCMetadataXml()
        {
            Metadata metadata = GetGCMetadata();
            return Utility.PutToXml(metadata);
        }

        private Metadata GetGCMetadata()
        {
            // The accessor wraps m_gc.GetMetadata and sends m_wviWsdl.VersionDate as the call
            // argument; exceptions inside the call are routed to OnAccessorException.
            GCAccessor<object, Metadata> accessor = new GCAccessor<object, Metadata>(m_gc.GetMetadata, m_gc, OnAccessorException);
            Metadata metadata = null;
            bool bSuccess = false;
            metadata = accessor.AccessGC(m_wviWsdl.VersionDate, "GetMetadata", out bSuccess);
            return metadata;
        }

        private string GetColumnCompInfoXml()
        {
            // Column comp data needs GC application firmware of at least major 1, minor 9. On
            // older firmware the caller receives the localized CC_NEED_A1_09 text in place of XML.
            if (!GasChromatograph.IsFwAtLeastRev(m_configLive.Fixed.FWRevision.GCApplication, 1, 9))
                return i18N.CC_NEED_A1_09;

            ColCompInfoEntryColCompEntry[] entries = GetColumnCompInfo();
            return Utility.PutToXml(entries);
        }

        private ColCompInfoEntryColCompEntry[] GetColumnCompInfo()
        {
            GCAccessor<object, ColCompInfoEntryColCompEntry[]> accessor = new GCAccessor<object, ColCompInfoEntryColCompEntry[]>(m_gc.GetColCompInfo, m_gc, OnAccessorException);
            bool bSuccess = false;
            ColCompInfoEntryColCompEntry[] entries = null;
            // A SoapException is swallowed, so entries stays null and GetColumnCompInfoXml
            // serializes null instead of failing.
            try {
                entries = accessor.AccessGC(m_wviWsdl.VersionDate, "GetColCompInfo", out bSuccess);
            } catch (SoapException) {
            }
            return entries;
        }

        /// <summary>
        /// Starts a blank run on all four sample sources using ccRun, after the idle checks with a
        /// firmware floor of 1.9. Returns string.Empty when the start is reported, otherwise a
        /// message.
        /// </summary>
        private string StartColumnCompRun(StartRequestSampleSourceBlankRun ccRun)
        {
            string msgText = null;
            using (new ScopeTracer(tracer, "StartColumnCompRun()")) {
                GCController.eRejectGCCommand reject = CanDoIdleOperation(1, 9);
                if (reject != GCController.eRejectGCCommand.NoRejection) {
                    msgText = String.Concat(localizedRejects.Display(reject), ": ", i18N.CCReqRefused);
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, msgText);
                    return msgText;
                }

                StartRequest request = new StartRequest();
                // Under the XmlSerializer Specified convention, a false flag keeps
                // MultipositionValvePosition out of the request, so the zero set next is not sent.
                request.MultipositionValvePositionSpecified = false;
                request.MultipositionValvePosition = 0;
                // The loop writes into each of the four elements, so NewArray must return them
                // already constructed; all four share the same ccRun object as their BlankRun
                // item.
                request.SampleSource = Utility.NewArray<StartRequestSampleSource>(4);
                foreach (StartRequestSampleSource source in request.SampleSource) {
                    source.ItemElementName = ItemChoiceType2.BlankRun;
                    source.Item = ccRun;
                }

                GCAccessor<StartRequest, object> accessor = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, OnAccessorException);
                bool bStarted = false;
                try {
                    accessor.AccessGC(request, "Start", out bStarted);
                } catch (SoapException ex) {
                    msgText = String.Concat("StartColumnCompRun command error:\n", ex.ToString());
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, msgText);
                    return msgText;
                }

                // A false bStarted without an exception yields a fixed message, which, unlike the
                // refusal and SoapException paths, is not written to the event log.
                return bStarted ? string.Empty : "Start Command Failed.";
            }
        }

        /// <summary>
        /// Asks the GC to adjust the NPD bead at location 0 (front) or any other value (back). The
        /// returned text describes the request and its outcome whether it succeeded or not.
        /// </summary>
        private string DoNpdBeadAdjust(int location)
        {
            string msgText = null;
            DetectorPositionID position = location == 0 ? DetectorPositionID.Front : DetectorPositionID.Back;
            using (new ScopeTracer(tracer, "DoNpdBeadAdjust()")) {
                // Needs firmware 2.2. The detector state is checked only when the idle checks
                // pass, so the first rejection reason found is the one reported.
                GCController.eRejectGCCommand reject = CanDoIdleOperation(2, 2);
                if (reject == GCController.eRejectGCCommand.NoRejection)
                    reject = CheckNPDState(location);

                bool bSuccess = false;
                msgText = String.Format(i18N.FMT_NPDBeadAdjust, DectorPositions.Display(position));
                if (reject == GCController.eRejectGCCommand.NoRejection) {
                    GCAccessor<NPDBeadAdjustment, object> accessor = new GCAccessor<NPDBeadAdjustment, object>(m_gc.AdjustNPDBead, m_gc, OnAccessorException);
                    try {
                        accessor.AccessGC(new NPDBeadAdjustment() { Position = position }, "AdjustNPDBead", out bSuccess);
                    } catch (SoapException ex) {
                        // On a SoapException the base text is kept and the exception text is
                        // appended after a newline.
                        msgText = String.Format("{1}{0}{2}", Environment.NewLine, msgText, ex.ToString());
                    }
                    // On success the text is wrapped in the localized adjust-requested format. A
                    // refusal instead becomes "base: REFUSED (reason)" in the else branch.
                    if (bSuccess)
                        msgText = String.Format(i18N.FMT_NPDAdjustRequested, msgText);
                } else {
                    msgText = String.Format("{0}: {1} ({2})", msgText, i18N.REFUSED, localizedRejects.Display(reject));
                }

                // Information is logged only when AccessGC reported success; refusals and failures
                // are logged as errors.
                MakeEventLogEntry(tracer, bSuccess ? EventLogEntryType.Information : EventLogEntryType.Error, msgText);
                return msgText;
            }
        }

        /// <summary>
        /// Moves the MPV by issuing a Start request that carries a position from 1 to 32. Returns
        /// null when the start is accepted, otherwise an error message.
        /// </summary>
        private string SetMPVPosition(int position)
        {
            bool bFoundMPV = false;
            string msgText = null;
            using (new ScopeTracer(tracer, String.Concat("SetMPVPosition() to ", Convert.ToString(position)))) {
                GCController.eRejectGCCommand reject = CanDoIdleOperation(1, 9);
                // SequenceRunning is tolerated here, so a move may be sent during a sequence.
                // Because CanDoIdleOperation returns SequenceRunning before it requests ownership,
                // that path goes ahead without the ownership step.
                if (reject == GCController.eRejectGCCommand.NoRejection || reject == GCController.eRejectGCCommand.SequenceRunning) {
                    // Example: position 0 or 33 gives the out-of-range text, which then gets ":
                    // command refused!" appended below.
                    if (position <= 0 || position > 32) {
                        msgText = String.Format(i18N.PR_ValvePositionOutOfRange, position);
                    } else {
                        // Stops at the first valve of type MultiPosition. With no valves, or none
                        // of that type, bFoundMPV stays false and the command is refused.
                        for (int nValve = 0; nValve < m_configLive.Variable.Valve.Length; nValve++) {
                            bFoundMPV = m_configLive.Variable.Valve[nValve].Type == ValveType.MultiPosition;
                            if (bFoundMPV)
                                break;
                        }
                        if (!bFoundMPV)
                            msgText = "No MPV is configured!";
                    }
                } else {
                    msgText = localizedRejects.Display(reject);
                }

                // Any refusal text set above, including the localized rejection reason, ends the
                // command here before anything is sent.
                if (!String.IsNullOrEmpty(msgText)) {
                    msgText += ": command refused!";
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, msgText);
                    return msgText;
                }

                StartRequest request = new StartRequest();
                request.MultipositionValvePositionSpecified = true;
                // The range check above guarantees a value from 1 to 32, so the cast to uint
                // cannot wrap.
                request.MultipositionValvePosition = (uint)position;
                StartRequestSampleSource noInjection = new StartRequestSampleSource();
                noInjection.ItemElementName = ItemChoiceType2.Immediate;
                noInjection.Item = 0;
                StartRequestSampleSource valveSource = new StartRequestSampleSource();
                valveSource.ItemElementName = ItemChoiceType2.GasSamplingValve;
                valveSource.Item = -1;
                // Sources at indexes 0, 1 and 3 share one Immediate object with item 0; only index
                // 2 names the gas sampling valve, with item -1.
                request.SampleSource = new StartRequestSampleSource[] { noInjection, noInjection, valveSource, noInjection };

                GCAccessor<StartRequest, object> accessor = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, OnAccessorException);
                bool bStarted = false;
                try {
                    accessor.AccessGC(request, "Start", out bStarted);
                } catch (SoapException ex) {
                    msgText = String.Concat("Start MPV move command error:\n", ex.ToString());
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, msgText);
                    return msgText;
                }

                // After a start attempt without an exception, msgText is still null only when
                // bStarted is true.
                if (!bStarted) {
                    msgText = "Start MPV move command failed.";
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, msgText);
                }
                return msgText;
            }
        }

        /// <summary>
        /// Builds the refusal text for the ALS return-all command from the command name, the
        /// localized REFUSED word and the given reason.
        /// </summary>
        private string RAFailureMsg(string reason)
        {
            return String.Format("'Als.ReturnAll': {0} ({1})", i18N.REFUSED, reason);
        }

        private string DoAlsReturnAll()
        {
            // Passes 0 and 0 as the firmware floor; any rejection becomes a RAFailureMsg carrying
            // the localized reason.
            GCController.eRejectGCCommand reject = CanDoIdleOperation(0, 0);
            if (reject != GCController.eRejectGCCommand.NoRejection)
                return RAFailureMsg(localizedRejects.Display(reject));

            bool bSuccess = false;
            GCAccessor<string, object> accessor = new GCAccessor<string, object>(m_gc.AlsPrepTray, m_gc, OnAccessorException);
            // The ALS command code "RA" is sent through AlsPrepTray; only a false bSuccess is
            // turned into the send-failed refusal.
            accessor.AccessGC("RA", "AlsPrepTray", out bSuccess);
            if (!bSuccess)
                return RAFailureMsg(i18N.CTL_SendCommandFailed);

            return string.Empty;
        }

        #region GC Control
        // The checks in this region determine whether a command for a non-progress event can be issued.
        private GCController.eRejectGCCommand CanDoIdleOperation(int FWMajor=0, int FWMinor=0)
        {
            // Returns the first rejection found, in this order: unknown config, old firmware,
            // uninitialized driver, not connected, busy, sequence running, ownership. These
            // defaults remain when m_status is null and, not being Idle, lead to GCBusy.
            ALSStatusRunState alsState = ALSStatusRunState.ALSObjNotCreated;
            RunStateEnum gcState = RunStateEnum.Unknown;

            // Both run states are copied under m_objLock so they come from one status snapshot;
            // the later checks use these copies, not m_status.
            lock (m_objLock) {
                if (m_status != null) {
                    alsState = m_status.ALS.RunState;
                    gcState = m_status.RunState;
                }
            }

            if( m_configLive == null || m_configLive.Fixed == null )
                return eRejectGCCommand.UnknownConfig;

            // Example: CanDoIdleOperation(2, 2) refuses with FWTooOld when IsFwAtLeastRev finds
            // the GC application revision below major 2, minor 2.
            if (!GasChromatograph.IsFwAtLeastRev(m_configLive.Fixed.FWRevision.GCApplication, FWMajor, FWMinor))
                return eRejectGCCommand.FWTooOld;

            if (m_stateDriverContained == null)
                return eRejectGCCommand.DriverNotInitialized;

            if(m_stateDriverContained.RunState == RunState.InjUnknown)
                return eRejectGCCommand.NotConnected;

            // All three must be idle: the driver in InjIdle, the GC in Idle and the ALS in
            // Idle (as TestRequestOK tests them). Anything else counts as busy, so GCBusy is
            // reported in preference to SequenceRunning.
            if(m_stateDriverContained.RunState != RunState.InjIdle ||
               gcState  != RunStateEnum.Idle                       ||
               alsState != ALSStatusRunState.Idle                    )
                return eRejectGCCommand.GCBusy;

            // Checked after the busy test, so a caller that accepts SequenceRunning knows every
            // idle check before it has passed.
            if (m_bInASequence)
                return eRejectGCCommand.SequenceRunning;

            // RequestGCOwnership runs only after all other checks pass. Even when it returns true,
            // m_bHasGCOwnership must also be set for the operation to go ahead.
            if (!RequestGCOwnership() || !m_bHasGCOwnership)
                return eRejectGCCommand.CantOwnGC;

            return eRejectGCCommand.NoRejection;
        }

        /// <summary>
        /// Returns DetectorNotReady unless the detector at index location is in an accepted state
        /// with every zone ready. In DoNpdBeadAdjust this runs only after CanDoIdleOperation found
        /// an Idle GC state, which it can read only from a non-null m_status.
        /// </summary>
        private GCController.eRejectGCCommand CheckNPDState(int location)
        {
            StatusDetector statDetector;
            lock( m_objLock ) {
                statDetector = m_status.Detector[location];

                // Status lacking these Specified flags is treated as coming from firmware too old
                // to report them.
                if (!statDetector.DetectorStateSpecified || !statDetector.Signal1StateSpecified)
                    return GCController.eRejectGCCommand.FWTooOld;

                // && binds tighter than ||, so the four state comparisons form one test (the state
                // must be one of the four), and any single failed condition after it rejects.
                // Example: Thermal.Actual 150 is rejected while 150.5 passes; Fuel_Actual must be
                // at least 0.5 and Utility_Actual at least 10.
                if (statDetector.DetectorState != DetectorStateType.Operative      &&
                    statDetector.DetectorState != DetectorStateType.BeadReady      &&
                    statDetector.DetectorState != DetectorStateType.NotReady_ReIgnt &&
                    statDetector.DetectorState != DetectorStateType.NotReady_NoHeat ||
                    statDetector.Signal1State != DetectorSignalStatusEnum.Operational ||
                    statDetector.Thermal.State != ThermalZoneState.STGeready   ||
                    Convert.ToDouble(statDetector.Thermal.Actual) <= 150       ||
                    statDetector.EPC.Fuel != PneumaticState.ReadyForGas        ||
                    statDetector.EPC.Utility != PneumaticState.ReadyForGas     ||
                    Convert.ToDouble(statDetector.EPC.Fuel_Actual) < 0.5       ||
                    Convert.ToDouble(statDetector.EPC.Utility_Actual) < 10        )
                    return eRejectGCCommand.DetectorNotReady;
            }

            return GCController.eRejectGCCommand.NoRejection;
        }
        #endregion GC Control

        /// <summary>
        /// Resumes after a recoverable pause. A paused sandwich injection is reprocessed from
        /// m_runInfo; otherwise the GC is prepared again, the driver moves to Armed and the
        /// StartRequest trigger is re-evaluated with the stored request.
        /// </summary>
        internal void RetryAlsRun()
        {
            // Cleared first, so both retry paths run with the recoverable-error pause lifted.
            m_recoverableErrorPaused = false;

            if (m_PausedOnSandwich && m_runInfo != null && m_runInfo.Sandwich != null) {
                // The sandwich pause flag is cleared before ReprocessSandwichInjection runs, so
                // that call starts with it false.
                m_PausedOnSandwich = false;
                ReprocessSandwichInjection(m_runInfo.Sandwich);
            } else {
                PrepareGC();
                // The transition to Armed comes before the StartRequest trigger is evaluated, so
                // the trigger is handled from the Armed state.
                MakeStateTransition(RunState.Armed);
                EvaluateStateChangeTrigger(StateChangeTrigger.StartRequest, m_runInfo.RequestForGC);
            }
        }

        /// <summary>
        /// Sends Prep Run without the full idle checks of CanDoIdleOperation. It refuses only an
        /// uninitialized driver, an unknown or not-yet-idle state, or missing ownership, and
        /// returns string.Empty once PrepareGC succeeds.
        /// </summary>
        private string PrepRunHWItem()
        {
            using (new ScopeTracer(tracer, "PrepRunHWItem()")) {
                if (m_gc == null) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "PrepRunHWItem() called when m_gc is null.");
                    return "The 7890 GC driver is in an uninitialized state.";
                }

                RunState eCurState = RunState.InjUnknown;
                bool bCurStateFound = false;
                string logText = string.Empty, msgText = string.Empty;
                // Only the state is read under the lock; logging waits until the lock is released,
                // using the texts saved here.
                lock (m_objLock) {
                    if (m_stateDriverContained == null) {
                        logText = "PrepRunHWItem() found that m_stateDriverContained was null!";
                        msgText = "The 7890 GC driver had an internal error; it could not determine its run state.";
                    } else {
                        bCurStateFound = true;
                        eCurState = m_stateDriverContained.RunState;
                    }
                }
                if (!bCurStateFound) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, logText);
                    return msgText;
                }
                if (eCurState == RunState.InjUnknown) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "PrepRunDriverItem() called when GC not connected.");
                    return "Cannot issue Prep Run; the GC is offline.";
                }

                // InjIdleWait is refused separately because the GC has connected but not yet gone
                // idle.
                if (eCurState == RunState.InjIdleWait) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "PrepRunDriverItem() called when GC state is InjIdleWait");
                    return "Cannot issue Prep Run; the GC has not become idle since it connected.";
                }

                // A false return is only traced, whereas a request that still leaves
                // m_bHasGCOwnership false goes to the event log.
                bool bObtained = RequestGCOwnership();
                if(!bObtained) {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "PrepRunHWItem(): RequestGCOwnership() returned false.");
                    return "An error occurred when trying to acquire GC ownership.";
                }
                if (!m_bHasGCOwnership) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "PrepRunHWItem() cannot proceed; cannot obtain ownership of the GC.");
                    return "Cannot issue Prep Run; ownership of the GC was not granted.";
                }

                bool bDidPrep = PrepareGC();
                if(!bDidPrep) {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "PrepRunHWItem(): PrepareGC() returned false.");
                    return "A failure was reported when the Prep Run command was sent.";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Fills srss with a turret or tray location, and ssThisSample with the vial name and
        /// barcode settings, for one injection source. Invalid input clears ssThisSample and
        /// throws; out-of-range numbers throw RCControlException asking to log and abort the
        /// sequence.
        /// </summary>
        private void FillInjectionInformation(int nLocation, IRCInjectionType injType, SampleSpecification ssThisSample, StartRequestSampleSource srss, int nTurretMaxSamples, int nTrayMaxSamples)
        {
            using (new ScopeTracer(tracer, "FillInjectionInformation()")) {
                // Each null argument is reported as a programming error before the
                // ArgumentNullException is thrown.
                if (injType == null) {
                    ReportProgrammingError("FillInjectionInformation called with null injType");
                    throw new ArgumentNullException("injType");
                }
                if (ssThisSample == null) {
                    ReportProgrammingError("FillInjectionInformation called with null ssThisSample");
                    throw new ArgumentNullException("ssThisSample");
                }
                if (srss == null) {
                    ReportProgrammingError("FillInjectionInformation called with null srss");
                    throw new ArgumentNullException("srss");
                }
                // A null or empty vial means a blank run: turret location 0 and no barcode,
                // returned before SampleID is examined.
                if (String.IsNullOrEmpty(injType.InjectionVial)) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: Blank run specified for this source.");
                    srss.ItemElementName = ItemChoiceType2.TurretLocation;
                    srss.Item = 0;
                    ssThisSample.Vial = String.Empty;
                    ssThisSample.UseBarcode = false;
                    return;
                }

                // A SampleID turns on barcode checking. InjectOnMismatch is set only for the
                // exact, case-sensitive text "Inject"; any other value leaves it false.
                if (injType.SampleID == null) {
                    ssThisSample.UseBarcode = false;
                    ssThisSample.ExpectedBarcode = null;
                    ssThisSample.InjectOnMismatch = false;
                } else {
                    ssThisSample.UseBarcode = true;
                    ssThisSample.ExpectedBarcode = injType.SampleID;
                    if (injType.OnSampleIDMismatch != null && injType.OnSampleIDMismatch == "Inject")
                        ssThisSample.InjectOnMismatch = true;
                    else
                        ssThisSample.InjectOnMismatch = false;
                }

                // Tn form: "T3" gives turret location 3 and vial "T3". Lowercase "t3" does not
                // match and falls through to the integer parse, where it fails.
                Regex Tnn = new Regex(@"^T(\d+)$");
                Match match = Tnn.Match(injType.InjectionVial);
                int theInt;
                if (match.Success) {
                    // requested vial is a Tn vial
                    bool success = Int32.TryParse(match.Groups[1].Value, out theInt);
                    if (!success) {
                        // Clearing on each failure keeps the barcode settings written above from
                        // surviving in ssThisSample.
                        ssThisSample.Clear();
                        string msgNoParse = String.Format("FillInjectionInformation: in Tn vial number, failed to parse {0} as an integer.", match.Groups[1].Value);
                        ReportProgrammingError(msgNoParse);
                        throw new ArgumentException(msgNoParse);
                    }
                    // T0 and numbers above nTurretMaxSamples abort the sequence; with
                    // nTurretMaxSamples 50, "T51" is refused.
                    if (theInt == 0 || theInt > nTurretMaxSamples) {
                        ssThisSample.Clear();
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: {0} turret vial specification is out of range", injType.InjectionVial);
                        string msgExcept = String.Format(i18N.NoRunTurretLocNbrOutOfRange, injType.InjectionVial);
                        throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence, msgExcept);
                    }
                    srss.ItemElementName = ItemChoiceType2.TurretLocation;
                    srss.Item = theInt;
                    ssThisSample.Vial = injType.InjectionVial;
                    return;
                }

                // does not match Tn, check for older forms.
                bool intSuccess = Int32.TryParse(injType.InjectionVial, out theInt);
                if (!intSuccess) {
                    ssThisSample.Clear();
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: Vial \"{0}\" cannot be parsed as an integer", injType.InjectionVial);
                    throw new ArgumentException(String.Format("In FillInjectionInformation, the vial number for nLocation {0} in this injection is \"{1}\", which is not an integer", nLocation, injType.InjectionVial));
                }
                // Example: with nTurretMaxSamples 50, -7 becomes turret location 7 and vial "T7",
                // while -51 matches no range and ends in the out-of-range exception.
                if (theInt < 0 && theInt >= -nTurretMaxSamples) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "A turret location is indicated because the vial number is negative ({0})", theInt);
                    srss.ItemElementName = ItemChoiceType2.TurretLocation;
                    srss.Item = -theInt;
                    ssThisSample.Vial = String.Format("T{0}", -theInt);
                    return;
                }
                // The 100-range is front-only: 103 becomes turret 3 ("T3") when nLocation is 0,
                // and any other nLocation throws ArgumentException. With a 150-vial tray, 103 is
                // still read as turret, never tray.
                if (theInt >= 101 && theInt <= 100 + nTurretMaxSamples) {
                    if (nLocation != 0) {
                        ssThisSample.Clear();
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: Vial {0} is valid only for {1}", theInt, "GC_Front");
                        throw new ArgumentException(String.Format("In FillInjectionInformation, vial number {0} is valid only for {1} source", theInt, "GC_Front"));
                    }
                    srss.ItemElementName = ItemChoiceType2.TurretLocation;
                    srss.Item = theInt - 100;
                    ssThisSample.Vial = String.Format("T{0}", theInt - 100);
                    return;
                }
                // The 200-range is back-only: 205 becomes turret 5 ("T5") when nLocation is 1, and
                // any other nLocation throws ArgumentException.
                if (theInt >= 201 && theInt <= 200 + nTurretMaxSamples) {
                    if (nLocation != 1) {
                        ssThisSample.Clear();
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: Vial {0} is valid only for {1}", theInt, "GC_Back");
                        throw new ArgumentException(String.Format("In FillInjectionInformation, vial number {0} is valid only for {1} source", theInt, "GC_Back"));
                    }

                    srss.ItemElementName = ItemChoiceType2.TurretLocation;
                    srss.Item = theInt - 200;
                    ssThisSample.Vial = String.Format("T{0}", theInt - 200);
                    return;
                }
                // Tray vials from 1 to nTrayMaxSamples keep their number as the vial text, so 42
                // gives tray location 42 and vial "42".
                if (theInt >= 1 && theInt <= nTrayMaxSamples) {
                    srss.ItemElementName = ItemChoiceType2.TrayLocation;
                    srss.Item = theInt;
                    ssThisSample.Vial = String.Format("{0}", theInt);
                    return;
                }

                // Reached for 0 and for any number outside every range; the message reports the
                // value and the tray size.
                ssThisSample.Clear();
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformation: Vial number {0} for nLocation {1} is invalid", theInt, nLocation);
                string msgOutOfRange = String.Format(i18N.NoRunTrayLocNbrOutOfRange, theInt, nTrayMaxSamples);
                throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence, msgOutOfRange);
            }
        }
    }
}

using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

//WCFInterfaces
using Agilent.Analytical.WS7890.Client;

//RapidControl
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.Analytical.Als.SamplingDiagram;

//7890GCDrv
namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController :
        // RapidControl
        IRCResourcesProvider,
        IRCControlRun,
        IRCControlBasicRunStatesEvents,
        IRCControlChromTraces,
        IRCControlDeviceControl,
        IRCControlDeviceStatus,
        IRCControlGetConfig,
        IRCControlHardwareItem,
        IRCControlMonitorTrace,
        IRCControlMethodUpload,
        IRCControlReadSampleIdentifier,
        IRCControlPreSequencePhase,
        IRCControlPostSequencePhase,
        IRCControlExtendRun,
        IDisposable,
        IRCDriverDataEventsIF,
        IRCControlAutosampler,
        IRCControlFullSequenceResources,
        IRCSilentAutoConfig,
        IRCControlAnalyticalResults,
        IRCControlInjectionInfo,
        IRCControlBasicStates,
        IRCControlBasicStateInfoEvents,
        #region Pretreatment support
        IRCControlPretreatUpload,
        #endregion
        IRCControlDeviceActivityState,
        IRCControlIFRecoverableErrors,
        IRCControlIFExtendedLogInformation
        #region EzSampleprep support
        ,
        Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler,
        Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback
        #endregion
    {
        #region IRCControlBasicRunStates
        public virtual EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            // Assume readiness, but prove otherwise
            Boolean bReady = true;

            // Returning false from any of these...
            Boolean bInterface = true;
            Boolean bGCReadiness = true;
            Boolean bGCRunState = true;
            Boolean bALSStatusPresent = true;
            Boolean bMSSWorkingState = true;
            Boolean bMSSThermalReadiness = true;
            Boolean bALSReadinesss = true;
            Boolean bDriverRunStatePresent = true;
            Boolean bDriverRunStateReady = true;

            // Log a nice trace...
            using (new ScopeTracer(tracer, "IsDeviceReadyForInjection()"))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                                "IRCControlBasicRunStates.IsDeviceReadyForInjection");

                // Checked before taking m_objLock: with no GC connection, no config or no
                // connection there is nothing to evaluate, so the result is NotReady and logged as
                // a programming error rather than as an ordinary not-ready state.
                if (!IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig | ValidityTest.GCConnected))
                {
                    ReportProgrammingError("IsDeviceReadyForInjection() returning NotReady because the driver is in an invalid state.");
                    return EDeviceReadyForInjection.NotReady;
                }

                // Every test below reads m_status and m_stateDriverContained under m_objLock, so
                // the whole verdict comes from one consistent snapshot; the tracing after the lock
                // only uses the local flags.
                lock (m_objLock)
                {
                    // Each test is guarded by bReady, so only the first failing test clears its
                    // own flag. The else-if chain after the lock relies on that to log exactly one
                    // reason. When m_status is null this guard also keeps the later tests from
                    // dereferencing it.
                    if (bReady && m_status == null)
                    {
                        bInterface = false;
                        bReady = false;
                    }
                    // Besides Ready, Error counts as acceptable GC readiness here; an instrument
                    // reporting an error can still take an injection.
                    if (bReady && m_status.Readiness != Readiness.Ready && m_status.Readiness != Readiness.Error)
                    {
                        bGCReadiness = false;
                        bReady = false;
                    }
                    // Preparing is accepted alongside Idle, which lets a GC that is already in its
                    // pre-run phase be reported ready.
                    if (bReady && m_status.RunState != RunStateEnum.Idle && m_status.RunState != RunStateEnum.Preparing)
                    {
                        bGCRunState = false;
                        bReady = false;
                    }
                    // The ALS run-state test further down dereferences m_status.ALS without a null
                    // check, so this test has to stay ahead of it.
                    if (bReady && m_status.ALS == null)
                    {
                        bALSStatusPresent = false;
                        bReady = false;
                    }
                    // The MSS tests apply only when a mini sample station is reported present;
                    // without one these flags stay true and have no effect.
                    if (m_status != null && m_status.MSS != null && m_status.MSS.MiniSampleStationPresent)
                    {
                        if (bReady && m_status.MSS.WorkingState != MSSRunStateEnum.Idle && m_status.MSS.WorkingState != MSSRunStateEnum.WaitingForDesorb)
                        {
                            bMSSWorkingState = false;
                            bReady = false;
                        }
                        // Thermal zones and carrier gas are only checked when the MSS is Idle. In
                        // WaitingForDesorb the station passes without them.
                        if (bReady && m_status.MSS.WorkingState == MSSRunStateEnum.Idle)
                        {
                            if (m_status.MSS.TubeThermalState != ThermalZoneState.ControlReady
                             || m_status.MSS.ValveBoxThermalState != ThermalZoneState.ControlReady
                             || m_status.MSS.XferLineThermalState != ThermalZoneState.ControlReady)
                            {
                                bMSSThermalReadiness = false;
                                bReady = false;
                            }
                            // The carrier-gas requirement applies only to the ENHANCED_ONESTAGE_TD
                            // model. When there is no live config or no MSS in it, the check is
                            // skipped rather than failed.
                            if (m_configLive != null && m_configLive.Fixed.MSS != null)
                            {
                                if (m_configLive.Fixed.MSS.Model.Equals(GCModel.MINISampleStation.ENHANCED_ONESTAGE_TD))   
                                {
                                    if (m_status.MSS.CarrierGasPneuState != PneumaticState.Ready)
                                    {
                                        // A carrier-gas failure reuses the thermal-readiness flag,
                                        // so the trace for it is the same as for a thermal zone
                                        // that is not ready.
                                        bMSSThermalReadiness = false;
                                        bReady = false;
                                    }
                                }
                            }
                        }
                    }

                    //recoverable errors while autosampler is running
                    if (bReady && m_status.ALS.RunState != ALSStatusRunState.Standby && m_status.ALS.RunState != ALSStatusRunState.SetPost)
                    {
                        //Exception: the ALS RunState is Aborting because of a recoverable error AND the driver is in a good state to continue
                        //This is possible even if the GC is not in a good state.
                        if ((m_lstPendingErrors.Count == 0) || (m_status.ALS.RunState != ALSStatusRunState.Aborting))
                        {
                            // Aborting is tolerated only while pending recoverable errors exist.
                            // With an empty m_lstPendingErrors, or with any other non-Standby,
                            // non-SetPost state, the ALS counts as not ready.
                            bALSReadinesss = false;
                            bReady = false;
                        }
                    }
                    //driver status normal case
                    if (bReady && m_stateDriverContained == null)
                    {
                        bDriverRunStatePresent = false;
                        bReady = false;
                    }
                    if (bReady)
                    {
                        // The driver's own run state has the last say. States that wait for the
                        // next injection are ready only when a pause, skip, abort or
                        // recoverable-error pause is pending. Busy states are never ready.
                        // Anything else is treated as idle or as prepared for a blank run.
                        switch (m_stateDriverContained.RunState)
                        {
                            //normal, driver is waiting for an inject event from the control software through IDASPostControl
                            case RunState.NextInjWaiting:
                            case RunState.OLInjWait:
                                //driver is in a normal state to be prepared for the next injection for a multirun method
                            case RunState.OLInitInjPos:
                                //driver is pre-configured to skip or pause the next run
                                if (!m_recoverableErrorPaused && !m_skipNextRun && !m_abortSequenceOnNextRun && !m_pauseNextRun)
                                {
                                    // With no pending pause, skip or abort, a driver that is
                                    // waiting for its next injection is in the middle of a
                                    // multirun, so a new injection request is refused.
                                    bDriverRunStateReady = false;
                                    bReady = false;
                                }
                                break;

                            //cases in which the driver is busy with the run should not happen
                            //the use case is...  driver recovery after a Stop request while the run is in progress required a Reset
                            //a Reset should report driver NotReady
                            case RunState.InjUnknown:
                            // These states mean a run or its preparation is still in progress, for
                            // example after a Stop that needed a Reset. They always report
                            // NotReady.
                            case RunState.InjIdleWait:
                            case RunState.PrepWaitBlank:
                            case RunState.PrepWaitValve:
                            case RunState.Moving:
                            case RunState.PrepSamp:                      //old 6890 WaitRunPrep
                            case RunState.WaitCont:                      //old 6890 invSequenced
                            case RunState.PreInject:
                            case RunState.Running:                       //Method running, so unprepared essentially
                            case RunState.PretreatWait:
                            case RunState.PretreatInit:
                            case RunState.PretreatInitOpCounterWait:
                            case RunState.PretreatInitBusyWait:
                            case RunState.PretreatInitFail:
                            case RunState.PretreatDone:
                            case RunState.PretreatDoneOpCounterWait:
                            case RunState.PretreatDoneBusyWait:
                            case RunState.PretreatDoneFail:
                            case RunState.PretreatOverlapWait:
                            case RunState.PretreatOverlapInjWait:
                            case RunState.MSSPrepSamp:
                            case RunState.MSSPrepWait:
                            case RunState.OLMSSDesorbWait:
                            case RunState.OLMSSPrepSamp:
                                bDriverRunStateReady = false;
                                bReady = false;
                                break;

                            //driver is idle or prepared for a blank run
                            default:
                                break;
                        }
                    }
                }

                // Are we able to read status...
                if (!bInterface)
                {
                    ReportProgrammingError("IsDeviceReadyForInjection() returning NotReady because m_status is null");
                }

                // Is GC reporting "ready"...
                else if (!bGCReadiness)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning NotReady because GC is not ready.");
                }

                // ALS must be present
                else if (!bALSStatusPresent)
                {
                    ReportProgrammingError("IsDeviceReadyForInjection() returning NotReady because m_status.ALS is null");
                }

                // ALS is waiting...
                else if (!bALSReadinesss)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning NotReady because the ALS is not waiting");
                }

                // But not busy with a run...
                else if (!bGCRunState)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning NotReady because GC is not idle or in the pre-run state.");
                }

                else if (!bMSSWorkingState)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning NotReady because MSS is not back to idle or WaitingForDesorb state.");
                }
                else if (!bMSSThermalReadiness)
                {
                    // This branch is also reached when the MSS carrier gas is not ready, since
                    // that case shares the thermal flag.
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning NotReady because MSS is ready.");
                }

                // Verify that the driver isn't in the middle of a run. but also accept a driver that is
                // waiting for preparation of a blank run
                else if (!bDriverRunStatePresent)
                {
                    ReportProgrammingError("IsDeviceReadyForInjection() returning NotReady because m_stateDriverContained is null");
                }
                else if (!bDriverRunStateReady)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                        "IsDeviceReadyForInjection() returning NotReady because the driver is not idle or preparing for a blank run.");
                }
                else
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "IsDeviceReadyForInjection() returning Readiness = {0}.", bReady);
                }
            }

            // bReady is the only input to the result. The flags above exist only to choose the
            // trace message.
            if (!bReady)
                return EDeviceReadyForInjection.NotReady;
            else
                return EDeviceReadyForInjection.Ready;
        }

        public bool IsDeviceRunComplete()
        {
            bool bRtnIsRunDone = false;
            RunStateContainer tmpStateContainer;

            using (new ScopeTracer(tracer, "IsDeviceRunComplete"))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                                "IRCControlBasicRunStates.IsDeviceRunComplete");

                bRtnIsRunDone = false;
                // Starting value used when m_stateDriverContained is null: InjIdleWait falls into
                // the not-complete group, so a missing driver state never reports a finished run.
                RunState rsRuncode = RunState.InjIdleWait;
                lock (m_objLock)
                {
                    tmpStateContainer = m_stateDriverContained;
                    if (tmpStateContainer != null)
                    {
                        // This reads the field again rather than tmpStateContainer. Both are read
                        // inside the same lock, so they refer to the same object.
                        rsRuncode = m_stateDriverContained.RunState;
                    }
                }
                if (tmpStateContainer == null)
                {
                    ReportProgrammingError("IsDeviceRunComplete ERROR: m_stateDriverContained is null");
                }

                switch (rsRuncode)
                {
                    // InjUnknown and InjIdle mean the driver has no run in progress, so the run
                    // counts as complete without asking the GC.
                    case RunState.InjUnknown:
                    case RunState.InjIdle:
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "IsDeviceRunComplete returning true because driver state is {0}", rsRuncode);
                        bRtnIsRunDone = true;
                        break;

                    case RunState.InjIdleWait:
                    case RunState.Preparing:          //blank run prepared
                    case RunState.Armed:
                    case RunState.PrepWaitBlank:      //old 6890 waitRunPrepBlank
                    case RunState.PrepWaitValve:      //old 6890 waitRunPrepValveDelay
                    case RunState.Moving:             //old 6890 waitRunPrepStep
                    case RunState.PrepSamp:           //old 6890 waitRunPrep
                    case RunState.WaitCont:           //old 6890 invSequenced
                    case RunState.PreInject:          //Was using Sequenced, but is now an equal to PrepDetected.
                    case RunState.Running:            //Method running, so unprepared essentially
                    case RunState.MSSPrepSamp:
                    case RunState.MSSPrepWait:
                    case RunState.PretreatWait:
                    case RunState.PretreatInit:
                    case RunState.PretreatInitOpCounterWait:
                    case RunState.PretreatInitBusyWait:
                    case RunState.PretreatInitFail:
                    case RunState.PretreatDone:
                    case RunState.PretreatDoneOpCounterWait:
                    case RunState.PretreatDoneBusyWait:
                    case RunState.PretreatDoneFail:
                    case RunState.PretreatOverlapWait:
                    case RunState.PretreatOverlapInjWait:

                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "IsDeviceRunComplete returning false because driver state is {0}", rsRuncode);
                        bRtnIsRunDone = false;
                        break;

                    //next
                    case RunState.NextInjWaiting:	//normal injection through this state waiting from IDASCall
                    case RunState.OLInjWait:		//maybe only for online case
                    case RunState.OLInitInjPos:     //driver state goes directly from run complete to ready to acccept a command (legacy behavior)
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "IsDeviceRunComplete checking GC state because driver state is {0}", rsRuncode);
                        // Defaults to 0 when m_status is null. The result is then complete only if
                        // 0 happens to equal Idle or Preparing in RunStateEnum.
                        RunStateEnum rsKnownGCState = 0;
                        lock (m_objLock)
                        {
                            if (m_status != null)
                                rsKnownGCState = m_status.RunState;
                        }
                        if (rsKnownGCState == RunStateEnum.Idle || rsKnownGCState == RunStateEnum.Preparing)
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                              "IsDeviceRunComplete returning true because GC state is {0}", rsKnownGCState);
                            bRtnIsRunDone = true;
                        }
                        else
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                              "IsDeviceRunComplete returning false because GC state is {0}", rsKnownGCState);
                            bRtnIsRunDone = false;
                        }
                        break;

                    //no next, driver is now in a state where the standard end run behavior is needed
                    case RunState.OLPrepSamp:		//old 6890 waitRunPrep
                    case RunState.OLMSSDesorbWait:	//maybe only for online case
                    case RunState.OLMSSPrepSamp:	//maybe only for online case
                    case RunState.OLMSSWaitCont: //maybe only for online case
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "IsDeviceRunComplete checking GC state because driver state is {0}", rsRuncode);
                        RunStateEnum rsKnownGCState2 = 0;
                        lock (m_objLock)
                        {
                            if (m_status != null)
                                rsKnownGCState2 = m_status.RunState;
                        }
                        if (rsKnownGCState2 == RunStateEnum.Idle || rsKnownGCState2 == RunStateEnum.Preparing)
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                              "IsDeviceRunComplete returning true because GC state is {0}", rsKnownGCState2);
                            bRtnIsRunDone = true;
                        }
                        else
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                              "IsDeviceRunComplete returning false because GC state is {0}", rsKnownGCState2);
                            bRtnIsRunDone = false;
                        }
                        break;

                    //Enumeration cases that should never happen
                    default:
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                            "IsDeviceRunComplete() found unidentified run state ({0})", rsRuncode);
                        //unknown, extra enumerations not expected from GC controller
                        bRtnIsRunDone = true;
                        break;
                }
            }

            return bRtnIsRunDone;
        }

        /// <summary>
        /// Intentionally empty apart from tracing; the run start is followed through the driver's
        /// own state, not through this call.
        /// </summary>
        public void RunHasBeenTriggered()
        {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                            "IRCControlBasicRunStates.RunHasBeenTriggered (has no effect)");
        }

        public void SystemIsReadyForRun()
        {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                            "IRCControlBasicRunStates.SystemIsReadyForRun (has no effect)");
        }

        #endregion

        #region IRCControlBasicRunStatesEvents

        public event ConnectionStateEventHandler SetDeviceConnectionState
        {
            // Delegate.Combine and Delegate.Remove return new delegates without locking, so
            // concurrent add and remove calls on one event can drop a subscriber. Removing a
            // handler that was never added leaves the list unchanged.
            add { m_evtConnectionState = (ConnectionStateEventHandler)Delegate.Combine(m_evtConnectionState, value); }
            remove { m_evtConnectionState = (ConnectionStateEventHandler)Delegate.Remove(m_evtConnectionState, value); }
        }

        public event ErrorStateEventHandler SetDeviceErrorState
        {
            add { m_evtErrorState = (ErrorStateEventHandler)Delegate.Combine(m_evtErrorState, value); }
            remove { m_evtErrorState = (ErrorStateEventHandler)Delegate.Remove(m_evtErrorState, value); }
        }

        public event ReadyStateEventHandler SetDeviceReadyState
        {
            add { m_evtReadyState = (ReadyStateEventHandler)Delegate.Combine(m_evtReadyState, value); }
            remove { m_evtReadyState = (ReadyStateEventHandler)Delegate.Remove(m_evtReadyState, value); }
        }

        public event RunStateEventHandler SetDeviceRunState
        {
            add { m_evtRunState = (RunStateEventHandler)Delegate.Combine(m_evtRunState, value); }
            remove { m_evtRunState = (RunStateEventHandler)Delegate.Remove(m_evtRunState, value); }
        }
        #endregion

        #region IRCControlDeviceStatus

        public void GetDeviceStatus(out string xmlStatus)
        {
            using (new ScopeTracer(tracer, "GetDeviceStatus()"))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                                "IRCControlDeviceStatus.GetDeviceStatus");

                // Ouch... Responding to inappropriately timed GetDeviceStatus() calls
                // is quite expensive.  Might be semi-common as controllers attempt to reconnect 
                // us when we drop off the mothership... requires discussion with the customer...
                String strState = string.Empty;
                // Only a non-null GC is required here, unlike the readiness check. A disconnected
                // driver still returns a status object that says so.
                if (!IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "GetDeviceStatus() returning false because of invalid state");
                    // An invalid state returns an empty string, not XML, so callers must handle an
                    // empty xmlStatus.
                    xmlStatus = strState;
                    return;
                }

                // Call the interface status and wrap it into the
                // StatusEx combination object.
                StatusEx st = new StatusEx();
                RunState driverRunState = RunState.InjIdle;
                lock (m_objLock)
                {
                    switch (m_eConnectionState)
                    {
                        case EDeviceConnectionStates.Online:
                            st.connectionState = Agilent.Analytical.WS7890.Client.ConnectionState.Connected;
                            // The live m_status object is shared, not copied, so the FailureCode
                            // written below changes the driver's own status object as well.
                            st.status = m_status; //Status via Interface, directly...
                            break;

                        case EDeviceConnectionStates.Offline:
                            st.connectionState = Agilent.Analytical.WS7890.Client.ConnectionState.Disconnected;
                            // Disconnected, Unavailable and unknown connection states send no
                            // status body; only connected and error states carry m_status.
                            st.status = null;
                            break;

                        case EDeviceConnectionStates.DeviceUnavailable:
                            st.connectionState = Agilent.Analytical.WS7890.Client.ConnectionState.Unavailable;
                            st.status = null;
                            break;

                        case EDeviceConnectionStates.DeviceError:
                            st.connectionState = Agilent.Analytical.WS7890.Client.ConnectionState.Error;
                            st.status = m_status;
                            break;

                        default:
                            st.connectionState = Agilent.Analytical.WS7890.Client.ConnectionState.Disconnected;
                            st.status = null;
                            break;
                    }

                    // The driver run state is captured under the same lock as the status, so the
                    // FailureCode below matches the snapshot taken here.
                    if (m_stateDriverContained != null)
                    {
                        // We also need to send the run state that the ControlSoft uses for its own decisions
                        driverRunState = m_stateDriverContained.RunState;
                    }
                }

                // Fill in failure code, which is supposed to be something that the
                // control soft can understand and can figure out how to react to.
                if (st.status != null)
                {
                    // We also need to send the run state that the ControlSoft uses for its own decisions            
                    st.status.FailureCode = (Int32)driverRunState;
                }

                else
                {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "GetDeviceStatus() returning empty status because status not available");
                }

                // Fill in paused state, which reports back whether or not
                // we're in recoverable error pause state or not.
                st.errorInfo = new AlsErrorInfo();
                // Paused is reported only when the recoverable-error pause is set and an injection
                // has already been requested for the current ALS run. Either flag on its own
                // reports false.
                st.errorInfo.DriverIsPaused = m_recoverableErrorPaused && m_receivedPerformInjectionForCurrentAlsRun;

                // Fill in config, which is neccessary because we need to report
                // back InstrumentMethod attribute/property information, where previously
                // that information was never available.
                st.Config = m_method;

                // Wrap it in a struct
                EzspStatusExWrapper statusWrap = new EzspStatusExWrapper
                    (st, 
                     // Wrap in an eternary here, since these objects can sometimes be null, and we
                     // don't want that to have us send nulls to the ControlSoft, who doesn't like that.
                     m_EzspResourceManager == null ? String.Empty : m_EzspResourceManager.Serialize(),
                     m_EzspMethod == null ? String.Empty : m_EzspMethod.CurrentStep,
                     m_EzspMethod == null ? String.Empty : m_EzspMethod.CurrentLowLevelCommand,
                     m_EzspLastHeaterSetpoint,
                     m_EzspLastHeatedTraySetpoint,
                     m_EzspLastCooledTraySetpoint
                    );

                // Serialize Sepsa status to string
                strState = Utility.PutToXml(statusWrap);
                // The XML is built outside m_objLock. m_status may change while it is being
                // serialized, because st.status refers to the live object.
                xmlStatus = strState;

                // Also trace the sub-status, returned by interface, which is a property
                // of the classpak's status object.
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, string.Format("{0}: {1}", statusWrap.CurrentCommand, statusWrap.CurrentLowLevelCommand));

            }
        }
        #endregion
    }
}

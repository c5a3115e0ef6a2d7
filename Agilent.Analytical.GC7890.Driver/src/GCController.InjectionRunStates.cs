/*
 * Drives one injection through the GC as a state machine. PrepSamp sends Prepare once the injector
 * is positioned. WaitCont sends ContinueInjection when the GC reports Ready. PreInject waits for
 * PreRun or Run, starts run subscriptions, and may arm a one-shot timer for an overlapped next
 * injection. Running watches for the GC falling back to Idle or Error. Each Evaluate method takes
 * a trigger and optional extra info (a StatusChangeInfo for GCStatusChange) and either stays put
 * or calls MakeStateTransition, mostly falling back to InjIdle after AbortRunAtGC or a
 * Fire_LogError with AbortSequence. HandleGCEndRun resets per-run reporting state, and
 * getEMFsForDevice filters the cached EMF status response by device id.
 */
namespace Agilent.Analytical.GC7890.Driver {
    #region Includes

    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Threading;
    using Agilent.RapidControl.ResourceInterfaces;
    using Agilent.RapidControl.ControlInterfaces;
    using Agilent.RapidControl.SequenceInterfaces;
    using Agilent.RapidControl.AutoConfigControlInterfaces;
    using Agilent.RapidControl.Types;
    using Agilent.RapidControl.DriverStorageInterfaces;
    using Agilent.RapidControl.AnalyticalResults;
    using Agilent.Analytical.WS7890.Client;
    using Agilent.Analytical.AutomationEngine.SamplePrep;
    using Agilent.Analytical.JaldeZa;
    #endregion Includes

    /// <summary>
    /// This class implements all of the GC interfaces.
    /// </summary>
    public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider,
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
                                IEzspTrackedChangeEventHandler,
                                IEzspControllerCallback,
                                IRCDriverDataEventsIF,
                                IRCControlAutosampler,
                                IRCControlFullSequenceResources,
                                IRCSilentAutoConfig,
                                IRCControlAnalyticalResults,
                                IRCControlInjectionInfo,
                                IRCControlBasicStates, 
                                IRCControlBasicStateInfoEvents,
                                IRCControlPretreatUpload,
                                IRCControlIFBaseEvents,
                                IRCControlDeviceActivityState,
                                IRCControlIFRecoverableErrors,
                                IRCControlIFExtendedLogInformation {

        /// <summary>
        /// This function handles all the transitions and actions that can occur
        /// in the PrepSamp state.
        /// </summary>
        /// <param name="trigger">The source of the state machine trigger</param>
        /// <param name="objMoreInfo">Extra info that may be triggerdependent</param>
        private void EvaluatePrepSampState(StateChangeTrigger trigger, Object objMoreInfo) {
            using (ScopeTracer st = new ScopeTracer(tracer, "EvaluatePrepSampState({0})", trigger)) {
                switch (trigger) {
                    case StateChangeTrigger.EnterState:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering PrepSamp state");
                        break;
                    // A disconnect before Prepare has been sent returns straight to InjIdle,
                    // whereas WaitCont sends the same trigger to InjUnknown.
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.InjectorPositioned:
                        // Prepare is sent only after the injector reports it is positioned. If it
                        // fails, no transition is made: the state stays PrepSamp, and the abort is
                        // requested through the AbortSequence log event instead.
                        bool bPrepared = PrepareGC();
                        if (!bPrepared) {
                            ReportProgrammingError("InjectorPositioned in EvaluatePrepSampState: sending Prepare failed.");
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.GCPrepareFailed);
                        } else {
                            MakeStateTransition(RunState.WaitCont);
                        }
                        break;
                    // An ALS error and a run abort are handled alike. The GC is told to abort, and
                    // the state machine returns to InjIdle whatever the abort call returned.
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.RunAborted:
                        AbortRunAtGC(); // No point in checking for return value.
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    // These triggers are not expected while preparing. They are only traced as
                    // errors and leave the state at PrepSamp.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.InjectorFinished:
                    case StateChangeTrigger.StartRequest:
                    case StateChangeTrigger.WaitComplete:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepSampState() should not get trigger {0}", trigger);
                        break;
                    // Status changes carry no meaning before Prepare is sent; reacting to GC
                    // readiness starts only in WaitCont.
                    case StateChangeTrigger.GCStatusChange:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepSampState() doing nothing with trigger {0}", trigger);
                        break;
                    case StateChangeTrigger.ExitState:
                        break;
                    // An unknown trigger is traced but does not abort, so the state stays
                    // PrepSamp.
                    default:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepSampState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// This function handles all the transitions and actions that can occur
        /// in the WaitCont state.
        /// </summary>
        /// <param name="trigger">The source of the state machine trigger</param>
        /// <param name="objMoreInfo">Extra info that may be triggerdependent</param>
        private void EvaluateWaitContState(StateChangeTrigger trigger, Object objMoreInfo) {
            using (ScopeTracer st = new ScopeTracer(tracer, "EvaluateWaitContState({0})", trigger)) {
                switch (trigger) {
                    case StateChangeTrigger.EnterState:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering WaitCont state");
                        break;
                    // After Prepare the disconnect target is InjUnknown rather than InjIdle, so a
                    // later reconnect starts from that state instead of assuming the GC is idle.
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        MakeStateTransition(RunState.InjUnknown);
                        break;
                    case StateChangeTrigger.GCStatusChange:
                        try {
                            // objMoreInfo must be a StatusChangeInfo. If it is null or another
                            // type, the ArgumentException thrown below is caught at the end of
                            // this case, which aborts the run at the GC and returns to InjIdle.
                            StatusChangeInfo statChangeInfo = objMoreInfo as StatusChangeInfo;
                            if (null == statChangeInfo) {
                                throw new System.ArgumentException("EvaluateWaitContState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");
                            } else {
                                // Only the edge from a non-Idle state to Idle counts as the GC
                                // ending the run before ContinueInjection was sent. An
                                // Idle-to-Idle report is ignored, so repeated idle notifications
                                // do not abort twice.
                                if ((RunStateEnum.Idle == statChangeInfo.NewGCState) && (RunStateEnum.Idle != statChangeInfo.OldGCState)) {
                                    tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GCStatusChange in EvaluateWaitContState: state went from {0} to {1}, so run ended",
                                                    statChangeInfo.OldGCState, statChangeInfo.NewGCState);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.GCIdleAfterPrerun);
                                    MakeStateTransition(RunState.InjIdle);
                                } else if (Readiness.Ready == statChangeInfo.NewGCReadiness) {
                                    // GCAccessor wraps the web-service call ContinueInjection.
                                    // Exceptions are routed to OnAccessorException, and success
                                    // comes back through the out flag rather than as a thrown
                                    // error, so the failure branch below is the only error path.
                                    GCAccessor<ContinueInjectionRequest, Object> getStatusAccessor = new GCAccessor<ContinueInjectionRequest, Object>(m_gc.ContinueInjection, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                                    bool bContinueSucceeded;
                                    getStatusAccessor.AccessGC(null, "ContinueInjection", out bContinueSucceeded);
                                    // A failed ContinueInjection is logged with AbortSequence and
                                    // returns to InjIdle, without an explicit AbortRunAtGC call
                                    // here.
                                    if (!bContinueSucceeded) {
                                        ReportProgrammingError("GCStatusChange in EvaluateWaitContState: ContinueInjection failed.");
                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.GCStartFailed);
                                        MakeStateTransition(RunState.InjIdle);
                                    } else {
                                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sent ContinueInjection to GC");
                                        // Success moves to PreInject, which then waits for the GC
                                        // to report PreRun or Run.
                                        MakeStateTransition(RunState.PreInject);
                                    }
                                }
                            }
                        } catch (ArgumentException argEx) {
                            // The malformed-status path aborts at the GC before going to InjIdle,
                            // unlike PreInject and Running, which only trace this error.
                            tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, argEx.Message);
                            AbortRunAtGC(); // No point in checking for return value.
                            MakeStateTransition(RunState.InjIdle);
                        }
                        break;
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.RunAborted:
                        AbortRunAtGC(); // No point in checking for return value.
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    // These triggers are unexpected in WaitCont. They are only traced as errors,
                    // and the state stays WaitCont.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.InjectorFinished:
                    case StateChangeTrigger.WaitComplete:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateMovingState() should not get trigger {0}", trigger);
                        break;
                    // ExitState, DLSettings, InjectorPositioned and StartRequest are accepted
                    // silently in WaitCont, with no trace and no transition.
                    case StateChangeTrigger.ExitState:
                        break;
                    case StateChangeTrigger.DLSettings:
                        break;
                    case StateChangeTrigger.InjectorPositioned:
                        break;
                    case StateChangeTrigger.StartRequest:
                        break;
                    // An unknown trigger is traced only and does not abort the run.
                    default:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateWaitContState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// This function handles all the transitions and actions that can occur
        /// in the PreInject state.
        /// </summary>
        /// <param name="trigger">The source of the state machine trigger</param>
        /// <param name="objMoreInfo">Extra info that may be triggerdependent</param>
        private void EvaluatePreInjectState(StateChangeTrigger trigger, Object objMoreInfo) {
            using (ScopeTracer st = new ScopeTracer(tracer, "EvaluatePreInjectState({0})", trigger)) {
                switch (trigger) {
                    case StateChangeTrigger.EnterState:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering PreInject state");
                        break;
                    // A disconnect here calls HandleGCDisconnect but makes no transition, so the
                    // state stays PreInject.
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;
                    // A run abort, an ALS error and an MSS error all take the same path: abort at
                    // the GC, then go to InjIdle.
                    case StateChangeTrigger.RunAborted:
                        AbortRunAtGC();
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.MssError:
                        AbortRunAtGC();
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.GCStatusChange:
                        try {
                            // As in WaitCont, objMoreInfo must be a StatusChangeInfo. Here the
                            // resulting ArgumentException is only traced, with no abort and no
                            // transition.
                            StatusChangeInfo statChangeInfo = objMoreInfo as StatusChangeInfo;
                            if (null == statChangeInfo) {
                                throw new System.ArgumentException("EvaluatePreInjectState() with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
                            } else {
                                // PreRun or Run means the GC has taken the injection. Only then
                                // are pending errors cleared, run subscriptions started and the
                                // overlap decision made. Other status values, apart from a newly
                                // Idle GC, are ignored.
                                if ((RunStateEnum.PreRun == statChangeInfo.NewGCState) || (RunStateEnum.Run == statChangeInfo.NewGCState)) {
                                    // Clearing m_lstPendingErrors here keeps errors collected
                                    // before this run from being attributed to it.
                                    m_lstPendingErrors.Clear();
                                    try {
                                        // If the subscriptions cannot be started, the failure is
                                        // logged with AbortSequence. The break then leaves the
                                        // whole switch case, so no transition happens and the
                                        // state stays PreInject.
                                        StartRunSubscriptions();
                                    } catch (GCControllerException startSubscriptionEx) {
                                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, startSubscriptionEx.EnglishMessage);
                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, startSubscriptionEx.Message);
                                        break;
                                    }

                                    // These defaults apply on the paths that never read the method
                                    // supplement.
                                    MethodSupplement.OverlappedInjectionMode mode = MethodSupplement.OverlappedInjectionMode.noOverlap; // 7890A GC Initial setting
                                    double dwellTime = 0.0; // 7890A GC Initial setting
                                    // m_objLock is held while acquisition is marked and run info
                                    // is read. The breaks inside this block leave the switch, and
                                    // the lock statement still releases the monitor on the way
                                    // out.
                                    lock (m_objLock) {
                                        // Acquisition is flagged before any null checks, so every
                                        // fallback path to Running below also counts as acquiring.
                                        m_bInAcquisition = true;
                                        // Missing run info is reported as a programming error. The
                                        // state still moves to Running so the current run is
                                        // followed to its end.
                                        if (null == m_runInfo) {
                                            ReportProgrammingError("m_runInfo is null in PreInject state");
                                            MakeStateTransition(RunState.Running);
                                        } else {
                                            // With no queued request for the GC there is nothing
                                            // to overlap, so the run proceeds to Running without
                                            // arming the overlap timer.
                                            if (null == m_runInfo.NextRequestForGC) {
                                                tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                                                    "Going to Running state because m_runInfo.NextRequestForGC is null");
                                                MakeStateTransition(RunState.Running);
                                                break;
                                            }

                                            // Without a method or its supplement the overlap mode
                                            // cannot be read. As with the other guards here, this
                                            // is reported and the fallback is a plain Running
                                            // state.
                                            if (null == m_method) {
                                                ReportProgrammingError("EvaluatePreInjectState for transition to running: method is null!");
                                                MakeStateTransition(RunState.Running);
                                                break;
                                            }
                                            
                                            if (null == m_method.supplement) {
                                                ReportProgrammingError("EvaluatePreInjectState for transition to running: method supplement is null.");
                                                MakeStateTransition(RunState.Running);
                                                break;
                                            }
                                            
                                            // noOverlap goes straight to Running, so the next
                                            // injection is not scheduled until this run finishes.
                                            // Every other mode needs the oven program, which is
                                            // checked link by link below.
                                            if (MethodSupplement.OverlappedInjectionMode.noOverlap == m_method.supplement.overlappedInjectionMode) {
                                                tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Going to Running state because overlappedInjectionMode is {0}", m_method.supplement.overlappedInjectionMode);
                                                MakeStateTransition(RunState.Running);
                                                break;
                                            } else {
                                                // Overlap injection mode is Fast or Standard : set/reset m_timerOverlap accordingly
                                                if (null == m_method.method) {
                                                    // Each link from the method down to the oven
                                                    // temperature setpoints is needed to compute the run
                                                    // length. If any link is null, no timer is armed and
                                                    // the state falls back to Running.
                                                    ReportProgrammingError("EvaluatePreInjectState for transition to running: method's method is null.");
                                                    MakeStateTransition(RunState.Running);
                                                    break;
                                                }
                                                if (null == m_method.method.GC) {
                                                    ReportProgrammingError("EvaluatePreInjectState for transition to running: method's GC portion is null.");
                                                    MakeStateTransition(RunState.Running);
                                                    break;
                                                }
                                                if (null == m_method.method.GC.Oven) {
                                                    ReportProgrammingError("EvaluatePreInjectState for transition to running: method's Oven portion is null.");
                                                    MakeStateTransition(RunState.Running);
                                                    break;
                                                }
                                                if (null == m_method.method.GC.Oven.Setpoints) {
                                                    ReportProgrammingError("EvaluatePreInjectState for transition to running: method's oven setpoints is null.");
                                                    MakeStateTransition(RunState.Running);
                                                    break;
                                                }
                                                if (null == m_method.method.GC.Oven.Setpoints.Temperature) {
                                                    ReportProgrammingError("EvaluatePreInjectState for transition to running: method's oven temperature setpoints is null.");
                                                    MakeStateTransition(RunState.Running);
                                                    break;
                                                }
                                                // The mode and the extra delay (dwellTime) are read
                                                // only after all the guards have passed; on every
                                                // other path they keep their initial values.
                                                mode = m_method.supplement.overlappedInjectionMode;
                                                dwellTime = m_method.supplement.overlappedInjectionDelay;

                                                // The run length in minutes is the total oven ramp
                                                // time plus the post-run hold. For example, a 10.0
                                                // min ramp with a 2.0 min hold gives runTimeActual =
                                                // 12.0.
                                                double runTimeActual = Utility.TotalRampTime(m_method.method.GC.Oven.Setpoints.Temperature) + m_method.method.GC.PostRunHoldTime;
                                                double minutesTillNextInj = 0.0; //max(step, ((run time) + (delay time))).
                                                // immediateOverlap waits a fixed 0.05 min (3 s)
                                                // before the next injection. Other overlap modes
                                                // wait for the run length plus the delay, with 0.05
                                                // min as a floor. For example, 12.0 + 0.5 gives 12.5
                                                // min, while a sum of 0 or less gives 0.05.
                                                if (MethodSupplement.OverlappedInjectionMode.immediateOverlap == mode) {
                                                    minutesTillNextInj = 0.05; // 7890A GC Initial setting
                                                }
                                                else {
                                                    minutesTillNextInj = Math.Max(0.05, runTimeActual + dwellTime); // 7890A GC Initial setting
                                                }
                                                tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                                                            "Waiting {0:F3} minutes before starting next run", minutesTillNextInj);
                                                // This is a one-shot timer. The due time is 60000 ×
                                                // minutes in milliseconds, and a period of -1
                                                // disables repeats, so OverlapTimerTimeout fires
                                                // once. For example, 12.5 min gives 750000 ms, and
                                                // 0.05 min gives 3000 ms.
                                                m_timerOverlap = new Timer(new TimerCallback(OverlapTimerTimeout), null,
                                                                    Convert.ToInt64(60000*minutesTillNextInj), -1); // in milliseconds
                                                bool bPretreatOverlapValid = false;
                                                // This lock is nested inside the outer lock on the
                                                // same m_objLock. Monitor locks are reentrant, so
                                                // the same thread re-enters without blocking.
                                                lock (m_objLock) {
                                                    // The current m_PretreatValid is copied into
                                                    // m_PretreatOverlap, recording whether this
                                                    // overlapped injection also carries a pretreatment.
                                                    bPretreatOverlapValid = m_PretreatValid;
                                                    m_PretreatOverlap = bPretreatOverlapValid;
                                                }
                                                // A valid pretreatment sends the machine to
                                                // PretreatOverlapWait. Otherwise it goes to
                                                // NextInjWaiting, and in both cases m_timerOverlap
                                                // is already running.
                                                if (bPretreatOverlapValid) {
                                                    MakeStateTransition(RunState.PretreatOverlapWait);
                                                } else {
                                                    MakeStateTransition(RunState.NextInjWaiting);
                                                }
                                             }
                                        }
                                    }
                                } else if (RunStateEnum.Idle == statChangeInfo.NewGCState && RunStateEnum.Idle != statChangeInfo.OldGCState) {
                                    // A GC that falls from a non-Idle state to Idle before PreRun
                                    // or Run was seen is treated as a failed start. It is logged
                                    // with AbortSequence and returns to InjIdle.
                                    tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, 
                                            Thread.CurrentThread.ManagedThreadId, "EvaluatePreInjectState() with GCStatusChange: GC has become Idle");
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.GCIdleAfterPrerun);
                                    MakeStateTransition(RunState.InjIdle);
                                }
                            }                           
                        } catch (ArgumentException argEx) {
                            tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, argEx.Message);
                        }
                        break;
                    // These injector and MSS completion triggers may arrive while the GC is
                    // starting. They are traced at verbose level and ignored.
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.MssSamplePrepFinished:
                    case StateChangeTrigger.MssDesorbingFinished:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluatePreInjectState() doing nothing with trigger {0}", trigger);                        
                        break;
                    // Unlike the other states, PreInject treats these unexpected triggers as
                    // fatal: it aborts at the GC and returns to InjIdle.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.InjectorFinished:
                    case StateChangeTrigger.StartRequest:
                    case StateChangeTrigger.WaitComplete:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreInjectState() should not get trigger {0}", trigger);
                        AbortRunAtGC();
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.ExitState:
                        break;
                    // An unknown trigger is handled the same fatal way, aborting at the GC and
                    // returning to InjIdle.
                    default:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreInjectState() was called with unknown trigger type {0}", trigger);
                        AbortRunAtGC(); // No point in checking for return value.
                        MakeStateTransition(RunState.InjIdle);
                        break;
                }
            }
        }

        // Resets per-run state after a run ends. On a 7890B it first sends an empty
        // DataReportingOption request to reset run-status reporting. It then re-enables diagnostic
        // reporting on every channel and, again only on a 7890B, copies each used column's EMF
        // data to the database. Last, it clears the preset-injection-info flag.
        private void HandleGCEndRun() {
            using (new ScopeTracer(tracer, "HandleGCEndRun")) {
                //we need to reset run status as report error is disabled by default and need to be enabled by ifc command
                if (Utility.Is7890B(m_method)) {
                    // ParamsXml is empty, and the response from DoRequestResponse is read into
                    // sResponseXml but never examined, so a failed reset goes unnoticed here.
                    ControlRequestItem droResetMessage = new ControlRequestItem();
                    droResetMessage.Type = ControlRequestItemType.DataReportingOption;
                    droResetMessage.ParamsXml = String.Empty;
                    String sResponseXml;
                    DoRequestResponse(Utility.PutToXml(droResetMessage), out sResponseXml);
                }
                // Every channel flag is set back to true, whatever the previous run set.
                for (int i = 0; i < m_ReportDiagnosticDataonChannel.Length; i++) {
                    m_ReportDiagnosticDataonChannel[i] = true;
                }
                if (Utility.Is7890B(m_method)) {
                    bool bSucceeded = false;
                    GCAccessor<object, VariableConfiguration> userConfigAccessor = new GCAccessor<object, VariableConfiguration>(m_gc.GetUserConfiguration, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                    // The user configuration is requested with the WSDL version date. A failed
                    // call, a null result or a null Column array skips the EMF update entirely,
                    // with no trace.
                    VariableConfiguration varconfig = userConfigAccessor.AccessGC(m_wviWsdl.VersionDate, "GetUserConfiguration", out bSucceeded);
                    if (bSucceeded && varconfig != null && varconfig.Column != null) {
                        for (int counter = 0; counter < varconfig.Column.Length; counter++) {
                            GC_ColumnInfo columnInfo = varconfig.Column[counter];
                            //pathtrak (only Non-used columns will have serialnumber param has null or empty)
                            if (columnInfo != null && !String.IsNullOrEmpty(columnInfo.SerialNumber)) {
                                Column updColumn = new Column();
                                updColumn.SerialNumber = columnInfo.SerialNumber;
                                updColumn.GCSerialNumber = m_connectSettings.SerialNumber;
                                // Location is 1-based, taken from the position in the Column
                                // array: index 0 becomes location 1.
                                updColumn.Location = counter + 1;
                                //update EMF data for this column
                                if (columnInfo.EMFs != null) {
                                    // The EMF array is copied into a list so it can be serialized
                                    // to XML. A failed database update is only traced as a
                                    // warning, and the loop moves on to the next column.
                                    List<EMF> emfList = new List<WS7890.Client.EMF>(columnInfo.EMFs);
                                    updColumn.EMFData = Utility.PutToXml(emfList);
                                    if (updColumn.UpdateEMFinDB() != eEMFUpdateResult.Success)
                                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, 
                                                            string.Format(i18N.EMF_FailedToUpdateColumnEMFinDB, columnInfo.SerialNumber));
                                }
                            }
                        }
                    }
                }
                //CtrlInjtInf_PresetInjectionInfoReceived will update to false at end of run
                m_CtrlInjtInf_PresetInjectionInfoReceived = false;
            }
        }
        
        // Unwraps the cached m_LastGetEMFStatusResponse through three XML layers: a
        // ControlResponseItem of type GCEmfData, then an EMFCommandResponse for an online
        // instrument, then an EMFListHolder. If any layer is missing, empty or of the wrong kind,
        // it returns an empty list, never null.
        private List<EMF> getEMFsForDevice(string DeviceID) {
            List<EMF> emflist = new List<WS7890.Client.EMF>();
            if (String.IsNullOrEmpty(m_LastGetEMFStatusResponse))
                return emflist;
            //Get_7890BStatus._response serialized xml stored in LastGetEMFStatusResponse.
            ControlResponseItem controlResItem = Utility.GetFromXml<ControlResponseItem>(m_LastGetEMFStatusResponse);            
            // The outer item must be of type GCEmfData and carry a non-empty Response. Anything
            // else yields the empty list.
            if (null == controlResItem || controlResItem.Type != ControlResponseItemType.GCEmfData || String.IsNullOrEmpty(controlResItem.Response))
                return emflist;
            //deserialize _response xml stored in ControlResponseItem as EMFCommandResponse object
            EMFNameSpace.EMFCommandResponse cmdResp = Utility.GetFromXml<EMFNameSpace.EMFCommandResponse>(controlResItem.Response);
            //check if any response received by RC (parsed to RC end)
            if (null == cmdResp || !cmdResp.InstrumentOnline || String.IsNullOrEmpty(cmdResp.Response))
                return emflist;            
            //deserialize tag Response of EMFcmdResp (this is actual EMFStatus data from Emfd exe. i.e., EMFStatus._response)
            EMFNameSpace.EMFListHolder lstHolder = Utility.GetFromXml<EMFNameSpace.EMFListHolder>(cmdResp.Response);
            // A holder without entries returns the empty list before any grouping is done.
            if (null == lstHolder || null == lstHolder.List || lstHolder.List.Length == 0)
                return emflist;
            // All EMFs are grouped by Device_ID in input order, though only one group is looked up
            // afterwards. For example, ids A, B, A give A:[first, third] and B:[second].
            Dictionary<string, List<WS7890.Client.EMF>> dctEMFs = new Dictionary<string, List<WS7890.Client.EMF>>();
            //collection for each deviceID
            List<WS7890.Client.EMF> lstTemp;
            List<WS7890.Client.EMF> lstNewlyAdded;
            foreach (WS7890.Client.EMF emf in lstHolder.List) {
                if (dctEMFs.ContainsKey(emf.Id.Device_ID)) {
                    lstTemp = dctEMFs[emf.Id.Device_ID];
                    if (null != lstTemp) {
                        lstTemp.Add(emf);
                    }
                } else {
                    lstNewlyAdded = new List<WS7890.Client.EMF>();
                    lstNewlyAdded.Add(emf);
                    dctEMFs[emf.Id.Device_ID] = lstNewlyAdded;
                }
            }
            // A device id absent from the list returns the fresh empty list. A known id returns
            // its group from this call's dictionary, so each call builds new lists.
            if (dctEMFs.ContainsKey(DeviceID)) {
                return dctEMFs[DeviceID];                
            }
            return emflist;
        }

        /// <summary>
        /// This function handles all the transitions and actions that can occur
        /// in the Running state.
        /// </summary>
        /// <param name="trigger">The source of the state machine trigger</param>
        /// <param name="objMoreInfo">Extra info that may be triggerdependent</param>
        private void EvaluateRunningState(StateChangeTrigger trigger, Object objMoreInfo) {
            using (ScopeTracer st = new ScopeTracer(tracer, "EvaluateRunningState({0})", trigger)) {
                switch (trigger) {
                    case StateChangeTrigger.EnterState:
                        // The run-extension total is reset every time Running is entered, so
                        // extensions from one sample do not add to the next.
                        m_totalRunExtendMinutes = 0.0;   // 7890A GC Initial setting //setting to zero for every sample sec
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering Running state");
                        break;
                    // A disconnect during a run calls HandleGCDisconnect but keeps the state at
                    // Running.
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;
                    case StateChangeTrigger.RunAborted:
                        AbortRunAtGC(); // No point in checking for return value.
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.GCStatusChange:
                        try {
                            StatusChangeInfo statChangeInfo = objMoreInfo as StatusChangeInfo;
                            if (null == statChangeInfo) {
                                throw new System.ArgumentException("EvaluateRunningState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
                            }
                            
                            // Every well-formed status change is passed to CheckRunlogGeneration
                            // before the end-of-run check, including the one that ends the run.
                            CheckRunlogGeneration(statChangeInfo);
                            
                            // Check our bit of interest in the status and abort if required.
                            if ((RunStateEnum.Idle == statChangeInfo.NewGCState) || (RunStateEnum.Error == statChangeInfo.NewGCState)) {
                                // Clear readings after run state con e to idle - read sample identifier / read barcode
                                ClearBarcodeReadings();
                                // Idle or Error ends the run, with no check of the old state as in
                                // WaitCont. Barcode readings are cleared before the move to
                                // InjIdle, so the next sample starts without stale identifiers.
                                MakeStateTransition(RunState.InjIdle);
                            }
                        } catch (ArgumentException argEx) {
                            tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, argEx.Message);
                        }
                        break;
                    case StateChangeTrigger.InjectorFinished:
                        // When the injector finishes, the ALS method is restored to the downloaded
                        // one. On success no transition is made here, as the existing comment
                        // notes.
                        if (ResetAlsMethod()) {
                            // MakeState for this is set by HandleAlsActivityEvent, NOT here
                        } else {
                            // A failed ALS restore is written only to the event log; the run
                            // continues in Running.
                            MakeEventLogEntry(tracer, System.Diagnostics.EventLogEntryType.Error, "InjectorFinished in EvaluateRunningState: Failed to restore ALS method to downloaded one.");
                        }
                        break;
                    // These triggers are unexpected while the run is in progress. They are
                    // reported as programming errors with no transition.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.StartRequest:
                    case StateChangeTrigger.WaitComplete:
                        ReportProgrammingError("EvaluateRunningState() should not get trigger {0}", trigger);
                        break;
                    case StateChangeTrigger.ExitState:
                        break;
                    // An ALS error during a run is ignored, and the GC run continues; only
                    // PrepSamp, WaitCont and PreInject abort on it.
                    case StateChangeTrigger.AlsError:
                        break;
                    // An unknown trigger is traced only and leaves the state at Running.
                    default:
                        tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateRunningState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }     
    }
}

/*
 * Two states of the driver's run state machine are handled here: injector idle and preparing. Each
 * evaluator takes a trigger and an optional payload, picks a case in a switch, and moves to the
 * next state through MakeStateTransition or stays where it is. Shared fields are read under
 * m_objLock: m_runInfo, m_KeyboardLockedExtended and m_bHasGCOwnership. A missing or wrongly typed
 * payload is reported as an ArgumentException and caught within the same case. In Idle it is only
 * traced. In Preparing it also aborts the run at the GC and returns to InjIdle.
 */
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.Security.Policy;
using System.Threading;



namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Interfaces implemented by GCController class.
    /// </summary>
    public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider,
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
    Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler,
    Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback,
    Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF,
    Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler,
    Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources,
    Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig,
    Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF,
    Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents,
    Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults,
    Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo,
    Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates,
    Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents,
    Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload,
    Agilent.RapidControl.ControlInterfaces.IRCControlIFBase,
    Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents,
    Agilent.RapidControl.IRCIFBase,
    Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState,
    Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors,
    Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
    {
        /// <summary>
        /// Evaluates the injector idle state.
        /// </summary>
        /// <param name="trigger">The trigger.</param>
        /// <param name="objMoreInfo">The obj more info.</param>
        #region Driver State Functions
        private void EvaluateInjIdleState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // The ScopeTracer wraps the whole dispatch, so the trace scope is closed by the using
            // block on every path, including the early return in the DLSettings case.
            using (new ScopeTracer(tracer, "EvaluateInjIdleState({0})", trigger))
            {
                // Each case either makes one transition, makes none and stays in InjIdle, or only
                // traces. No case throws out of this method, because every throw inside a case is
                // caught in that same case.
                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:
                        // The settings are re-read before LockKbdUsingConfig runs, so the lock
                        // call works from the configuration just loaded.
                        ReadConfigSettings();
                        // A failed keyboard lock is only traced as a warning. Entering Idle is not
                        // undone.
                        if (!LockKbdUsingConfig())
                        {
                            tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                "EvaluateInjIdleState: could not set keyboard lock state.");
                        }
                        break;
                    case StateChangeTrigger.Disconnect:
                        // No transition is made in this method for a disconnect.
                        HandleGCDisconnect();
                        break;
                    case StateChangeTrigger.RunAborted:
                        // Unlike the Preparing state, no transition follows the abort here.
                        AbortRunAtGC();
                        break;
                    case StateChangeTrigger.StartRequest:
                        try
                        {
                            // The "as" cast yields null both for a missing payload and for one of
                            // the wrong type, so this single check covers both.
                            StartRequest oStartRequest = objMoreInfo as StartRequest;
                            if (oStartRequest == null)
                            {
                                Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                    ExtendedLogEventArg.Action.None, i18N.StartRequestDefective);
                                // This exception is caught at the end of the case and only traced,
                                // so after the error event the state stays InjIdle.
                                throw new ArgumentException("EvaluateInjIdleState() received StartRequest trigger, but objMoreInfo is null or not a StartRequest object");
                            }

                            KeyboardLockModeEnum eMode;
                            // Only NEVER gives Unlocked. DURING_RUNS, ALWAYS and any unrecognised
                            // value all give Locked. For example, DURING_RUNS maps to
                            // KeyboardLockModeEnum.Locked. The field is read under m_objLock so
                            // the mapping sees a consistent value.
                            lock (m_objLock)
                            {
                                switch (m_KeyboardLockedExtended)
                                {
                                    case KeyboardLockOptions.NEVER:
                                        eMode = KeyboardLockModeEnum.Unlocked;
                                        break;
                                    case KeyboardLockOptions.DURING_RUNS:
                                    case KeyboardLockOptions.ALWAYS:
                                    default:
                                        eMode = KeyboardLockModeEnum.Locked;
                                        break;
                                }
                            }
                            // GCAccessor wraps the call to m_gc.SetKeyboardLock and routes
                            // exceptions to OnAccessorException. It reports success through
                            // bLockResult, not by throwing.
                            GCAccessor<KeyboardLockModeEnum, object> m_GCAccessor =
                                    new GCAccessor<KeyboardLockModeEnum, object>
                                    (m_gc.SetKeyboardLock, m_gc, this.OnAccessorException);
                            bool bLockResult;
                            m_GCAccessor.AccessGC(eMode, "SetKeyboardLock", out bLockResult);
                            // A failed lock writes only an event-log warning, and the start goes
                            // on regardless.
                            if (bLockResult == false)
                            {
                                MakeEventLogEntry(tracer, EventLogEntryType.Warning, 
                                    "Failed to lock keyboard when starting from Idle state.");
                            }
                            else
                            {
                                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Locked keyboard before starting run.");
                            }

                            // Blank is the fallback when no m_runInfo is set, so a start with no
                            // prepared run info is treated as a blank run.
                            RunCategory eRunCategory = RunCategory.Blank;
                            lock (m_objLock)
                            {
                                if (m_runInfo != null)
                                {
                                    // This must be a CowInfo.  Driver will allow non-cow rogue starts, but GC will not
                                    eRunCategory = m_runInfo.Category;
                                }
                            }

                            // A failed PrepareGC is only traced. StartGCRun is still attempted.
                            bool bPrepSucceeded = PrepareGC();
                            if (!bPrepSucceeded)
                            {
                                tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "EvaluateInjIdleState with StartRequest: PrepareGC() failed.");
                            }

                            // See if the download system has puttogether enough info to start the GC,
                            //  and if so, start it.
                            RunInformation ri = 
                                new RunInformation();
                            // Only the category and the start request are filled in on the new
                            // RunInformation before it is passed to StartGCRun.
                            ri.Category = eRunCategory;
                            ri.RequestForGC = oStartRequest;

                            // On success the state moves to PreInject. On failure it stays
                            // InjIdle, and the error is both raised as a log event and traced.
                            if (this.StartGCRun(ri) == true)
                            {
                                MakeStateTransition(RunState.PreInject);                                                      
                            }
                            else
                            {
                                Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                    ExtendedLogEventArg.Action.None, i18N.GCStartFailed);
                                tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, 
                                    System.Threading.Thread.CurrentThread.ManagedThreadId, "EvaluateInjIdleState(): StartGCRun() failed.");
                            }
                       }
                       catch (ArgumentException aE)
                       {
                           tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, aE.Message);
                       }
                       break;
                    case StateChangeTrigger.DLSettings:
                        try
                        {
                            // Null is checked separately from the type check, so each case gets
                            // its own message. The type message names the actual payload type.
                            if (objMoreInfo == null)
                            {
                                throw new ArgumentNullException("objMoreInfo", 
                                    "EvaluateInjIdleState() with DLSettings trigger: objMoreInfo is null.");
                            }
                            
                            IRCDownloadInfo oIRCDLInfo = objMoreInfo as IRCDownloadInfo;
                            if ( oIRCDLInfo == null)
                            {
                                throw new ArgumentException("EvaluateInjIdleState() with DLSettings trigger: objMoreInfo type is not IRCDownloadInfo, but " + objMoreInfo.GetType().ToString());
                            }
                            // A download-only request returns before the keyboard is touched or
                            // any transition is made. The return still disposes the ScopeTracer.
                            if (oIRCDLInfo.DownloadOnly == true)
                            {   // Nothing more to do.  We can stop here.
                                return;
                            }

                            KeyboardLockModeEnum eMode;
                            lock (m_objLock)
                            {
                                // This is the same mapping as in the StartRequest case: only NEVER
                                // unlocks, and everything else, including unknown values, locks.
                                switch (m_KeyboardLockedExtended)
                                {
                                    case KeyboardLockOptions.NEVER:
                                        eMode = KeyboardLockModeEnum.Unlocked;
                                        break;
                                    case KeyboardLockOptions.DURING_RUNS:
                                    case KeyboardLockOptions.ALWAYS:
                                    default:
                                        eMode = KeyboardLockModeEnum.Locked;
                                        break;
                                }
                            }
                            GCAccessor<KeyboardLockModeEnum, object> m_GCAccessor =
                                    new GCAccessor<KeyboardLockModeEnum, object>
                                    (m_gc.SetKeyboardLock, m_gc, this.OnAccessorException);
                            bool bLockResult;
                            m_GCAccessor.AccessGC(eMode, "SetKeyboardLock", out bLockResult);
                            // Here a lock failure is only traced, not written to the event log as
                            // in the StartRequest case. Processing continues either way.
                            if (bLockResult == false)
                            {
                                tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "EvaluateInjIdleState: Unable to lock keyboard in preparation for run");
                            }
                            else
                            {
                                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateInjIdleState: Locked keyboard in preparation for run");
                            }

                            // The comparisons ignore case because the third argument is true, so
                            // "gc_valve" matches "GC_VALVE". These three locations go to Preparing
                            // only when GetReadyForManual returns true; otherwise the state stays
                            // InjIdle. Any other value, including null, gives a nonzero Compare
                            // result and goes to Armed.
                            if ((string.Compare(oIRCDLInfo.InjectionLocation, "GC_INJECTOR", true) == 0) ||
                                (string.Compare(oIRCDLInfo.InjectionLocation, "GC_VALVE", true) == 0) ||
                                (string.Compare(oIRCDLInfo.InjectionLocation, "MiniSampleStation", true) == 0)
                                )
                            {
                                if (GetReadyForManual() == true)
                                {
                                    MakeStateTransition(RunState.Preparing);
                                }
                            }
                            else
                            {
                                // Every injection location not listed above goes straight to
                                // Armed, without a GetReadyForManual call.
                                MakeStateTransition(RunState.Armed);
                            }
                        }
                        catch (ArgumentNullException aNE)
                        {
                            // This handler comes before the ArgumentException one because
                            // ArgumentNullException derives from ArgumentException; in the reverse
                            // order, this catch would be unreachable and the code would not
                            // compile. Both handlers only trace, leaving the state at InjIdle.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, aNE.Message);
                        }
                        catch (ArgumentException aE)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, aE.Message);
                        }
                        break;
                    case StateChangeTrigger.GCStatusChange:
                        try
                        {
                            // A null or wrongly typed payload throws and is traced below. A GC
                            // status other than Run is ignored in Idle.
                            StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
                            if (sci == null)
                            {
                                throw new ArgumentException(
                                    "EvaluateInjIdleState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");
                            }

                            // Two paths lead to Running. An autosampler-issued start with
                            // m_runInfo and its RequestForGC both set subscribes first. Every
                            // other start, including one where either is null, is treated as a
                            // rogue start.
                            if (sci.NewGCState == RunStateEnum.Run)
                            {
                                // Should not enter a Running state only after StartRequest on a
                                // Non-Autosampler or an Autosampler .It should enter a running state as a result of a Start bitmap
                                // from Injector.

                                if (m_runInfo != null && m_runInfo.RequestForGC != null &&
                                    m_runInfo.RequestForGC.StartCommandIssuer == StartCommandIssuerEnum.Autosampler)
                                {
                                    // Only an autosampler-issued start goes straight to Running
                                    // here. When m_runInfo or its RequestForGC is not set, the
                                    // start is handled as a rogue start below.
                                    try
                                    {
                                        // If subscribing fails, the break inside the catch leaves
                                        // the switch and skips the transition below. The state
                                        // then stays InjIdle, with the error both traced and
                                        // raised as a log event.
                                        StartRunSubscriptions();
                                    }
                                    catch (GCControllerException gce)
                                    {
                                        tracer.TraceEvent(TraceEventType.Error,
                                                Thread.CurrentThread.ManagedThreadId,
                                                gce.EnglishMessage);
                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                                ExtendedLogEventArg.Action.None,
                                                gce.Message);
                                        break;
                                    }

                                    MakeStateTransition(RunState.Running);
                                }
                                //If rogue start then there is an edge case in which 
                                // The Run might have started without a Start Command.Something like a test
                                // user running a GUIDE method that was not download from the download bar.
                                // If this method were to run(skipping PreInj) produce a Run record in the 
                                // GC Database the in the Download bar the same pre-download Run record would 
                                // be selected.
                                else
                                {   
                                    // The rogue-start run info is set before the transition, so it
                                    // is in place when Running is entered. This path makes no
                                    // StartRunSubscriptions call in this method.
                                    SetRogueStartRunInfo();

                                    MakeStateTransition(RunState.Running);
                                }                             
                            }
                        }
                        catch (ArgumentException gcsE)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, gcsE.Message);
                        }
                        break;
                    case StateChangeTrigger.InjectorFinished:

                        bool bHaveOwnership;
                        // The ownership flag is copied under m_objLock. ResetAlsMethod then runs
                        // without the lock held.
                        lock (m_objLock)
                        {
                            bHaveOwnership = m_bHasGCOwnership;
                        }

                        if (bHaveOwnership == true)
                        {
                            // Pretreatment and/or ALS may have altered this, so restore ALS parts
                            //  for next time
                            if (!ResetAlsMethod())
                            {
                                // A failed restore is only written to the event log. The state
                                // stays InjIdle whether or not the restore succeeds, and also when
                                // there is no ownership.
                                MakeEventLogEntry(tracer, EventLogEntryType.Error,
                                    "InjectorFinished in EvaluateInjIdleState: failed to restore ALS portion of method.");
                            }                           
                        }

                        // Stay @ Idle
                        break;
                    // These triggers are not expected in Idle. They are traced as errors, and no
                    // state change is made.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.WaitComplete:
                    case StateChangeTrigger.PerformPretreat:
                    case StateChangeTrigger.PretreatStateChange:
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjIdleState() should not get trigger {0}", trigger);
                        break;
                    // Leaving Idle needs no cleanup here. The keyboard lock state is left as it
                    // is.
                    case StateChangeTrigger.ExitState:
                        // Do nothing
                        break;
                    default:
                        // Any trigger value with no case above ends up here, including values
                        // added to StateChangeTrigger later.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjIdleState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate a trigger event while in the InjPreparing state.  Object <paramref name="objMoreInfo"/> may be
        ///  null, and if it is null, trigger may not fire.
        /// </summary>
        /// <see cref="StateChangeTrigger"/>
        /// <see cref="EvaluateInjIdleState(GCController.StateChangeTrigger,object)"/>
        /// <param name="trigger">Indicator for the circumstances that called this function</param>
        /// <param name="objMoreInfo">May be null.</param>
        private void EvaluatePreparingState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // The ScopeTracer closes the trace scope on every path through the Preparing dispatch.
            using (new ScopeTracer(tracer, "EvaluatePreparingState({0})", trigger))
            {
                switch (trigger)
                {
                    // Entering Preparing only traces. The keyboard lock set while in Idle is left
                    // unchanged.
                    case StateChangeTrigger.EnterState:
                            // Don't change keyboard lock.  The GC should have that right.
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                "Entering Preparing state" );
                        break;
                    case StateChangeTrigger.Disconnect:
                        // As in Idle, a disconnect makes no transition in this method.
                        HandleGCDisconnect();
                        break;
                    case StateChangeTrigger.RunAborted:
                        // Unlike in Idle, an abort here also returns the state machine to InjIdle.
                        AbortRunAtGC();
                        MakeStateTransition(RunState.InjIdle);
                        break;
                    case StateChangeTrigger.GCStatusChange:
                        try
                        {
                            // The error message text names EvaluateInjIdleState, even though this
                            // is the Preparing handler.
                            StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
                            if (sci == null)
                            {
                                throw new ArgumentException(
                                    "EvaluateInjIdleState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");
                            }

                            // A subscription failure is logged and traced but does not stop this
                            // case. Unlike the Idle state, SetRogueStartRunInfo and the move to
                            // Running follow whether subscribing succeeded or not. Statuses other
                            // than Run are ignored.
                            if (sci.NewGCState == RunStateEnum.Run)
                            {
                                try
                                {
                                    StartRunSubscriptions();
                                }
                                catch (GCControllerException gce)
                                {
                                    tracer.TraceEvent(TraceEventType.Error,
                                            Thread.CurrentThread.ManagedThreadId,
                                            gce.EnglishMessage);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                            ExtendedLogEventArg.Action.None,
                                            gce.Message);
                                }
                                /// If rogue start then there is an edge case in which 
                                /// The Run might have started without a Start Command.Something like a test
                                /// user running a GUIDE method that was not download from the download bar.
                                /// If this method were to run(skipping PreInj) produce a Run record in the 
                                /// GC Database the in the Download bar the same pre-download Run record would 
                                /// be selected.

                                SetRogueStartRunInfo();
                                // Every start seen in Preparing is recorded as a rogue start
                                // before Running, whoever issued it.
                                MakeStateTransition(RunState.Running);
                            }
                        }
                        catch (ArgumentException gcsE)
                        {
                            // A missing or wrongly typed status payload is treated as fatal for
                            // the run. It aborts the run at the GC and returns to InjIdle.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                gcsE.Message);
                            
                            AbortRunAtGC();
                            MakeStateTransition(RunState.InjIdle);
                        }
                        break;
                    case StateChangeTrigger.StartRequest:
                        try
                        {
                            // A null or wrongly typed request throws an ArgumentException. The
                            // catch at the end of this case then aborts the run and returns to
                            // InjIdle.
                            StartRequest oStartRequest = objMoreInfo as StartRequest;
                            if (oStartRequest == null)
                            {
                                throw new ArgumentException("EvaluatePreparingState with StartRequest: objMoreInfo was either null or not a StartRequest object.");
                            }
                            // These defaults are always overwritten under the lock or replaced by
                            // a throw. The InvalidOperationException for a null m_runInfo is not
                            // an ArgumentException, so the catch below does not handle it and it
                            // leaves this method.
                            RunCategory eCategory = RunCategory.Unknown;
                            StartRequest oNextRequest = null;
                            lock (m_objLock)
                            {
                                if (m_runInfo == null)
                                {
                                    throw new InvalidOperationException(
                                        "EvaluatePreparingState() with StartRequest: m_runInfo is null");
                                }

                                eCategory = m_runInfo.Category;
                                // The category and the pending next request are read in the same
                                // locked block, so both come from the same m_runInfo.
                                oNextRequest  = m_runInfo.NextRequestForGC;
                            }

                            // There are three branches. Blank calls StartImmediateRun and moves to
                            // PreInject on success; on failure it raises GCStartFailed and stays
                            // in Preparing. Any category other than External, including Unknown,
                            // moves to Armed and then enqueues the same StartRequest trigger with
                            // the same payload, so the request is handled again after the
                            // transition. External moves to PreInject unless a next request is
                            // already pending.
                            if (eCategory == RunCategory.Blank)
                            {
                                // Simplified procedure when doing Blanks and in Prep or Idle
                                if (StartImmediateRun() == true)
                                {
                                    MakeStateTransition(RunState.PreInject);
                                }
                                else
                                {
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                        ExtendedLogEventArg.Action.None,  i18N.GCStartFailed);
                                }
                            }
                            else if (eCategory != RunCategory.External)
                            {
                                // We need to buffer this start request, and hope that the GC enters 
                                // "Ready" sometime soon.
                                MakeStateTransition(RunState.Armed);
                                // Need to buffer it because someone has called StartRun() but we're
                                // not ready.
                                EnqueueStateChangeTrigger(StateChangeTrigger.StartRequest, objMoreInfo);
                            }
                            else
                            {   // m_runInfo != null and the run category is external....
                                // An external start with a NextRequestForGC already set is
                                // reported as a programming error and raised as ExternalOverlap.
                                // The state stays Preparing.
                                if (oNextRequest != null)
                                {
                                    // Can't handle another request for an external start with another
                                    // external start pending
                                    ReportProgrammingError(
                                        "EvaluatePreparingState: A NextInjection exists in an InjectionInfo for an external start.");
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                        ExtendedLogEventArg.Action.None, i18N.ExternalOverlap);
                                }
                                else
                                {
                                    // An external start needs no immediate-run call here. The
                                    // state moves directly to PreInject.
                                    MakeStateTransition(RunState.PreInject);
                                }
                            }
                        }
                        catch (ArgumentException SRE)
                        {
                            // Any ArgumentException in this case leads to an abort at the GC and a
                            // return to InjIdle, so a bad request does not leave the driver in
                            // Preparing.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                SRE.Message);
                            AbortRunAtGC();
                            MakeStateTransition(RunState.InjIdle);
                        }
                        break;
                    // DLSettings and InjectorFinished are handled in Idle but are unexpected here.
                    // They are only traced as errors. PerformPretreat and PretreatStateChange are
                    // not listed, so they reach the default case and are traced as unknown.
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.InjectorFinished:
                    case StateChangeTrigger.WaitComplete:
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluatePreparingState() should not get trigger {0}", trigger);
                        break;
                    // Leaving Preparing needs no cleanup in this method.
                    case StateChangeTrigger.ExitState:
                        // Do nothing
                        break;
                    default:
                        // Trigger values with no case above, including the pretreatment triggers,
                        // are traced here and cause no state change.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluatePreparingState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }
        #endregion
    }
}

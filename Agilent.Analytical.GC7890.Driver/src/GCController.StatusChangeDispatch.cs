using System;
using System.Diagnostics;
using System.Threading;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using System.Configuration;
using System.Configuration.Install;
using System.ComponentModel;
using System.Net.Security;


namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// This class provides a driver for the Agilent 78xx GC Instrument
    /// for use in Rapid Control.
    /// </summary>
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
            IDisposable,
            IEzspTrackedChangeEventHandler,
            IEzspControllerCallback,
            Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF,
            Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler,
Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources, Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents,Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo,Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload,
 Agilent.RapidControl.ControlInterfaces.IRCControlIFBase,
 Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents,
 Agilent.RapidControl.IRCIFBase,
 Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState,
 Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors,
 Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
 
    {
        /// <summary>
        /// Determines whether a particular error number should be treated as recoverable.
        /// </summary>
        /// <param name="errorCode">the error number to be tested</param>
        /// <returns>true if the error should be treated as recoverable</returns>
        private Boolean IsRecoverableError(int errorCode)
        {
            // Only the 7890B and 7820A models report these codes as recoverable; on any other
            // model every error is treated as unrecoverable, whatever its number.
            if (!Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7890B) &&
                !Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820A))
                return false;

            // Any code not listed falls to the default and is unrecoverable. Adding a case here
            // makes that error recoverable on both supported models at once.
            switch (errorCode)
            {
                case 100:   // device busy
                case 101:   // device not ready
                case 102:   // device not ready
                case 103:   // error reading time table
                case 104:   // incompatible rate control commands
                case 111:   // internal error
                case 113:   // internal error
                case 114:   // internal error
                case 117:   // internal error
                case 121:   // serial i/o error
                case 123:   // serial i/o error
                case 124:   // serial i/o error
                case 127:   // serial i/o error
                            // ----
                case 147:   // unable to configure method
                            // ----
                case 200:   // propagated run failure; failure at sampler has forced run termination
                case 201:   // propagated run failure; failure at ALS has forced run termination
                case 202:   // propagated run failure; failure at Headspace sampler has forced run termination
                case 203:   // propagated run failure; misconfiguration prevents data aquisition
                case 204:   // propagated run failure; misconfiguration prevents data aquisition
                case 205:   // propagated run failure; misconfiguration prevents data aquisition
                case 206:   // propagated run failure; misconfiguration prevents data aquisition
                            // ----
                case 240:   // misconfiguration prevents data devices from being managed
                case 241:   // misconfiguration prevents data devices from being managed
                case 242:   // misconfiguration prevents data devices from being managed
                case 243:   // misconfiguration prevents data devices from being managed
                case 244:   // misconfiguration prevents data devices from being managed
                case 245:   // misconfiguration prevents data devices from being managed
                case 246:   // misconfiguration prevents data devices from being managed
                case 247:   // misconfiguration prevents data devices from being managed
                            // ----
                case 301:   // propagated run failure due to standby state during preparation
                case 310:   // sampler run failed to start
                case 311:   // ALS motor error
                case 312:   // ALS run failed to start
                case 313:   // ALS is not present
                case 314:   // stirrer failed
                case 315:   // ALS sample tray initialization failed
                case 316:   // ALS problem
                case 317:   // headspace sampler failed
                case 330:   // sampler run failed to start
                case 331:   // sampler error reported at end of run
                case 332:   // error reported by sampler
                case 333:   // error reported by sampler
                case 334:   // error reported by sampler
                case 335:   // sampler error reported at end of run
                            // ----
                case 360:   // specified module not present
                case 361:   // specified module not present
                case 362:   // specified module not present
                case 363:   // specified module not present
                case 370:   // detector offset--OMNI run rejected
                case 371:   // detector lamp status--OMNI run rejected
                case 372:   // detector baseline status--OMNI run rejected
                            // ----
                case 900:   // internal error
                case 901:   // internal error
                case 902:   // internal error
                case 903:   // internal error 
                case 904:   // internal error 
                case 905:   // internal error
                case 906:   // internal error
                case 940:   // run malfunction with no obvious error source
                case 941:   // run malfunction with no obvious error source
                case 942:   // run malfunction with no obvious error source
                case 943:   // run malfunction with no obvious error source
                case 944:   // run malfunction with no obvious error source
                case 945:   // run malfunction with no obvious error source
                case 946:   // run malfunction with no obvious error source
                case 947:   // run malfunction with no obvious error source

                    // All listed cases fall through to this single return, so the order and
                    // grouping of the cases has no effect on the result.
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true if the driver is in the state of overlapping with the current
        /// sequence, and also waiting for something to happen in the live GC.
        /// </summary>
        private Boolean DriverIsInOverlap()
        {
            RunState rsDriver;
            lock (m_objLock)
            {
                // The run state is copied under the lock and tested outside it, so the answer
                // reflects one consistent snapshot even if another thread changes the state a
                // moment later.
                rsDriver = m_stateDriverContained.RunState;
            }
            // Only the four waiting-for-the-live-GC overlap states count; any other
            // overlap-related state returns false.
            switch (rsDriver)
            {
                case RunState.NextInjWaiting:
                case RunState.OLInjWait:
                case RunState.OLInitInjPos:
                case RunState.OLPrepSamp:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Evaluates whether the connection can and should support GetStatusA()
        /// instead of GetStatus().
        /// </summary>
        /// <returns>True if GetStatusA() is to be used, false otherwise.</returns>
        private Boolean UseStatusA()
        {
            // Both conditions must hold. The WSDL version is compared as a string, which orders
            // correctly only because dates in yyyy-MM-dd form have fixed width. For example,
            // "2011-03-01" compares greater than "2010-12-10", so GetStatusA() is used;
            // "2010-06-30" compares less, so GetStatus() is used.
            return
                (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820A) ||
                    Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7890B)) &&
                (String.Compare(m_connectSettings.WsdlVersion, "2010-12-10", StringComparison.InvariantCulture) >= 0);
        }

        /// <summary>
        /// This function obtains status information from the GC by calling either
        /// GetStatus() or GetStatusA(), depending on the capabilities of the GC.
        /// </summary>
        /// <param name="CallSucceeded">Returns true if the call could be made,
        /// false if it couldn't.</param>
        /// <returns>The status object.</returns>
        private Status GetSupportedStatus(out Boolean CallSucceeded)
        {
            CallSucceeded = true;

            // If the previous poll set the failure flag, the flag is cleared and the
            // remaining-failures count is left as it was. Otherwise the count is reset to allow
            // exactly one more repetition.
            if (m_bStatusPollFailed)
            {
                m_bStatusPollFailed = false;
            }
            else
            {
                //  If our previous status poll failed, be kind with the GC
                //  and only allow a single repetition...
                m_nStatusFailuresRemaining = 1;
            }

            // st stays null when the accessor call fails, so callers must check CallSucceeded
            // before using the returned status.
            Status st = null;
            if (UseStatusA())
            {
                //  Use the accessor, because it will generate a GCAccesse
                GCAccessor<Object, Status> gca =
                    new GCAccessor<Object, Status>(new GCAccessor<Object, Status>.AccessorDelegate(m_gc.GetStatusA),
                                m_gc, OnAccessorStatusException);
                // The WSDL version date is what the accessor receives as its argument; status
                // failures are routed to OnAccessorStatusException rather than the general
                // exception handler.
                st = gca.AccessGC(m_wviWsdl.VersionDate, "GetStatusA", out CallSucceeded);
                if (!CallSucceeded)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "GetSupportedStatus: Call to GetStatusA() from GC failed.");
                }
            }
            else
            {
                //  Use the accessor, because it will generate a GCAccesse
                GCAccessor<Object, Status> gca = new GCAccessor<Object, Status>(
                                new GCAccessor<Object, Status>.AccessorDelegate(m_gc.GetStatus),
                                m_gc, OnAccessorStatusException);
                st = gca.AccessGC(m_wviWsdl.VersionDate, "GetStatus", out CallSucceeded);
                if (!CallSucceeded)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "GetSupportedStatus: Call to GetStatus() from GC failed.");
                }
            }
            return st;
        }

        /// <summary>
        /// Sets up subscription to data signals for the current run.
        /// </summary>
        private void StartRunSubscriptions()
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "StartRunSubscriptions()"))
            {
                RunningTime rtStart = new RunningTime();
                SignalSourceInfo[] arSignalSourceInfo = new SignalSourceInfo[NumberChromTraces];
                SubscribeToDataRequestZeroInfo[] arSTDRZero = new SubscribeToDataRequestZeroInfo[NumberChromTraces];
                SignalEventList[] arSignalEventList = new SignalEventList[NumberChromTraces];
                GCContextualMethod method = null;

                //  First, make sure we actually have a start time.
                long lTotalMicroseconds;
                // Everything taken from m_status and m_method is checked and copied inside this
                // lock. The subscriptions themselves are created afterwards, outside it, from
                // these copies only.
                lock (m_objLock)
                {
                    if (null == m_status)
                    {
                        String msg = i18N.StartRunSubscriptionsStatusNull;
                        throw new GCControllerException(msg, "StartRunSubscriptions: m_status is null");
                    }
                    if (null == m_status.StartTime)
                    {
                        String msg = i18N.StartRunSubscriptionsStartTimeNull;
                        throw new GCControllerException(msg, "StartRunSubscriptions: m_status.StartTime is null");
                    }
                    lTotalMicroseconds = m_status.StartTime.TotalMicroseconds;
                    // A start time of zero or below aborts the subscription with an exception, so
                    // no channel is subscribed for this run.
                    if (0 == lTotalMicroseconds)
                    {
                        //  The GC should not send us an empty start-time.
                        String msg = i18N.StartRunSubscriptionsStartTimeZero;
                        throw new GCControllerException(msg, "StartRunSubscriptions: start time is 0");
                    }
                    else if (0 > lTotalMicroseconds)
                    {
                        //  The GC should not send a negative start-time.
                        String msg = i18N.StartRunSubscriptionsStartTimeNegative;
                        throw new GCControllerException(msg, "StartRunSubscriptions: start time is negative (" + lTotalMicroseconds.ToString() + " microseconds).");
                    }
                    rtStart.TotalMicroseconds = lTotalMicroseconds;

                    //  Now, get a reference to the method.  This should be the
                    //  method that has been downloaded, so it shouldn't change
                    //  between now and the next time we download a method.

                    if (null == m_method)
                    {
                        String msg = i18N.StartRunSubscriptionsMethodNull;
                        throw new GCControllerException(msg, "StartRunSubscriptions: m_method is null.");
                    }
                    // A local reference to the method is kept, so later subscriptions use this
                    // method even if m_method is replaced after the lock is released.
                    method = m_method;
                    if (null == m_method.supplement)
                    {
                        String msg = i18N.StartRunSubscriptionsMethodSuppNull;
                        throw new GCControllerException(msg, "StartRunSubscriptions: m_method.supplement is null.");
                    }
                    if (null == m_method.supplement.signal)
                    {
                        String msg = i18N.StartRunSubscriptionsMethodSignalsNull;
                        throw new GCControllerException(msg, "StartRunSubscriptions: the signal object in the method is null.");
                    }

                    //  We want to retain the same number of items, whether or not the GC
                    //  has sent us a complete set, and regardless of individual signal statuses...
                    //
                    //  The various instances of the GC 'module' from which this driver grew
                    //  have always treated the signals specified in this section as a
                    //  *sparse array* that has been packed into a bare 'array'.
                    //  The indices are still critical.
                    //
                    //  To get the number of signals, we use the larger of the number of
                    //  signals present, and the number of traces we'll deal with...
                    //
                    int nSignals = System.Math.Max(method.supplement.signal.Length, NumberChromTraces);

                    // The signal arrays are sparse: the position of an entry identifies its trace.
                    // A null or missing entry keeps its slot as null rather than shifting later
                    // signals down.
                    SignalSourceInfo[] arSSI = m_method.supplement.signal;
                    SubscribeToDataRequestZeroInfo[] arZero = m_method.supplement.signalZero;
                    SignalEventList[] arEvents = m_method.supplement.signalTimeEvents;
                    for (int ix = 0; ix < nSignals && ix < NumberChromTraces; ix++)
                    {
                        // A missing signal entry nulls all three per-trace slots, so the later
                        // loop skips that trace entirely.
                        if (null == arSSI || ix >= arSSI.Length || null == arSSI[ix])
                        {
                            arSignalSourceInfo[ix] = null;
                            arSTDRZero[ix] = null;
                            arSignalEventList[ix] = null;
                        }
                        else
                        {
                            //  create a signal-source (including its contents)
                            SignalSourceInfo sourceInfo = new SignalSourceInfo();
                            sourceInfo.P0 = arSSI[ix].P0;
                            sourceInfo.P1 = arSSI[ix].P1;
                            sourceInfo.P2 = arSSI[ix].P2;
                            sourceInfo.P3 = arSSI[ix].P3;
                            arSignalSourceInfo[ix] = sourceInfo;

                            //  get the Zero and ZeroAt data
                            SubscribeToDataRequestZeroInfo sTDRZero = new SubscribeToDataRequestZeroInfo();
                            // Zero data is optional. When it is absent, the trace still gets an
                            // empty zero-info object rather than null.
                            if (null != arZero && ix < arZero.Length
                                    && null != arZero[ix])
                            {
                                sTDRZero.Zero = arZero[ix].Zero;
                                if (null != arZero[ix].ZeroAt)
                                {
                                    // Only the first two ZeroAt values are copied; a ZeroAt array
                                    // shorter than two elements would throw here.
                                    int[] arZeroAt = { arZero[ix].ZeroAt[0], arZero[ix].ZeroAt[1] };
                                    sTDRZero.ZeroAt = arZeroAt;
                                }
                            }
                            arSTDRZero[ix] = sTDRZero;

                            SignalEventList evlsThisSignal = new SignalEventList();
                            if (null != arEvents       // correct array
                                    && ix < arEvents.Length     // has a correct entry
                                    && null != arEvents[ix])    // has an entry for this signal
                            {
                                // Each time-table row is copied into a fresh list, so the request
                                // does not share the method's own event arrays.
                                foreach (SignalTimeTableRow ev in arEvents[ix].Events)
                                {
                                    evlsThisSignal.AddEvent(ev.Time, ev.Event);
                                }
                            }
                            arSignalEventList[ix] = evlsThisSignal;
                        }
                    }
                }   // end lock

                // One request object is reused for every channel; its fields are overwritten on
                // each pass before being handed to CreateDataSubscriptionChannel.
                SubscribeToDataRequest sdr = new SubscribeToDataRequest();
                sdr.RunStartTime = rtStart;
                sdr.StartTime = rtStart;
                // This loop runs over the chrom channel array, so it assumes that array is no
                // longer than the per-trace arrays built above.
                for (int ix = 0; ix < m_arChromChannels.Length; ix++)
                {
                    SignalSourceInfo signalSource = arSignalSourceInfo[ix];
                    SubscribeToDataRequestZeroInfo zeroInfo = arSTDRZero[ix];
                    SignalTimeTableRow[] arEvents = (null == arSignalEventList[ix]) ? null : arSignalEventList[ix].Events.ToArray();
                    // A trace is subscribed only if it has a source whose module ID is not NONE;
                    // otherwise it is just traced at verbose level.
                    if (null != signalSource && SignalSourceModuleID.NONE != signalSource.P0)
                    {
                        sdr.SignalSource = signalSource;
                        sdr.ZeroInfo = zeroInfo;
                        sdr.SignalTimeEvent = arEvents;
                        // Tags are 1-based: index 0 gets the chrom tag followed by "1", and index
                        // 3 gets it followed by "4".
                        sdr.Tag1 = s_chromTag + (ix + 1).ToString();
                        CreateDataSubscriptionChannel(ix, sdr, method, null, null, m_arChromChannels);

                        // A monitor channel is added only when that switch is nonzero and the
                        // trace actually has zero info or time events to show.
                        if (0 != s_rtpShowsEvents)
                        {
                            if (null != zeroInfo || !Utility.IsNullOrEmpty(arEvents))
                                CreateDataSubscriptionChannel(ix, sdr, method, null, null, m_arMonitorChannels);
                        }
                    }
                    else
                    {
                        if (null == signalSource)
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "Signal index {0}:  null specification", ix);
                        }
                        else
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "Signal index {0}:  P0 = {1}; not subscribing on this channel",
                                    ix, signalSource.P0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Routes any status-changed event information received
        /// to the IRCControlBasicStateInfoEvents client.
        /// </summary>
        /// <param name="e">The event arguments from the status changed event
        /// we've received.</param>
        private void OnStatusChange(StatusChangeInfo e)
        {
            // Raises the event only when a handler is attached; with none, the status change is
            // silently dropped.
            if (null != m_evtGCStatusChange)
                m_evtGCStatusChange(this, e);
        }

        /// <summary>
        /// Responds to any status-changed event that we obtain by translating the
        /// information received from the GC into the information that the
        /// IRCControlBasicStateInfoEvents is expecting, and then raising that
        /// event.
        /// </summary>
        /// <param name="sender">The originator of the event being handled.</param>
        /// <param name="e">The arguments of the event specified by the
        /// originating publisher.</param>
        private void HandleGCStatusChange(Object sender, StatusChangeInfo e)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "HandleGCStatusChange() called");
            try
            {
                // A null argument is logged as critical and ignored, so no state is changed and no
                // trigger is queued.
                if (null == e)
                {
                    tracer.TraceEvent(TraceEventType.Critical, Thread.CurrentThread.ManagedThreadId,
                            "HandleGCStatusChange() called with e null");
                    return;
                }

                tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                        "GC run state: {0} -> {1}; readiness: {2} -> {3}",
                        e.OldGCState, e.NewGCState, e.OldGCReadiness, e.NewGCReadiness);

                //
                //  Readiness state...
                //
                if (e.NewGCReadiness != e.OldGCReadiness)
                {
                    // Readiness values missing from the map are logged and otherwise ignored, so
                    // the driver keeps its previous ready state.
                    if (s_dictReadyState.ContainsKey(e.NewGCReadiness))
                        SetReadyState(s_dictReadyState[e.NewGCReadiness]);
                    else
                    {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "Could not find GC readiness {0} in s_dictReadyState", e.NewGCReadiness);
                    }
                }

                //
                //  GC Mode and the 'R'un sub-state...
                //  
                //  We'll change the 'R'un sub-state of the GC only for certain changes in the
                //  mode...
                //
                if (e.OldGCMode != e.NewGCMode && e.NewGCState == RunStateEnum.Run
                        && e.OldGCState == RunStateEnum.Run)
                {
                    switch (e.NewGCMode)
                    {
                        case InstrumentModeType.OnlineRun:
                            SetRunState(EDeviceRunStates.Run);
                            break;
                        case InstrumentModeType.OfflineRun:
                        case InstrumentModeType.OmniRun:
                        case InstrumentModeType.RunReject:
                        case InstrumentModeType.ConditionallyRunning:
                        case InstrumentModeType.Error:
                        default:
                            SetRunState(EDeviceRunStates.PreRun);
                            break;
                    }
                }

                //
                //  Run state...
                //
                if (e.NewGCMode != InstrumentModeType.OnlineRun && e.NewGCMode != InstrumentModeType.RunReject
                       && e.NewGCState != e.OldGCState)
                {
                    if (s_dictRunState.ContainsKey(e.NewGCState))
                        SetRunState(s_dictRunState[e.NewGCState]);
                    else
                    {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "Could not find GC run state {0} in s_dictRunState", (e.NewGCState));
                    }
                }

                //
                // New status information has been received, so we need to handle
                // various state transitions here.
                //
                EnqueueStateChangeTrigger(StateChangeTrigger.GCStatusChange, e);

                //
                //  Raise the state-info-changed event with resolved states...
                //
                OnStateInfoChanged();
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                        "HandleGCStatusChange() exiting");
            }
        }

        /// <summary>
        /// Assuming that the driver's state machine is running, cause the
        /// machine to evaluate whether the specified trigger should cause
        /// state changes.
        /// </summary>
        /// <param name="trigger">The trigger to evaluate.</param>
        /// <param name="objMoreInfo">An object with more information about
        /// the trigger being evaluated.</param>
        private void EvaluateStateChangeTrigger(StateChangeTrigger trigger, object objMoreInfo)
        {
            // No state machine delegate means no state is active yet, and the trigger is dropped.
            if (null != m_delEvaluateState)
                m_delEvaluateState(trigger, objMoreInfo);
        }

        /// <summary>
        /// Enqueue the specified trigger to be evaluated in the context
        /// of the driver's state machine.
        /// </summary>
        /// <param name="trigger">The trigger to evaluate.</param>
        /// <param name="objMoreInfo">An object with more information about
        /// the trigger being evaluated.</param>
        private void EnqueueStateChangeTrigger(StateChangeTrigger trigger, object objMoreInfo = null)
        {
            m_sctqTriggerQueue.AddItem(new StateChangeTriggerInfo(trigger, objMoreInfo));
        }

        /// <summary>
        /// Remove all items from the trigger queue.
        /// </summary>
        private void ClearStateChangeQueue()
        {
            // Pending triggers are discarded without being evaluated.
            m_sctqTriggerQueue.ClearAll();
        }

        /// <summary>
        /// Complete the evaluation of the current state, and enter the specified
        /// state with appropriate messages.
        /// </summary>
        /// <param name="stateNext">The state to enter.</param>
        private void MakeStateTransition(RunState stateNext)
        {
            // The exit trigger goes to the current state's delegate before the swap, and the enter
            // trigger goes to the new one after it; reordering these would send a trigger to the
            // wrong state.
            EvaluateStateChangeTrigger(StateChangeTrigger.ExitState, null);
            lock (m_objLock)
            {
                m_stateDriverContained.RunState = stateNext;
                // The delegate and the run state are changed together under the lock, so readers
                // never see one updated without the other. The state must have an entry in the
                // transition map or the lookup throws.
                m_delEvaluateState = m_dictStateTransitionInfo[stateNext];
            }
            EvaluateStateChangeTrigger(StateChangeTrigger.EnterState, null);
        }

        /// <summary>
        /// Encapsulates the steps necessary to ensure that the driver
        /// has GC ownership.
        /// </summary>
        /// <returns>True if ownership was obtained, false otherwise.</returns>
        private Boolean RequestGCOwnership()
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "RequestGCOwnership"))
            {
                // An existing ownership is not re-requested from the GC.
                if (m_bHasGCOwnership)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "RequestGCOwnership called when driver already has ownership.");
                    return true;
                }

                LicenseRequest lr = new LicenseRequest();
                // No duration is given, so the request does not set a lease length.
                lr.DurationSpecified = false;
                lr.PrivilegeLevel = PrivilegeLevel.PRIVILEGEACCESSCONTROL;
                lr.RequestorName = Environment.MachineName + " / "
                        + Process.GetCurrentProcess().MainModule.ModuleName;

                //  Use the accessor, because it will generate a GCAccesse
                GCAccessor<LicenseRequest, RequestLicenseResponse> gca =
                    new GCAccessor<LicenseRequest, RequestLicenseResponse>(new GCAccessor<LicenseRequest,
                            RequestLicenseResponse>.AccessorDelegate(m_gc.RequestLicense), m_gc, OnAccessorException);
                Boolean CallSucceeded;
                RequestLicenseResponse rlr = gca.AccessGC(lr, "RequestLicense", out CallSucceeded);

                // The owner is reset before the call, so it reads as unknown if the call fails.
                m_owner = "Ownership unknown";
                if (!CallSucceeded)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "RequestGCOwnership: call to m_gc.RequestLicense() failed; abort connection attempt.");
                    // False is returned only when the license call itself fails. A denied request
                    // still returns true, with ownership left false.
                    return false;
                }

                m_owner = rlr.OwnerName;

                //
                // Attempt to reserve GC for this driver...
                //
                if (rlr.OwnershipGranted)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "RequestGCOwnership: ownership was granted to {0}", lr.RequestorName);
                    lock (m_objLock)
                    {
                        // The connection state is set only on the change from not owning to
                        // owning; m_bHasGCOwnership is set afterwards, so the check still sees the
                        // old value.
                        if (null != m_stateDriverContained && !m_bHasGCOwnership)
                            SetConnectionState(EDeviceConnectionStates.Online);
                    }
                    m_bHasGCOwnership = true;
                }
                else
                {
                    m_bHasGCOwnership = false;
                    MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                            "\"{0}\" already has ownership; request denied", rlr.OwnerName);
                    String strBigMessage = String.Format(i18N.OwnershipNotAcquired,
                            rlr.OwnerName, Utility.GetModelNumberFull(m_method));
                    // On denial the connect-attempt event is signalled anyway, so a thread waiting
                    // for the attempt is released instead of waiting for an ownership that will
                    // not come.
                    Boolean bSignalled = m_evtTriedToConnect.Set();
                    if (!bSignalled)
                    {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                "Setting m_evtTriedToConnect failed.");
                    }

                    Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
                           ExtendedLogEventArg.Action.PauseSequenceExecution,strBigMessage);
                }
            }
            return true;
        }

        /// <summary>
        /// Advance the run-information object from one run to the next, preserving appropriate
        /// information from the current or (possibly missing) next state of the run-information
        /// object received as a parameter.
        /// </summary>
        /// <param name="ri">The run-information object to be advanced.</param>
        /// <returns>The new run-information object.</returns>
        private RunInformation AdvanceRunInformation(RunInformation ri)
        {
            RunInformation riNew;
            using (ScopeTracer st = new ScopeTracer(tracer, "AdvanceRunInformation()"))
            {
                //  we should not be called to advance a null-RunInformation...
                if (null == ri)
                {
                    ReportProgrammingError("AdvanceRunInformation(ri): ri is null");
                    throw new ArgumentNullException("ri");
                }

                // The next-run fields of the old object become the current-run fields of the new
                // one, and the new next-run fields start empty.
                riNew = new RunInformation();
                riNew.Category = ri.Category;
                riNew.RequestForGC = ri.NextRequestForGC;
                riNew.NextRequestForGC = null;
                int n = ri.InjectorUseForecasts.Count;
                for (int ix = 0; ix < n; ix++)
                {
                    InjectorUseForecast iuf = ri.InjectorUseForecasts[ix];
                    // Null forecasts are dropped rather than copied, so the new list can be
                    // shorter than the old one.
                    if (null == iuf)
                    {
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                "AdvanceRunInformation(): ri.InjectorUseForecasts[{0}] is null.", ix);
                        continue;
                    }
                    InjectorUseForecast iufNext = new InjectorUseForecast(iuf.InjectorID);
                    iufNext.ThisSample = iuf.NextSample;
                    iufNext.NextSample = null;
                    riNew.InjectorUseForecasts.Add(iufNext);
                }
                // The sandwich object is carried over as the same reference, not copied, and it is
                // switched into overlap mode for the new run.
                riNew.Sandwich = ri.Sandwich;
                riNew.Sandwich.StartOverlap();
            }
            return riNew;
        }

        private void AnnounceConnectAttempt()
        {
            // Logged before any connection work, so the event log shows the target even if the
            // attempt fails.
            MakeEventLogEntry(tracer, EventLogEntryType.Information,
                    "Attempting to connect to {0}", m_connectSettings.ConnectionSpecification);
        }

        /// <summary>
        /// Certain features of the driver require GC firmware version A.01.07 or higher.
        /// When we connect to the live GC, we invoke this function to confirm that the
        /// firmware version of the GC is high enough to provide the behavior that the
        /// driver expects.  High version numbers appear to indicate newer versions than
        /// low version numbers.
        /// </summary>
        private void CheckGCFirmwareVersion()
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "CheckGCFirmwareVersion()"))
            {
                string strReportedVersion = null;

                lock (m_objLock)
                {
                    // A missing config, fixed section or revision leaves the version null, which
                    // is reported below as "no firmware version".
                    if (null != m_configLive && null != m_configLive.Fixed &&
                            null != m_configLive.Fixed.FWRevision)
                    {
                        strReportedVersion = m_configLive.Fixed.FWRevision.GCApplication;
                    }
                }
                // A missing version is logged and reported, and the firmware check stops without
                // comparing anything.
                if (String.IsNullOrEmpty(strReportedVersion))
                {
                    MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                            "CheckGCFirmwareVersion was called, but no firmware version was reported");
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                           ExtendedLogEventArg.Action.AbortSequence, i18N.CTL_FirmwareVersionNull);
                    return;
                }

                // Only the first three parts are compared; any extra parts are ignored.
                String[] arstrReported = strReportedVersion.Split(new char[] { '.' });

                //  this should look like "A.01.34"...
                Boolean bReportedValid = (3 <= arstrReported.Length);

                //  Tell the world if we're getting back strange info from the GC...
                if (!bReportedValid)
                {
                    MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                            "The GC firmware version (\"{0}\") string is invalid.",
                            strReportedVersion);
                }

                //
                // Line up the parts of the strings...
                //
                string[] arstrSupported = GCSupportedFirmwareVersionString.Split(new char[] { '.' });

                // The comparison starts as failed if fewer than three parts were found, so the
                // loop body never runs for a short string.
                Boolean bIsEqualOrGreater = bReportedValid;
                // The components are compared from most to least significant, and the loop stops
                // as soon as one is strictly greater. For example, with "A.01.07" as the supported
                // version, "A.01.34" passes: "A" is equal, 1 equals 1, and 34 is greater than 7.
                // "A.01.05" fails at the third part. "B.00.01" passes on the letter alone.
                for (int nComponent = 0; nComponent < 3 && bIsEqualOrGreater != false; nComponent++)
                {
                    //  the first component is an 'A' or a 'B'...
                    if (0 == nComponent)
                    {
                        // The letter is compared case-sensitively by culture rules, so "B" ranks
                        // above "A".
                        int n = String.Compare(arstrReported[0].Trim(), arstrSupported[0].Trim(),
                            false, System.Globalization.CultureInfo.InvariantCulture);
                        if (0 < n)
                            //  if it's appreciably greater, quit checking...
                            break;
                        else
                            bIsEqualOrGreater = (0 <= n);
                    }
                    else
                    {
                        int nReported = 0, nSupported = 0;
                        // A part that cannot be parsed as a number marks the whole version invalid
                        // and ends the comparison; the invalid-version message is then reported
                        // instead of the too-old one.
                        bReportedValid = (Int32.TryParse(arstrReported[nComponent].Trim(), out nReported)
                            && Int32.TryParse(arstrSupported[nComponent].Trim(), out nSupported));
                        if (!bReportedValid || nReported > nSupported)
                            break;
                        else
                            bIsEqualOrGreater = (nReported >= nSupported);
                    }
                }
                // Invalid and too-old versions are both reported as aborted system errors, but the
                // method returns normally in either case.
                if (!bReportedValid)
                {
                    string strMessage = String.Format(i18N.CTL_FirmwareVersionUnknown, strReportedVersion, GCSupportedFirmwareVersionString);
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                           ExtendedLogEventArg.Action.AbortSequence, strMessage);
                } 
                else if (!bIsEqualOrGreater)
                {
                    string strMessage = String.Format(i18N.CTL_FirmwareVersionOld, strReportedVersion, GCSupportedFirmwareVersionString);
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                           ExtendedLogEventArg.Action.AbortSequence, strMessage);
                }
            }
        }
    }
}

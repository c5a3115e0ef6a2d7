/*
 * Drives the GC's startup and idle-wait behaviour and supplies the helpers those states use. Each
 * GC call goes through a GCAccessor built around the matching m_gc operation, with failures routed
 * to OnAccessorException and reported back through an out success flag. Shared fields such as the
 * status snapshot, the saved method and the config flags are read under m_objLock, and GC calls
 * are made only after that lock is released. The InjUnknown evaluator reacts to Connect by
 * snapshotting GC and injector run states and then moving to InjIdle or InjIdleWait. InjIdleWait
 * then waits for a status change in which both are idle. When a run ends, the GC run log is
 * fetched and decoded into display strings.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.ServiceModel;
using System.Text;

using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Automation=Agilent.Analytical.AutomationEngine;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.AnalyticalResults;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Plugin for RC Class: GCController
	/// </summary>
	public partial class GCController :	IRCResourcesProvider,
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
								IRCAutoConfigControlIF,
                                IRCControlAnalyticalResults,
								IRCControlInjectionInfo,
                                IRCControlBasicStates,
                                IRCControlBasicStateInfoEvents,
                                IRCControlPretreatUpload,
                                IRCControlDeviceActivityState,
                                IRCControlIFRecoverableErrors,
								IRCControlIFExtendedLogInformation
	{
		/// <summary>
		/// Asks the GC to start a run now, with no valve position and an immediate start for every
		/// sample source. Returns the accessor's success flag, and reports a failure as a
		/// programming error.
		/// </summary>
		private bool StartImmediateRun()
		{
			using (new ScopeTracer(tracer, "StartImmediateRun"))
			{
                StartRequest req = new StartRequest();
                // The position is zeroed, but the Specified flag set to false is what tells the GC
                // no valve position is being requested.
                req.MultipositionValvePosition = 0;
                req.MultipositionValvePositionSpecified = false;
                StartRequestSampleSource immed = new StartRequestSampleSource();
                immed.Item = 0; // zero start time = immediate
                immed.ItemElementName = ItemChoiceType2.Immediate;
                // The request carries three sample-source slots. Each slot holds the same
                // immediate-start object, so one change to immed would affect all three.
                req.SampleSource = new StartRequestSampleSource[3] { immed, immed, immed };
                GCAccessor<StartRequest, object> accessor =
                    new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                bool success;
                accessor.AccessGC(req, "Start", out success);
				if (success)
				{
					tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
						"Sent Start(Immediate) to GC.");
				}
				else
				{
					ReportProgrammingError("StartImmediateRun ERROR: failed trying to send Start(Immediate) to GC");
				}
				return success;
			}
		}

        /// <summary>
        /// Get a rundown of events occuring in GC since last run.
        /// </summary>
        /// <returns>An array of strings or null.</returns>
        private string[,] GetRunLog()
        {
            // Stays null on every path except a successful response that carries events. Callers
            // such as CheckRunlogGeneration test for null before using the result.
            string[,] aryRetVal = null;
            using (new ScopeTracer(tracer, "GetRunLog()"))
            {
                // An invalid state is thrown rather than returned as null. Callers therefore get
                // null only for a failed or empty GC reply, never for a missing GC.
                if (false == IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "GetRunLog() throwing InvalidOperationException because of invalid state");
                    throw new InvalidOperationException("GetRunLog() called with driver in invalid state");
                }

                bool success;
                LogRequest logreq = new LogRequest();
                // With index and time both zero, the GC-type log is requested from its start, not
                // from a later entry or timestamp.
                logreq.Index = 0;
                logreq.Time = 0;
                logreq.Type = LogType.GC;
                GCAccessor<LogRequest, GetLogResponse> accessor =
                    new GCAccessor<LogRequest, GetLogResponse>(m_gc.GetLog, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                GetLogResponse rsp = accessor.AccessGC(logreq, "GetLog", out success);

                // A failed access is reported twice: once as a programming error for diagnostics
                // and once as a user-visible log error. The method then returns null.
                if (!success)
                {
                    ReportProgrammingError("Attempt to get run log from GC failed.");
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.RunLogError);
                    return aryRetVal;
                }

                // A reply with no Event array is treated as nothing to report and gives null. An
                // empty array instead gives a 2 x 0 array, which is not null.
                if (null == rsp || null == rsp.Event)
                {
                    return aryRetVal;
                }
                LogEntry[] entries = rsp.Event;
                // Row 0 holds the compact coded form of each entry and row 1 the translated text,
                // with column i for entry i. Three entries therefore give a 2 x 3 array.
                aryRetVal = new string[2, entries.Length];
                for (int i = 0; i < entries.Length; i++)
                {
                    aryRetVal[0, i] = DecodeRunlogEntry(entries[i]);
                    aryRetVal[1, i] = TranslateRunlogEntry(entries[i]);
                }
            }
            return aryRetVal;
        }

        /// <summary>
        /// Decodes one runlog entry.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <returns>A string representing an overview of the runlog entry.</returns>
        private string DecodeRunlogEntry(LogEntry entry)
        {
            // Time counts seconds since 1970-01-01 UTC and is shown in the short "g" pattern of
            // the current culture. Unset fields get placeholders: "?" for status, "--" for run
            // time, and an empty time. For example, Code 5, Value 2, no time or status and RunTime
            // 3.456 give " - 5[2]#? @3.46 min|".
            return string.Format("{0} - {1}[{2}]#{3} @{4} min|",
                entry.TimeSpecified ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(entry.Time).ToString("g") : string.Empty,
                entry.Code, entry.Value,
                entry.StatusSpecified ? entry.Status.ToString() : "?",
                entry.RunTimeSpecified ? entry.RunTime.ToString("F2") : "--");
        }
		
		/// <summary>
		/// Translates the run log entry.
		/// </summary>
		/// <param name="entry">The entry.</param>
		/// <returns>A readable string for the runlog entry given.</returns>
		private string TranslateRunlogEntry(LogEntry entry)
		{
			// A code defined in ExceptionSubsystem is shown by its display name. Any other code
			// falls back to its number, so unknown codes from the GC still produce text.
			string subsystem = Enum.IsDefined(typeof(GCLists.ExceptionSubsystem), entry.Code)
				? GCLists.ExceptionSystemIds.Display((GCLists.ExceptionSubsystem)entry.Code)
				: entry.Code.ToString();
			StringBuilder sb = new StringBuilder(subsystem);
			// A zero value is left out of the text entirely, whereas the decoded form always shows
			// it in brackets.
			if (0 != entry.Value)
			{
				sb.AppendFormat("[{0}]", entry.Value);
			}
			if (entry.StatusSpecified)
			{
				sb.Append(" ");
				// An undefined status is written with the custom format "'#'#": a literal #
				// followed by the number, so status 7 reads "#7".
				sb.Append(Enum.IsDefined(typeof(GCLists.ExceptionReason), entry.Status)
					? GCLists.ExceptionReasonIds.Display((GCLists.ExceptionReason)entry.Status)
					: entry.Status.ToString("'#'#"));
			}
			if (entry.RunTimeSpecified)
			{
				// The placeholders are ordered as argument 2, then 0, then 1. The output reads as
				// the AT word, then the RUN_TIME word, then the run time to two decimals, for
				// example " <AT> <RUN_TIME> 3.46".
				sb.AppendFormat(" {2} {0} {1:F2}", u18N.RUN_TIME, entry.RunTime, u18N.AT);
			}
			return sb.ToString();
		}
        /// <summary>
        /// Check if we are supposed to generate log errors.
        /// </summary>
        private void CheckRunlogGeneration(StatusChangeInfo sci)
        {
            // Only a change that leaves the Run state can produce run-log output. Changes from any
            // other old state return at once.
            if (RunStateEnum.Run != sci.OldGCState)
            {
                return;
            }
            switch (sci.NewGCState)
            {
                case RunStateEnum.Idle:
                case RunStateEnum.PreRun:
                case RunStateEnum.PostRun:
                    // When a run ends in Idle, PreRun or PostRun, the whole log is fetched and
                    // fired as a batch. GetRunLog can throw InvalidOperationException, and nothing
                    // here catches it.
                    string[,] aryRunLog = GetRunLog();
                    if (null != aryRunLog)
                    {
                        Fire_LogErrors(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, aryRunLog);
                    }
                    break;
                default:
                    // nothing
                    break;
            }
        }
        /// <summary>
        /// Locks keyboard using config values.
        /// </summary>
        /// <returns>True if successful.</returns>
        private bool LockKbdUsingConfig()
        {
            bool success;

            using (new ScopeTracer(tracer, "LockKbdUsingConfig()"))
            {
                // Setting the keyboard lock needs GC ownership, so ownership is requested first
                // whenever it is not already held.
                if (false == m_bHasGCOwnership)
                {
                    success = RequestGCOwnership(); // get ownership so we can unlock
                    // A false return from the request is only traced. The decision to continue
                    // rests on m_bHasGCOwnership, so ownership that ends up held still lets the
                    // lock proceed.
                    if(!success)
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                            "Attempt to acquire ownership encountered error.");
                    if (false == m_bHasGCOwnership)
                    {
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                            "LockKbdUsingConfig: unable to get GC ownership.");
                        // Without ownership the method returns false and never contacts the GC.
                        return false;
                    }
                }                
                KeyboardLockModeEnum enumLockOption;
                // convert stored value to our usable enum
                lock (m_objLock)
                {
                    // The config value is read under m_objLock so a concurrent config download
                    // cannot change it mid-decision. NEVER and DURING_RUNS unlock; every other
                    // option, including values added later, locks the keyboard.
                    switch (m_KeyboardLockedExtended)
                    {
                        case KeyboardLockOptions.NEVER:
                        case KeyboardLockOptions.DURING_RUNS:
                            enumLockOption = KeyboardLockModeEnum.Unlocked;
                            break;
                        default:
                            enumLockOption = KeyboardLockModeEnum.Locked;
                            break;
                    }
                }
                GCAccessor<KeyboardLockModeEnum, object> accessor = 
                    new GCAccessor<KeyboardLockModeEnum, object>(m_gc.SetKeyboardLock, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                // success is overwritten here by the result of the lock call, so an earlier
                // ownership-request failure does not affect the return value.
                accessor.AccessGC(enumLockOption, "SetKeyboardLock", out success);
                if (success)
                {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                        "Set keyboard lock state to {0}", enumLockOption);
                }
                else
                {
                    // A failed lock change goes to the event log as a warning, not just the trace.
                    // The caller still receives false.
                    MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                        "Failed to set keyboard lock state to {0}", enumLockOption);
                }
            }
            return success;
        }
        /// <summary>
        /// Resets the ALS portion of a method so that ChemStation can take control.
        /// </summary>
        /// <returns>True if successful.</returns>
        private bool ResetAlsMethod()
        {
            Method meth;
            bool success;

            using (new ScopeTracer(tracer, "ResetAlsMethod()"))
            {
                // A Method whose Counter, GC and Sampler branches are all null, except for the
                // Sampler restored below, so SetMethod sends only the injector portion.
                meth = new Method();
                // clear out these branches so that the response won't be so large
                meth.Counter = null;
                meth.GC = null;
                meth.Sampler = null;
                // restore the Sampler node which had been saved, a portion of the method we want to control
                lock (m_objLock)
                {
                    // m_method or its inner method may be null before any method has been stored.
                    // In that case Sampler stays null and the guard below returns false without a
                    // GC call.
                    if (null != m_method && null != m_method.method)
                    {
                        meth.Sampler = m_method.method.Sampler;
                    }
                }
                // The null check runs after the lock is released, on the local meth, so the GC is
                // never called while m_objLock is held.
                if (null == meth.Sampler)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "ResetAlsMethod: No ALS portion of method found!");
                    return false;
                }
                GCAccessor<Method, object> accessor = new GCAccessor<Method, object>(m_gc.SetMethod, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                accessor.AccessGC(meth, "SetMethod", out success);
                if (!success)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "ResetAlsMethod: Failed to set ALS portion of method.");
                }
            }
            return success;
        }

        /// <summary>
        /// Gets the ready for manual state if we are configured to do so.
        /// </summary>
        /// <returns>True if successful.</returns>
        private bool GetReadyForManual()
        {
            bool success;
            // The default of true is replaced under the lock by the inverse of m_NoPrepOnManual.
            bool prepOnManual = true;

            using (new ScopeTracer(tracer, "GetReadyForManual"))
            {
                lock (m_objLock)
                {
                    // The flag is inverted here: preparation on manual runs (PrepareGC) unless it is
                    // suppressed.
                    prepOnManual = !m_NoPrepOnManual;
                }
                if (prepOnManual)
                {
                    // PrepareGC runs only when preparation is not suppressed. When it is
                    // suppressed, the method returns true without touching the GC.
                    success = PrepareGC();
                    if (!success)
                    {
                        // A failed prepare is reported both as a programming error and as a
                        // user-visible GCPrepareFailed log entry. The method then returns false.
                        ReportProgrammingError("EvaluateInjIdleState() for DLSettings: PrepareGC() failed.");
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None,
                            i18N.GCPrepareFailed);
                        return false;
                    }
                }
            }
            return true;
        }

        #region state machine implementation
        /// <summary>
        /// Handles triggers while it is not yet known whether the GC and injector are idle.
        /// EnterState resets the device states and starts connection attempts, and Connect decides
        /// whether the driver goes to InjIdle or InjIdleWait.
        /// </summary>
        private void EvaluateInjUnknownState(StateChangeTrigger trigger, object objMoreInfo)
        {
            using (new ScopeTracer(tracer, "EvaluateInjUnknownState({0})", trigger))
            {
                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "Entering InjUnknown state");
                        EDeviceConnectionStates eCS;
                        lock (m_objLock)
                        {
                            // The connection state is copied under the lock and tested outside it.
                            eCS = m_eConnectionState;
                        }
                        // An Offline device stays Offline. Any other connection state is shown as
                        // WaitingToConnect while connection is retried.
                        if (EDeviceConnectionStates.Offline != eCS)
                        {
                            SetConnectionState(EDeviceConnectionStates.WaitingToConnect);
                        }
                        // Error, run and ready states are reset to no error, idle and not ready
                        // before connecting, so stale states from an earlier session are not
                        // shown.
                        SetErrorState(EDeviceErrorStates.NoError);
                        SetRunState(EDeviceRunStates.Idle);
                        SetReadyState(EDeviceReadyStates.NotReady);
                        RepeatedlyTryConnect();
                        break;
                    case StateChangeTrigger.Connect:
                        // Any InvalidOperationException raised in this block, including the
                        // null-status guards below, ends in HandleGCDisconnect rather than a state
                        // transition.
                        try
                        {
                            // make sure of GC firmware revision
                            CheckGCFirmwareVersion();

                            RunStateEnum state;
                            ALSStatusRunState alsState;
                            // GC and injector run states are copied under the lock, so the
                            // decision below works on one consistent snapshot.
                            lock (m_objLock)
                            {
                                if (null == m_status)
                                {
                                    throw new InvalidOperationException(
                                        "EvaluateInjUnknownState() with Connect trigger: m_status is null");
                                }
                                if (null == m_status.ALS)
                                {
                                    throw new InvalidOperationException(
                                        "EvaluateInjUnknownState() with Connect trigger: m_status.ALS is null");
                                }
                                state = m_status.RunState;
                                alsState = m_status.ALS.RunState;
                            }

                            // Only when the GC and the injector are both idle does the driver go
                            // straight to InjIdle.
                            if (RunStateEnum.Idle == state && ALSStatusRunState.Idle == alsState)
                            {
                                MakeStateTransition(RunState.InjIdle);
                            }
                            // another driver may have started a run
                            else if (RunStateEnum.PreRun == state || ALSStatusRunState.Undefined != alsState)
                            {
                                bool forcedIdle = false;
                                // unless we're configured to do so (debugging)
                                if (false == Utility.GetMyConfigSetting<bool>("StayInPreRunOnConnect", false))
                                {
                                    // attempt to force to idle
                                    if (RequestGCOwnership() && m_bHasGCOwnership)
                                    {
                                        MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                                            "Connecting with GC in pre-run state; forcing an idle state.");
                                        Fire_LogError(
                                            ExtendedLogEventArg.LogCategory.Information,
                                            ExtendedLogEventArg.Action.None,
                                            i18N.ForceIdle);
                                        AbortRunAtGC();
                                        forcedIdle = true;
                                    }
                                }
                                if (!forcedIdle)
                                {
                                    MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                                        "Cannot start runs until GC and injector are idle.");
                                }
                                // The abort itself does not give InjIdle. Both outcomes wait in
                                // InjIdleWait for a status change that shows both units idle.
                                MakeStateTransition(RunState.InjIdleWait);
                            }
                            else
                            {
                                // Any other combination, such as a GC in Run or PostRun with the
                                // injector Undefined, also waits in InjIdleWait, without any
                                // attempt to force idle.
                                MakeEventLogEntry(tracer, EventLogEntryType.Warning,
                                        "Cannot start runs until GC and injector are idle.");
                                MakeStateTransition(RunState.InjIdleWait);
                            }
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                "EvaluateInjUnknownState() with Connect trigger: GC state = {0}, ALS state = {1}", state, alsState);
                        }
                        catch (InvalidOperationException iox)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, iox.Message);
                            HandleGCDisconnect();
                        }
                        break;
                    // These triggers are traced at verbose level and otherwise have no effect in
                    // this state.
                    case StateChangeTrigger.Disconnect:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.GCStatusChange:
                    case StateChangeTrigger.RunAborted:
                        // Ignore 
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjUnknownState() doing nothing with trigger {0}", trigger);
                        break;
                    // These triggers are not expected before connection. They are traced as
                    // warnings and change nothing.
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.InjectorFinished:
                    case StateChangeTrigger.StartRequest:
                    case StateChangeTrigger.WaitComplete:
                        // Internal error
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjUnknownState() should not get trigger {0}", trigger);
                        break;
                    case StateChangeTrigger.ExitState:
                        break;
                    default:
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjUnknownState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        #endregion state machine implementation

        #region state transition implementation

        /// <summary>
        /// Holds the driver until a status change shows both the GC and the injector idle, then
        /// moves to InjIdle. Entering the state posts a user-visible waiting message.
        /// </summary>
        private void EvaluateInjIdleWaitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            using (new ScopeTracer(tracer, "EvaluateInjIdleWaitState({0})", trigger))
            {
                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "Entering InjIdleWait state");
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None,
                            i18N.CTL_WaitingForIdle);
                        break;
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;
                    // The transition needs both new states to be idle. For example, GC Idle with
                    // the injector still busy leaves the state unchanged until a later status
                    // change.
                    case StateChangeTrigger.GCStatusChange:
                        // No ready state transition until both GC and ALS are idle
                        try
                        {
                            // objMoreInfo must be a StatusChangeInfo. A null or other object leads
                            // to an ArgumentException that is caught below and only traced, so the
                            // state does not change.
                            StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
                            if (null == sci)
                            {
                                throw new ArgumentException(
                                    "EvaluateInjIdleWaitState() with GCStatusChange trigger: objMoreInfo either null or not StatusChangeInfo object");
                            }
                            if (RunStateEnum.Idle == sci.NewGCState && ALSStatusRunState.Idle == sci.NewAlsState)
                            {
                                MakeStateTransition(RunState.InjIdle);
                            }
                        }
                        catch (ArgumentException aex)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, aex.Message);
                        }
                        break;
                    case StateChangeTrigger.RunAborted:
                        // An abort request is passed to the GC, but the state stays InjIdleWait
                        // until a later status change shows idle.
                        AbortRunAtGC();
                        break;
                    // Ignore 
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.InjectorPositioned:
                    case StateChangeTrigger.InjectorFinished:
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjIdleWaitState() doing nothing with trigger {0}", trigger);
                        break;
                    // Here Connect is treated as an error, unlike in InjUnknown, because the
                    // connection has already been made before this state is entered.
                    case StateChangeTrigger.Connect:
                    // Internal error
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.StartRequest:
                    case StateChangeTrigger.WaitComplete:
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjIdleWaitState() should not get trigger {0}", trigger);
                        break;
                    // Leaving this state needs no cleanup.
                    case StateChangeTrigger.ExitState:
                        break;
                    // Trigger values not handled by any case above are traced as errors.
                    default:
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "EvaluateInjIdleWaitState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }
        #endregion state transition implementation

	}
}

/*
 * Runs the autosampler pretreatment part of the GC controller's run state machine. Each of the
 * four handlers takes a StateChangeTrigger and then either stays in its state, moves on with
 * MakeStateTransition, or queues a further trigger. The init busy wait reads the prep state and
 * fail code of the current command channel. On success it sets that channel's init flag and moves
 * to PretreatInit, and failures lead to PretreatInitFail, which raises an AbortSequence error and
 * calls AbortPretreatment on entry. The done state stops the sampler and sends the done command on
 * the front or back channel when that channel is both used and initialized, then goes to
 * PretreatDoneOpCounterWait, which moves to PretreatDoneBusyWait once that channel's operation
 * counter rises. When no done command is due, the done state clears m_PretreatActive and resumes,
 * arms or ends the run, with the shared channel, status, flags and counters read or written under
 * m_objLock and transitions and logging kept outside it.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AnalyticalResults;

using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;



using Agilent.Analytical.WS7890.Client;


using ExtLog = Agilent.RapidControl.Types.ExtendedLogEventArg;
using ExtLogCategory = Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory;
using ExtLogAction = Agilent.RapidControl.Types.ExtendedLogEventArg.Action;

using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController : 
        IRCResourcesProvider, 
        IRCResources,
        IRCControlRun, IRCControlBasicRunStatesEvents,
        IRCControlChromTraces, 
        IRCControlDeviceControl, 
        IRCControlDeviceStatus, 
        IRCControlGetConfig, 
        IRCControlHardwareItem, 
        IRCControlMonitorTrace, 
        IRCControlMethodUpload,
        IRCControlReadSampleIdentifier,
        IRCControlPreSequencePhase, IRCControlPostSequencePhase,
        IRCControlExtendRun,
        IDisposable,
        IEzspTrackedChangeEventHandler,
        IEzspControllerCallback,  
        IRCDriverDataEventsIF,
        IRCControlAutosampler,
        IRCControlFullSequenceResources,
        IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents,
        IRCControlAnalyticalResults,
        IRCControlInjectionInfo,
        IRCControlBasicStates, IRCControlBasicStateInfoEvents,
        IRCControlPretreatUpload, 
        IRCControlIFBase,
        IRCControlIFBaseEvents,
        IRCIFBase,
        IRCControlDeviceActivityState,
        IRCControlIFRecoverableErrors,
        IRCControlIFExtendedLogInformation
    {
        /// <summary>
        /// This evaluates the wait for the autosampler channel to report its pretreatment state
        /// after the init command. Execute with no fail code marks the channel initialized and
        /// moves on to PretreatInit. Unknown, Idle or any fail code other than a workbench pause
        /// ends in PretreatInitFail. Executing keeps waiting.
        /// </summary>
        private void EvaluatePretreatInitBusyWaitState(StateChangeTrigger trigger,
            object objMoreInfo)
        {
            // The whole evaluation runs inside a ScopeTracer on tracePretreat, given the trigger
            // as its format argument. The using block disposes it on every way out, including the
            // early breaks further down.
            using (ScopeTracer st = new ScopeTracer(tracePretreat,
                "EvaluatePretreatInitBusyWaitState({0})", trigger))
            {
                // The state is left only when a branch calls MakeStateTransition. Every path that
                // just breaks leaves the run in this busy wait until the next trigger arrives.
                switch (trigger)
                {
                    // Entry and later prep-state reports share one evaluation, so a device that
                    // has already settled when this state is entered is handled at once, without
                    // waiting for another status report.
                    case StateChangeTrigger.EnterState:
                    case StateChangeTrigger.PretreatStateChange:
                        {
                            // logMsg and reason hold the text for the success trace and the
                            // warnings. Both are formatted fresh in each branch that uses them.
                            string logMsg = null;
                            string reason = null;

                            // These are only starting values. For Front, Back and Tray they are
                            // overwritten inside the lock, and any other channel sets the unknown
                            // flag instead.
                            CommandChannel cmdChannel = CommandChannel.Front;
                            AlsPrepStateEnum prepState = AlsPrepStateEnum.Unknown;
                            AlsError prepStatus = AlsError.Err_NoError;
                            bool blnUserStop = false;
                            string statusMsg = null;
                            bool boolUnknownCmdChannel = false;

                            // Channel, prep state, fail code and the stop flag are copied under
                            // one lock so all decisions below see the same status. State
                            // transitions and logging then happen outside the lock.
                            lock (m_objLock)
                            {
                                // Only the channel that m_CommandChannel names at this moment is
                                // evaluated. The other two channels' prep statuses are not looked
                                // at in this call.
                                cmdChannel = m_CommandChannel;

                                switch (cmdChannel)
                                {
                                    case CommandChannel.Front:
                                        prepState = m_status.ALS.FrontPrepStatus.PrepState;
                                        // PrepFailCode is cast to AlsError so it can be compared
                                        // with named values such as Err_NoError and
                                        // Err_WorkBench_Device_Paused in the branches below.
                                        prepStatus = (AlsError) m_status.ALS.FrontPrepStatus.PrepFailCode;
                                        break;
                                    case CommandChannel.Back:
                                        prepState = m_status.ALS.BackPrepStatus.PrepState;
                                        prepStatus = (AlsError) m_status.ALS.BackPrepStatus.PrepFailCode;
                                        break;
                                    case CommandChannel.Tray:
                                        prepState = m_status.ALS.TrayPrepStatus.PrepState;
                                        prepStatus = (AlsError) m_status.ALS.TrayPrepStatus.PrepFailCode;
                                        break;
                                    default:
                                        // An unmapped channel leaves prepState at Unknown and
                                        // prepStatus at Err_NoError. Those defaults are never
                                        // used, because the flag makes the code after the lock
                                        // fail init first.
                                        boolUnknownCmdChannel = true;
                                        break;
                                }

                                // Reading the stop flag in the same lock ties it to the same
                                // status snapshot. The stop decision and the prep-state decision
                                // therefore agree.
                                blnUserStop = m_PretreatUserStop;
                            }

                            // Leaving the case here keeps the per-channel switch below from
                            // running on an unmapped channel.
                            if (boolUnknownCmdChannel)
                            {
                                // Invalid command channel
                                MakeStateTransition(RunState.PretreatInitFail);
                                // This break leaves the whole EnterState/PretreatStateChange case,
                                // not just the if, so neither the stop check nor the channel
                                // switch runs.
                                break;
                            }

                            // With a user stop while the device is still Executing, StopAls is
                            // sent and evaluation carries on with the snapshot. The Executing case
                            // below only traces, so the state stays put until a later state change
                            // reports a settled state. In any other state the stop ends
                            // pretreatment at once.
                            if (blnUserStop)
                            {
                                if (AlsPrepStateEnum.Executing == prepState)
                                {
                                    StopAls();
                                }
                                else
                                {
                                    // A stop while the device is not executing goes to
                                    // PretreatDone rather than PretreatInitFail. The AbortSequence
                                    // error raised on entry to the failure state is therefore not
                                    // reported for a user stop.
                                    MakeStateTransition(RunState.PretreatDone);
                                    break;
                                }
                            }

                            // The Front, Back and Tray branches are identical apart from the init
                            // flag they set. A change to the decision rules in one branch normally
                            // has to be repeated in the other two.
                            switch (cmdChannel)
                            {
                                case CommandChannel.Front:
                                    switch (prepState)
                                    {
                                        // Unknown ends init at once, with no retry. For example, a
                                        // Front channel reporting Unknown gives a warning built
                                        // from the channel's display name and the unknown text,
                                        // and then PretreatInitFail is entered.
                                        case AlsPrepStateEnum.Unknown:
                                            reason = string.Format(i18N.Pretreat_InitializationFailedStateUnknown,
                                                AlsCommandChannels.Display(cmdChannel),
                                                u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            // The warning is fired with no action. The sequence is
                                            // stopped only by the AbortSequence error that
                                            // PretreatInitFail raises on entry.
                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        // Execute is the settled state in which the fail code
                                        // decides the outcome. It is traced at Verbose level
                                        // before the code is checked.
                                        case AlsPrepStateEnum.Execute:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);

                                            // A nonzero fail code overrides the Execute state, so
                                            // a channel is marked initialized only when the code
                                            // is Err_NoError.
                                            if (AlsError.Err_NoError != prepStatus)
                                            {
                                                if (AlsError.Err_WorkBench_Device_Paused == prepStatus)
                                                {
                                                    // The last sent command is kept as the failed one,
                                                    // so it can be identified once the workbench pause
                                                    // is cleared.
                                                    WBLastFailedCMD = WBLastSentCMD;
                                                    tracePretreat.TraceInformation("Pretreat instruction received an error (569). Instrument in paused state.");
                                                    // The pause goes to PretreatInitWBPause instead of
                                                    // PretreatInitFail. No warning is fired, and
                                                    // m_FrontInit stays unset because the code below is
                                                    // skipped.
                                                    MakeStateTransition(RunState.PretreatInitWBPause);
                                                    // This break leaves the prepState switch, so the
                                                    // Initialized trace and the flag update below are
                                                    // skipped. The break after the inner switch then
                                                    // leaves the channel switch.
                                                    break;
                                                }
                                                else
                                                {
                                                    // Any fail code other than the pause is turned into
                                                    // a localized error number for the message, and the
                                                    // channel fails init even though its state is
                                                    // Execute.
                                                    reason = string.Format(i18N.Pretreat_InitializationFailureCode,
                                                        AlsErrors.LocalizedErrorNumber(prepStatus));

                                                    tracePretreat.TraceEvent(TraceEventType.Warning,
                                                        Thread.CurrentThread.ManagedThreadId,
                                                        reason);

                                                    Fire_LogError(ExtLogCategory.Warning,
                                                        ExtLogAction.None,
                                                        reason);

                                                    // After the failure transition, the break leaves the
                                                    // prepState switch, so m_FrontInit is not set for a
                                                    // channel whose Execute state came with an error.
                                                    MakeStateTransition(RunState.PretreatInitFail);
                                                    break;
                                                }
                                            }

                                            // This point is reached only with Err_NoError, because
                                            // both nonzero branches above end in a break.
                                            logMsg = string.Format("Initialized {0}.",
                                                cmdChannel.ToString());

                                            tracePretreat.TraceEvent(TraceEventType.Information,
                                                Thread.CurrentThread.ManagedThreadId,
                                                logMsg);

                                            // The flag is written under m_objLock because
                                            // EvaluatePretreatDoneState reads the init flags in
                                            // the same lock.
                                            lock (m_objLock)
                                            {
                                                // This flag later decides whether the done command
                                                // is sent on this channel in
                                                // EvaluatePretreatDoneState.
                                                m_FrontInit = true;
                                            }

                                            // The transition comes after the flag is set, so the
                                            // next state already sees the channel as initialized.
                                            MakeStateTransition(RunState.PretreatInit);
                                            break;
                                        // Idle after the init request is read as no device
                                        // answering on this channel.
                                        case AlsPrepStateEnum.Idle:
                                            // The no-device message names only the channel. Unlike
                                            // the Unknown case, it carries no state text.
                                            reason = string.Format(i18N.Pretreat_InitializationFailedNoDevice,
                                                AlsCommandChannels.Display(cmdChannel));
                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        // Executing is the only prep state that leaves the run in
                                        // this state. Any state value not listed here does the
                                        // same without a trace.
                                        case AlsPrepStateEnum.Executing:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);
                                            break;
                                    }
                                    break;
                                // The Back branch follows the Front rules exactly. Only the init
                                // flag written on success differs.
                                case CommandChannel.Back:
                                    switch (prepState)
                                    {
                                        case AlsPrepStateEnum.Unknown:
                                            reason = string.Format(i18N.Pretreat_InitializationFailedStateUnknown,
                                                AlsCommandChannels.Display(cmdChannel),
                                                u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        case AlsPrepStateEnum.Execute:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);

                                            // As for Front, a pause code goes to the pause state,
                                            // any other nonzero code fails init, and Err_NoError
                                            // falls through to the success path.
                                            if (prepStatus != AlsError.Err_NoError)
                                            {
                                                if (AlsError.Err_WorkBench_Device_Paused == prepStatus)
                                                {
                                                    // The same last-sent command is copied as the failed
                                                    // one for the Back channel, ahead of the pause
                                                    // transition.
                                                    WBLastFailedCMD = WBLastSentCMD;
                                                    tracePretreat.TraceInformation("Pretreat instruction received an error (569). Instrument in paused state.");
                                                    MakeStateTransition(RunState.PretreatInitWBPause);
                                                    break;
                                                }
                                                else
                                                {
                                                    reason = string.Format(i18N.Pretreat_InitializationFailureCode,
                                                        AlsErrors.LocalizedErrorNumber(prepStatus));

                                                    // The fail code is traced at Warning level and also
                                                    // fired as a Warning with no action. The Error-level
                                                    // report comes from PretreatInitFail.
                                                    tracePretreat.TraceEvent(TraceEventType.Warning,
                                                        Thread.CurrentThread.ManagedThreadId,
                                                        reason);

                                                    Fire_LogError(ExtLogCategory.Warning,
                                                        ExtLogAction.None,
                                                        reason);

                                                    MakeStateTransition(RunState.PretreatInitFail);
                                                    break;
                                                }
                                            }

                                            logMsg = string.Format("Initialized {0}.",
                                                cmdChannel.ToString());

                                            tracePretreat.TraceEvent(TraceEventType.Information,
                                                Thread.CurrentThread.ManagedThreadId,
                                                logMsg);

                                            lock (m_objLock)
                                            {
                                                // m_BackInit decides in EvaluatePretreatDoneState
                                                // whether the back channel gets a done command, but
                                                // only when m_BackUsed is also set.
                                                m_BackInit = true;
                                            }

                                            MakeStateTransition(RunState.PretreatInit);
                                            break;
                                        case AlsPrepStateEnum.Idle:
                                            reason = string.Format(i18N.Pretreat_InitializationFailedNoDevice,
                                                AlsCommandChannels.Display(cmdChannel));

                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        // Staying in Executing keeps this state waiting. The next
                                        // PretreatStateChange runs the whole evaluation again from
                                        // a fresh snapshot.
                                        case AlsPrepStateEnum.Executing:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);
                                            break;
                                    }
                                    break;
                                // Tray uses the same Unknown, Execute, Idle and Executing rules as
                                // the two tower channels.
                                case CommandChannel.Tray:
                                    switch (prepState)
                                    {
                                        case AlsPrepStateEnum.Unknown:
                                            reason = string.Format(i18N.Pretreat_InitializationFailedStateUnknown,
                                                AlsCommandChannels.Display(cmdChannel),
                                                u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        case AlsPrepStateEnum.Execute:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);

                                            if (prepStatus != AlsError.Err_NoError)
                                            {
                                                // A paused workbench on the Tray channel also
                                                // records the last sent command and diverts to
                                                // PretreatInitWBPause, with no warning fired.
                                                if (AlsError.Err_WorkBench_Device_Paused == prepStatus)
                                                {
                                                    WBLastFailedCMD = WBLastSentCMD;
                                                    tracePretreat.TraceInformation("Pretreat instruction received an error (569). Instrument in paused state.");
                                                    MakeStateTransition(RunState.PretreatInitWBPause);
                                                    break;
                                                }
                                                else
                                                {
                                                    reason = string.Format(i18N.Pretreat_InitializationFailureCode,
                                                        AlsErrors.LocalizedErrorNumber(prepStatus));

                                                    tracePretreat.TraceEvent(TraceEventType.Warning,
                                                        Thread.CurrentThread.ManagedThreadId,
                                                        reason);

                                                    Fire_LogError(ExtLogCategory.Warning,
                                                        ExtLogAction.None,
                                                        reason);

                                                    MakeStateTransition(RunState.PretreatInitFail);
                                                    break;
                                                }
                                            }

                                            logMsg = string.Format("Initialized {0}.",
                                                cmdChannel.ToString());

                                            tracePretreat.TraceEvent(TraceEventType.Information,
                                                Thread.CurrentThread.ManagedThreadId,
                                                logMsg);

                                            lock (m_objLock)
                                            {
                                                // m_TrayInit is set here, but
                                                // EvaluatePretreatDoneState reads only the front and
                                                // back used and init flags when it chooses where to
                                                // send a done command.
                                                m_TrayInit = true;
                                            }

                                            MakeStateTransition(RunState.PretreatInit);
                                            break;
                                        case AlsPrepStateEnum.Idle:
                                            reason = string.Format(i18N.Pretreat_InitializationFailedNoDevice,
                                                AlsCommandChannels.Display(cmdChannel));

                                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                                Thread.CurrentThread.ManagedThreadId,
                                                reason);

                                            Fire_LogError(ExtLogCategory.Warning,
                                                ExtLogAction.None,
                                                reason);

                                            // An Idle tray after the init request fails init with
                                            // the same no-device warning as the tower channels.
                                            MakeStateTransition(RunState.PretreatInitFail);
                                            break;
                                        case AlsPrepStateEnum.Executing:
                                            statusMsg = string.Format("{0} state: {1}",
                                                                cmdChannel.ToString(),
                                                                prepState.ToString());
                                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                                Thread.CurrentThread.ManagedThreadId,
                                                statusMsg);

                                            break;
                                    }
                                    break;
                                default:
                                    MakeStateTransition(RunState.PretreatInitFail);
                                    break;
                            }
                        }
                        break;
                    // Unlike the done states, an abort while initializing also calls
                    // AbortPretreatment, since no done command has been sent yet.
                    case StateChangeTrigger.RunAborted:
                        {
                            string logMsg = i18N.Pretreat_UserStopped;

                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                Thread.CurrentThread.ManagedThreadId,
                                logMsg);

                            Fire_LogError(ExtLogCategory.Warning,
                                ExtLogAction.None,
                                logMsg);

                            // This handler makes no MakeStateTransition call itself. It logs the
                            // stop as a warning with no action and leaves the rest to
                            // AbortPretreatment.
                            AbortPretreatment();
                        }
                        break;
                    case StateChangeTrigger.Disconnect:
                        {
                            // A disconnect is handed to HandleGCDisconnect in this state and in
                            // each of the other three states here.
                            HandleGCDisconnect();
                        }
                        break;
                    // General GC status updates carry nothing for this wait, so they are ignored
                    // rather than traced as unknown.
                    case StateChangeTrigger.GCStatusChange:
                        // NoOp
                        break;
                    // Any trigger not listed, for example WBPaused in this state, is only traced
                    // as an Error on the general tracer, and the run stays in the busy wait.
                    default:
                        {
                            tracer.TraceEvent(TraceEventType.Error,
                                Thread.CurrentThread.ManagedThreadId,
                                "EvaluatePretreatInitBusyWaitState() was called with "
                                + "unknown trigger type {0}", trigger);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Entering this state always aborts pretreatment and raises an error with the Abort
        /// action. Other triggers handle only user stop and disconnect.
        /// </summary>
        private void EvaluatePretreatInitFailState(StateChangeTrigger trigger,
            object objMoreInfo)
        {
            // The tracer scope covers every trigger, so each call into the failure state is traced
            // with its trigger value.
            using (ScopeTracer st = new ScopeTracer(tracePretreat,
                "EvaluatePretreatInitFailState({0})", trigger))
            {
                string logMsg = null;

                // Only EnterState reports the failure, so the abort is raised once per entry and
                // not on every later trigger.
                if (StateChangeTrigger.EnterState == trigger)
                {
                    CommandChannel cmdChannel = CommandChannel.Front;
                    lock (m_objLock)
                    {
                        // Only the channel is read under the lock. It names which channel failed
                        // in the message below.
                        cmdChannel = m_CommandChannel;
                    }
                    // The message uses the channel's display name, giving for example a failure
                    // report naming the Back channel when m_CommandChannel is Back.
                    logMsg = string.Format(i18N.Pretreat_InitializationCommandFailed,
                        AlsCommandChannels.Display(cmdChannel));

                    tracePretreat.TraceEvent(TraceEventType.Error,
                        Thread.CurrentThread.ManagedThreadId,
                        logMsg);

                    // This is the only Error with the AbortSequence action on the init path. The
                    // busy wait's own failure reports are warnings with no action.
                    Fire_LogError(ExtLogCategory.Error,
                        ExtLogAction.AbortSequence,
                        logMsg);

                    // AbortPretreatment is called after the error has been fired, so the abort
                    // request is reported before pretreatment is torn down.
                    AbortPretreatment();
                }
                else if (StateChangeTrigger.RunAborted == trigger)
                {
                    // A user stop after entry logs a warning with no action and then calls
                    // AbortPretreatment again, independent of the call made on entry.
                    logMsg = i18N.Pretreat_UserStopped;

                    tracePretreat.TraceEvent(TraceEventType.Warning,
                        Thread.CurrentThread.ManagedThreadId,
                        logMsg);

                    Fire_LogError(ExtLogCategory.Warning,
                        ExtLogAction.None,
                        logMsg);

                    AbortPretreatment();
                }
                else if (StateChangeTrigger.Disconnect == trigger)
                {
                    HandleGCDisconnect();
                }
                else
                {
                    tracer.TraceEvent(TraceEventType.Error,
                        Thread.CurrentThread.ManagedThreadId,
                        "EvaluatePretreatInitFailState() was called with "
                        + "unknown trigger type {0}", trigger);
                }
            }
        }

        /// <summary>
        /// This finishes pretreatment. It sends the done command on at most one channel per entry,
        /// then either waits for the op counter or resumes, arms or ends the run.
        /// </summary>
        private void EvaluatePretreatDoneState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // The tracer scope wraps the trigger switch, so the early breaks on the entry path
            // still close the scope.
            using (ScopeTracer st = new ScopeTracer(tracePretreat,
                "EvaluatePretreatDoneState({0})", trigger))
            {
                string logMsg = null; ;
                switch (trigger)
                {
                    // The whole done decision runs only on entry. Later triggers in this state
                    // handle only a pause, a user stop, a disconnect, or an unknown trigger.
                    case StateChangeTrigger.EnterState:
                        {
                            // A paused workbench is checked first so that neither StopAls nor the
                            // done command goes to a paused device.
                            if (WBPauseState == WBPauseStateEnum.Paused)
                            {
                                MakeStateTransition(RunState.PretreatDoneWBPause);
                                break;
                            }
                            // The sampler is stopped before the done command, whether pretreatment
                            // ended normally or by abort.
                            StopAls();

                            // The four locals are starting values. The lock below replaces them
                            // with the shared flags before either branch uses them.
                            bool boolFrontUsed = false;
                            bool boolBackUsed = false;
                            bool boolFrontInit = false;
                            bool boolBackInit = false;

                            // The used and init flags are copied together so both branches below
                            // see one snapshot.
                            lock (m_objLock)
                            {
                                boolFrontUsed = m_FrontUsed;
                                boolBackUsed = m_BackUsed;
                                boolFrontInit = m_FrontInit;
                                boolBackInit = m_BackInit;
                            }

                            // Send prep done command on channel being used and was
                            // initialized
                            if (true == boolFrontUsed
                                && true == boolFrontInit)
                            {
                                // The done command is built for the Front tower by
                                // m_samplePrepDriverUtilities and sent through SendPretreatCommand
                                // inside the try block.
                                ISamplerCommand frontDoneCommand =
                                    m_samplePrepDriverUtilities.GetDoneCommand(
                                                                Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Front);
                                try
                                {
                                    SendPretreatCommand(frontDoneCommand);
                                }
                                catch (System.ArgumentException)
                                {
                                    // In case sample prep done command is not done 
                                    // correctly
                                }
                                catch (System.NullReferenceException e)
                                {
                                    string tempMsg =
                                        string.Format(i18N.Pretreat_NullReference,
                                        e.Message, e.TargetSite.Name);
                                }

                                // When back is also in use, clearing the front init flag means the
                                // next entry into this state skips the front branch and takes the
                                // back one.
                                if (true == boolBackUsed)
                                {
                                    lock (m_objLock)
                                    {
                                        m_FrontInit = false;
                                    }
                                }

                                // The run waits for the counter change even if sending threw one
                                // of the caught exceptions.
                                MakeStateTransition(RunState.PretreatDoneOpCounterWait);
                                break;
                            } // if (true == boolFrontUsed ...
                            else if (true == boolBackUsed
                                    && true == boolBackInit)
                            {
                                // The back done command is built the same way as the front one,
                                // with TowerLocation.Back.
                                ISamplerCommand backDoneCommand =
                                    m_samplePrepDriverUtilities.GetDoneCommand(
                                                                Agilent.Analytical.Als.InjectorProgramming.TowerLocation.Back);
                                try
                                {
                                    SendPretreatCommand(backDoneCommand);
                                }
                                catch (System.ArgumentException)
                                {
                                    // In case sample prep done command is not done 
                                    // correctly
                                }
                                catch (System.NullReferenceException e)
                                {
                                    string tempMsg =
                                        string.Format(i18N.Pretreat_NullReference,
                                        e.Message, e.TargetSite.Name);
                                }

                                // As on the front path, the exceptions caught above do not change
                                // the next state, which is always the op counter wait.
                                MakeStateTransition(RunState.PretreatDoneOpCounterWait);
                                break;
                            } // end if-else (true == boolFrontUsed ...

                            // This point is reached only when no channel was both used and
                            // initialized, so no done command is pending.
                            bool boolPretreatDoneFailed = false;

                            lock (m_objLock)
                            {
                                // m_PretreatDoneFailed is read here and not written here. When
                                // set, it sends the run to PretreatDoneFail before any resume, arm
                                // or stop logic runs.
                                boolPretreatDoneFailed = m_PretreatDoneFailed;
                            }

                            if (true == boolPretreatDoneFailed)
                            {
                                MakeStateTransition(RunState.PretreatDoneFail);
                                break;
                            }

                            // Overlap chooses between two paths: continuing into the next
                            // injection, or re-arming with the saved start request. On the abort
                            // path it also decides whether an AbortSequence error is fired.
                            bool boolPretreatAbortRun = false;
                            bool boolPretreatOverlap = false;
                            // The run state is captured before any transition below so that
                            // EndPostrunHold receives the state the run had when pretreatment
                            // finished.
                            EDeviceRunStates tempstate;

                            // m_PretreatActive is cleared in the same lock as the reads, so
                            // pretreatment counts as finished before any transition below.
                            lock (m_objLock)
                            {
                                boolPretreatAbortRun = m_PretreatAbortRun;
                                m_PretreatActive = false;
                                boolPretreatOverlap = m_PretreatOverlap;
                                tempstate = m_eRunState;
                            }

                            // The normal finish path. It logs the finalized message except on
                            // GC7820AII, ends the post-run hold, and then either continues with
                            // the next injection or re-arms the run.
                            if (false == boolPretreatAbortRun)
                            {
                                // The finalized message is not logged for the GC7820AII model. The
                                // run continues the same way for every model.
                                if (false == Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820AII))
                                {
                                    logMsg = i18N.Pretreat_Finalized;
                                    tracePretreat.TraceEvent(TraceEventType.Information,
                                        Thread.CurrentThread.ManagedThreadId,
                                        logMsg);
                                    Fire_LogError(ExtLogCategory.Information,
                                        ExtLogAction.None,
                                        logMsg);
                                }

                                // The post-run hold is ended with the run state saved above,
                                // before the next state is chosen.
                                EndPostrunHold(tempstate);
                                if (true == boolPretreatOverlap)
                                {
                                    // NextInjWaiting is entered first so that the queued
                                    // WaitComplete is handled by that state, not by this one.
                                    MakeStateTransition(RunState.NextInjWaiting);
                                    // This is a pseudo state that will
                                    // Check to see if this is the beginning
                                    // of next run.
                                    EnqueueStateChangeTrigger(
                                        StateChangeTrigger.WaitComplete, null);
                                }
                                else
                                {
                                    // Armed must be current before the saved start request is
                                    // queued again, so the request is evaluated as a fresh start.
                                    MakeStateTransition(RunState.Armed);
                                    // The saved start request object is passed as the trigger's
                                    // extra info, so the Armed state receives the same request
                                    // that was held while pretreatment ran.
                                    EnqueueStateChangeTrigger(
                                        StateChangeTrigger.StartRequest,
                                        m_PretreatSavedStartRequest);
                                }
                            }
                            else
                            {
                                // The abort path. The stop is traced as an Error, and the next
                                // state is chosen from the run state last reported by the GC.
                                logMsg = i18N.Pretreat_Stopping;

                                tracePretreat.TraceEvent(TraceEventType.Error,
                                    Thread.CurrentThread.ManagedThreadId,
                                    logMsg);

                                // With overlap, the stop is only traced, and no Abort-action error
                                // is raised to the caller.
                                if (false == boolPretreatOverlap)
                                {
                                    Fire_LogError(ExtLogCategory.Error,
                                        ExtLogAction.AbortSequence,
                                        logMsg);
                                }

                                // prePrepState is taken from the GC status under the lock. It
                                // decides between Running and InjIdle once the post-run hold is
                                // ended.
                                RunStateEnum prePrepState;
                                lock (m_objLock)
                                {
                                    // If no status has been received, the run is treated as
                                    // Unknown and goes to InjIdle.
                                    if (null == m_status)
                                    {
                                        prePrepState = RunStateEnum.Unknown;
                                    }
                                    else
                                    {
                                        prePrepState = m_status.RunState;
                                    }
                                }

                                // EndPostrunHold is called with the saved run state on this path
                                // too, so both the finish and abort paths end the hold before
                                // their last transition.
                                EndPostrunHold(tempstate);

                                // If the GC had already started injecting or was in post-run, the
                                // run carries on as Running rather than going back to idle.
                                if ((RunStateEnum.InjectionStarted == prePrepState)
                                    || (RunStateEnum.PostRun == prePrepState))
                                {
                                    MakeStateTransition(RunState.Running);
                                }
                                else
                                {
                                    MakeStateTransition(RunState.InjIdle);
                                }
                            }
                        }
                        break;
                    // A pause reported after entry also diverts to the pause state that the
                    // EnterState check would have chosen.
                    case StateChangeTrigger.WBPaused:
                        {
                            // The transition happens at once, with no StopAls and no done command.
                            MakeStateTransition(RunState.PretreatDoneWBPause);
                        }
                        break;
                    // In the done states a user stop is only logged, because the done sequence
                    // already leads the run to its end.
                    case StateChangeTrigger.RunAborted:
                        {
                            // No transition and no AbortPretreatment here. The run stays in this
                            // state until one of the other triggers moves it on.
                            logMsg = i18N.Pretreat_UserStopped;

                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                Thread.CurrentThread.ManagedThreadId,
                                logMsg);

                            Fire_LogError(ExtLogCategory.Warning,
                                ExtLogAction.None,
                                logMsg);
                        }
                        break;
                    case StateChangeTrigger.Disconnect:
                        {
                            // A disconnect is passed to HandleGCDisconnect without any
                            // done-command handling.
                            HandleGCDisconnect();
                        }
                        break;
                    // PretreatStateChange and GCStatusChange have no case in this state, so each
                    // is traced here as an unknown trigger.
                    default:
                        {
                            tracer.TraceEvent(TraceEventType.Error,
                                Thread.CurrentThread.ManagedThreadId,
                                "EvaluatePretreatDoneState() was called with "
                                + "unknown trigger type {0}", trigger);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This waits after the done command until the active channel's operation counter rises
        /// above the stored previous value. User stop only logs here, because the done command has
        /// already gone out.
        /// </summary>
        private void EvaluatePretreatDoneOpCounterWaitState(
            StateChangeTrigger trigger, object objMoreInfo)
        {
            // The tracer scope includes the counter read, which runs for every trigger before the
            // switch on the trigger.
            using (ScopeTracer st = new ScopeTracer(tracePretreat,
                "EvaluatePretreatDoneOpCounterWaitState({0})", trigger))
            {
                // Front is only a starting value and is overwritten by m_CommandChannel inside the
                // lock.
                CommandChannel cmdChannel = CommandChannel.Front;
                // The counters are ulong but start at uint.MinValue, which is zero. For any
                // channel other than Front or Back, both pairs stay at zero and the switch below
                // sends the run to PretreatDoneFail, so Tray never waits on a counter here.
                ulong frontOpCnt = uint.MinValue;
                ulong frontPrevOpCnt = uint.MinValue;
                ulong backOpCnt = uint.MinValue;
                ulong backPrevOpCnt = uint.MinValue;

                // Counters and the channel are read together under the lock so they are one
                // consistent snapshot. The rest of the method works only on these local copies.
                lock (m_objLock)
                {
                    // The counters are read before the trigger is checked, so the lock is also
                    // taken for RunAborted, Disconnect and unknown triggers, even though only the
                    // two counter triggers use the values.
                    cmdChannel = m_CommandChannel;
                    switch (cmdChannel)
                    {
                        case CommandChannel.Front:
                            // The current count comes from the last GC status. The previous count
                            // is the driver's stored m_PreviousFrontOpCounter, which is not
                            // changed in this method.
                            frontOpCnt = m_status.ALS.FrontPrepStatus.PrepOpCounter;
                            frontPrevOpCnt = m_PreviousFrontOpCounter;
                            break;
                        case CommandChannel.Back:
                            backOpCnt = m_status.ALS.BackPrepStatus.PrepOpCounter;
                            backPrevOpCnt = m_PreviousBackOpCounter;
                            break;
                        default:
                            break;
                    }
                }

                switch (trigger)
                {
                    // Checking on entry means a counter that had already risen before this state
                    // was entered moves the run on without another status report.
                    case StateChangeTrigger.EnterState:
                    case StateChangeTrigger.PretreatStateChange:
                        {
                            // The trace names the trigger and the channel being watched. It is
                            // written on every evaluation, whether or not the counter has changed.
                            string tempMsg = string.Format(
                                "  {0} trigger, looking for {1} op counter change.",
                                trigger.ToString(),
                                cmdChannel.ToString());

                            tracePretreat.TraceEvent(TraceEventType.Verbose,
                                Thread.CurrentThread.ManagedThreadId,
                                tempMsg);

                            // The first two format arguments are filled now. The old and new
                            // counts are added only when a change is seen.
                            object[] objParms = new object[4];

                            objParms[0] = trigger.ToString();
                            objParms[1] = cmdChannel.ToString();

                            // Only Front and Back are compared. The trace and the transition
                            // happen together, so a logged counter change always comes with the
                            // move to PretreatDoneBusyWait.
                            switch (cmdChannel)
                            {
                                case CommandChannel.Front:
                                    // The test is strictly greater than, so an unchanged counter
                                    // keeps the state waiting for the next PretreatStateChange.
                                    // For example, previous 41 and current 42 moves on, while 42
                                    // and 42 does not.
                                    if (frontOpCnt > frontPrevOpCnt)
                                    {
                                        objParms[2] = frontPrevOpCnt.ToString();
                                        objParms[3] = frontOpCnt.ToString();

                                        tempMsg = string.Format(
                                            "  {0} trigger, {1} op counter {2} --> {3}.",
                                            objParms);

                                        tracePretreat.TraceEvent(TraceEventType.Verbose,
                                            Thread.CurrentThread.ManagedThreadId,
                                            tempMsg);

                                        // Reaching PretreatDoneBusyWait needs the sampler to
                                        // report at least one more operation than the stored
                                        // previous count. This shows the done command was taken
                                        // before the driver waits for the device to go idle.
                                        MakeStateTransition(RunState.PretreatDoneBusyWait);
                                    }
                                    break;
                                case CommandChannel.Back:
                                    // The Back check uses the same strictly-greater rule. For
                                    // example, a stored 7 and a reported 8 moves on, while 8 and 8
                                    // keeps waiting.
                                    if (backOpCnt > backPrevOpCnt)
                                    {
                                        objParms[2] = backPrevOpCnt.ToString();
                                        objParms[3] = backOpCnt.ToString();

                                        tempMsg = string.Format(
                                            "  {0} trigger, {1} op counter {2} --> {3}.",
                                            objParms);

                                        tracePretreat.TraceEvent(TraceEventType.Verbose,
                                            Thread.CurrentThread.ManagedThreadId,
                                            tempMsg);

                                        MakeStateTransition(RunState.PretreatDoneBusyWait);
                                    }
                                    break;
                                default:
                                    MakeStateTransition(RunState.PretreatDoneFail);
                                    break;
                            }
                        }
                        break;
                    case StateChangeTrigger.RunAborted:
                        {
                            // A user stop here is only logged as a warning with no action. The
                            // state still waits for the counter change.
                            string logMsg = i18N.Pretreat_UserStopped;

                            tracePretreat.TraceEvent(TraceEventType.Warning,
                                Thread.CurrentThread.ManagedThreadId,
                                logMsg);

                            Fire_LogError(ExtLogCategory.Warning,
                                ExtLogAction.None,
                                logMsg);
                        }
                        break;
                    case StateChangeTrigger.Disconnect:
                        {
                            // A disconnect while waiting for the counter is passed to
                            // HandleGCDisconnect, and no transition is made here.
                            HandleGCDisconnect();
                        }
                        break;
                    default:
                        {
                            // Triggers other than the four handled ones, such as WBPaused or
                            // GCStatusChange, are traced as Error on the general tracer, and the
                            // counter wait continues.
                            tracer.TraceEvent(TraceEventType.Error,
                                Thread.CurrentThread.ManagedThreadId,
                                "EvaluatePretreatDoneOpCounterWaitState() was called with "
                                + "unknown trigger type {0}", trigger);
                        }
                        break;
                }
            }
        }
    }
}

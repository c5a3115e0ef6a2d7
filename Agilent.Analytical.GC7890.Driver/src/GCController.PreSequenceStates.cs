/*
 * Runs the pre-sequence phase of the controller's state machine. On entry it returns all resources
 * and sends a return-all command to the ALS. It then waits until the selected channel's prep op
 * counter rises above its stored baseline, and then waits until that channel's prep state leaves
 * Busy. Finally it reports success or failure and moves to InjIdle. Each handler reacts to a
 * trigger, and shared fields are read into locals under m_objLock so that commands, logging and
 * transitions run without holding the lock. Every transition to InjIdle here is followed by
 * setting m_PreSequenceReturnAllDone to true under the lock.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ControlInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController : IRCControlPreSequencePhase
    {
        /// <summary>
        /// EvaluatePreSequenceState - handles the trigger events in the Pretreat State
        /// </summary>
        /// <param name="trigger">The trigger that caused the evaluation.</param>
        /// <param name="objMoreInfo">Additional trigger information.</param>
        private void EvaluatePreSequenceState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // The using block ties the trace scope to this call, so the scope is disposed however
            // the switch is left, including the early breaks inside the EnterState case.
            using (ScopeTracer scopeTracer = new ScopeTracer(tracePretreat, "EvaluatePreSequenceState({0})", trigger))
            {
                //Initialize the local variable
                string msg = null;

                // evaluate the next state of the state machine
                switch (trigger)
                {
                    // ***************************************
                    case StateChangeTrigger.EnterState:
                        {
                            //Local variables
                            bool userStop = false;
                            // The three prep states start as Unknown and are always overwritten
                            // from m_status inside the lock below. Only a Busy value changes the
                            // user-stop decision.
                            AlsPrepStateEnum frontPrepState = AlsPrepStateEnum.Unknown;
                            AlsPrepStateEnum backPrepState = AlsPrepStateEnum.Unknown;
                            AlsPrepStateEnum trayPrepState = AlsPrepStateEnum.Unknown;
                            // Built from m_samplePrepDriverUtilities after resources are returned,
                            // and handed to SendPretreatCommand.
                            ISamplerCommand RACCommand = null;

                            //Turn op counter triggers off
                            //NOTE: Order of operation on important!
                            lock (m_objLock)
                            {
                                // These flags, the stop flag and the three prep states are taken
                                // in a single lock, so the decisions below work on one consistent
                                // snapshot of m_status rather than on values that could change
                                // between reads.
                                m_PretreatOpCounterTripped = false;
                                m_PreSequenceActive = true;
                                userStop = m_PretreatUserStop;
                                frontPrepState = m_status.ALS.FrontPrepStatus.PrepState;
                                backPrepState = m_status.ALS.BackPrepStatus.PrepState;
                                trayPrepState = m_status.ALS.TrayPrepStatus.PrepState;
                            }

                            // A stop requested before the command is sent: the return-all command
                            // is never built or sent on this path.
                            if (userStop)
                            {
                                // If any one of the front, back or tray preprocessors is Busy, the
                                // ALS is stopped and the method breaks without a transition. The
                                // controller stays in this state, and no InjIdle or ReturnAll
                                // happens here.
                                if ((AlsPrepStateEnum.Busy == frontPrepState) || (AlsPrepStateEnum.Busy == backPrepState) || (AlsPrepStateEnum.Busy == trayPrepState))
                                {
                                    // The break that follows leaves the switch, so the command
                                    // send and the op counter wait are skipped.
                                    StopAls();
                                    break;
                                }
                                else
                                {
                                    //NOTE: Allow someone to abort dish retrieval
                                    tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "Stop key pressed.");
                                    // With nothing busy, the stop is honoured at once: the
                                    // controller goes to InjIdle before the done flag is set and
                                    // the resources are returned.
                                    MakeStateTransition(RunState.InjIdle);

                                    //Disable the UI close prior to resource return
                                    lock (m_objLock)
                                    {
                                        // Set only after the InjIdle transition is requested,
                                        // matching the order used by every other exit to InjIdle
                                        // in this file.
                                        m_PreSequenceReturnAllDone = true;
                                    }

                                    // Resources are still returned on the stop path, so a stop
                                    // does not leave them held.
                                    m_EzspResourceManager.ReturnAll();
                                    break;
                                }
                            }

                            // Resources are returned on the driver side before the ALS command is
                            // fetched and sent, so both steps happen on every non-stop entry.
                            m_EzspResourceManager.ReturnAll();
                            // The command comes from the sample-prep utilities. An
                            // ArgumentException or NullReferenceException thrown while sending it
                            // is handled by the catch blocks below.
                            RACCommand = m_samplePrepDriverUtilities.GetReturnAllCommand();

                            //If the command is okay, then tell ALS to go get dishes.
                            try
                            {
                                // If the send throws, only PreSequenceFail is requested and the
                                // op counter wait below is skipped.
                                SendPretreatCommand(RACCommand);
                            }
                            catch (ArgumentException) { MakeStateTransition(RunState.PreSequenceFail); break; }
                            catch (NullReferenceException ex)
                            {
                                string.Format(i18N.Pretreat_NullReference, ex.Message, ex.TargetSite.Name);
                                // A NullReferenceException while sending ends in PreSequenceFail,
                                // as an ArgumentException does. Exception types not caught here
                                // leave the method through the using block.
                                MakeStateTransition(RunState.PreSequenceFail);
                                break;
                            }

                            //Now wait until the OpCounter says we're done.
                            MakeStateTransition(RunState.PreSequenceOpCounterWait);
        
                        }
                        // Ends the EnterState case after PreSequenceOpCounterWait has been
                        // requested.
                        break;

                    // ***************************************
                    case StateChangeTrigger.RunAborted:
                        {
                            // An abort logs a warning to the trace and to Fire_LogError, then ends
                            // the phase at InjIdle. Unlike the stop path in EnterState, no
                            // ReturnAll is called here.
                            msg = i18N.Presequence_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                            MakeStateTransition(RunState.InjIdle);

                            //Disable the UI close prior to resource return
                            lock (m_objLock)
                            {
                                m_PreSequenceReturnAllDone = true;
                            }
                        }
                        break;

                    // ***************************************
                    case StateChangeTrigger.Disconnect:
                        // A lost connection is handed to HandleGCDisconnect. No pre-sequence flags
                        // are changed here.
                        HandleGCDisconnect();
                        break;

                    // ***************************************
                    case StateChangeTrigger.GCStatusChange:
                        // General status changes do not advance this state. Only EnterState does
                        // the work.
                        break;

                    // ***************************************
                    default:
                        // Unrecognised triggers are reported on the general tracer, not
                        // tracePretreat, and leave the state unchanged.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreSequenceState() was called with " + "unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the trigger events while waiting for the preprocessor op counter to change.
        /// </summary>
        /// <param name="trigger">The trigger that caused the evaluation.</param>
        /// <param name="objMoreInfo">Additional trigger information.</param>
        private void EvaluatePreSequenceOpCounterWaitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // Same trace-scope pattern as EvaluatePreSequenceState, with this method's name and
            // the trigger.
            using (ScopeTracer scopeTracer = new ScopeTracer(tracePretreat, "EvaluatePreSequenceOpCounterWaitState({0})", trigger))
            {
                //Initialize the local variable
                string msg = null;

                // evaluate the next state of the state machine
                switch (trigger)
                {
                    // ***************************************
                    case StateChangeTrigger.EnterState:
                    // Entry and each prep state change report share one body, so the op counter is
                    // compared once on entry and again whenever the ALS reports a change.
                    case StateChangeTrigger.PretreatStateChange:
                        {
                            //Local variables
                            CommandChannel commandChannel = 0;
                            ulong activeOpCounter = 0;
                            ulong previousOpCounter = 0;

                            // Only the counter and baseline pair for the selected channel is
                            // filled in. The other pairs stay 0 and are not read.
                            ulong frontOpCounter = 0;
                            ulong backOpCounter = 0;
                            ulong trayOpCounter = 0;
                            ulong prevFrontOpCounter = 0;
                            ulong prevBackOpCounter = 0;
                            ulong prevTrayOpCounter = 0;

                            bool userStop = false;
                            bool error = false;
                            // Holds the selected channel's prep state, which is used only in the
                            // user-stop test.
                            AlsPrepStateEnum prepState = AlsPrepStateEnum.Unknown;

                            //Need to know which trays are involved, and the current OpCounter.
                            lock (m_objLock)
                            {
                                // m_CommandChannel picks which preprocessor's counter is watched.
                                // It is copied so the later switch does not need the lock.
                                commandChannel = m_CommandChannel;
 
                                // For the chosen channel, the current PrepOpCounter from m_status
                                // is read alongside the baseline kept in the matching
                                // m_Previous...OpCounter field.
                                switch (commandChannel)
                                {
                                    case CommandChannel.CC_Front:
                                        frontOpCounter = m_status.ALS.FrontPrepStatus.PrepOpCounter;
                                        prevFrontOpCounter = m_PreviousFrontOpCounter;
                                        prepState = m_status.ALS.FrontPrepStatus.PrepState;
                                        break;

                                    case CommandChannel.CC_Back:
                                        backOpCounter = m_status.ALS.BackPrepStatus.PrepOpCounter;
                                        prevBackOpCounter = m_PreviousBackOpCounter;
                                        prepState = m_status.ALS.BackPrepStatus.PrepState;
                                        break;

                                    case CommandChannel.CC_Tray:
                                        trayOpCounter = m_status.ALS.TrayPrepStatus.PrepOpCounter;
                                        prevTrayOpCounter = m_PreviousTrayOpCounter;
                                        prepState = m_status.ALS.TrayPrepStatus.PrepState;
                                        break;

                                    default:
                                        // Any channel other than front, back or tray is treated as
                                        // an error and handled after the lock is released.
                                        error = true;
                                        break;
                                }

                                // The stop flag is read in the same lock as the counters, so both
                                // describe the same moment.
                                userStop = m_PretreatUserStop;
                            }

                            if (error)
                            {
                                // An unknown channel goes to PretreatInitFail here, whereas the
                                // busy-wait state sends the same case to PreSequenceFail.
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }

                            // A stop requested while waiting for the op counter.
                            if (userStop)
                            {
                                // If the channel is Busy, the ALS is stopped but there is no
                                // break, so the counter comparison below still runs on the
                                // snapshot taken before the stop.
                                if (AlsPrepStateEnum.Busy == prepState)
                                {
                                    StopAls();
                                }
                                else
                                {
                                    // If the channel is not busy, the phase ends at InjIdle
                                    // without waiting for the counter.
                                    MakeStateTransition(RunState.InjIdle);

                                    //Disable the UI close prior to resource return
                                    lock (m_objLock)
                                    {
                                        m_PreSequenceReturnAllDone = true;
                                    }

                                    // Leaves the switch so no counter comparison is done after the
                                    // stop.
                                    break;
                                }
                            }

                            {
                                // Logs which trigger arrived and which channel's counter is being
                                // watched, before the comparison.
                                string text = string.Format("  {0} trigger, looking for {1} op counter change.", trigger.ToString(), commandChannel.ToString());
                                tracePretreat.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, text);
 
                                // The four trace arguments are trigger, channel, old counter and
                                // new counter. The last two are filled only when a rise is seen.
                                String[] traceArgs = new string[4];
                                traceArgs[0] = trigger.ToString();
                                traceArgs[1] = commandChannel.ToString();

                                // Repeats the channel switch on the local copy to compare that
                                // channel's counter with its baseline.
                                switch (commandChannel)
                                {
                                    case CommandChannel.CC_Front:
                                        // The test is strictly greater: with a baseline of 5, a
                                        // counter of 6 moves on to PreSequenceBusyWait, while a
                                        // counter still at 5 leaves the state unchanged until the
                                        // next PretreatStateChange.
                                        if (frontOpCounter > prevFrontOpCounter)
                                        {
                                            traceArgs[2] = prevFrontOpCounter.ToString();
                                            traceArgs[3] = frontOpCounter.ToString();
                                            text = string.Format("  {0} trigger, {1} op counter {2} --> {3}.", traceArgs);
                                            tracePretreat.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, text);
                                            // A rise shows the ALS has taken the command, so the
                                            // controller next waits for the prep state to finish.
                                            MakeStateTransition(RunState.PreSequenceBusyWait);
                                        }
                                        break;

                                    case CommandChannel.CC_Back:
                                        // Same strict-greater test as the front channel, using the
                                        // back counter and its baseline.
                                        if (backOpCounter > prevBackOpCounter)
                                        {
                                            traceArgs[2] = prevBackOpCounter.ToString();
                                            traceArgs[3] = backOpCounter.ToString();
                                            text = string.Format("  {0} trigger, {1} op counter {2} --> {3}.", traceArgs);
                                            tracePretreat.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, text);
                                            // Same move to PreSequenceBusyWait as the front
                                            // channel once the back counter rises.
                                            MakeStateTransition(RunState.PreSequenceBusyWait);
                                        }
                                        break;

                                    case CommandChannel.CC_Tray:
                                        // Same strict-greater test, using the tray counter and its
                                        // baseline.
                                        if (trayOpCounter > prevTrayOpCounter)
                                        {
                                            traceArgs[2] = prevTrayOpCounter.ToString();
                                            traceArgs[3] = trayOpCounter.ToString();
                                            text = string.Format("  {0} trigger, {1} op counter {2} --> {3}.", traceArgs);
                                            tracePretreat.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, text);
                                            // Same move to PreSequenceBusyWait once the tray
                                            // counter rises.
                                            MakeStateTransition(RunState.PreSequenceBusyWait);
                                        }
                                        break;
                                    default:
                                        MakeStateTransition(RunState.PreSequenceFail);
                                        break;
                                }
                            }
                        }

                        // If no rise was seen, the state is left unchanged and a later trigger
                        // repeats the check.
                        break;

                    // ***************************************
                    case StateChangeTrigger.RunAborted:
                        {
                            // Handles an abort the same way as the pre-sequence state: warning
                            // logged, InjIdle, done flag set, no resource return.
                            msg = i18N.Presequence_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                            MakeStateTransition(RunState.InjIdle);

                            //Disable the UI close prior to resource return
                            lock (m_objLock)
                            {
                                m_PreSequenceReturnAllDone = true;
                            }
                        }
                        break;

                    // ***************************************
                    case StateChangeTrigger.Disconnect:
                        // Disconnects are handled the same way in every pre-sequence state.
                        HandleGCDisconnect();
                        break;

                    // ***************************************
                    case StateChangeTrigger.GCStatusChange:
                        // Status changes are ignored, so only PretreatStateChange re-runs the
                        // counter check.
                        break;

                    // ***************************************
                    default:
                        // Unknown triggers are logged as errors on the general tracer and the
                        // state is kept.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreSequenceOpCounterWaitState() was called with " + "unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the trigger events while waiting for the preprocessor to finish.
        /// </summary>
        /// <param name="trigger">The trigger that caused the evaluation.</param>
        /// <param name="objMoreInfo">Additional trigger information.</param>
        private void EvaluatePreSequenceBusyWaitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // Same trace-scope pattern, naming the busy-wait handler.
            using (ScopeTracer scopeTracer = new ScopeTracer(tracePretreat, "EvaluatePreSequenceBusyWaitState({0})", trigger))
            {
                //Initialize the local variable
                string msg = null;

                // evaluate the next state of the state machine
                switch (trigger)
                {
                    // ***************************************
                    case StateChangeTrigger.EnterState:
                    // The prep state is re-evaluated on entry and on every prep state change
                    // report until it stops being Busy.
                    case StateChangeTrigger.PretreatStateChange:
                        {
                            //Local variables
                            CommandChannel commandChannel = 0;
                            AlsPrepStateEnum prepState = AlsPrepStateEnum.Unknown;
                            // Starts as Err_NoError, so only a fail code read from m_status can
                            // turn a Ready state into a failure.
                            AlsError failCode = AlsError.Err_NoError;
                            bool userStop = false;
                            bool error = false;
                            string outputStr = null;

                            //Only need to know which preprocessor didn't report complete
                            lock (m_objLock)
                            {
                                // Only the selected channel's prep state and fail code are read.
                                // The raw PrepFailCode is cast to AlsError for the comparison and
                                // for the localized message.
                                commandChannel = m_CommandChannel;

                                switch (commandChannel)
                                {
                                    case CommandChannel.CC_Front:
                                        prepState = m_status.ALS.FrontPrepStatus.PrepState;
                                        failCode = (AlsError)m_status.ALS.FrontPrepStatus.PrepFailCode;
                                        break;

                                    case CommandChannel.CC_Back:
                                        prepState = m_status.ALS.BackPrepStatus.PrepState;
                                        failCode = (AlsError)m_status.ALS.BackPrepStatus.PrepFailCode;
                                        break;

                                    case CommandChannel.CC_Tray:
                                        prepState = m_status.ALS.TrayPrepStatus.PrepState;
                                        failCode = (AlsError)m_status.ALS.TrayPrepStatus.PrepFailCode;
                                        break;

                                    default:
                                        // Any channel other than front, back or tray is flagged
                                        // here and handled after the lock.
                                        error = true;
                                        break;
                                }

                                userStop = m_PretreatUserStop;
                            }

                            if (error)
                            {
                                // An unknown channel ends in PreSequenceFail at this point. The
                                // default of the channel switch further down is left with the
                                // error path already taken.
                                MakeStateTransition(RunState.PreSequenceFail);
                                break;
                            }

                            // A stop requested while the preprocessor is working.
                            if (userStop)
                            {
                                // If the channel is Busy, the ALS is stopped without a break. The
                                // state switch below then sees the snapshot value Busy and only
                                // traces it, so the controller keeps waiting for the next report.
                                if (AlsPrepStateEnum.Busy == prepState)
                                {
                                    StopAls();
                                }
                                else
                                {
                                    // If the channel is not busy, the phase ends at InjIdle and
                                    // the result switch below is skipped.
                                    MakeStateTransition(RunState.InjIdle);

                                    //Disable the UI close prior to resource return
                                    lock (m_objLock)
                                    {
                                        m_PreSequenceReturnAllDone = true;
                                    }

                                    break;
                                }
                            }

                            // The front, back and tray branches have the same outcomes: Error
                            // fails, Ready succeeds unless a fail code is set, Unknown fails, and
                            // Busy keeps waiting. They differ only in the channel named in the
                            // messages.
                            switch (commandChannel)
                            {
                                case CommandChannel.CC_Front:
                                    switch (prepState)
                                    {
                                        //Preprocessor reported an error
                                        case AlsPrepStateEnum.Error:
                                            // The Error state is reported with the channel's
                                            // display name, then the phase fails.
                                            msg = string.Format(i18N.Presequence_FailedNoDevice, AlsCommandChannels.Display(commandChannel));
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Command complete
                                        case AlsPrepStateEnum.Ready:
                                            // Ready means the command has finished. It counts as
                                            // success only if the fail code below is Err_NoError.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);

                                            //Something  other than AlsError.Err_NoError came back from ALS
                                            if (failCode != AlsError.Err_NoError)
                                            {
                                                msg = string.Format(i18N.Presequence_FailureCode, AlsErrors.LocalizedErrorNumber(failCode));
                                                tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                                MakeStateTransition(RunState.PreSequenceFail);
                                                // This break leaves only the inner prep-state
                                                // switch. The outer break that follows ends the
                                                // channel case, so the success logging and the
                                                // InjIdle transition are skipped.
                                                break;
                                            }

                                            // Normal successful exit - set it done and go home
                                            msg = string.Format(i18N.Presequence_Completed);
                                            tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, msg);

                                            // A successful finish is logged as information, and
                                            // the controller returns to InjIdle with the done flag
                                            // set.
                                            MakeStateTransition(RunState.InjIdle);

                                            //Disable the UI close prior to resource return
                                            lock (m_objLock)
                                            {
                                                m_PreSequenceReturnAllDone = true;
                                            }
                                            break;

                                        //Unknown state
                                        case AlsPrepStateEnum.Unknown:
                                            // An Unknown prep state is treated as a failure. The
                                            // message carries the channel name and the localized
                                            // unknown text.
                                            msg = string.Format(i18N.Presequence_FailedStateUnknon, AlsCommandChannels.Display(commandChannel), u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Still busy, keep waiting
                                        case AlsPrepStateEnum.Busy:
                                            // Busy only traces the state. No transition is made,
                                            // so the next PretreatStateChange evaluates again.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);
                                            break;

                                        default:
                                            // Any other prep state value neither traces nor
                                            // transitions, and the controller stays in busy-wait.
                                            break;
                                    }

                                    break;

                                case CommandChannel.CC_Back:
                                    switch (prepState)
                                    {
                                        //Preprocessor reported an error
                                        case AlsPrepStateEnum.Error:
                                            // Same Error handling as the front channel, naming the
                                            // back channel.
                                            msg = string.Format(i18N.Presequence_FailedNoDevice, AlsCommandChannels.Display(commandChannel));
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Command complete
                                        case AlsPrepStateEnum.Ready:
                                            // Same Ready handling for the back channel: the fail
                                            // code decides between failure and success.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);

                                            //Something  other than AlsError.Err_NoError came back from ALS
                                            if (failCode != AlsError.Err_NoError)
                                            {
                                                msg = string.Format(i18N.Presequence_FailureCode, AlsErrors.LocalizedErrorNumber(failCode));
                                                tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                                MakeStateTransition(RunState.PreSequenceFail);
                                                // As in the front branch, this leaves only the inner
                                                // switch, so the success path below is skipped.
                                                break;
                                            }

                                            // Normal successful exit - set it done and go home
                                            msg = string.Format(i18N.Presequence_Completed);
                                            tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, msg);

                                            // Back channel success ends at InjIdle with the done
                                            // flag set.
                                            MakeStateTransition(RunState.InjIdle);

                                            //Disable the UI close prior to resource return
                                            lock (m_objLock)
                                            {
                                                m_PreSequenceReturnAllDone = true;
                                            }
                                            break;

                                        //Unknown state
                                        case AlsPrepStateEnum.Unknown:
                                            // Same Unknown handling as the front channel.
                                            msg = string.Format(i18N.Presequence_FailedStateUnknon, AlsCommandChannels.Display(commandChannel), u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Still busy, keep waiting
                                        case AlsPrepStateEnum.Busy:
                                            // Still busy on the back channel, so the controller
                                            // only traces and keeps waiting.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);
                                            break;

                                        default:
                                            break;
                                    }

                                    break;

                                case CommandChannel.CC_Tray:
                                    switch (prepState)
                                    {
                                        //Preprocessor reported an error
                                        case AlsPrepStateEnum.Error:
                                            // Same Error handling, naming the tray channel.
                                            msg = string.Format(i18N.Presequence_FailedNoDevice, AlsCommandChannels.Display(commandChannel));
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Command complete
                                        case AlsPrepStateEnum.Ready:
                                            // Same Ready handling for the tray channel.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);
                                            //Something  other than AlsError.Err_NoError came back from ALS
                                            if (failCode != AlsError.Err_NoError)
                                            {
                                                msg = string.Format(i18N.Presequence_FailureCode, AlsErrors.LocalizedErrorNumber(failCode));
                                                tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                                                MakeStateTransition(RunState.PreSequenceFail);
                                                // Leaves only the inner switch, skipping the tray
                                                // success path.
                                                break;
                                            }

                                            // Normal successful exit - set it done and go home
                                            msg = string.Format(i18N.Presequence_Completed);
                                            tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, msg);

                                            // Tray channel success ends at InjIdle with the done
                                            // flag set.
                                            MakeStateTransition(RunState.InjIdle);

                                            //Disable the UI close prior to resource return
                                            lock (m_objLock)
                                            {
                                                m_PreSequenceReturnAllDone = true;
                                            }
                                            break;

                                        //Unknown state
                                        case AlsPrepStateEnum.Unknown:
                                            // Same Unknown handling for the tray channel.
                                            msg = string.Format(i18N.Presequence_FailedStateUnknon, AlsCommandChannels.Display(commandChannel), u18N._UNKNOWN);
                                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);
                                            MakeStateTransition(RunState.PreSequenceFail);
                                            break;

                                        //Still busy, keep waiting
                                        case AlsPrepStateEnum.Busy:
                                            // Still busy on the tray channel, so the controller
                                            // only traces and keeps waiting.
                                            outputStr = commandChannel.ToString() + " state: " + prepState.ToString();
                                            tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, outputStr);
                                            break;

                                        default:
                                            break;
                                    }

                                    break;

                                default:
                                    // This default goes to PretreatInitFail, unlike the
                                    // PreSequenceFail used by the error check above.
                                    MakeStateTransition(RunState.PretreatInitFail);
                                    break;
                            }
                        }

                        // When the state is still Busy, or has an unlisted value, the handler
                        // returns with the state unchanged.
                        break;


                    // ***************************************
                    case StateChangeTrigger.RunAborted:
                        {
                            // An abort during busy-wait is handled as in the other pre-sequence
                            // states. The ALS is not stopped here.
                            msg = i18N.Presequence_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                            MakeStateTransition(RunState.InjIdle);

                            //Disable the UI close prior to resource return
                            lock (m_objLock)
                            {
                                m_PreSequenceReturnAllDone = true;
                            }
                        }
                        break;

                    // ***************************************
                    case StateChangeTrigger.Disconnect:
                        // Disconnect handling is shared with the other pre-sequence states.
                        HandleGCDisconnect();
                        break;

                    // ***************************************
                    case StateChangeTrigger.GCStatusChange:
                        // Status changes do not affect busy-wait. Progress comes only from
                        // PretreatStateChange.
                        break;

                    // ***************************************
                    default:
                        // Unknown triggers are logged as errors and the state is kept.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreSequenceBusyWaitState() was called with " + "unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the trigger events after a pre-sequence command failed.
        /// </summary>
        /// <param name="trigger">The trigger that caused the evaluation.</param>
        /// <param name="objMoreInfo">Additional trigger information.</param>
        private void EvaluatePreSequenceFailState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // Same trace-scope pattern for the failure handler.
            using (ScopeTracer scopeTracer = new ScopeTracer(tracePretreat, "EvaluatePreSequenceFailState({0})", trigger))
            {
                //Initialize the local variable
                string msg = null;

                // This switch has no GCStatusChange or PretreatStateChange case, so those triggers
                // reach the default and are logged as unknown while in the fail state.
                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:
                        //Local variables
                        CommandChannel commandChannel = 0;
                        //1. Delimit the code to ensure I don't hold the lock while performing a lengthy operation.
                        {
                            //2. Record the current server state so I can perform stuff w/o holding the lock
                            lock (m_objLock)
                            {
                                // Only the channel is needed for the failure message. Copying it
                                // lets logging and the transition run without the lock.
                                commandChannel = m_CommandChannel;
                            }
                        }

                        // The failure is reported once, at Error level, with the channel's display
                        // name. This happens for every path into this state, whether a send
                        // exception, an Error or Unknown prep state, or a fail code.
                        msg = string.Format(i18N.Presequence_CommandFailed, AlsCommandChannels.Display(commandChannel));
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, msg);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None, msg);

                        // After reporting, the failure state always moves on to InjIdle and sets
                        // the done flag, so it is never left waiting.
                        MakeStateTransition(RunState.InjIdle);

                        //Disable the UI close prior to resource return
                        lock (m_objLock)
                        {
                            m_PreSequenceReturnAllDone = true;
                        }

                        break;

                    // ***************************************
                    case StateChangeTrigger.RunAborted:
                        {
                            // An abort received in the fail state logs the user-stop warning and
                            // also ends at InjIdle.
                            msg = i18N.Presequence_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, msg);

                            MakeStateTransition(RunState.InjIdle);

                            //Disable the UI close prior to resource return
                            lock (m_objLock)
                            {
                                m_PreSequenceReturnAllDone = true;
                            }
                        }
                        break;

                    // ***************************************
                    case StateChangeTrigger.Disconnect:
                        // Disconnects are still passed to HandleGCDisconnect in the fail state.
                        HandleGCDisconnect();
                        break;

                    // ***************************************
                    default:
                        // Unknown triggers, including status and prep state changes, are logged on
                        // the general tracer and leave the state unchanged.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePreSequenceFailState() was called with " + "unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

    } // public partial class GCController : ...
} // namespace Agilent.Analytical.GC7890.Driver

/*
 * Runs the first two states of the pretreatment state machine. The init state decides which single
 * setup command, if any, to send to the sampler, and the op-counter wait state watches status
 * until the sampler acknowledges that command. On entering init, the method copies the usage
 * flags, init flags and prep states under m_objLock and resets the pretreat bookkeeping. It then
 * checks resource reservation, a pending user stop and a previous error run before picking a
 * command for front, back or tray, in that order. A sent command leads to
 * PretreatInitOpCounterWait, where a rise in the op counter for the channel in m_CommandChannel
 * above its saved previous value advances to PretreatInitBusyWait.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController
    {
        #region Pretreat State Support

        /// <summary>
        /// Initialize injector and start looking for Op Counter change.  If the
        /// first op counter request isn't serviced, initialize the related
        /// injector tower.  If the related injector tower is already init'd,
        /// Proceed either to waiting for pretreatment to complete(tower
        /// assigned), or waiting for side channel to open (tower not assigned.)
        /// Uses m_objLock.
        /// Performs trigger processing for state PretreatInit.
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="objMoreInfo"></param>
        private void EvaluatePretreatInitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            // The ScopeTracer spans the whole evaluation and is disposed on every exit path,
            // including the early return after a reservation failure.
            using (ScopeTracer sc = new ScopeTracer(tracePretreat, "EvaluatePretreatInitState({0})", trigger))
            {
                // Declared outside the switch so the EnterState and RunAborted cases can both use
                // it for their log text.
                string strMessage = null;

                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:

                        // These start as Unknown and are overwritten inside the lock below, so the
                        // stop check compares against current status values.
                        AlsPrepStateEnum frontPrepState = AlsPrepStateEnum.Unknown;
                        AlsPrepStateEnum backPrepState = AlsPrepStateEnum.Unknown;
                        AlsPrepStateEnum trayPrepState = AlsPrepStateEnum.Unknown;
                        bool frontUsed, backUsed, trayUsed;
                        bool frontInit, backInit, trayInit;
                        bool userStop;
                        bool previousRunEndedWithError;
                        // Filled by ReserveResourcesForRunIfNotReserved through its out parameter
                        // and only read when that call returns false.
                        string[,] errtext;

                        // check WB pause first.
                        if (WBPauseState == WBPauseStateEnum.Paused)
                        {
                            // The pause is checked before the lock, so a paused workbench leaves
                            // m_PretreatActive, m_NextPretreatCommand and the op-counter flag as
                            // they were.
                            MakeStateTransition(RunState.PretreatInitWBPause);
                            break;
                        }
                        // Every flag is read in one lock so the decisions below work from one
                        // consistent set of values. Entering the state also clears
                        // m_PretreatOpCounterTripped, sets m_PretreatActive and restarts
                        // m_NextPretreatCommand at 0.
                        lock (m_objLock)
                        {
                            frontUsed = m_FrontUsed;
                            backUsed = m_BackUsed;
                            trayUsed = m_TrayUsed;
                            frontInit = m_FrontInit;
                            backInit = m_BackInit;
                            trayInit = m_TrayInit;
                            previousRunEndedWithError = m_PreviousRunEndedWithError;
                            m_PretreatOpCounterTripped = false;
                            m_PretreatActive = true;
                            userStop = m_PretreatUserStop;
                            m_NextPretreatCommand = 0;
                            frontPrepState = m_status.ALS.FrontPrepStatus.PrepState;
                            backPrepState = m_status.ALS.BackPrepStatus.PrepState;
                            trayPrepState = m_status.ALS.TrayPrepStatus.PrepState;
                        }

                        // If EZSampplePrep is installed and the GC resources have not been reserved 
                        // for a method run yet, reserve them.
                        if ((m_EzspMethod != null) && (!m_EzspMethod.ReserveResourcesForRunIfNotReserved(out errtext)))
                        {
                            // Pass the reason along for the run error.
                            Fire_LogErrors(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, errtext);

                            // After the detailed reasons, a general insufficient-resources message
                            // is logged, also with the AbortSequence action.
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                ExtendedLogEventArg.Action.AbortSequence,
                                i18NEzsp.ErrorInsufficientResources);

                            // Return leaves the using block just as break would; no command is
                            // sent and no transition is made here besides the abort.
                            AbortPretreatment();
                            return;
                        }


                        // Check for the user pressing Stop while we aren't looking
                        // or if an explicit Stop triggered this state.
                        if (userStop)
                        {
                            // One Idle channel among front, back and tray is enough to stop the
                            // ALS directly. For example, front Idle with back busy still calls
                            // StopAls.
                            if (AlsPrepStateEnum.Idle == frontPrepState
                                || AlsPrepStateEnum.Idle == backPrepState
                                || AlsPrepStateEnum.Idle == trayPrepState)
                            {
                                StopAls();
                                break;
                            }
                            else
                            {
                                // No channel is Idle, so the stop is only traced and the machine
                                // goes straight to PretreatDone.
                                tracePretreat.TraceEvent(TraceEventType.Warning,
                                    Thread.CurrentThread.ManagedThreadId, "Stop key pressed.");

                                // So that GC and not ALS handles the error
                                // workaround solution.
                                // ALS does not distinguish between user stop and error stop,
                                // when stop key is pressed, ALS will report 'Error' state.
                                // Currently, GC only handles PretreatStop and Idle ALS state.

                                MakeStateTransition(RunState.PretreatDone);
                                break;
                            }
                        }

                        // Recovery from an error run takes priority over tower initialization.
                        // Only a return-all command is sent on this pass, and no tower init
                        // command is sent.
                        if (previousRunEndedWithError)
                        {
                            lock (m_objLock)
                            {
                                // The flag is cleared before the command is sent, so a failed send
                                // does not cause return-all to be sent again on the next entry.
                                m_PreviousRunEndedWithError = false;
                            }

                            // Return all needs to be performed before initialize Pre-Treatment.

                            // only if EzSP is installed and license is valid
                            if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
                            {
                                // The local resource manager returns its resources only when the
                                // sample-prep package is installed, its license key checks as
                                // valid, and a manager exists.
                                if (EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(ReadEasySamplePrepLicenseKey()))
                                {
                                    if (m_EzspResourceManager != null)
                                    {
                                        m_EzspResourceManager.ReturnAll();
                                    }
                                }
                            }

                            // The sampler's return-all command is sent whether or not the license
                            // check above passed.
                            ISamplerCommand cmd = m_samplePrepDriverUtilities.GetReturnAllCommand();
                            try
                            {
                                // SendPretreatCommand can throw ArgumentException or
                                // NullReferenceException. Both are caught and lead to
                                // PretreatInitFail, and any other exception leaves this method.
                                SendPretreatCommand(cmd);
                            }
                            catch (ArgumentException)
                            {
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            catch (NullReferenceException ex1)
                            {
                                string.Format(i18N.Pretreat_NullReference, ex1.Message, ex1.TargetSite.Name);
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            // Wait for op counter reply until we get an op
                            // counter, or timeout waiting for reply.
                            MakeStateTransition(RunState.PretreatInitOpCounterWait);
                            break;
                        }

                        // At most one command is sent per pass. Front is checked first, then back,
                        // then tray, and each branch breaks after its transition. If front and
                        // back are both used and not initialized, only the front initialize
                        // command goes out on this pass.
                        if (frontUsed && !frontInit)
                        {
                            ISamplerCommand cmd = m_samplePrepDriverUtilities.GetInitializeCommand(TowerLocation.Front);
                            try
                            {
                                // Same exception handling as the return-all send: a caught
                                // ArgumentException or NullReferenceException ends in
                                // PretreatInitFail instead of the op counter wait.
                                SendPretreatCommand(cmd);
                            }
                            catch (ArgumentException)
                            {
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            catch (NullReferenceException ex1)
                            {
                                string.Format(i18N.Pretreat_NullReference, ex1.Message, ex1.TargetSite.Name);
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            MakeStateTransition(RunState.PretreatInitOpCounterWait);
                            break;
                        }

                        // Back is reached only when front is unused or already initialized.
                        if (backUsed && !backInit)
                        {
                            ISamplerCommand cmd = m_samplePrepDriverUtilities.GetInitializeCommand(TowerLocation.Back);
                            try
                            {
                                SendPretreatCommand(cmd);
                            }
                            catch (ArgumentException)
                            {
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            catch (NullReferenceException ex1)
                            {
                                string.Format(i18N.Pretreat_NullReference, ex1.Message, ex1.TargetSite.Name);
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            MakeStateTransition(RunState.PretreatInitOpCounterWait);
                            break;
                        }

                        if (trayUsed && !trayInit)
                        {
                            // The tray branch sends a wait command instead of an initialize
                            // command, and then waits for the op counter like the tower branches
                            // do.
                            ISamplerCommand cmd = m_samplePrepDriverUtilities.GetWaitCommand();
                            try
                            {
                                SendPretreatCommand(cmd);
                            }
                            catch (ArgumentException)
                            {
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            catch (NullReferenceException ex1)
                            {
                                string.Format(i18N.Pretreat_NullReference, ex1.Message, ex1.TargetSite.Name);
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                            }
                            MakeStateTransition(RunState.PretreatInitOpCounterWait);
                            break;
                        }

                        // If we got this far, no commmands were required. skip on ahead.
                        strMessage = i18N.Pretreat_Initialized;
                        // Reached only when no error recovery was pending and every used channel
                        // is already initialized. The message is both traced and logged as
                        // Information.
                        tracePretreat.TraceEvent(TraceEventType.Information,
                            Thread.CurrentThread.ManagedThreadId, strMessage);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                            ExtendedLogEventArg.Action.None, strMessage);

                        // We don't really have to wait for ALS to be idle, but this makes
                        // debugging and solving problems much easier.
                        MakeStateTransition(RunState.PretreatWait);
                        break;

                    // A run abort while initializing is treated as a user stop. It is logged as a
                    // warning and the pretreatment is aborted.
                    case StateChangeTrigger.RunAborted:
                        // User stopped situation.
                        strMessage = i18N.Pretreat_UserStopped;
                        tracePretreat.TraceEvent(TraceEventType.Warning,
                            Thread.CurrentThread.ManagedThreadId, strMessage);
                        // The abort is logged as a Warning with no sequence action, unlike the
                        // reservation failure, which uses AbortSequence.
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
                            ExtendedLogEventArg.Action.None, strMessage);

                        AbortPretreatment();
                        break;

                    // A pause request that arrives while in this state is handled the same way as
                    // a pause found on entry.
                    case StateChangeTrigger.WBPaused:
                        // WB pause user request.
                        MakeStateTransition(RunState.PretreatInitWBPause);
                        break;

                    case StateChangeTrigger.Disconnect:
                        // Disconnect handling is handed to HandleGCDisconnect, and this method
                        // makes no transition of its own.
                        HandleGCDisconnect();
                        break;

                    // Status changes are ignored here; the decision is made only on entry.
                    case StateChangeTrigger.GCStatusChange:
                        break;

                    default:
                        // Unknown triggers are reported on the general tracer rather than
                        // tracePretreat, and the state is left unchanged.
                        tracer.TraceEvent(TraceEventType.Error,
                            Thread.CurrentThread.ManagedThreadId, "EvaluatePretreatInitState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }

        /// <summary>
        /// Wait for ALS status poller to report injector opcounter
        /// changes for all injectors known to be required and initialized.
        /// 
        /// Uses m_ObjLock because EvaluateXXX functions in pretreat state machine can
        /// trigger processing of a state change.
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="objMoreInfo"></param>
        /// <remarks>
        /// We can't send ALS any more commands until we see an op counter
        /// reply.
        /// </remarks>
        private void EvaluatePretreatInitOpCounterWaitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            using (ScopeTracer sc = new ScopeTracer(tracePretreat, "EvaluatePretreatInitOpCounterWaitState({0})", trigger))
            {
                switch (trigger)
                {
                    // Entry and every pretreat status change both run the check below. The state
                    // stays in place until the op counter moves, so it may be evaluated many
                    // times.
                    case StateChangeTrigger.EnterState:
                    case StateChangeTrigger.PretreatStateChange:

                        CommandChannel cmdChannel = CommandChannel.Unknown;
                        // All counters default to 0. Only the pair for the active channel is read,
                        // so the other pairs stay unused at 0.
                        ulong frontOpCounter = 0, lastFrontOpCounter = 0,
                            backOpCounter = 0, lastBackOpCounter = 0,
                            trayOpCounter = 0, lastTrayOpCounter = 0;
                        AlsPrepStateEnum prepState = AlsPrepStateEnum.Unknown;
                        bool userStopped = false;
                        bool noCmdChannel = false;

                        lock (m_objLock)
                        {
                            // The channel, that channel's current and previous op counters, and
                            // its prep state are read together so the comparison below uses
                            // matching values.
                            cmdChannel = m_CommandChannel;
                            switch (cmdChannel)
                            {
                                case CommandChannel.Front:
                                    frontOpCounter = m_status.ALS.FrontPrepStatus.PrepOpCounter;
                                    lastFrontOpCounter = m_PreviousFrontOpCounter;
                                    prepState = m_status.ALS.FrontPrepStatus.PrepState;
                                    break;
                                case CommandChannel.Back:
                                    backOpCounter = m_status.ALS.BackPrepStatus.PrepOpCounter;
                                    lastBackOpCounter = m_PreviousBackOpCounter;
                                    prepState = m_status.ALS.BackPrepStatus.PrepState;
                                    break;
                                case CommandChannel.Tray:
                                    trayOpCounter = m_status.ALS.TrayPrepStatus.PrepOpCounter;
                                    lastTrayOpCounter = m_PreviousTrayOpCounter;
                                    prepState = m_status.ALS.TrayPrepStatus.PrepState;
                                    break;
                                default:
                                    // Unknown or any other channel value means there is no command
                                    // to track, and this is handled after the lock is released.
                                    noCmdChannel = true;
                                    break;
                            }
                            userStopped = m_PretreatUserStop;
                        }
                        if (noCmdChannel)
                        {
                            MakeStateTransition(RunState.PretreatInitFail);
                            break;
                        }
                        if (userStopped)
                        {
                            // When the channel's prep state is Idle, StopAls is called and
                            // evaluation continues to the op counter check with no break. For any
                            // other prep state the machine goes to PretreatDone.
                            if (AlsPrepStateEnum.Idle == prepState)
                            {
                                StopAls();
                            }
                            else
                            {
                                MakeStateTransition(RunState.PretreatDone);
                                break;
                            }
                        }

                        // This trace is written on every evaluation, even when the counter has not
                        // moved.
                        string strMessage = string.Format("  {0} trigger, looking for {1} op counter change.",
                            trigger.ToString(), cmdChannel.ToString());
                        tracePretreat.TraceEvent(TraceEventType.Verbose,
                            Thread.CurrentThread.ManagedThreadId, strMessage);


                        // The first two slots are filled now. The old and new counter slots are
                        // filled only when a change is found, just before the change message is
                        // formatted.
                        object[] oArgs = new object[4];
                        oArgs[0] = trigger.ToString();
                        oArgs[1] = cmdChannel.ToString();



                        switch (cmdChannel)
                        {
                            case CommandChannel.Front:
                                // The counter must be strictly greater than the saved value; an
                                // equal or lower value counts as no change. Example: last 5 and
                                // current 5 stays put, while current 6 traces "Front op counter 5
                                // --> 6" and moves to PretreatInitBusyWait.
                                if (frontOpCounter <= lastFrontOpCounter)
                                {
                                    // This break only leaves the inner switch. The state is
                                    // unchanged and the next trigger repeats the check.
                                    break;
                                }

                                oArgs[2] = lastFrontOpCounter.ToString();
                                oArgs[3] = frontOpCounter.ToString();
                                strMessage = string.Format("  {0} trigger, {1} op counter {2} --> {3}.",
                                    oArgs);

                                tracePretreat.TraceEvent(TraceEventType.Verbose,
                                    Thread.CurrentThread.ManagedThreadId, strMessage);
                                MakeStateTransition(RunState.PretreatInitBusyWait);
                                break;

                            case CommandChannel.Back:
                                // Same strict-increase rule for the back channel, using
                                // m_PreviousBackOpCounter as the baseline.
                                if (backOpCounter <= lastBackOpCounter)
                                {
                                    break;
                                }
                                oArgs[2] = lastBackOpCounter.ToString();
                                oArgs[3] = backOpCounter.ToString();
                                strMessage = string.Format("  {0} trigger, {1} op counter {2} --> {3}.",
                                    oArgs);

                                tracePretreat.TraceEvent(TraceEventType.Verbose,
                                    Thread.CurrentThread.ManagedThreadId, strMessage);
                                MakeStateTransition(RunState.PretreatInitBusyWait);
                                break;

                            case CommandChannel.Tray:
                                // Same strict-increase rule for the tray channel, using
                                // m_PreviousTrayOpCounter as the baseline.
                                if (trayOpCounter <= lastTrayOpCounter)
                                {
                                    break;
                                }

                                oArgs[2] = lastTrayOpCounter.ToString();
                                oArgs[3] = trayOpCounter.ToString();
                                strMessage = string.Format("  {0} trigger, {1} op counter {2} --> {3}.",
                                    oArgs);

                                tracePretreat.TraceEvent(TraceEventType.Verbose,
                                    Thread.CurrentThread.ManagedThreadId, strMessage);
                                MakeStateTransition(RunState.PretreatInitBusyWait);
                                break;

                            default:
                                MakeStateTransition(RunState.PretreatInitFail);
                                break;
                        }
                        break;

                    // A run abort while waiting is handled as in the init state: a warning is
                    // traced and logged, and then the pretreatment is aborted.
                    case StateChangeTrigger.RunAborted:
                        // User stopped situation.
                        string strMessage1 = i18N.Pretreat_UserStopped;
                        tracePretreat.TraceEvent(TraceEventType.Warning,
                            Thread.CurrentThread.ManagedThreadId, strMessage1);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
                            ExtendedLogEventArg.Action.None, strMessage1);

                        AbortPretreatment();
                        break;

                    // Disconnect goes to the shared GC disconnect handler with no local
                    // transition.
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;

                    // General GC status changes are ignored; only pretreat status changes re-run
                    // the op counter check.
                    case StateChangeTrigger.GCStatusChange:
                        break;

                    default:
                        // Unknown triggers are traced on the general tracer and leave the wait
                        // state unchanged.
                        tracer.TraceEvent(TraceEventType.Error,
                            Thread.CurrentThread.ManagedThreadId, "EvaluatePretreatInitOpCounterWaitState() was called with unknown trigger type {0}", trigger);
                        break;
                }
            }
        }
        #endregion
    }
}

/*
 * Runs the pretreatment part of the GC controller's run-state machine: one handler for the
 * pretreat wait state and two for the workbench-pause states of the init and done phases. On entry
 * to the wait state it takes a snapshot of the front, back and tray prep statuses under m_objLock
 * and, if none is Busy, sends the first command from GetNextSamplerCommand. Each later
 * PretreatStateChange callback checks that every part is idle and that an op counter has moved
 * since the last send, held in m_PretreatOpCounterTripped. It then sends the next command,
 * finishes with PretreatDone, or aborts on a fail code. A workbench-paused fail code copies
 * WBLastSentCMD into WBLastFailedCMD, and a WBUnPaused trigger, in any of the three handlers,
 * resends that saved command.
 */
using System;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using System.IO;
using System.ServiceModel;
using System.Timers;
using System.Xml.Serialization;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890;
using System.Diagnostics;
using System.Threading;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController : IRCResourcesProvider, IRCControlRun, IRCControlBasicRunStatesEvents,
        IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus,IRCControlGetConfig,
        IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier,
        IRCControlPreSequencePhase, IRCControlPostSequencePhase, IRCControlExtendRun, IDisposable,
        IEzspTrackedChangeEventHandler, IEzspControllerCallback, IRCDriverDataEventsIF,
        IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF,
        IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates,
        IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlDeviceActivityState,
        IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
    {
        /// <summary>
        /// Handles every trigger for the pretreat wait state. objMoreInfo is only read for
        /// PretreatStateChange, where it must be a PretreatStatusChangeInfo; other triggers ignore
        /// it. Sampler statuses, the user-stop flag, the command channel and the op-counter latch
        /// are shared with other threads, so each is read or written under m_objLock, and decisions
        /// are made on local copies after the lock is released.
        /// </summary>
        private void EvaluatePretreatWaitState(StateChangeTrigger trigger, object objMoreInfo)
        {
            
            using (var scope = new ScopeTracer(tracePretreat, "EvaluatePretreatWaitState({0})", trigger))
            {
                // Holds the text that the running branch traces and logs; each branch assigns it
                // before it is used.
                string user_msg = null;
                switch (trigger)
                {
                    case StateChangeTrigger.EnterState:
                    {
                        PretreatStatusInfo pretreatStatus;
                        StartRequest localStartReq;
                        // The three prep statuses and the stop flag are copied together under one
                        // lock, so the busy and stop checks below see a single consistent moment
                        // and are not affected if m_status changes meanwhile.
                        lock (m_objLock)
                        {
                            pretreatStatus = new PretreatStatusInfo(
                                m_status.ALS.FrontPrepStatus,
                                m_status.ALS.BackPrepStatus,
                                m_status.ALS.TrayPrepStatus,
                                m_PretreatUserStop);
                            // Clears the op-counter latch so that completion of the command about
                            // to be sent is judged only by counter changes seen after this entry.
                            m_PretreatOpCounterTripped = false;
                            // Only the reference is taken under the lock; the request is then read
                            // outside it to build the log message.
                            localStartReq = m_PretreatSavedStartRequest;
                        }

                        // Stays empty unless element 0 or element 1 of SampleSource is a tray or
                        // turret location with a non-null Item. An empty result means the
                        // "starting pretreatment" message is not logged at all.
                        string sampleSource = String.Empty;
                        if (localStartReq != null && localStartReq.SampleSource != null)
                        {
                            // A null or empty SampleSource array leaves sampleSource empty.
                            // Entries after the second are never examined.
                            int numSamples = localStartReq.SampleSource.Length;
                            if (numSamples >= 1) // more than one tray source could be specified
                            {
                                // only trays (#6) and vials (#7) can be used for a pretreatment
                                if (ItemChoiceType2.TrayLocation == localStartReq.SampleSource[0].ItemElementName ||
                                    ItemChoiceType2.TurretLocation == localStartReq.SampleSource[0].ItemElementName)
                                {
                                    // The Item check guards the ToString call below. A tray or
                                    // turret entry without an Item adds nothing.
                                    if (localStartReq.SampleSource[0].Item != null)
                                    {
                                        // Produces "DisplayName:Item". For example, a display name
                                        // "A" and Item 5 give "A:5".
                                        sampleSource = string.Format("{0}:{1}",
                                            GCLists.StartReqSourceName.Display(localStartReq.SampleSource[0].ItemElementName),
                                            localStartReq.SampleSource[0].Item.ToString());
                                    }
                                }
                            }
                            // The second entry is checked on its own, so it still counts when the
                            // first entry was of another kind or had no Item.
                            if (numSamples >= 2) 
                            {
                                if (ItemChoiceType2.TrayLocation == localStartReq.SampleSource[1].ItemElementName ||
                                    ItemChoiceType2.TurretLocation == localStartReq.SampleSource[1].ItemElementName)
                                {
                                    if (localStartReq.SampleSource[1].Item != null)
                                    {
                                        // If the first entry added nothing, the second stands
                                        // alone; otherwise it is appended after a comma, e.g.
                                        // "A:5" plus display name "B" and Item 2 gives "A:5, B:2".
                                        if (String.IsNullOrEmpty(sampleSource))
                                        {
                                            sampleSource = string.Format("{0}:{1}",
                                                GCLists.StartReqSourceName.Display(localStartReq.SampleSource[1].ItemElementName),
                                                localStartReq.SampleSource[1].Item.ToString());
                                        }
                                        else
                                        {
                                            sampleSource = string.Format("{0}, {1}:{2}",
                                                sampleSource,
                                                GCLists.StartReqSourceName.Display(localStartReq.SampleSource[1].ItemElementName),
                                                localStartReq.SampleSource[1].Item.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // The localized format string receives the joined source text as its
                        // single argument.
                        if (!String.IsNullOrEmpty(sampleSource))
                        {
                            user_msg = string.Format(i18N.Pretreat_StartingPretreatment, sampleSource);

                            tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, user_msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, user_msg);
                        }
                        // A command is only sent when none of the three parts is Busy. Any Busy
                        // part at entry goes to the else branch, which logs the ALS-busy error and
                        // aborts.
                        if (pretreatStatus.Back.PrepState != AlsPrepStateEnum.Busy &&
                            pretreatStatus.Front.PrepState != AlsPrepStateEnum.Busy &&
                            pretreatStatus.Tray.PrepState != AlsPrepStateEnum.Busy)
                        {
                            // A null result is treated as having nothing left to send and leads to
                            // the completion branch below.
                            var samplerCmd = GetNextSamplerCommand();
                            // A pending user stop also takes the else branch even when a command
                            // is available, so no new command starts after stop was pressed.
                            if (samplerCmd != null && !pretreatStatus.UserStop)
                            {
                                try
                                {
                                    // An ArgumentException from sending is logged with the
                                    // AbortSequence action and the pretreatment is aborted. The
                                    // next op-counter callback therefore never has a command to
                                    // wait for.
                                    SendPretreatCommand(samplerCmd);
                                }
                                catch (ArgumentException ex)
                                {
                                    user_msg = ex.Message;

                                    tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, user_msg);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, user_msg);
                                    AbortPretreatment();
                                }
                                catch (System.NullReferenceException nullex)
                                {
                                    // The message combines the exception text with the name of the
                                    // method that threw it before the pretreatment is aborted.
                                    user_msg = string.Format(i18N.Pretreat_NullReference, nullex.Message, nullex.TargetSite.Name);
                                    AbortPretreatment();
                                }
                            }
                            else
                            {
                                // Reached either with no command left or with the user stop set.
                                // These two cases end in PretreatDone and in an abort
                                // respectively.
                                if (!pretreatStatus.UserStop)
                                {
                                    user_msg = i18N.Pretreat_PretreatmentCompleted;
                                    tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, user_msg);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, user_msg);
                                    // m_PretreatAbortRun is cleared under the lock before the
                                    // transition, so it is already false when PretreatDone is
                                    // entered.
                                    lock (m_objLock)
                                    {
                                        m_PretreatAbortRun = false;
                                    }
                                    MakeStateTransition(RunState.PretreatDone);
                                }
                                else
                                {
                                    // The user-stop case is traced at Warning level but logged as
                                    // Information, and it then aborts instead of moving to
                                    // PretreatDone.
                                    user_msg = i18N.Pretreat_PretreatmentCompleted;
                                    tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, user_msg);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, user_msg);
                                    AbortPretreatment(); //the user pressed stop
                                }
                            }
                        }
                        else
                        {
                            // At least one part was Busy on entry. This is logged with
                            // AbortSequence and the pretreatment is aborted without sending
                            // anything.
                            user_msg = i18N.Pretreat_ALSBusy;
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, user_msg);
                            tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, user_msg);
                            AbortPretreatment();
                        }
                        break;
                    }
                    case StateChangeTrigger.Disconnect:
                    {
                        // A disconnect is passed to the shared GC disconnect handling, the same as
                        // in the other two handlers below.
                        HandleGCDisconnect();
                        break;
                    }
                    case StateChangeTrigger.WBUnPaused:
                    {
                        // Nothing happens unless a command was saved after a workbench-paused fail
                        // code in the PretreatStateChange branch. Without one, unpausing leaves
                        // this state waiting for callbacks.
                        if (WBLastFailedCMD != null)
                        {
                            PretreatStatusInfo pretreatStatus = null;
                            // This whole branch, including StopAls, the resend and any transition,
                            // runs while m_objLock is held. The inner lock below re-enters the
                            // same monitor on the same thread, which C# allows.
                            lock (m_objLock)
                            {
                                // If m_status or its ALS part is missing, no snapshot is made and
                                // nothing is done; WBLastFailedCMD stays set for a later unpause.
                                if (m_status != null && m_status.ALS != null)
                                {
                                    pretreatStatus = new PretreatStatusInfo(
                                        m_status.ALS.FrontPrepStatus,
                                        m_status.ALS.BackPrepStatus,
                                        m_status.ALS.TrayPrepStatus,
                                        m_PretreatUserStop);
                                }
                                if (pretreatStatus != null)
                                {
                                    // A stop pressed during the pause takes priority over the
                                    // resend. A Busy part is stopped through StopAls, otherwise
                                    // the state moves directly to PretreatDone.
                                    if (pretreatStatus.UserStop)
                                    {
                                        if (pretreatStatus.Front.PrepState == AlsPrepStateEnum.Busy ||
                                            pretreatStatus.Back.PrepState == AlsPrepStateEnum.Busy ||
                                            pretreatStatus.Tray.PrepState == AlsPrepStateEnum.Busy)
                                        {
                                            // The sampler is still busy executing
                                            StopAls();
                                        }
                                        else
                                        {
                                            MakeStateTransition(RunState.PretreatDone);
                                        }
                                    }
                                    // Only resend the failed command when the sampler is not busy
                                    else if (pretreatStatus.Back.PrepState != AlsPrepStateEnum.Busy &&
                                             pretreatStatus.Front.PrepState != AlsPrepStateEnum.Busy &&
                                             pretreatStatus.Tray.PrepState != AlsPrepStateEnum.Busy)
                                    {
                                        // The latch is reset before the resend so that the resent
                                        // command is only treated as finished after a fresh
                                        // op-counter change.
                                        lock (m_objLock)
                                        {
                                            m_PretreatOpCounterTripped = false;
                                        }
                                        try
                                        {
                                            SendPretreatCommand(WBLastFailedCMD);
                                            // The saved command is cleared only after the send
                                            // returns. If the send throws, it stays set and the
                                            // pretreatment is aborted.
                                            WBLastFailedCMD = null;
                                        }
                                        catch (ArgumentException ex)
                                        {
                                            user_msg = ex.Message;

                                            tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, user_msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, user_msg);
                                            AbortPretreatment();
                                        }
                                        catch (System.NullReferenceException nullex)
                                        {
                                            // As on entry, a NullReferenceException from the
                                            // resend formats the message from the exception and
                                            // its throwing method, then aborts.
                                            user_msg = string.Format(i18N.Pretreat_NullReference, nullex.Message, nullex.TargetSite.Name);
                                            AbortPretreatment();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case StateChangeTrigger.PretreatStateChange:
                    {
                        // A fail code equal to the workbench-paused error is not handled as a
                        // command failure: the command is saved for a resend after unpause.
                        const int pauseStateErrorCode = (int)AlsError.Err_WorkBench_Device_Paused;
                        bool opCounterChanged = false;
                        PretreatStatusInfo pretreatStatus = null;
                        PretreatStatusChangedItem statesChanged = PretreatStatusChangedItem.None;
                        // The as-cast yields null for a missing or wrongly typed argument, and the
                        // trigger is then ignored.
                        PretreatStatusChangeInfo statusChangeInfo = objMoreInfo as PretreatStatusChangeInfo;
                        if (statusChangeInfo == null)
                        { 
                            break; // Nothing for us to do here.
                        }
                        statesChanged = statusChangeInfo.WhatChanged();

                        // True when any of the three op counter flags is set in the change mask.
                        // Fail-code, state or user-stop changes alone leave it false.
                        opCounterChanged = (statesChanged & (PretreatStatusChangedItem.FrontOpCounter | PretreatStatusChangedItem.TrayOpCounter | PretreatStatusChangedItem.BackOpCounter)) == 0 ? false : true;

                        // Builds the Verbose trace text. Each changed group (op counters, fail
                        // codes, states, user stop) adds one block that shows old and new values
                        // for all three parts, even those that did not change.
                        var sb = new StringWriter();
                        sb.Write("  WhatChanged: {0}", statesChanged.ToString());

                        if ((statesChanged & (PretreatStatusChangedItem.FrontOpCounter | PretreatStatusChangedItem.BackOpCounter | PretreatStatusChangedItem.TrayOpCounter)) != 0)
                        {
                            sb.WriteLine();
                            sb.WriteLine("  FrontOpCode: {0} --> {1}", statusChangeInfo.OldStatus.Front.PrepOpCounter, statusChangeInfo.NewStatus.Front.PrepOpCounter);
                            sb.WriteLine("  BackOpCode: {0} --> {1}", statusChangeInfo.OldStatus.Back.PrepOpCounter, statusChangeInfo.NewStatus.Back.PrepOpCounter);
                            sb.Write("  TrayOpCode: {0} --> {1}", statusChangeInfo.OldStatus.Tray.PrepOpCounter, statusChangeInfo.NewStatus.Tray.PrepOpCounter);
                        }
                        if ((statesChanged & (PretreatStatusChangedItem.FrontFailCode | PretreatStatusChangedItem.BackFailCode | PretreatStatusChangedItem.TrayFailCode)) != 0)
                        {
                            sb.WriteLine();
                            // Each fail code is printed twice, as a number and cast to AlsError,
                            // so the trace shows both the raw value and the enum name.
                            sb.WriteLine("  FrontFailCode: {0}: {1} --> {2}: {3}",
                                statusChangeInfo.OldStatus.Front.PrepFailCode, (AlsError)statusChangeInfo.OldStatus.Front.PrepFailCode,
                                statusChangeInfo.NewStatus.Front.PrepFailCode, (AlsError)statusChangeInfo.NewStatus.Front.PrepFailCode);
                            sb.WriteLine("  BackFailCode: {0}: {1} --> {2}: {3}",
                                statusChangeInfo.OldStatus.Back.PrepFailCode, (AlsError)statusChangeInfo.OldStatus.Back.PrepFailCode,
                                statusChangeInfo.NewStatus.Back.PrepFailCode, (AlsError)statusChangeInfo.NewStatus.Back.PrepFailCode);
                            sb.Write("  TrayFailCode: {0}: {1} --> {2}: {3}",
                                statusChangeInfo.OldStatus.Tray.PrepFailCode, (AlsError)statusChangeInfo.OldStatus.Tray.PrepFailCode,
                                statusChangeInfo.NewStatus.Tray.PrepFailCode, (AlsError)statusChangeInfo.NewStatus.Tray.PrepFailCode);
                        }
                        if ((statesChanged & (PretreatStatusChangedItem.FrontState | PretreatStatusChangedItem.BackState | PretreatStatusChangedItem.TrayState)) != 0)
                        {
                            sb.WriteLine();
                            sb.WriteLine("  FrontState: {0} --> {1}", statusChangeInfo.OldStatus.Front.PrepState, statusChangeInfo.NewStatus.Front.PrepState);
                            sb.WriteLine("  BackState: {0} --> {1}", statusChangeInfo.OldStatus.Back.PrepState, statusChangeInfo.NewStatus.Back.PrepState);
                            sb.Write("  TrayState: {0} --> {1}", statusChangeInfo.OldStatus.Tray.PrepState, statusChangeInfo.NewStatus.Tray.PrepState);
                        }
                        if ((statesChanged & PretreatStatusChangedItem.UserStop) != 0)
                        {
                            sb.WriteLine();
                            sb.Write("  Stop key pressed");
                        }
                        // This trace is written whether or not anything below acts on the change.
                        tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, sb.ToString());

                        lock (m_objLock)
                        {
                            if (m_status != null && m_status.ALS != null)
                            {
                                // The snapshot is taken from the live m_status, not from
                                // statusChangeInfo.NewStatus; the fail code checks further down
                                // use NewStatus.
                                pretreatStatus = new PretreatStatusInfo(
                                    m_status.ALS.FrontPrepStatus,
                                    m_status.ALS.BackPrepStatus,
                                    m_status.ALS.TrayPrepStatus,
                                    m_PretreatUserStop);

                                // Latches op counter movement. Once any counter has changed since
                                // the last reset, the flag stays true until a new command is sent.
                                // Example: callback 1 reports a counter change while the tray is
                                // still Busy, so the latch becomes true and nothing is done;
                                // callback 2 reports only the tray going idle, and
                                // opCounterChanged is taken from the latch as true, so the
                                // completion is processed.
                                m_PretreatOpCounterTripped = m_PretreatOpCounterTripped ? true : opCounterChanged;
                                opCounterChanged = m_PretreatOpCounterTripped;

                                bool backInjectorPresent = m_status.ALS.BackInjectorPresent;
                                bool frontInjectorPresent = m_status.ALS.FrontInjectorPresent;
                                bool trayPresent = m_status.ALS.TrayPresent;
                            }
                        }

                        // Logs "null" when m_status or ALS was missing; in that case no further
                        // action is taken for this callback.
                        tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "pretreatStatus: {0}", pretreatStatus == null ? "null" : pretreatStatus.ToString());

                        if (pretreatStatus != null)
                        {
                            bool commandFailed = false;
                            CommandChannel localChannel;
                            // The command channel is copied under the lock; it picks which part's
                            // fail code decides success below.
                            lock (m_objLock)
                            {
                                localChannel = m_CommandChannel;
                            }
                            // With the user stop set, a still-busy sampler is stopped and the next
                            // callback is relied on to finish; an idle sampler moves straight to
                            // PretreatDone.
                            if (pretreatStatus.UserStop)
                            {
                                if (pretreatStatus.Front.PrepState == AlsPrepStateEnum.Busy ||
                                    pretreatStatus.Back.PrepState == AlsPrepStateEnum.Busy ||
                                    pretreatStatus.Tray.PrepState == AlsPrepStateEnum.Busy)
                                {
                                    // The sampler is still busy executing
                                    StopAls();
                                }
                                else
                                {
                                    MakeStateTransition(RunState.PretreatDone);
                                }
                            }
                            // This check works most of the time, we need to check the state 
                            // and the opCounter to make sure the command finished, AND completed execution
                            // at least once when we receive a state change callback.
                            else if (pretreatStatus.Back.PrepState != AlsPrepStateEnum.Busy &&
                                     pretreatStatus.Front.PrepState != AlsPrepStateEnum.Busy &&
                                     pretreatStatus.Tray.PrepState != AlsPrepStateEnum.Busy &&
                                     opCounterChanged)
                            {
                                // Reached only when all three parts are idle and the latch is set.
                                // failed receives the localized fail text, and failCode stays -1
                                // unless the workbench-paused code was seen.
                                string failed = "";
                                int failCode = -1;

                                tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "Command Channel: {0}", localChannel);
                                // Only the NewStatus fail code of the part named by the channel is
                                // checked; fail codes on the other parts are ignored. A channel
                                // value outside these three cases leaves failed empty, so the next
                                // command is sent.
                                switch (localChannel)
                                {
                                    case CommandChannel.Front:
                                        if (statusChangeInfo.NewStatus.Front.PrepFailCode != 0)
                                        {
                                            commandFailed = true;
                                            failed = string.Format(i18N.Pretreat_FrontTowerFailCode, statusChangeInfo.NewStatus.Front.PrepFailCode, AlsErrors.LocalizedError(statusChangeInfo.NewStatus.Front.PrepFailCode));
                                            // For the paused code the last sent command is saved
                                            // for a resend and commandFailed is cleared, so
                                            // nothing is aborted. failed stays non-empty, which
                                            // keeps the next command from being fetched below.
                                            if (statusChangeInfo.NewStatus.Front.PrepFailCode == pauseStateErrorCode)
                                            {
                                                failCode = statusChangeInfo.NewStatus.Front.PrepFailCode;
                                                WBLastFailedCMD = WBLastSentCMD;
                                                commandFailed = false;
                                            }
                                        }
                                        break;
                                    case CommandChannel.Back:
                                        if (statusChangeInfo.NewStatus.Back.PrepFailCode != 0)
                                        {
                                            commandFailed = true;
                                            failed = string.Format(i18N.Pretreat_BackTowerFailCode, statusChangeInfo.NewStatus.Back.PrepFailCode, AlsErrors.LocalizedError(statusChangeInfo.NewStatus.Back.PrepFailCode));
                                            if (statusChangeInfo.NewStatus.Back.PrepFailCode == pauseStateErrorCode)
                                            {
                                                failCode = statusChangeInfo.NewStatus.Back.PrepFailCode;
                                                WBLastFailedCMD = WBLastSentCMD;
                                                commandFailed = false;
                                            }
                                        }
                                        break;
                                    case CommandChannel.Tray:
                                        if (statusChangeInfo.NewStatus.Tray.PrepFailCode != 0)
                                        {
                                            commandFailed = true;
                                            failed = string.Format(i18N.Pretreat_TrayFailCode, statusChangeInfo.NewStatus.Tray.PrepFailCode, AlsErrors.LocalizedError(statusChangeInfo.NewStatus.Tray.PrepFailCode));
                                            if (statusChangeInfo.NewStatus.Tray.PrepFailCode == pauseStateErrorCode)
                                            {
                                                failCode = statusChangeInfo.NewStatus.Tray.PrepFailCode;
                                                WBLastFailedCMD = WBLastSentCMD;
                                                commandFailed = false;
                                            }
                                        }
                                        break;
                                }
                                // A real fail code on the active channel ends the pretreatment
                                // with an AbortSequence log entry naming the channel and the
                                // localized error.
                                if (commandFailed)
                                {
                                    user_msg = string.Format(i18N.Pretreat_CommandFailed,
                                        AlsCommandChannels.Display(localChannel), failed);
                                    tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, user_msg);
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, user_msg);
                                    AbortPretreatment();
                                }
                                else
                                {
                                    // An empty failed means the active channel reported fail code
                                    // 0, so the sequence moves on to the next command.
                                    if (String.IsNullOrEmpty(failed))
                                    {
                                        ISamplerCommand nextCommand = GetNextSamplerCommand();
                                        if (nextCommand != null)
                                        {
                                            // The latch is reset before the send so that the
                                            // counter change already seen is not taken as
                                            // completion of the new command.
                                            lock (m_objLock)
                                            {
                                                m_PretreatOpCounterTripped = false;
                                            }
                                            try
                                            {
                                                SendPretreatCommand(nextCommand);
                                            }
                                            catch (ArgumentException ex)
                                            {
                                                user_msg = ex.Message;

                                                tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, user_msg);
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, user_msg);
                                                AbortPretreatment();
                                            }
                                            catch (System.NullReferenceException nullex)
                                            {
                                                user_msg = string.Format(i18N.Pretreat_NullReference, nullex.Message, nullex.TargetSite.Name);
                                                AbortPretreatment();
                                            }
                                        }
                                        else
                                        {
                                            // No commands remain. Completion is logged, the abort
                                            // flag is cleared and the state moves to PretreatDone,
                                            // the same as the no-command path on entry.
                                            user_msg = i18N.Pretreat_PretreatmentCompleted;
                                            tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, user_msg);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, user_msg);
                                            lock (m_objLock)
                                            {
                                                m_PretreatAbortRun = false;
                                            }
                                            MakeStateTransition(RunState.PretreatDone);
                                        }
                                    }
                                    else if (failCode == pauseStateErrorCode)
                                    {
                                        // The paused case only writes a trace. The state stays
                                        // here until a WBUnPaused trigger resends WBLastFailedCMD.
                                        tracePretreat.TraceInformation("Pretreat command received an error because instrument went into pauseed state.");
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case StateChangeTrigger.RunAborted:
                    {
                        // An aborted run is logged as a user stop at Warning level and the
                        // pretreatment is aborted, whatever the sampler is doing.
                        user_msg = i18N.Pretreat_UserStopped;
                        tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, user_msg);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, user_msg);

                        AbortPretreatment();
                        break;
                    }
                    case StateChangeTrigger.ExitState:
                    // Leaving the state and general GC status changes need no action here; only
                    // pretreat status callbacks drive progress.
                    case StateChangeTrigger.GCStatusChange:
                    {
                        break;
                    }
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.DLSettings:
                    case StateChangeTrigger.WBPaused:
                    default:
                    {
                        // The listed triggers, WBPaused among them, are handled the same as
                        // unknown ones: an error entry written to tracer rather than
                        // tracePretreat, and no state change.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePretreatWaitState() was called with unknown trigger type {0}", trigger);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles triggers for the workbench-pause state of the pretreat init phase. Unpausing
        /// resends the saved command and moves to PretreatInitOpCounterWait, or goes back to
        /// PretreatInit when no command was saved. Disconnects and aborted runs are handled the
        /// same way as in the wait state.
        /// </summary>
        private void EvaluatePretreatInitWBPauseState(StateChangeTrigger trigger, object objMoreInfo)
        {
            using (var scope = new ScopeTracer(tracePretreat, "EvaluatePretreatInitinPausedState({0})", trigger))
            {
                // Assigned on the paths that report a stop or a null reference.
                string user_msg = null;
                switch (trigger)
                {
                    case StateChangeTrigger.Disconnect:
                        {
                            HandleGCDisconnect();
                            break;
                        }
                    case StateChangeTrigger.RunAborted:
                        {
                            // An aborted run while paused is logged as a user stop and aborts the
                            // pretreatment, the same as in the wait state.
                            user_msg = i18N.Pretreat_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, user_msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, user_msg);

                            AbortPretreatment();
                            break;
                        }
                    case StateChangeTrigger.WBUnPaused:
                        {
                            // Unlike the wait state, no sampler status is read and no lock is
                            // taken before resending; the saved command is sent as soon as the
                            // pause ends.
                            if (WBLastFailedCMD != null)
                            {
                                try
                                {
                                    SendPretreatCommand(WBLastFailedCMD);
                                    WBLastFailedCMD = null;
                                    // The transition to the op-counter wait state happens only
                                    // after the send returned without an exception and the saved
                                    // command was cleared.
                                    MakeStateTransition(RunState.PretreatInitOpCounterWait);
                                }
                                catch (ArgumentException)
                                {
                                    // A rejected command moves the state to PretreatInitFail
                                    // without writing any log entry here, and WBLastFailedCMD
                                    // keeps its value.
                                    MakeStateTransition(RunState.PretreatInitFail);
                                }
                                catch (System.NullReferenceException nullex)
                                {
                                    user_msg = string.Format(i18N.Pretreat_NullReference, nullex.Message, nullex.TargetSite.Name);
                                    MakeStateTransition(RunState.PretreatInitFail);
                                }
                            }
                            else
                            {
                                // With no saved command the init phase is re-entered from its
                                // start state.
                                MakeStateTransition(RunState.PretreatInit);
                            }
                            break;
                        }
                    // Entering or leaving this state and GC status changes need no action; the
                    // state just waits for unpause, abort or disconnect.
                    case StateChangeTrigger.EnterState:
                    case StateChangeTrigger.ExitState:
                    case StateChangeTrigger.GCStatusChange:
                        {
                            break;
                        }
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.DLSettings:
                    default:
                        {
                            // The listed triggers fall through to the default case and are traced
                            // as errors on tracer without changing state.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePretreatInitWBPauseState() was called with unknown trigger type {0}", trigger);
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Handles triggers for the workbench-pause state of the pretreat done phase. It follows
        /// the init-phase handler, but a successful resend leads to PretreatDoneOpCounterWait and
        /// having no saved command leads to PretreatDone.
        /// </summary>
        private void EvaluatePretreatDoneWBPauseState(StateChangeTrigger trigger, object objMoreInfo)
        {
            using (var scope = new ScopeTracer(tracePretreat, "EvaluatePretreatInitinPausedState({0})", trigger))
            {
                string user_msg = null;
                switch (trigger)
                {
                    case StateChangeTrigger.Disconnect:
                        {
                            HandleGCDisconnect();
                            break;
                        }
                    case StateChangeTrigger.RunAborted:
                        {
                            // An aborted run is logged as a user stop at Warning level and aborts
                            // the pretreatment.
                            user_msg = i18N.Pretreat_UserStopped;
                            tracePretreat.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, user_msg);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, user_msg);

                            AbortPretreatment();
                            break;
                        }
                    case StateChangeTrigger.WBUnPaused:
                        {
                            // The saved command is resent without checking sampler status, the
                            // same as in the init-phase pause handler.
                            if (WBLastFailedCMD != null)
                            {
                                try
                                {
                                    SendPretreatCommand(WBLastFailedCMD);
                                    WBLastFailedCMD = null;
                                    // Reached only after a successful send, with WBLastFailedCMD
                                    // already cleared.
                                    MakeStateTransition(RunState.PretreatDoneOpCounterWait);
                                }
                                catch (ArgumentException)
                                {
                                    // An ArgumentException from the resend moves to
                                    // PretreatDoneFail without logging, and the saved command is
                                    // kept.
                                    MakeStateTransition(RunState.PretreatDoneFail);
                                }
                                catch (System.NullReferenceException nullex)
                                {
                                    user_msg = string.Format(i18N.Pretreat_NullReference, nullex.Message, nullex.TargetSite.Name);
                                    MakeStateTransition(RunState.PretreatInitFail);
                                }
                            }
                            else
                            {
                                // With no saved command the pause ends by moving directly to
                                // PretreatDone.
                                MakeStateTransition(RunState.PretreatDone);
                            }
                            break;
                        }
                    // These triggers need no action while paused.
                    case StateChangeTrigger.EnterState:
                    case StateChangeTrigger.ExitState:
                    case StateChangeTrigger.GCStatusChange:
                        {
                            break;
                        }
                    case StateChangeTrigger.Connect:
                    case StateChangeTrigger.AlsError:
                    case StateChangeTrigger.DLSettings:
                    default:
                        {
                            // The listed triggers share the default branch and only produce an
                            // error trace on tracer.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePretreatDoneWBPauseState() was called with unknown trigger type {0}", trigger);
                            break;
                        }
                }
            }
        }
    }
}

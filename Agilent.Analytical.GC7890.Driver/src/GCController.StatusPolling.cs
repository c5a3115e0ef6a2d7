/*
 * Polls the instrument for a status snapshot and turns the differences from the previous snapshot
 * into driver events, state-change triggers and configuration notifications. The new snapshot is
 * swapped into the shared m_status under m_objLock, together with the forced readiness, the
 * method's MSD and headspace configuration and the latest run start time, so other members see
 * them as one consistent update. The run start is then pushed to the monitor channels,
 * HandleStatusEvents runs before any OnStatusChange, and the ALS and MSS sections are compared to
 * queue triggers and route failures into log entries or sequence actions. Several flags shared
 * with the run logic are set here for the next run.
 */
#region Using statements
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime;
using System.ServiceModel;
using System.Threading;
using System.Xml.Serialization;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using System.Web.Services.Protocols;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.Analytical.WS7890;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.Types;
using System.Timers;
using Timer = System.Timers.Timer;


        #pragma warning disable 1591

#endregion Using statements

namespace Agilent.Analytical.GC7890.Driver
{
    //****************************************************************************
    // FileName:    GCController.cs
    //
    // Description: Implements the 7890 'rapidControl' interface
    //              exposing the following interface(s):
    //                    IRCControlIFBase
    //                    IRCControlIFBaseEvents
    //
    //****************************************************************************
    /// <summary>
    /// Base class of the RapidControl interface
    /// </summary>
    public partial class GCController
    {
        #region Private Methods

        /// <summary>
        /// Callback from EZspec Service Host for status change
        /// </summary>
        /// <param name="obj">parameter to the callback, not used in our case</param>
        private void GetStatusFromInstrument(object obj)
        {
            // Each invocation gets its own sequence number from an atomic increment. The number
            // only tags trace messages, so callbacks that overlap on different threads can be told
            // apart in the log.
            int nThisCall = Interlocked.Increment(ref m_nStatusCallCount);

            // Because the trace scope is a using block, it is disposed on every exit path,
            // including the two early returns below.
            using (new ScopeTracer(tracer, "GetStatusFromInstrument<{0}>()", nThisCall))
            {
                // When the validity test fails, nothing is read from the instrument and m_status
                // keeps its previous snapshot. Subscribers therefore see no change at all for this
                // tick.
                if (!IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    // The call number is logged so that a skipped poll can be matched with the
                    // neighbouring calls in the trace.
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "GetStatusFromInstrument<{0}>() called while state is invalid", nThisCall);
                    return;
                }

                // Get Status
                Status sNew = GetSupportedStatus(out bool bSuccess);
                // The timing strings are formatted only when verbose tracing would actually be
                // emitted. The trace runs before the success check, so the timing of a failed read
                // is still logged whenever the read returned an object.
                if (tracer.Switch.ShouldTrace(TraceEventType.Verbose))
                {
                    // Both strings start as the same placeholder and stay that way when the
                    // snapshot or its time fields are null. A DataTime of 12.5 s prints as
                    // 12.500000, because F6 gives six decimals.
                    string strDataTimeSeconds = "<unknown>";
                    string strStartTimeSeconds = strDataTimeSeconds;
                    if (sNew != null)
                    {
                        if (sNew.DataTime != null)
                            strDataTimeSeconds = string.Format("{0:F6}", sNew.DataTime.TotalSeconds);
                        
                        if (sNew.StartTime != null)
                            strStartTimeSeconds = string.Format("{0:F6}", sNew.StartTime.TotalSeconds);
                    }

                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetStatusFromInstrument(): DataTime = {0} seconds, StartTime = {1} seconds",
                                                                          strDataTimeSeconds, strStartTimeSeconds);
                }

                // A failed read returns here, before any shared state is touched. The run start,
                // the monitor channels, m_status and the configuration all keep their values from
                // the last good poll.
                if (!bSuccess)
                {
                    // This is logged at Error level and carries the call number, so repeated
                    // failures can be counted in the trace.
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "GetStatusFromInstrument<{0}>: Attempt to retrieve status from GC failed", nThisCall);
                    return;
                }

                //Updating the Run Monitor Traces
                long lRunStart = Interlocked.Read(ref m_nLatestRunStartMicroseconds);

                // This stays 0 when the snapshot has no StartTime. The same value is later written
                // as the run start when the run state changes.
                long lNewStart = 0;
                if (sNew.StartTime != null)
                {
                    lNewStart = sNew.StartTime.TotalMicroseconds;
                    // Only a start later than the one already recorded resets the channels. With a
                    // stored start of 5,000,000 µs and a new one of 65,000,000 µs, every channel
                    // is moved to 65 s. A later poll that still reports 65,000,000 µs does
                    // nothing, so polls during one run do not keep resetting the traces.
                    if (lNewStart > lRunStart)
                    {
                        // Dividing by 1e6 turns microseconds into seconds for the log, matching
                        // the F6 format used for the timing trace above.
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                            "GetStatusFromInstrument<{0}>: setting run start time for all monitor channels to {1:F6} seconds",
                            nThisCall, lNewStart / 1e6);

                        // The loop is bounded by both the array length and NumberMonitorTraces, so
                        // whichever is smaller wins and no index goes past the array. Null slots
                        // are skipped.
                        int nMaxTrace = Math.Min(m_arMonitorChannels.Length, NumberMonitorTraces);
                        for (int lCount = 0; lCount < nMaxTrace; ++lCount)
                        {
                            DataChannel scAvailableTrace = m_arMonitorChannels[lCount];
                            if (scAvailableTrace != null)
                                scAvailableTrace.SetRunStartTime(lNewStart, true);
                        }
                    }
                }

                // Both locals are filled inside the lock and read after it is released. The old
                // snapshot drives every comparison that follows.
                Status sOldStatus = null;

                RunState eRunState;

                // Both configurations are fetched before taking m_objLock, so whatever work these
                // getters do is not done while other threads wait on the lock.
                MSDConfiguration msdConfigTemp = GetMSDConfiguration();
                HeadspaceConfiguration HeadspaceConfigTemp = GetHeadspaceConfiguration();

                // This block replaces m_status, consumes the forced readiness, refreshes the
                // method configuration and advances the stored run start as one step under the
                // shared lock.
                lock (m_objLock)
                {
                    // A forced readiness overrides whatever the instrument reported. It is cleared
                    // after one use unless m_bHoldForcedReadinessState is set, in which case every
                    // later poll applies it too.
                    if (m_rdyForceNextState != null)
                    {
                        sNew.Readiness = m_rdyForceNextState.Value;

                        if(!m_bHoldForcedReadinessState)
                            m_rdyForceNextState = null;
                    }

                    //set the local member of subinstruments that will be used
                    //by all sub objects
                    sOldStatus = m_status;
                    // From here on, other members reading m_status see the new snapshot, while
                    // sOldStatus keeps the previous one for the comparisons below.
                    m_status = sNew;
                    
                    // The MSD section of the method configuration is replaced on every poll with
                    // whatever was fetched above. It is skipped only when there is no method or no
                    // configuration.
                    if(m_method != null && m_method.configuration != null)
                        m_method.configuration.MSD = msdConfigTemp;

                    if (m_method != null && m_method.configuration != null)
                    {
                        // The previous headspace configuration is saved before it is overwritten,
                        // so that online transitions can be detected.
                        HeadspaceConfiguration preHeadspaceConfig = m_method.configuration.Headspace;
                        m_method.configuration.Headspace = HeadspaceConfigTemp;
                        // Only when both the old and the new configuration exist is anything
                        // compared. A headspace configuration that appears or disappears raises no
                        // notification here.
                        if(preHeadspaceConfig != null && HeadspaceConfigTemp != null)
                        {
                            // The test fires when the Online state flipped in either direction. A
                            // move between two states that are both not Online, or a poll that
                            // stays Online, queues nothing.
                            if (HeadspaceConfigTemp.Back != null && preHeadspaceConfig.Back != null)
                            {
                                // was offline, is online
                                if ((HeadspaceConfigTemp.Back.Status == HeadspaceCommunicationState.Online &&
                                    preHeadspaceConfig.Back.Status != HeadspaceCommunicationState.Online) ||
                                    // was online, is offline
                                    (HeadspaceConfigTemp.Back.Status != HeadspaceCommunicationState.Online &&
                                    preHeadspaceConfig.Back.Status == HeadspaceCommunicationState.Online))
                                {
                                    // Back and Front are tested separately, so if both flip in the
                                    // same poll, two configuration-changed notifications are
                                    // queued.
                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                            }
                            // The front unit uses the same test as the back unit. It runs only
                            // when both the old and the new front entries exist.
                            if (HeadspaceConfigTemp.Front != null && preHeadspaceConfig.Front != null)
                            {
                                if ((HeadspaceConfigTemp.Front.Status == HeadspaceCommunicationState.Online &&
                                    preHeadspaceConfig.Front.Status != HeadspaceCommunicationState.Online) ||
                                    (HeadspaceConfigTemp.Front.Status != HeadspaceCommunicationState.Online &&
                                    preHeadspaceConfig.Front.Status == HeadspaceCommunicationState.Online))
                                {
                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                            }
                        }
                    }
                    
                    // only accept more recent timings
                    if (lNewStart > lRunStart)
                        m_nLatestRunStartMicroseconds = lNewStart;

                    // The driver run state is copied while the lock is held and passed later into
                    // the status-change events.
                    eRunState = m_stateDriverContained.RunState;
                }//locked object

                // Generate the events for faults and prerun before firing the device status event
                HandleStatusEvents(sNew);

                //Get the Fornt and Back inlet status (old and new status) to compare and next send to the client
                PretreatStatusInfo PreTreatOldStatusMonitor = new PretreatStatusInfo();
                // The two holders collect the front, back and tray prep statuses of each snapshot.
                // Any part whose prep status is null stays unset in its holder.
                PretreatStatusInfo PreTreatNewStatusMonitor = new PretreatStatusInfo();
                
                Agilent.Analytical.WS7890.Client.ALSStatusRunState alsRsOld;
                // With no previous snapshot or no ALS section, the old prep holder stays empty.
                // The first snapshot that has ALS data is therefore compared against empty prep
                // statuses.
                if (sOldStatus == null || sOldStatus.ALS == null)
                    alsRsOld = ALSStatusRunState.Offline; // use "Offline" to get presence UpdateList to update list of injectors
                else
                {
                    alsRsOld = sOldStatus.ALS.RunState;
                    if (sOldStatus.ALS.FrontPrepStatus != null)
                    {
                        // Each prep status is wrapped in a PrepStatus before it goes into the
                        // holder.
                        PreTreatOldStatusMonitor.Front = new PrepStatus(sOldStatus.ALS.FrontPrepStatus);
                    }
                    if (sOldStatus.ALS.BackPrepStatus != null)
                    {
                        PreTreatOldStatusMonitor.Back = new PrepStatus(sOldStatus.ALS.BackPrepStatus);
                    }
                    if (sOldStatus.ALS.TrayPrepStatus != null)
                    {
                        PreTreatOldStatusMonitor.Tray = new PrepStatus(sOldStatus.ALS.TrayPrepStatus);
                    }
                }

                Agilent.Analytical.WS7890.Client.ALSStatusRunState alsRsNew;
                if (sNew == null || sNew.ALS == null)
                    alsRsNew = ALSStatusRunState.Offline; // use "Offline" to get presence UpdateList to update list of injectors if transitioning from offline state
                else
                {
                    // The ALS run state is taken before the prep statuses. It drives the
                    // tempering, idle and failure transitions below.
                    alsRsNew = sNew.ALS.RunState;
                    if (sNew.ALS.FrontPrepStatus != null)
                    {
                        PreTreatNewStatusMonitor.Front = new PrepStatus(sNew.ALS.FrontPrepStatus);
                    }
                    if (sNew.ALS.BackPrepStatus != null)
                    {
                        PreTreatNewStatusMonitor.Back = new PrepStatus(sNew.ALS.BackPrepStatus);
                    }
                    if (sNew.ALS.TrayPrepStatus != null)
                    {
                        PreTreatNewStatusMonitor.Tray = new PrepStatus(sNew.ALS.TrayPrepStatus);
                    }
                }

                //fire deviceStatus change
                //this fires off the sequence engine to monitor changes

                //NOTE: the engine doesn't care if there isn't actually a change
                if ((sOldStatus != null) || (sNew != null))
                {
                    // On the first successful poll there is no old snapshot. The change is
                    // announced as a move from Offline run state, Offline readiness and Unknown
                    // mode into the new values, with the ALS side taken from the Offline default
                    // above.
                    if (sOldStatus == null)
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                            "Announcing status change; from null to defined.");
                        OnStatusChange(new StatusChangeInfo(RunStateEnum.Offline, sNew.RunState,
                                                            alsRsOld, alsRsNew, eRunState, Readiness.Offline, sNew.Readiness,
                                                            InstrumentModeType.Unknown, sNew.InstrumentMode != null ? sNew.InstrumentMode.InstrumentMode : InstrumentModeType.Unknown));
                    }
                    else if (sNew == null)
                    {
                        // Don't report this as a change since this may just be when we're offline
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Status change to null; now offline?");
                    }
                    else
                    {
                        // The prep change record is built on every poll that has both snapshots.
                        // It is only examined further down, when both snapshots have ALS data.
                        PretreatStatusChangeInfo pretreatStatus = new PretreatStatusChangeInfo(new PretreatStatusInfo(PreTreatNewStatusMonitor), new PretreatStatusInfo(PreTreatOldStatusMonitor));
                        // A run-state change takes priority. Its event already carries the old and
                        // new readiness, ALS state and mode, so the else-if below is not needed in
                        // that case.
                        if (sOldStatus.RunState != sNew.RunState)
                        {
                            // Leaving PreRun calls HandleGCEndRun before the run start is reset
                            // and before the event is raised, so the end-of-run handling runs
                            // first.
                            if (sOldStatus.RunState == RunStateEnum.PreRun)
                                HandleGCEndRun();

                            // Unlike the earlier update, this one writes the run start without
                            // comparing it first. When the new snapshot had no StartTime, the
                            // stored start and the test plot start both become 0.
                            long lStart = lNewStart;
                            long lPreviousRunStart;
                            lock (m_objLock)
                            {
                                m_nTestPlotStartMicroseconds = lStart;
                                // The previous value is read under the same lock as the write that
                                // replaces it, so the comparison below uses exactly the value that
                                // was overwritten.
                                lPreviousRunStart = m_nLatestRunStartMicroseconds;
                                m_nLatestRunStartMicroseconds = lStart; 
                            }

                            // Update Monitor Channels, too
                            if (lStart > lPreviousRunStart)
                            {
                                // Same bounded, null-skipping loop as above. It runs only when the
                                // new start is later than the one just replaced.
                                int nMaxTrace = Math.Min(m_arMonitorChannels.Length, NumberMonitorTraces);
                                for (int lCount = 0; lCount < nMaxTrace; ++lCount)
                                {
                                    DataChannel scAvailableTrace = m_arMonitorChannels[lCount];
                                    if (scAvailableTrace != null)
                                        scAvailableTrace.SetRunStartTime(lStart, true);
                                }
                            }

                            // The instrument mode of each snapshot falls back to Unknown when that
                            // snapshot has no mode section.
                            OnStatusChange(new StatusChangeInfo(sOldStatus.RunState, sNew.RunState,
                                              alsRsOld, alsRsNew, eRunState, sOldStatus.Readiness, sNew.Readiness,
                                              sOldStatus.InstrumentMode != null ? sOldStatus.InstrumentMode.InstrumentMode : InstrumentModeType.Unknown,
                                              sNew.InstrumentMode != null ? sNew.InstrumentMode.InstrumentMode : InstrumentModeType.Unknown));
                        }
                        else if ((sOldStatus.Readiness != sNew.Readiness)
                            || (alsRsOld != alsRsNew)
                            || (sOldStatus.InstrumentMode != sNew.InstrumentMode))
                        {
                            // With the run state unchanged, an event is raised only for a
                            // readiness change, an ALS run-state change or a different instrument
                            // mode. A poll that changes none of these raises no status event.
                            OnStatusChange(new StatusChangeInfo(sOldStatus.RunState, sNew.RunState, alsRsOld, alsRsNew,
                                                                eRunState, sOldStatus.Readiness, sNew.Readiness,
                                                                sOldStatus.InstrumentMode != null ? sOldStatus.InstrumentMode.InstrumentMode: InstrumentModeType.Unknown,
                                                                sNew.InstrumentMode != null ? sNew.InstrumentMode.InstrumentMode : InstrumentModeType.Unknown));
                        }

                        {
                            // When only one side has an ALS section, the only thing done is a
                            // configuration-changed notification. Transitions and failures are
                            // examined only when both sides have one.
                            if (sOldStatus.ALS != null || sNew.ALS != null)
                            {
                                if (sOldStatus.ALS == null)
                                {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                            "Announcing config change; ALS portion of status no longer is null");

                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                                else if (sNew.ALS == null)
                                {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                            "Announcing config change; ALS portion of status became null");

                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                                else
                                {

                                    // Triggers are queued on entry into a state, not on every poll
                                    // while it lasts. Both tempering states queue
                                    // InjectorPositioned, so an injector that passes through
                                    // SampleTemperingWait and then SampleTempering queues the
                                    // trigger twice.
                                    if(alsRsOld != ALSStatusRunState.SampleTemperingWait &&
                                        alsRsNew == ALSStatusRunState.SampleTemperingWait)
                                        EnqueueStateChangeTrigger(StateChangeTrigger.InjectorPositioned);

                                    if (alsRsOld != ALSStatusRunState.SampleTempering &&
                                        alsRsNew == ALSStatusRunState.SampleTempering)
                                        EnqueueStateChangeTrigger(StateChangeTrigger.InjectorPositioned);

                                    // Entering InjectIdle signals that the injector finished only
                                    // when the new failure code is 0. A nonzero code is left to
                                    // the failure block below.
                                    if (alsRsOld != ALSStatusRunState.InjectIdle &&
                                        alsRsNew == ALSStatusRunState.InjectIdle)
                                    {
                                        // 250655
                                        if(sNew.ALS.FailureCode == 0)
                                            EnqueueStateChangeTrigger(StateChangeTrigger.InjectorFinished);
                                    }

                                    // Handle the tray only wait case.
                                    if (m_WaitingOnSandwich)
                                    {
                                        // In the tray-only wait, finishing means tray prep moved
                                        // from Running to Idle between two polls with a tray fail
                                        // code of 0.
                                        if (sOldStatus.ALS.TrayPrepStatus.PrepState == AlsPrepStateEnum.Running && sNew.ALS.TrayPrepStatus.PrepState == AlsPrepStateEnum.Idle
                                            && sNew.ALS.TrayPrepStatus.PrepFailCode == 0)
                                        {
                                            EnqueueStateChangeTrigger(StateChangeTrigger.InjectorFinished);
                                        }
                                    }

                                    // The pause state is acted on only when the instrument marks
                                    // it as specified and it differs from the old value. Each
                                    // value updates WBPauseState and queues its own trigger. None
                                    // and Paused also log which key was pressed.
                                    if (sNew.ALS.WBPauseStateSpecified && sNew.ALS.WBPauseState != sOldStatus.ALS.WBPauseState)
                                    {
                                        switch (sNew.ALS.WBPauseState)
                                        {
                                            case WBPauseStateEnum.None:
                                                tracer.TraceInformation("WorkBench state - NON Paused state.");
                                                WBPauseState = WBPauseStateEnum.None;

                                                // log start key pressed
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.WorkBench_StartKey_Pressed);
                                                EnqueueStateChangeTrigger(StateChangeTrigger.WBUnPaused);
                                                break;
                                            case WBPauseStateEnum.PausedPending:
                                                tracer.TraceInformation("WorkBench state - Paused pending.");
                                                WBPauseState = WBPauseStateEnum.PausedPending;
                                                EnqueueStateChangeTrigger(StateChangeTrigger.WBPendingPaused);
                                                break;
                                            case WBPauseStateEnum.Paused:
                                                tracer.TraceInformation("WorkBench state - Paused.");
                                                WBPauseState = WBPauseStateEnum.Paused;

                                                // log pause key pressed
                                                Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.WorkBench_PauseKey_Pressed);
                                                EnqueueStateChangeTrigger(StateChangeTrigger.WBPaused);
                                                break;
                                        }
                                    }

                                    // Any nonzero change mask queues one PretreatStateChange
                                    // trigger, carrying a fresh copy of the change record.
                                    if (pretreatStatus.WhatChanged() != 0)
                                        EnqueueStateChangeTrigger(StateChangeTrigger.PretreatStateChange, new PretreatStatusChangeInfo(pretreatStatus));

                                    #region ALS failure handling

                                    // Failures are edge-triggered. An ALS failure code must move
                                    // from 0 to a nonzero value other than 105 or 553, or, during
                                    // a tray-only wait, the tray fail code must move from 0 to
                                    // nonzero. A code that stays set across polls does not trigger
                                    // again.
                                    if ((sOldStatus.ALS.FailureCode == 0 && 
                                        // ALS Failures and General Warnings
                                        sNew.ALS.FailureCode != 0 && sNew.ALS.FailureCode != 105 && sNew.ALS.FailureCode != 553)
                                        // Tray faults only
                                        || (m_WaitingOnSandwich && sOldStatus.ALS.TrayPrepStatus.PrepFailCode == 0 && sNew.ALS.TrayPrepStatus.PrepFailCode != 0))
                                    {
                                        // The error code defaults to the ALS failure code. In the
                                        // tray-only wait it is replaced by the tray prep fail
                                        // code.
                                        int nErrorCode = sNew.ALS.FailureCode;
                                       
                                        // The wait flag is saved before it is cleared below, so
                                        // the AbortHardware branch can still record whether the
                                        // pause came from a tray-only wait.
                                        bool sandwichAbort = m_WaitingOnSandwich;
                                        if (m_WaitingOnSandwich)
                                        {
                                            // this is a tray only error (no mvt fault so send out tray error code
										    m_WaitingOnSandwich = false;
                                            nErrorCode = sNew.ALS.TrayPrepStatus.PrepFailCode;
                                        }

                                        // The message is built from the localized error number. It
                                        // is used for every log entry and stored pause message
                                        // below.
                                        string str = string.Format(i18N.SamplerErrorNum, AlsErrors.LocalizedErrorNumber(nErrorCode));

                                        // Handles the injector faulting in Idle and in Running state
                                        RunState eLocalRunState;
                                        // The run state is read again under the lock instead of
                                        // reusing eRunState, so it reflects any change made while
                                        // the events above were raised.
                                        lock (m_objLock)
                                            eLocalRunState = m_stateDriverContained.RunState;
                                        
                                        // The configured action is used while running, or for a
                                        // recoverable error outside the three injector-wait
                                        // states. For example, a recoverable error in
                                        // NextInjWaiting, or any non-recoverable error while not
                                        // running, goes to the else branch, which aborts the
                                        // sequence.
                                        if (eLocalRunState == RunState.Running ||
                                                (IsRecoverableError(nErrorCode) && eLocalRunState != RunState.NextInjWaiting &&
                                                 eLocalRunState != RunState.OLInjWait &&
                                                 eLocalRunState != RunState.InjIdle))
                                        {
                                            // The method's ALS error action is the starting point.
                                            // It may be overridden just below.
                                            SequenceAction eThisAlsErrorAction = m_method.supplement.AlsErrorAction;
                                            // Recoverable-error handling is off unless the
                                            // configuration setting is present and true.
                                            bool bAllowRecoverableErrors = Utility.GetConfigSetting<bool>("DataSystemRecoverableErrors", false);

                                            // When in a run force abort, because the ALS error will cause the run to slip
                                            //  into Failed or StandBy which will cause a "Failed" state on the local driver
                                            //  when in the local run which will abort the sequence.
                                            if(eLocalRunState == RunState.Running)
                                            {
                                                // While running, the action is always Abort,
                                                // whatever the method or the behavior list says.
                                                eThisAlsErrorAction = SequenceAction.Abort;
                                            }
                                            // else when we haven't had DoInitializeDevice yet, might still
                                            // set pause next run so that we can abort the run if one starts
                                            else if (bAllowRecoverableErrors && m_recoverableErrorBehavior != null)
                                            {
                                                if (m_recoverableErrorBehavior != null && m_recoverableErrorBehavior.Length > 0)
                                                {
                                                    // Every behavior whose ID is ALS_ERROR applies its
                                                    // mapping, so with several matches the last one
                                                    // wins. A reaction not listed in the switch leaves
                                                    // the current action unchanged.
                                                    foreach (IRCRecoverableErrorBehavior behavior in m_recoverableErrorBehavior)
                                                    {
                                                        if (behavior.ID == "ALS_ERROR")
                                                        {
                                                            switch (behavior.Reaction)
                                                            {
                                                                case ConfigurableErrorReaction.AbortBeforeChangesAfterHardware:
                                                                    eThisAlsErrorAction = SequenceAction.AbortHardware;
                                                                    break;
                                                                case ConfigurableErrorReaction.AbortRunAndContinue:
                                                                    eThisAlsErrorAction = SequenceAction.Continue;
                                                                    break;
                                                                // Interactive maps to Abort and AbortRun maps to
                                                                // SkipRun, so the sequence action differs from the
                                                                // reaction's name in these two cases.
                                                                case ConfigurableErrorReaction.Interactive:
                                                                    eThisAlsErrorAction = SequenceAction.Abort;
                                                                    break;
                                                                case ConfigurableErrorReaction.AbortRun:
                                                                    eThisAlsErrorAction = SequenceAction.SkipRun;
                                                                    break;

                                                            }
                                                        }
                                                    }
                                                }
                                                
                                            }

                                            // Handle based on sequence action
                                            switch (eThisAlsErrorAction)
                                            {
                                                // Abort only writes an information entry in this
                                                // branch. No trigger is queued and no flag is set.
                                                case SequenceAction.Abort:
                                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, str);                                                 
                                                    break;
                                                case SequenceAction.AbortHardware: // pause the sequence in the background
                                                    if (bAllowRecoverableErrors)
                                                    {
                                                                            // During overlap, the pause is deferred: the flag
                                                                            // and both messages are stored for the next run.
                                                                            // Otherwise the sequence is paused now with an
                                                                            // interactive prompt offering Abort, Skip and Retry.
                                                                            if ( DriverIsInOverlap())
                                            {
                                                            m_pauseNextRun = true;
                                                            m_pauseMessage = str;
                                                            // The untranslated message is the numeric error code
                                                            // as text, for example "26" for code 26.
                                                            m_pauseMessageEn = nErrorCode.ToString();
                                            }
                                                                            else
                                                        {
                                                        Fire_LogError(
                                                                ExtendedLogEventArg.LogCategory.InteractionInformation,
                                                            ExtendedLogEventArg.Action.PauseSequenceExecution, str, nErrorCode.ToString(),
                                                            new RecoverableErrorInformation() { ID = "ALS_ERROR", ErrorInteractionInformation = new ErrorInteractionInformation() { UserMessage = str, UserOptions = new [] { InteractiveErrorReaction.Abort, InteractiveErrorReaction.Skip, InteractiveErrorReaction.Retry } } }, 0, false);
                                                    }
                                                        
                                                    }
                                                    else
                                                    {
                                                        // Without recoverable-error support, the error is
                                                        // logged and m_recoverableErrorPaused is set.
                                                        // m_PausedOnSandwich records whether this came from
                                                        // a tray-only wait.
                                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, str);
                                                        m_recoverableErrorPaused = true;
                                              
                                                        {
                                                            m_PausedOnSandwich = sandwichAbort;
                                                        }
                                                    }

                                                    break;
                                                case SequenceAction.SkipRun:
                                                    // if the error occured during the overlap (InitInEmbeded) then skip
                                                    // the next run, else skip now
                                                    if (DriverIsInOverlap())
                                                    {
                                                        // During overlap, the skip is deferred to the next
                                                        // run through m_skipNextRun. Otherwise the current
                                                        // run is aborted now through the log action.
                                                        m_skipNextRun = true;
                                                    }
                                                    else
                                                    {
                                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.AbortRun, string.Format(i18N.AlsErrorSkipLogString, str),
                                                            nErrorCode.ToString(),
                                                            new RecoverableErrorInformation() { ErrorInteractionInformation = null, ID = "ALS_ERROR" }, 0, false);
                                                    }
                                                    break;
                                                // Every action other than Abort, AbortHardware and
                                                // SkipRun lands here, including Continue. During
                                                // overlap, before the next run's InitializeDevice
                                                // arrives, the abort is deferred through
                                                // m_abortSequenceOnNextRun. Otherwise the sequence
                                                // is aborted now and AlsError is queued.
                                                default:
                                                    // if the error occured during the overlap (InitInEmbeded) and this is the first run in
                                                    // the single soft overlap then abort this run to proceed with subsequent runs rather then abort
                                                    // the whole sequence
                                                    if (DriverIsInOverlap() && !m_receivedInitializeDeviceForNextRun)
                                                    {
                                                        m_abortSequenceOnNextRun = true;
                                                    }
                                                    else
                                                    {
                                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.AbortSequence, string.Format(i18N.AlsErrorAbortLogString,
                                                                                                                str));
                                                        EnqueueStateChangeTrigger(StateChangeTrigger.AlsError);
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // This branch is reached by a non-recoverable error
                                            // outside a run, or a recoverable one in an
                                            // injector-wait state. It always reports the error,
                                            // logs an abort request and queues AlsError.
                                            ReportProgrammingError("GetStatusFromInstrument: " + str);
                                            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.AbortSequence, str);
                                            // Tell the sequence engine to abort the sequence
                                            EnqueueStateChangeTrigger(StateChangeTrigger.AlsError);
                                        }

                                    }
                                    #endregion ALS failure handling
                                    // Only traced. The actual reactions to ALS run-state changes
                                    // are the trigger checks above.
                                    if (alsRsOld != alsRsNew)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                            "GetStatusFromInstrument<{0}>: ALS RunState changing from {1} to {2}",
                                                            nThisCall, alsRsOld, alsRsNew);
                                    }

                                    // The else-if chain checks the front injector, back injector,
                                    // tray and barcode reader in that order. Only the first flag
                                    // that differs is traced, and at most one
                                    // configuration-changed notification is queued per poll.
                                    if (sOldStatus.ALS.FrontInjectorPresent != sNew.ALS.FrontInjectorPresent)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                          "Notifying of config change; Front injector presence changed from {0} to {1}",
                                                          sOldStatus.ALS.FrontInjectorPresent,
                                                          sNew.ALS.FrontInjectorPresent);
                                        m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                    }
                                    else if (sOldStatus.ALS.BackInjectorPresent != sNew.ALS.BackInjectorPresent)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Notifying of config change; Back injector presence changed from {0} to {1}",
                                                                sOldStatus.ALS.BackInjectorPresent,
                                                                sNew.ALS.BackInjectorPresent);
                                        m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                    }
                                    else if (sOldStatus.ALS.TrayPresent != sNew.ALS.TrayPresent)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Notifying of config change; Tray presence changed from {0} to {1}",
                                                                sOldStatus.ALS.TrayPresent,
                                                                sNew.ALS.TrayPresent);
                                        m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                    }
                                    else if (sOldStatus.ALS.BCRPresent != sNew.ALS.BCRPresent)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Notifying of config change; Barcode reader presence changed from {0} to {1}",
                                                                sOldStatus.ALS.BCRPresent,
                                                                sNew.ALS.BCRPresent);
                                        m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                    }

                                }
                            }

                            // The MSS section follows the same pattern as ALS: appearing or
                            // disappearing only queues a configuration change, and failures and
                            // transitions are checked only when both sides exist.
                            if (sOldStatus.MSS != null || sNew.MSS != null)
                            {
                                if (sOldStatus.MSS == null)
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                        "Announcing config change; MSS portion of status no longer is null");

                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                                else if (sNew.MSS == null)
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                        "Announcing config change; MSS portion of status became null");

                                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                }
                                else
                                {
                                    #region MSS failure handling

                                    // This fires only on the move from 0 to a nonzero failure
                                    // code. The code is formatted as four uppercase hex digits, so
                                    // code 26 prints as 0x001A, followed by its localized text.
                                    // m_status is the new snapshot at this point.
                                    if (sOldStatus.MSS.FailureCode == 0 &&
                                        sNew.MSS.FailureCode != 0)
                                    {
                                        string str = string.Format("     {0} 0x{1:X4}:  {2}",
                                                                      i18N.ST_MSSFailureCode,
                                                                      (uint)m_status.MSS.FailureCode,
                                                                      MiniSampleStation_Errors.LocalizedError(
                                                                          (uint)m_status.MSS.FailureCode));
                                        // The MSS failure is reported, logged as an abort request
                                        // and queued as MssError. There is no recoverable path
                                        // like the one for ALS.
                                        ReportProgrammingError("GetStatusFromInstrument: " + str);

                                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.AbortSequence, str);
                                        // Tell the sequence engine to abort the sequence
                                        EnqueueStateChangeTrigger(StateChangeTrigger.MssError);
                                    }
                                    #endregion MSS failure handling

                                    // A change in the sample station's presence flag queues a
                                    // configuration-changed notification even when the failure
                                    // block above also ran.
                                    if (sOldStatus.MSS.MiniSampleStationPresent != sNew.MSS.MiniSampleStationPresent)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "Notifying of config change; MiniSampleStation presence changed from {0} to {1}",
                                                                sOldStatus.MSS.MiniSampleStationPresent,
                                                                sNew.MSS.MiniSampleStationPresent);
                                        m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
                                    }

                                    // Check for the final MSS_PRESSURIZED flag to appear
                                    if (m_stateDriverContained.RunState == RunState.OLMSSDesorbWait &&
                                        sNew.MSS.WorkingState == MSSRunStateEnum.SampleProcessing &&
                                        sNew.MSS.CarrierGasPneuState == PneumaticState.Ready &&
                                        sNew.MSS.TubeThermalState == ThermalZoneState.Ready &&
                                        sNew.MSS.ValveBoxThermalState == ThermalZoneState.Ready &&
                                        sNew.MSS.XferLineThermalState == ThermalZoneState.Ready)
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                                "MiniSampleStation working state changed from {0} to {1} and all thermal "+
                                                                "zone and carrier gas are ready",
                                                                sOldStatus.MSS.WorkingState,
                                                                sNew.MSS.WorkingState);
                                        EnqueueStateChangeTrigger(StateChangeTrigger.MssDesorbingFinished);
                                    }

                                    // Entering StandbyCompletedCleanStandby queues
                                    // MssSamplePrepFinished once. Later polls that stay in that
                                    // state do not queue it again.
                                    if(sOldStatus.MSS.WorkingState != MSSRunStateEnum.StandbyCompletedCleanStandby &&
                                        sNew.MSS.WorkingState == MSSRunStateEnum.StandbyCompletedCleanStandby)
                                    {
                                         tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                            "MiniSampleStation working state changed from {0} to {1}",
                                                            sOldStatus.MSS.WorkingState,
                                                            sNew.MSS.WorkingState);
                                        EnqueueStateChangeTrigger(StateChangeTrigger.MssSamplePrepFinished);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Private Methods

    }
    #pragma warning restore 1591
}

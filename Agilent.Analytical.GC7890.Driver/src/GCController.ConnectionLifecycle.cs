/*
 * Manages the controller's link to the gas chromatograph. A blocking retry loop identifies the
 * instrument and checks its model, then loads the method and the first status, starts event
 * hosting and the monitor data channels, and reports the connection to the state machine. After a
 * connection, liner and syringe barcode data (7697A only) and column definitions are uploaded,
 * updated from barcode events and serialized to XML. Disconnect, run abort and overlap-timer
 * handling clear per-run state and move the state machine on. Shared fields such as m_status,
 * m_runInfo and the consumable arrays are used under m_objLock, and m_evtTriedToConnect releases
 * whoever waits for the first connection pass.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using Agilent.RapidControl.ControlInterfaces;
    using Agilent.RapidControl.AnalyticalResults;
    using Agilent.RapidControl.ResourceInterfaces;
    using Agilent.RapidControl.AutoConfigControlInterfaces;
    using Agilent.RapidControl.DriverStorageInterfaces;
    using Agilent.RapidControl.SequenceInterfaces;
    using Agilent.RapidControl.Types;
    using Agilent.Analytical.WS7890.Client;
    using System.Collections.Generic;
    using Agilent.Analytical.GC7890.GCModel;
    using Agilent.Analytical.AutomationEngine.SamplePrep;
    using GC7890Client = Agilent.Analytical.WS7890.Client.GCDevice;
    using System.Resources;
    using System.ServiceModel;
    using Agilent.RapidControl;
    using System.Configuration;
    using Agilent.Analytical.GC7890;
    using System.ComponentModel;

	/// <summary>
	/// The GC Controller object provides the run-time behavior
	/// for GC7890.
	/// </summary>
    public partial class GCController : IRCResourcesProvider, IRCControlRun, IRCControlBasicRunStatesEvents,
        IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem,
        IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier,
		IRCControlPreSequencePhase, IRCControlPostSequencePhase, IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback,
        IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig,
        IRCAutoConfigControlIF, IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates,
        IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlDeviceActivityState, 
        IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
    {
        #region Private Methods of Connection

        /// <summary>
        /// BLOCKING 
        /// </summary>
        private void RepeatedlyTryConnect()
        {
            // Clearing the latest run start to zero at the start of each call means no earlier
            // run's start time is carried into the new connection.
            AnnounceConnectAttempt();
            // it's virtually guaranteed that the initial tick isn't going to happen in the next line of code.
            Interlocked.Exchange(ref m_nLatestRunStartMicroseconds, 0);

            // the first pass is always made
            bool bFirstPass = true;
            // tell which error message has been send out
            bool bSettingError = false;
            // These flags make each failure kind raise a user-facing log entry and
            // m_evtTriedToConnect only on its first consecutive occurrence; repeats of the same
            // failure are only traced until the flag is reset.
            bool bIdentificationError = false;
            bool bSupportModelError = false;

            // Flag to track whether connect to GC or not
            bool bConnectToGC = false;
            // The first pass runs without waiting. After that, each pass waits up to
            // ConnectRetryInterval on the stop event and leaves the loop if the event is
            // signalled, so a `continue` inside the try costs one retry interval before the next
            // attempt.
            while (bFirstPass || (!bConnectToGC && !m_evtStopStateThread.WaitOne(ConnectRetryInterval, false)))
            {
                // Every `continue` and `return` in this block still runs the finally below, so
                // bFirstPass is cleared and m_evtTriedToConnect is set after each pass.
                try
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Attempting to connect to instrument");

                    // clear unexecuted state transition queue
                    ClearStateChangeQueue();

                    // A fresh WsdlVersionInfo is built on every pass; its VersionDate is sent with
                    // the later GC requests such as liner, syringe and stop calls.
                    m_wviWsdl = new WsdlVersionInfo();
                    if (SetupLicenseKey() == false)
                    {
                        tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Failed to get instrument context");

                        // Failing before identification resets both message flags, so the next
                        // identification or model failure is reported to the user again.
                        bIdentificationError = false;
                        bSupportModelError = false;
                        continue;
                    }

                    /*****************************************************************
                     * Connect to the instrument
                     *****************************************************************/

                    // ask the instrument to tell us who it is.
                    if (GetInstrumentIdentification())
                    {
                        bIdentificationError = false;
                        // Extra configuration is read only after identification succeeds, before
                        // the model is checked.
                        RetrieveExtraConfigParameters();
                    }
                    else
                    {
                        if (bIdentificationError)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                "RepeatedlyTryConnect failed to get instrument identification.");
                        }
                        else
                        {
                            // unblock InitializeDevice() to let it know we've tried.  
                            m_evtTriedToConnect.Set();
                            // This is the first consecutive identification failure: the waiter is
                            // released and the user is told once, and later repeats only reach the
                            // trace log.
                            ReportProgrammingError("Failed to get identification from device at {0}", m_connectSettings.ConnectionSpecification);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None,
                                    string.Format(i18N.NoIdentFromDevice, m_connectSettings.ConnectionSpecification, Utility.GetModelNumberFull(m_method)));
                            bIdentificationError = true;
                        }
                        // The connection is retried after the next ConnectRetryInterval wait in
                        // the loop condition.
                        continue; // retry connection later
                    }

                    InstrumentID id;
                    // The instrument ID is copied under the lock so the checks below work on one
                    // consistent reference even if another thread replaces m_idInstrument.
                    lock (m_objLock) id = m_idInstrument;
                    if (id == null)
                    {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "RepeatedlyTryConnect: m_idInstrument is null, although GetInstrumentIdentification() succeeded.");
                        continue;
                    }
                    // Without a model ID the supported-model check and the stored model number
                    // would have nothing to work with, so the pass is abandoned.
                    if (string.IsNullOrEmpty(id.ModelID))
                    {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "RepeatedlyTryConnect: do not have a model number.");
                        continue;
                    }

                    // re-store the instrument-specific model number
                    Utility.SetSavedModelNumber(id.ModelID);

                    // CanIConnectTo is called right after Utility.SetSavedModelNumber, and its
                    // checks read the saved model number through Utility.IsGCModelNumber.
                    if (CanIConnectTo(id.ModelID) == false)
                    {
                        if (bSupportModelError)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                "RepeatedlyTryConnect: cannot connect to instrument at {0} with model \"{1}\".", 
                                m_connectSettings.ConnectionSpecification, id.ModelID);
                        }
                        else
                        {
                            // unblock InitializeDevice() to let it know we've tried.  InitializeDevice will recognize that
                            // m_idInstrument is null and that we haven't initialized.
                            m_evtTriedToConnect.Set();
                            // First rejection of this model: the waiter is released and the user
                            // sees the unsupported-model message once, until a supported model
                            // resets the flag.
                            ReportProgrammingError("RepeatedlyTryConnect: cannot connect to instrument at {0} with model \"{1}\".",
                                        m_connectSettings.ConnectionSpecification, id.ModelID);
                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None,
                                string.Format(i18N.ModelIDNotSupported, id.ModelID, m_connectSettings.ConnectionSpecification));
                            bSupportModelError = true;
                        }
                        continue;
                    }
                    else
                    {
                        // A supported model clears the flag, so a later unsupported model is
                        // announced again.
                        bSupportModelError = false;
                    }

                    /*****************************************************************
                     * Get status, as well
                     *****************************************************************/
                    bool bDummy = false;
                    lock (m_objLock)
                    {
                        // A null m_connectSettings is only reported here and the pass carries on;
                        // otherwise the identified model and serial number are written into the
                        // settings under the lock.
                        if (m_connectSettings == null) bDummy = true;
                        else
                        {
                            m_connectSettings.ModelName = id.ModelID;
                            m_connectSettings.SerialNumber = id.SN;
                        }
                    } // lock
                    if (bDummy)
                    {
						// bSettingError is never cleared in this method, so the programming-error
						// report for null settings is raised at most once per call.
						if (bSettingError)
						{
							tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "RepeatedlyTryConnect ERROR: m_connectSettings is null!");
						}
						else
						{
							ReportProgrammingError("m_connectSettings is null while trying to connect!");
							bSettingError = true;
						}
                    }


                    // The contextual method is initialized from the instrument's serial number
                    // before GetContextualMethod reads the configuration that depends on it.
                    InitializeContextualMethod(m_idInstrument.SN);
                    // if (connect settings != null) and GetConfiguration() succeeds 
                    // then connect settings must not be null.
                    // i.e., nobody should set connect_settings to null after the initial test
                    // and before the call to InitializeContextualMethod() [sets method to connect settings method]
                    if (GetContextualMethod() == false)
                    {
                        // Without a configuration, status and data channels cannot be set up, so
                        // the pass is retried later.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() unable to get configuration");
                        continue;
                    }
                    // GC doesn't handle put-to-standby commands during boot.
                    waitBeforeEnquiringFirstStatus();

                    // Passing null asks for status without further context; the result arrives in
                    // m_status, which is then read under the lock.
                    GetStatusFromInstrument(null);
                    Status status;
                    lock (m_objLock) { status = m_status; }
                    if (status == null)
                    {
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "m_status is null after call to GetStatusFromInstrument");
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "RepeatedlyTryConnect() will retry; could not get status");
                        continue;
                    }

                    // The plot start follows the instrument's data clock, and the plot offset
                    // becomes the later of data time and run start time. For example, DataTime
                    // 5,000,000 µs and StartTime 7,000,000 µs give offset 7,000,000; with
                    // StartTime 3,000,000 the offset stays 5,000,000; with DataTime null and
                    // StartTime 3,000,000 it becomes 3,000,000.
                    if (status.DataTime == null)
                    {
                        m_nTestPlotStartMicroseconds = 0;
                        m_nTimeOffsetForPlot = 0;
                    }
                    else
                    {
                        m_nTestPlotStartMicroseconds = status.DataTime.TotalMicroseconds;
                        m_nTimeOffsetForPlot = m_nTestPlotStartMicroseconds;
                    }
                    if (status.StartTime != null)
                    {
                        m_nTimeOffsetForPlot = Math.Max(m_nTimeOffsetForPlot, status.StartTime.TotalMicroseconds);
                    }

                    // Any earlier error state is cleared once identification, configuration and
                    // status have all succeeded.
                    SetErrorState(EDeviceErrorStates.NoError);

                    // Start the proxy thread hosting us, and then start the state thread
                    try
                    {
                        // Event hosting must be running before the data subscriptions below; a
                        // fatal failure here ends the loop entirely instead of retrying.
                        StartEventHosting();
                    }
                    catch (RCFatalException rcfe)
                    {
                        this.Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None, rcfe.ToString());
                        m_evtTriedToConnect.Set(); // unblock in case anyone cares
                        return;
                    }

                    // This probe subscription on channel 0 tests whether the data service accepts
                    // subscriptions before the real monitor channels are created.
                    SubscribeToDataRequest req = new SubscribeToDataRequest
                    {
                        StartTime = new RunningTime(),
                        RunStartTime = new RunningTime(),
                        Tag1 = s_traceTag + "1",
                        Tag2 = string.Empty,
                        SignalSource = new SignalSourceInfo
                        {
                            P0 = SignalSourceModuleID.CCCVerification,
                            P1 = SignalSourceSubSystemID.Column_1,
                            P2 = SignalSourceSignalID.SignalB,
                            P3 = 50 // signal source ID for temperature
                        }
                    };
                    // A failed probe ends the method only when m_subscribeIsOk is false; otherwise
                    // connection continues even though the probe returned false.
                    if (CreateDataSubscriptionChannel(0, req, m_method, null, null, m_arMonitorChannels) == false)
                    {
                        // if service is not started, should break out
                        if (false == m_subscribeIsOk)
                        {
                            m_evtTriedToConnect.Set();
                            return;
                        }
                    }

                    // close data channel
                    CloseDataChannel(0, m_arMonitorChannels);

                    // One channel is created per method monitor signal, capped by the channel
                    // array length. For example, 4 channel slots and 3 signals give 3 channels; a
                    // null request from CopyMonitorSignalInfo leaves that slot unused.
                    int arcount = Math.Min(m_arMonitorChannels.Length, m_method.supplement.signal.Length);
                    for (int i = 0; i < arcount; i++)
                    {
                        req = CopyMonitorSignalInfo(m_method.supplement, i);
                        if (req == null) continue;
                        CreateDataSubscriptionChannel(i, req, m_method, null, null, m_arMonitorChannels);
                    }

                    // connection successful - notify State Machine
                    SetConnectionState((m_bHasGCOwnership) ?
                        EDeviceConnectionStates.Online : EDeviceConnectionStates.Monitor);
                    EnqueueStateChangeTrigger(StateChangeTrigger.Connect, null);

                    MakeEventLogEntry(tracer, EventLogEntryType.Information,
                        "Connected to 7890 at {0}", m_connectSettings.ConnectionSpecification);

					PersistCPLabels();

					// The model number is stored again after the connection steps, so the saved
					// value matches the connected instrument.
					Utility.SetSavedModelNumber(id.ModelID);

					// Consumable barcode data is fetched only after the connection is complete and
					// only for the 7697A model.
					UploadConsumablesInfo();

                    bConnectToGC = true;
                }
                catch (Win32Exception) { }
                finally
                {
                    bFirstPass = false;
                    // Setting the event after every pass, successful or not, lets InitializeDevice
                    // stop waiting once the first attempt has finished.
                    if (false == m_evtTriedToConnect.Set()) tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Setting m_evtTriedToConnect failed.");
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Completed a pass through RepeatedlyTryConnect()");
                }
            }


            // If error during connect to GC we just proceed.
            if (bConnectToGC)
            {
                // The connected message and the StateData notification are sent only when a pass
                // completed every step; a stop request or an early return skips them.
                string strMessage = string.Format(i18N.CTL_Connected, m_connectSettings.ConnectionSpecification,
                    Utility.GetModelNumberFull(m_method));
                m_notifier.AddItem(this, EDeviceNotification.StateData);
                Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, strMessage);
            }

        }

        /// <summary>
        /// Fills m_liners and m_syringes with two entries each (positions 0 and 1) from the GC. The
        /// update and load methods below index these arrays directly.
        /// </summary>
        private void UploadConsumablesInfo()
        {
            // For any other model the arrays are left as they were.
            if (!Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.k_7697A))
                return;

            m_liners = UploadLinerInfo().ToArray();
            m_syringes = UploadSyringeInfo().ToArray();
        }

        /// <summary>
        /// Applies a liner barcode event. It ignores status code -1 and positions other than 0 or
        /// 1, and it relies on m_liners already holding the two entries produced by
        /// UploadConsumablesInfo.
        /// </summary>
        private void UpdateLinerData(LinerBarcodeData barcodeData)
        {
            if (barcodeData.StatusCode == -1)
                return;

            int pos = barcodeData.Position;
            if (pos < 0 || pos > 1)
                return;

            lock (m_objLock)
            {
                // The replacement and the StateData notification happen under one lock, so
                // LoadConsumableInfo never serializes a half-updated pair.
                m_liners[pos] = barcodeData;
                m_notifier.AddItem(this, EDeviceNotification.StateData);
            }
        }

        /// <summary>
        /// Same rules as UpdateLinerData for syringes: status -1 and positions outside 0..1 are
        /// ignored, and m_syringes must already hold two entries.
        /// </summary>
        private void UpdateSyringeData(SyringeBarcodeData barcodeData)
        {
            if (barcodeData.StatusCode == -1)
                return;
            int pos = barcodeData.Position;
            if (pos < 0 || pos > 1)
                return;
            lock (m_objLock)
            {
                m_syringes[pos] = barcodeData;
                m_notifier.AddItem(this, EDeviceNotification.StateData);
            }
        }

        /// <summary>
        /// Applies a column barcode event to the live configuration model. Lookup failures and bad
        /// data leave the model unchanged; lock and unlock acknowledgements only toggle the
        /// column's Locked flag; a Normal reading replaces the whole column.
        /// </summary>
        private void UpdateColumnData(ColumnBarcodeData barcodeData)
        {
            try
            {

                // UI Download the column data and update Live Model should be sync. Since they are both happen in UI thread
                // But the driver also need to update the Live Model when column barcode changed. The driver and UI is not
                // The same thread. So I must add the lock here to make Live Model update sync
                lock (m_objLock)
                {
                    // Status codes not listed here fall through the switch without changing the
                    // model.
                    switch ((eBarcodeStatusCode)barcodeData.StatusCode)
                    {
                        case eBarcodeStatusCode.LookupFailure:
                        case eBarcodeStatusCode.BadData:
                            return;
                        case eBarcodeStatusCode.ColumnLockAck:
                            m_configLive.Variable.Column[barcodeData.ColumnId].Locked = true;
                            break;
                        case eBarcodeStatusCode.ColumnUnlockAck:
                            m_configLive.Variable.Column[barcodeData.ColumnId].Locked = false;
                            break;
                        case eBarcodeStatusCode.Normal:
                            var live = m_configLive.Variable.Column[barcodeData.ColumnId];
                            var next = barcodeData.ColumnDefinition;
                            // The current live column and the incoming definition go through
                            // TransferColumnExternals before the new definition replaces the live
                            // entry at the same ColumnId.
                            GCColumn.TransferColumnExternals(live, next);
                            m_configLive.Variable.Column[barcodeData.ColumnId] = next;
                            break;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Builds one XML string from a list of separately serialized items in fixed order: upper
        /// liner, lower liner, syringe 0, syringe 1, then the live column array when a live
        /// configuration exists. Readers can rely on positions 0 to 3; position 4 is present only
        /// with a live model.
        /// </summary>
        private string LoadConsumableInfo()
        {
            List<string> lstResult = new List<string>();
            // All four consumable entries are read under the lock, so they come from a single
            // state, not from a mix of old and new barcode events.
            lock (m_objLock)
            {
                lstResult.Add(Utility.PutToXml(MakeLiner(m_liners[0].LinerInfo)));
                lstResult.Add(Utility.PutToXml(MakeLiner(m_liners[1].LinerInfo)));
                lstResult.Add(Utility.PutToXml(MakeSyringe(m_syringes[0].SyringeInfo)));
                lstResult.Add(Utility.PutToXml(MakeSyringe(m_syringes[1].SyringeInfo)));
                if (m_configLive != null && m_configLive.Variable != null)
                    lstResult.Add(Utility.PutToXml(m_configLive.Variable.Column));
            }
            return Utility.PutToXml(lstResult);
        }
        /// <summary>
        /// Reads both liner positions with one reused request object: position 0 becomes the upper
        /// entry and position 1 the lower entry of the returned list.
        /// </summary>
        private List<LinerBarcodeData> UploadLinerInfo()
        {
            bool bException = false;

            // GCAccessor wraps the GC call, routing failures to OnAccessorException and reporting
            // them through the bException out parameter.
            GCAccessor<LinerInfoRequest, LinerBarcodeData> access =
                new GCAccessor<LinerInfoRequest, LinerBarcodeData>(m_gc.GetLinerInfo, this.m_gc, this.OnAccessorException);

            LinerInfoRequest req = new LinerInfoRequest();

            req.Position = 0;
            req.WSDL_Version = m_wviWsdl.VersionDate;

            LinerBarcodeData upper = access.AccessGC(req, "GetLinerInfo", out bException);

            req.Position = 1;
            req.WSDL_Version = m_wviWsdl.VersionDate;
            LinerBarcodeData lower = access.AccessGC(req, "GetLinerInfo", out bException);

			return new List<LinerBarcodeData>() { upper, lower };
        }

        /// <summary>
        /// Reads syringe positions 0 and 1 in that order; the list index matches the Position used
        /// by UpdateSyringeData.
        /// </summary>
        private List<SyringeBarcodeData> UploadSyringeInfo()
        {

            bool bException = false;
            List<SyringeBarcodeData> lstResult = new List<SyringeBarcodeData>();

            GCAccessor<SyringeInfoRequest, SyringeBarcodeData> accessor =
                new GCAccessor<SyringeInfoRequest, SyringeBarcodeData>
                    (m_gc.GetSyringeInfo, this.m_gc, this.OnAccessorException);

            SyringeInfoRequest req = new SyringeInfoRequest() { Position = 0, WSDL_Version = m_wviWsdl.VersionDate };
            SyringeBarcodeData sb = accessor.AccessGC(req, "GetSyringeInfo", out bException);
            lstResult.Add(sb);
            req.Position = 1;
            sb = accessor.AccessGC(req, "GetSyringeInfo", out bException);
            lstResult.Add(sb);
            return lstResult;

        }

        /// <summary>
        /// Hook that runs after the configuration is loaded and before the first status request;
        /// the base class does not wait, and derived controllers can override it to delay while the
        /// GC boots.
        /// </summary>
        protected virtual void waitBeforeEnquiringFirstStatus() { }
        /// <summary>
        /// Determines if this driver supports the device model number given
        /// </summary>
        /// <param name="ModelID"></param>
        /// <returns></returns>
        public virtual bool CanIConnectTo(string ModelID)
        {
            return Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.k_6890) ||
                Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.k_7697A) ||
                Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.k_7890A) ||
                Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.k_7890B);
        }

        /// <summary>
        /// This is called when the GC chooses to disconnect.
        /// </summary>
        private void HandleGCDisconnect()
        {
            // get the current location for m_stateDriverContained
            RunState rsTmp = RunState.InjUnknown;
            // The run state is copied under the lock, then the switch works on that copy.
            lock (m_objLock)
            {
                rsTmp = m_stateDriverContained.RunState;
            }

            switch (rsTmp)
            {
                // A disconnect during any pretreat phase marks the previous run as ended with an
                // error; disconnects in other states leave that flag alone.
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
                    lock (m_objLock)
                    {
                        this.m_PreviousRunEndedWithError = true;
                    } break;
            }

            // insure that overlap timer as been stopped
            this.DisposeOverlapTimer();

            // Dropping ownership and the status means later status readers see null until a new
            // connection fetches status again.
            m_bHasGCOwnership = false;
            lock (m_objLock) { m_status = null; }

            // re-store the instrument-specific model number
            Utility.SetSavedModelNumber(u18N.DEFAULT_MODEL_NAME);

            // Duration() makes the span positive even if the clock moved backwards. For example, a
            // connection 90 seconds old gives 1.5 minutes and EMF data is backed up, while one 45
            // seconds old skips the backup.
            TimeSpan tsSpan = DateTime.Now - m_ConnectionTimeStamp;
            if (tsSpan.Duration().TotalMinutes > 1) // EMF acquisition time duration is 1 minute
            {
                BackupEMFData(false);
            }
            string strMessage = string.Format(i18N.CTL_LostConnection, m_connectSettings.ConnectionSpecification,
                Utility.GetModelNumberFull(m_method));
            Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None, strMessage);

            // Moving to InjUnknown is the last step, after the cleanup and the user message.
            MakeStateTransition(RunState.InjUnknown);
        }

        /// <summary>
        /// Stops the current run. It cancels the overlap timer and chromatogram traces, clears the
        /// acquisition flag, sends Stop to the GC unless the stop came from outside, and restores
        /// the ALS method if the ALS was active.
        /// </summary>
        private void AbortRunAtGC()
        {
            using (new ScopeTracer(tracer, "AbortRunAtGC()"))
            {
                DisposeOverlapTimer();

                StopChromTraceData();
                bool bALS_active = false;
                lock (m_objLock)
                {
                    m_bInAcquisition = false;
                    // The ALS state is sampled before the stop is sent, because the stop may
                    // change what the status reports.
                    if (m_status != null && m_status.ALS != null) bALS_active = (m_status.ALS.RunState == ALSStatusRunState.Active);
                }

                // repeatedly stop until it works
                if (!m_bExternalStop)
                {
                    // The stop is sent once through the accessor; a failure is only traced as a
                    // warning and does not stop the ALS reset below.
                    var accessor = new GCAccessor<object, object>(m_gc.Stop, this.m_gc, this.OnAccessorException);

                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "AbortRunAtGC attempting to stop GC.");

                    bool bException = false;
                    accessor.AccessGC(m_wviWsdl.VersionDate, "Stop", out bException);

                    if (bException)
                    {
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "AbortRunAtGC attempt to stop GC failed.");
                    }
                    else
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "AbortRunAtGC:  Stop sent to GC.");
                    }
                }

                // restore whatever may need to be restored
                if (bALS_active && !ResetAlsMethod())
                {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "AbortRunAtGC() failed to restore ALS portion of method.");
                }
            }
        }

        /// <summary>
        /// Used primarily for cleanup, although it's also called during the
        /// execution of an overlap triager.
        /// Sets the overlap timer to null
        /// </summary>
        private void DisposeOverlapTimer()
        {
            // Stops and releases the overlap timer under the lock and sets the field to null. A
            // second call finds null and only writes a verbose trace.
            using (new ScopeTracer(tracer, "DisposeOverlapTimer()"))
            {
                bool bNullTimer;
                lock (m_objLock)
                {
                    if (m_timerOverlap == null) bNullTimer = true;
                    else
                    {
                        bNullTimer = false;
                        // Change(-1, -1) turns off both due time and period before Dispose, so no
                        // further callbacks are scheduled.
                        m_timerOverlap.Change(-1, -1);
                        m_timerOverlap.Dispose();
                        m_timerOverlap = null;
                    }
                } // lock
                if (bNullTimer) tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "DisposeOverlapTimer() found that m_timerOverlap is already null");
            } // using tracer
        }

        /// <summary>
        /// This is called when the Overlap Timeout triager
        /// expires after the wait period
        /// </summary>
        /// <param name="obj"></param>
        private void OverlapTimerTimeout(Object obj)
        {
            // Timer callback: the timer is released first, then WaitComplete is queued so the
            // state thread handles the end of the overlap wait.
            using (new ScopeTracer(tracer, "OverlapTimerTimeout()"))
            {
                DisposeOverlapTimer();
                EnqueueStateChangeTrigger(StateChangeTrigger.WaitComplete, null);
            }
        }

        /// <summary>
        /// Returns false on error, true otherwise.
        /// </summary>
        /// <returns></returns>
        private bool ReadBarcodes(bool bForNextRun)
        {
            // Compares expected and actual barcodes for each injector in the current run info. It
            // returns false only when run info, its forecasts or the status are missing;
            // mismatches are queued in m_lstPendingErrors, not returned.
            bool bResult = true;
            using (ScopeTracer tr = new ScopeTracer(tracer, "ReadBarcodes({0})", bForNextRun))
            {
                // copy out the stuff from locked data.
                bool bMismatchCausesStop = false;
                List<BarcodeResult> lstResult = new List<BarcodeResult>();
                string sActual = null, sExpected = null;

                lock (m_objLock)
                {
                    if (m_runInfo == null)
                    {
                        ReportProgrammingError("ReadBarcodes ERROR: m_runInfo should not be null!");
                        // Returning from inside the lock and the using block still releases the
                        // lock and disposes the scope tracer.
                        return false;
                    }
                    if (m_runInfo.InjectorUseForecasts == null)
                    {
                        ReportProgrammingError("ReadBarcodes ERROR: m_runInfo.InjectorUseForecasts should not be null!");
                        return false;
                    }

                    if (m_status == null)
                    {
                        ReportProgrammingError("ReadBarcodes ERROR: m_status is null");
                        return false;
                    }

                    // Handle the SampleIdentifierTableData for the run we are already in.
                    foreach (InjectorUseForecast uf in m_runInfo.InjectorUseForecasts)
                    {
                        if (uf.ThisSample == null)
                        {
                            tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                "Got an InjectorUseForecast with a null ThisSample!");
                            continue;
                        }
                        // Forecasts with no sample or with barcodes turned off get no result and
                        // no barcode group update.
                        if (uf.ThisSample.UseBarcode == false)
                        {
                            tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                "Not using barcode for {0}", uf.InjectorID);
                            continue;
                        }

                        BarcodeResult bcResult = new BarcodeResult(uf.ThisSample.ExpectedBarcode);
                        // Only GC_Front and GC_Back get an actual reading, from the ALS front or
                        // back barcode; any other injector ID keeps just the expected barcode.
                        if (uf.InjectorID == "GC_Front")
                        {
                            bcResult.SetActualReading(m_status.ALS.FrontBarcode);
                        }
                        else if (uf.InjectorID == "GC_Back")
                        {
                            bcResult.SetActualReading(m_status.ALS.BackBarcode);
                        }

                        // keep track of the informational stop state
                        if (bcResult.CompareState == ESampleIdentifierCompareStates.Mismatched
                            && uf.ThisSample.InjectOnMismatch == false)
                        {
                            bMismatchCausesStop = true;
                            // remember the first mismatch
                            if (sExpected == null)
                            {
                                sExpected = bcResult.ExpectedBarcode;
                                sActual = bcResult.ActualBarcode;
                            }
                        }

                        lstResult.Add(bcResult);

                        BarcodeGroup bcg = null;
                        // A missing or null group for this injector is replaced by a new one, so
                        // each injector seen here ends with a stored group.
                        if (m_dictBarcodeGroups.TryGetValue(uf.InjectorID, out bcg) == false || bcg == null)
                        {
                            bcg = new BarcodeGroup();
                        }
                        // bForNextRun chooses which slot of the group gets the result, leaving the
                        // other slot untouched.
                        if (bForNextRun)
                        {
                            bcg.NextBarcodeResult = bcResult;
                        }
                        else
                        {
                            bcg.CurrentBarcodeResult = bcResult;
                        }
                        m_dictBarcodeGroups[uf.InjectorID] = bcg;
                    }
                } // lock

                // A blocking mismatch queues a single error with AbortRun. In that case the
                // non-blocking mismatches are not queued as separate warnings.
                if (bMismatchCausesStop)
                {
                    // leave the driver aware
                    string msg = string.Format(i18N.BarcodeMismatchStop, sActual, sExpected);
                    LogErrorInfo lei = new LogErrorInfo()
                    {
                        Category = ExtendedLogEventArg.LogCategory.Error,
                        Reaction = ExtendedLogEventArg.Action.AbortRun,
                        Message = msg
                    };
                    lock (m_objLock) { m_lstPendingErrors.Add(lei); }
                }
                else
                {
                    // show to all of the users
                    int nListLimit = lstResult.Count;
                    // Without a blocking mismatch, every mismatch is queued as a warning with no
                    // reaction, so the run continues.
                    for (int i = 0; i < nListLimit; ++i)
                    {
                        BarcodeResult bcResult = lstResult[i];

                        if (bcResult.CompareState == ESampleIdentifierCompareStates.Mismatched)
                        {
                            string msg = string.Format(i18N.BarcodeMismatchContinue, bcResult.ActualBarcode, bcResult.ExpectedBarcode);
                            LogErrorInfo lei = new LogErrorInfo()
                            {
                                Category = ExtendedLogEventArg.LogCategory.Warning,
                                Reaction = ExtendedLogEventArg.Action.None,
                                Message = msg
                            };
                            lock (m_objLock)
                            {
                                m_lstPendingErrors.Add(lei);
                            }
                        }
                    }
                }
            } // using tracer
            return bResult;
        }

        /// <summary>
        /// Records a run that the GC started by itself: the run info is marked External and has no
        /// current or next GC request. It is built outside the lock and only the reference swap is
        /// locked.
        /// </summary>
        private void SetRogueStartRunInfo()
        {
            RunInformation runInfo = new RunInformation();

            // divine all of the start info
            runInfo.Category = RunCategory.External;
            runInfo.RequestForGC = null;
            runInfo.NextRequestForGC = null;
            lock (m_objLock)
            {
                m_runInfo = runInfo;
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Threading;

using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using ErrorSeverity = Agilent.Analytical.WS7890.Client.ErrorSeverity;

namespace Agilent.Analytical.GC7890.Driver
    {
    /// <summary>
    /// The GCController class implements many of the Rapid Control interfaces.
    /// </summary>
    public partial  class GCController : IRCResourcesProvider,
                                         IRCResources,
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
                                         IRCAutoConfigControlIFBaseEvents,
                                         IRCControlAnalyticalResults,
                                         IRCControlInjectionInfo,
                                         IRCControlBasicStates,
                                         IRCControlBasicStateInfoEvents,
                                         IRCControlPretreatUpload,
                                         IRCControlIFBase,
                                         IRCControlIFBaseEvents,
                                         Agilent.RapidControl.IRCIFBase,
                                         IRCControlDeviceActivityState,
                                         IRCControlIFRecoverableErrors,
                                         IRCControlIFExtendedLogInformation
        {
        #region IRCControlIFBase Members

        /// <summary>
        /// DriverRequest is an Event sent to the Host to allow the driver to request from the host additional information about the instrument configuration.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.DriverRequest" />
        public event Agilent.RapidControl.Types.DriverRequestEventHandler DriverRequest
            {
            add
                {
                // Handlers are kept in the field with Delegate.Combine and Delegate.Remove, so
                // adding or removing the same handler behaves as with a normal multicast event.
                this.m_evtDriverRequest
                    = (Agilent.RapidControl.Types.DriverRequestEventHandler)Delegate.Combine(this.m_evtDriverRequest, value);
                }
            remove
                {
                this.m_evtDriverRequest
                    = (Agilent.RapidControl.Types.DriverRequestEventHandler)Delegate.Remove(this.m_evtDriverRequest, value);
                }
            }
        #endregion

        /// <summary>
        /// AbortRun shall abort the current run immediately if one is in progress.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.AbortRun" />
        public void AbortRun()
            {
            using (new ScopeTracer(tracer, "AbortRun()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.AbortRun");

                // Aborting needs a live proxy and a connected GC. Otherwise this throws, unlike
                // StartRun, which returns quietly.
                ValidityTest scopeChecks = ValidityTest.NonNullGC
                                         | ValidityTest.GCConnected;
                if (!IsStateValidForAction(scopeChecks))
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "AbortRun() called when GCController in invalid state");
                    throw new InvalidOperationException("AbortRun() called when driver in invalid state");
                    }

                lock (m_objLock)
                    {
                    // All three run flags are cleared under m_objLock, so other threads never see
                    // only some of them changed.
                    m_recoverableErrorPaused    = false;
                    m_bDeviceIsReadyForData     = false;
                    m_bAbortedWhileDownloadSettings = true;   // used when user aborts run during initial download process
                    }

                // Inside a sequence the sleep hold is kept, so the GC stays awake between runs. It
                // is released only for a single run.
                if (!m_bInASequence)
                    {
                    SetSleepHold(false);    // Release sleep-hold and let the GC go to sleep
                    }

                // Let the state evaluator know that we are no longer "in a run"
                EnqueueStateChangeTrigger(StateChangeTrigger.RunAborted, null);
                }
            }

        /// <summary>
        /// InitializeDevice shall Initialize the device.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.InitializeDevice" />
        public void InitializeDevice()
            {
            using (new ScopeTracer(tracer, "InitializeDevice()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.InitializeDevice");

                // The flag and both events are reset before the state thread starts. Otherwise a
                // signal or result left over from an earlier attempt could let the wait below
                // return at once with a stale answer.
                m_subscribeIsOk = false;
                m_evtTriedToConnect.Reset();
                m_evtStopStateThread.Reset();

                lock (m_objLock)
                    {
                    for (int i = 0; i < m_arMonitorChannels.Length; i++)
                        {
                        if (m_arMonitorChannels[i] == null)
                            {
                            m_arMonitorChannels[i] = new DataChannel();
                            }
                        }
                    }

                // If we already have a GC reference and are being initialized, then throw an exception
                if (m_gc != null)
                    {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() throwing RCFatalException, because GC proxy already exists.");
                    throw new RCFatalException("InitializeDevice() called when GC proxy already exists (call InitializeDevice() only once)");
                    }

                // If we're being initialized while already connected, then throw an exception.
                if (m_eConnectionState == EDeviceConnectionStates.Online)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() called, but GC is already connected");
                    throw new RCFatalException("InitializeDevice() called when already connected (programming error)");
                    }

                if (m_connectSettings == null)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() called with no connection information");
                    throw new RCFatalException("InitializeDevice() called, but it has no connection information");
                    }

                if (m_connectSettings.TypeOfConnection != ConnectionType.LAN)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() only handles LAN settings; the type of the connection is {0}", m_connectSettings.TypeOfConnection);
                    throw new RCFatalException(String.Format("InitializeDevice() only handles LAN settings; the type of the connection is {0}", m_connectSettings.TypeOfConnection));
                    }

                if (string.IsNullOrEmpty(m_connectSettings.ConnectionSpecification))
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "In InitializeDevice(), m_connectSettings.ConnectionSpecification has no content.");
                    throw new RCFatalException("In InitializeDevice(), m_connectSettings.ConnectionSpecification has no content.");
                    }

                // Splits the address into host and optional port. For example, "gc01:9200" gives
                // ["gc01", "9200"], "gc01" gives one token and uses the default port, and "a:b:c"
                // gives three tokens and is rejected. Any address with more than one colon fails
                // here.
                string[] tokens = m_connectSettings.ConnectionSpecification.Split(':');
                if (tokens.Length > 2)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "In InitializeDevice(), the connection specification has {0} colon characters; a max of 1 is allowed", tokens.Length - 1);
                    throw new RCFatalException(String.Format("In InitializeDevice(), the connection specification has {0} colon characters; a max of 1 is allowed", tokens.Length - 1));
                    }

                string strPort = null;
                int port      = -1;
                if (tokens.Length == 2)
                    {
                    strPort = tokens[1];
                    // A port that is present but not an integer is fatal. It does not fall back to
                    // the default.
                    if (!Int32.TryParse(strPort, out port))
                        {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "\"{0}\" is not recognized as a valid Int32", strPort);
                        string logMessageText = string.Format(i18N.PortNumberNotInteger, strPort);
                        throw new RCFatalException(logMessageText);
                        }
                    }
                else
                    {
                    // With no colon, the default port is used. strPort is set as well, so the
                    // event log entry below shows the port that was actually chosen.
                    strPort = "9110";
                    port      = 9110;
                    }

                MakeEventLogEntry(tracer, EventLogEntryType.Information,
                                            "Initializing 7890 driver for {0} (port {1})"
                                            , tokens[0], strPort
                                  );

                // Take care of any State Updating and AutoReporting that is needed,
                ConnectionStateHelper(m_eConnectionState);
                ReadyStateHelper(m_eReadyState);
                RunStateHelper(m_eRunState);
                ErrorStateHelper(m_eErrorState);

                // Easy SamplePrep setup is optional. A failure is logged to the host and
                // initialization carries on without it.
                try
                    {
                    EzspInitialization();
                    }
                catch (Exception ex)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Easy SamplePrep initialization failed: {0}", ex.Message);
                    Fire_LogError(              ExtendedLogEventArg.LogCategory.Error,
                                                ExtendedLogEventArg.Action.None,
                                                string.Format(i18NEzsp.ErrorInitialization, ex.Message)
                                );
                    }
                try
                    {
                    // ArgumentOutOfRangeException derives from ArgumentException, so its handler
                    // must stay ahead of the ArgumentException handler. C# rejects a catch clause
                    // that can never be reached. All three handlers turn the failure into an
                    // RCFatalException after logging it.
                    CreateGCProxy(tokens[0], port);
                    }
                catch (ArgumentOutOfRangeException)
                    {
                    Fire_LogError(              ExtendedLogEventArg.LogCategory.Error,
                                                ExtendedLogEventArg.Action.None,
                                                String.Format(i18N.GetHostEntryArgExcept, tokens[0])
                                );
                    throw new RCFatalException("CreateGCProxy() in InitializeDevice() threw ArgumentOutOfRangeException");
                    }
                catch (ArgumentException)
                    {
                    Fire_LogError(              ExtendedLogEventArg.LogCategory.Error,
                                                ExtendedLogEventArg.Action.None,
                                                String.Format(i18N.GetHostEntryArgExcept, tokens[0])
                                );
                    throw new RCFatalException("CreateGCProxy() in InitializeDevice() threw ArgumentException");
                    }
                catch (InvalidOperationException)
                    {
                    Fire_LogError(              ExtendedLogEventArg.LogCategory.Error,
                                                ExtendedLogEventArg.Action.None,
                                                String.Format(i18N.CannotConnect, m_connectSettings.ConnectionSpecification)
                                );
                    throw new RCFatalException("CreateGCProxy() in InitializeDevice() threw InvalidOperationException");
                    }

                // The notifier is started before the notification host and the state thread, which
                // come after it.
                m_notifier.Start();

                if (!CreateNotificationThreadHost())
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeDevice() failed.");
                    throw new RCFatalException("CreateNotificationHost() in InitializeDevice() failed.");
                    }

                // save the current time as we just connected
                m_ConnectionTimeStamp = DateTime.Now;

                m_dummyMonitorTraceGenerator = TestSignal.TestPlot();
                m_dummyChromTraceGenerator = TestSignal.TestPlot();

                // The state thread is started last, once the proxy, notifier and notification host
                // exist. The wait below depends on this thread signalling m_evtTriedToConnect.
                m_thrdState      = new Thread(StateThreadProc);
                m_thrdState.Name = "StateEvaluator";
                m_thrdState.Start();
                
                // Blocks until the state thread reports whether subscription worked. The thread
                // sets m_subscribeIsOk before it signals, so the flag can only be read safely
                // after this wait returns.
                m_evtTriedToConnect.WaitOne(); // Wait for the state thread to tell us it failed or succeeded in subscription

                // Failure to subscribe is fatal. The proxy and the thread started above stay in
                // place until TerminateDevice cleans them up.
                if (!m_subscribeIsOk)
                    {
                    string message = string.Format(i18N.FATAL_CANT_CONNECT,
                                                    Environment.NewLine,
                                                    m_connectSettings.ConnectionSpecification
                                  );
                    Fire_LogError(  ExtendedLogEventArg.LogCategory.Error,
                                    ExtendedLogEventArg.Action.None,
                                    message
                                  );
                
                    throw new RCFatalException(message);
                    }
                }
            }

        // Virtual so that a derived class can change or skip the Easy SamplePrep setup. The
        // resource manager is created only when the feature is installed and the license key is
        // valid. Otherwise m_EzspResourceManager stays null.
        protected virtual void EzspInitialization()
            {
            if (   EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled
                && EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(ReadEasySamplePrepLicenseKey()))
                {
                m_EzspResourceManager = Agilent.Analytical.AutomationEngine.SamplePrep.EzspUtility.CreateResourceManager(this, this);
                }
            }

        /// <summary>
        /// Implements IRCControlIFBase.DownloadConfigSettings(), i.e., just calls through to SetConfigSettings().
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.DownloadConfigSettings">Reference in Rapid Control Interface Library.</seealso>
        /// <param name="xmlConfigSettings">A string containing XML-encoded configuration.</param>
        /// <preconditions>none</preconditions>
        /// <postconditions>none</postconditions>
        public void DownloadConfigSettings(string xmlConfigSettings)
            {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.DownloadConfigSettings");
            this.SetConfigSettings(xmlConfigSettings);
            }

        /// <summary>
        /// SetConfigSettings is used by the Host to set instrument-specific configuration settings that do not correspond to
        /// device methods.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.SetConfigSettings" />
        /// <param name="xmlConfigSettings">This string parameter is used to pass the intrument driver's instrument-specific configuration settings.</param>
        public void SetConfigSettings(string xmlConfigSettings)
            {
            using (new ScopeTracer(tracer, "SetConfigSettings()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.SetConfigSettings");

                // A null or empty document is ignored and nothing already stored is changed.
                if (string.IsNullOrEmpty(xmlConfigSettings))
                    {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "SetConfigSettings called with null xmlConfigSettings");
                    return;
                    }

                // If the document cannot be parsed, or has no configuration part, this returns
                // quietly. The earlier settings are left exactly as they were.
                GCContextualMethod gcMethod = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
                if (gcMethod == null || gcMethod.configuration == null)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetConfigSettings could not construct GC_Configuration from document.");
                    return;
                    }

                // Connection settings may not be present.
                if (gcMethod.configuration.ConnectionSettings != null)
                    {
                    // Existing connection settings, for example from SetConnectionInfo, are
                    // replaced only when the document carries its own.
                    m_connectSettings = gcMethod.configuration.ConnectionSettings;
                    }
                // These three options are overwritten on every call. An option not specified in
                // the document goes back to false or KeyboardLockOptions.Nothing. It does not keep
                // its previous value.
                m_KeyboardLocked    = gcMethod.configuration.KeyboardLockedSpecified ? gcMethod.configuration.KeyboardLocked : false;
                m_NoPrepOnManual    = gcMethod.configuration.NoPrepOnManualSpecified ? gcMethod.configuration.NoPrepOnManual : false;
                m_KeyboardLockedExtended    = gcMethod.configuration.KeyboardLockedExtendedSpecified ? gcMethod.configuration.KeyboardLockedExtended : KeyboardLockOptions.DURING_RUNS;

                m_icfLicense        = gcMethod.configuration.ICFLicenseKey;
                // The extra parameters are persisted even when no GC is connected yet.
                PersistExtraConfigParameters();

                // Actually writing config.xml to GC can't be done until we have a GC client handle. It's okay
                // to skip a configuration download if we don't currently have a client handle. Instead, the
                // instrument's configuration will be downloaded when it's used for initial run parameter download.
                // By doing it this way, the client doesn't have to specially handle disconnect/connect, resubscribe,
                // kill/restart events.
                if (m_gc != null)
                    {
                    // The transferred document is stored for debugging only when s_bStoreTransfers
                    // is set.
                    if (s_bStoreTransfers)
                        {
                        StoreDebugFile("DLConfig", xmlConfigSettings);
                        }

                    // AUTOSAMPLER instrument schedule may include additional racks
                    SetInstrumentSchedule(gcMethod);
                    // With a live proxy, failing to read the contextual method back is fatal to
                    // the host.
                    bool bSuccess = this.GetContextualMethod();
                    if (!bSuccess)
                        {
                        this.ReportProgrammingError("SetConfigSettings: GetContextualMethod() failed.");
                        throw new RCFatalException(i18N.CTL_ConfigULFailed);
                        }

                    //set the up the keyboard lock based on the extended lock set.
                    if (!(this.LockKbdUsingConfig()))
                        {
                        // A keyboard lock failure is only a warning. The configuration stays
                        // applied.
                        tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "SetConfigSettings: failed to update lock state");
                        }
                    }
                }
            }

        /// <summary>
        /// SetConnectionInfo Associate the driver with a previously detected instrument on the LAN.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.SetConnectionInfo" />
        /// <param name="ConnectionInfo">
        /// Layout of ConnectionInfo:
        ///   - ConnectionInfo.Address is a search criteria that identifies instrument by its host and port
        ///     parts the way the instrument is being detected. When no detection is needed (like when instrument
        ///     is an autosampler), Address is the way to identify/address instrument's web service.
        ///
        ///   - ConnectionInfo.Details is a string of name-value pairs and is not actively used. This
        ///     info is not interpretted by Host Instrument Controller in any way.
        ///
        /// Driver will copy this structure to its internal variable m_ConnectionInfo, but no other
        /// processing will take place (no GC communication). InitializeDevice() is the way to connect.
        /// 
        /// Driver will use m_ConnectionInfo.Address when connecting to instrument. Same structure also is used when
        /// implementing SetConfigSettings() interface.
        /// </param>
        public void SetConnectionInfo(IRCConnectionInfo ConnectionInfo)
            {
            using (new ScopeTracer(tracer, "SetConnectionInfo(\"{0}\")", ConnectionInfo))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.SetConnectionInfo");

                // A null address leaves the previous connection settings and m_connectInfo
                // untouched.
                if (ConnectionInfo.Address == null)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ConnectionInfo has null Address");
                    return;
                    }

                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "ConnectionInfo.Address = \"{0}\"", ConnectionInfo.Address);
                if (ConnectionInfo.Details == null)
                    {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "ConnectionInfo.Details is null");
                    }
                else
                    {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "ConnectionInfo.Details = \"{0}\"", ConnectionInfo.Details);
                    }
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "ConnectionInfoObj.SharedPort = {0}", ConnectionInfo.SharedPort);

                // A new object replaces whatever was set before. A later SetConfigSettings whose
                // document has connection settings will replace it again, so whichever call comes
                // last decides the address.
                m_connectSettings = new ConnectionSettings();                   // no other driver needed these settings
                m_connectSettings.TypeOfConnection = ConnectionType.LAN;        // IL object's TypeOfConnection releated to plug and play detection
                // InitializeDevice later splits this address into host and port, so at most one
                // colon is accepted.
                m_connectSettings.ConnectionSpecification = ConnectionInfo.Address; // used to open communications to GC

                m_connectInfo = ConnectionInfo;                                 // save the object in our member variable
                }
            }

        /// <summary>
        /// The SetControlMutexName indicates to the driver the global name of the control mutex that it is being controlled by.
        /// This is only necessary for drivers that raise global notifications for example by sending window messages, or loading to a global memory-mapped file.
        /// In this instance the driver must use the name of the mutex to include in these global notifications.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.SetControlMutexName" />
        /// <param name="strMutexName">A string that contains the global name of the control mutex.</param>
        public void SetControlMutexName(string strMutexName)
            {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.SetControlMutexName - Not implemented");
            }

        /// <summary>
        /// StartRun starts a run on the instrument.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.StartRun" />
        public void StartRun()
            {
            using (new ScopeTracer(tracer, "StartRun()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.StartRun");
                // Without a proxy or a configuration the start is dropped quietly. The host sees
                // no exception.
                if (!IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig))
                    {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartRun() returning false because of invalid GC or driver state");
                    return;
                    }

                // Injection info from a previous run is cleared first, so it cannot be reported
                // for the new run.
                m_injectInfo = null;
                // The abort event is reset before the request is built. A set event left over from
                // an earlier abort would otherwise stop this run.
                m_evtAbortRun.Reset();  // Reset this abortion mechanism. The driver should be given the go to procede with the run

                RunInformation runInfo = null;
                try
                    {
                    // ArgumentNullException is caught before ArgumentException because it is the
                    // derived type. Both leave m_runInfo unchanged and enqueue no trigger.
                    runInfo = CreateStartRequest(null);
                    lock (m_objLock)
                        {
                        // Save the pointer to this data in ourselves for other members (GetMessages, for example)
                        m_runInfo = runInfo;
                        }
                    }
                catch (ArgumentNullException ex)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartRun: CreateStartRequest threw ArgumentNullException; {0}", ex.Message);
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                  ExtendedLogEventArg.Action.None,
                                  i18N.GCStartFailed
                                  );
                    return;
                    }
                catch (ArgumentException ex)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartRun: CreateStartRequest threw ArgumentException; {0}", ex.Message);
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                  ExtendedLogEventArg.Action.None,
                                  i18N.GCStartFailed
                                  );
                    return;
                    }
                // Fire off a state change trigger, which should lead the state evaluator to perform the
                // necessary actions.
                EnqueueStateChangeTrigger(StateChangeTrigger.StartRequest, runInfo.RequestForGC);
                // Only the trigger is enqueued here. The state evaluator thread actually starts
                // the run, so returning does not mean the GC has started.
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartRun() returning true");
                }
            }

        /// <summary>
        /// TerminateDevice shall kill the local instance of the driver and shall do any clean up necessary.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.TerminateDevice" />
        public void TerminateDevice()
            {
            using (new ScopeTracer(tracer, "TerminateDevice()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.TerminateDevice");

                lock (m_isTerminating)
                {
                    m_isTerminating = true;
                }

                // Shutdown order: channels and event hosting go first, then the state thread.
                // Handlers and the proxy are disposed only after that, and the connection state is
                // reported last.
                RemoveAllChannels();

                StopEventHosting();

                SetSleepHold(false);

                if (m_EzspResourceManager != null)
                    {
                    ((IDisposable)m_EzspResourceManager).Dispose();
                    m_EzspResourceManager = null;
                    }

                if (m_connectSettings == null || String.IsNullOrEmpty(m_connectSettings.ConnectionSpecification))
                    {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "Shutting down driver with no connection information!");
                    }
                else
                    {
                    MakeEventLogEntry(tracer, EventLogEntryType.Information,
                                                "Shutting down driver for {0}", m_connectSettings.ConnectionSpecification);
                    }

                if (m_thrdState != null)
                    {
                    // The state thread is stopped before m_nth, m_dh and m_gc are disposed and set
                    // to null.
                    StopThread(m_thrdState, m_evtStopStateThread);
                    m_thrdState = null;
                    }

                m_notifier.Stop();

                DisposeOverlapTimer();

                if (m_nth != null)
                    {
                    m_nth.Dispose();
                    m_nth = null;
                    }

                if (m_dh != null)
                    {
                    m_dh.Dispose();
                    m_dh = null;
                    }

                if (m_gc != null)
                    {
                    // Readiness, the EMF backup and the license release are handled only when this
                    // driver owns the GC. The proxy is disposed either way.
                    if (m_bHasGCOwnership)
                        {
                            // We must have someone UnSubscribe from us first; otherwise, the GC
                            // will get hung up while REALLY trying to shut down.
                            GCAccessor<Readiness, Object> accessor = new GCAccessor<Readiness, Object>(m_gc.SetHostReadiness,
                                                                                                        m_gc,
                                                                                                        OnAccessorException
                                                                                                        );
                            bool bOk;
                            // Host readiness is set to No before the license is released, as the
                            // comment above requires. A failure here is only traced, and shutdown
                            // continues.
                            accessor.AccessGC(Readiness.No, "SetHostReadiness", out bOk);
                            if (!bOk)
                                {
                                tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "TerminateDevice: error reported when trying to set host readiness.");
                                }

                            // When a connection has existed for a while and the remote UI has possibly been touched during the connection
                            // the last known EMF status is stored.

                            TimeSpan connectDuration = DateTime.Now - this.m_ConnectionTimeStamp;
                            // Duration() makes the span positive, so a clock that moved backwards
                            // still counts. For example, 90 seconds is 1.5 minutes, which is more
                            // than 1.0, so a backup is made. At 40 seconds no backup is made.
                            if (connectDuration.Duration().TotalMinutes > 1.0)
                                {
                                BackupEMFData(true);
                                }

                            GCAccessor<Object, Object> accLicense = new GCAccessor<Object, Object>(m_gc.ReleaseLicense,
                                                                                                   m_gc,
                                                                                                   OnAccessorException
                                                                                                   );
                            // Ownership is given up even when the release reports a failure.
                            accLicense.AccessGC(m_wviWsdl.VersionDate, "ReleaseLicense", out bOk);
                            if (!bOk)
                                {
                                tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "TerminateDevice: Failure reported when trying to release ownership.");
                                }
                            m_bHasGCOwnership = false;
                        }
                    m_gc.Dispose();

                    // The saved model number goes back to the default once the GC is released.
                    Utility.SetSavedModelNumber(u18N.DEFAULT_MODEL_NAME);

                    string message;
                    message = string.Format(i18N.CTL_NormalDisconnect
                                                                        , m_connectSettings.ConnectionSpecification
                                                                        , m_method.GetModelNumberFull()
                                                                        );
                    Fire_LogError(  ExtendedLogEventArg.LogCategory.Information,
                                    ExtendedLogEventArg.Action.None, 
                                    message
                                  );

                    m_gc = null;
                    }

                // The state is reported as NotConnected even when there was never a proxy.
                m_eConnectionState = EDeviceConnectionStates.Offline;
                ConnectionStateHelper(m_eConnectionState);
                }
            }

        // When bRefreshData is true, the status and data are requested again first. The values
        // persisted below come from the member fields, not from strResponse. Keys are prefixed
        // with the serial number, so several instruments can share one settings file. Always
        // returns true.
        private bool BackupEMFData(bool bRefreshData)
            {
            if (bRefreshData)
                {
                ControlRequestItem requestItem = new ControlRequestItem();

                requestItem.Type = ControlRequestItemType.GetEMF_Status;
                requestItem.ParamsXml = String.Empty;
                string strResponse = String.Empty;
                this.DoRequestResponse(requestItem.PutToXml(), out strResponse);

                requestItem.Type = ControlRequestItemType.GetEMF_PrimaryCounters;
                requestItem.ParamsXml = String.Empty;
                this.DoRequestResponse(requestItem.PutToXml(), out strResponse);
                }

            // The file is written to the default persistence path and is overwritten on each
            // backup.
            DriverSettings persistLastKnownGCEMPStatus = new DriverSettings(EMFStatusFileName, this.GetDefaultPersistencePath());
            persistLastKnownGCEMPStatus.SetValue(m_connectSettings.SerialNumber + LastKnownEMFStatus, m_LastGetEMFStatusResponse);
            persistLastKnownGCEMPStatus.SetValue(m_connectSettings.SerialNumber + LastKnownEMFStatusTimeStamp, DateTime.Now.PutToXml());
            persistLastKnownGCEMPStatus.SetValue(m_connectSettings.SerialNumber + LastKnownPrimaryEMFData, m_PrimaryEMFData);
            persistLastKnownGCEMPStatus.SaveSettingsToFile();

            return true;
            }

        /// <summary>
        /// SetInstrumentInfo shall be called before any other IRCControlIFBase methods are called. 
        /// The file name, identifier, and other specific information are passed to the driver from the host here so that the driver may use this 
        /// information to manipulate instrument files, connect to the device, etc.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlIFBase.SetInstrumentInfo" />
        /// <param name="strTempPath">This is a read-only path reserved for storing temporary files such as the raw log data after a run. </param>
        /// <param name="strInstID">This is the unique resource identifier of the instrument.</param>
        public void SetInstrumentInfo(string strTempPath, string strInstID)
            {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlIFBase.SetInstrumentInfo - Not implemented");
            }

        /// <summary>
        /// Indicates whether or not the given signal has events that could end the run.
        /// </summary>
        /// <param name="method">A GCContextualMethod object that contains the sequence of events for this run.</param>
        /// <param name="idxSignal">An int specifying the signal in question. Ranges from 0 to 3.</param>
        /// <returns>A bool indicating whether or not the given signal has events that could end the run.</returns>
        public bool SignalHasEvents(GCContextualMethod method, int idxSignal)
            {
            // Returns true only if the signal has a source and either has at least one time event
            // or has zeroing enabled. A missing method, supplement or signal entry means no
            // events.
            if (null == method)
                {
                return false;
                }

            if (null == method.supplement)
                {
                return false;
                }
            if ((null == method.supplement.signal) ||
                (method.supplement.signal.Length <= idxSignal)
               )
                {
                return false;
                }
            else
                {
                // A signal with no source module never has events, whatever its time events or
                // zero setting say.
                if (method.supplement.signal[idxSignal].P0 == SignalSourceModuleID.NONE)
                    {
                    return false;
                    }
                }

            if (!Utility.IsNullOrEmpty(method.supplement.signalTimeEvents))
                {
                if ((method.supplement.signalTimeEvents[idxSignal].Events != null) &&
                    (method.supplement.signalTimeEvents[idxSignal].Events.Count > 0)
                   )
                    {
                    return true;
                    }
                }

            if (!Utility.IsNullOrEmpty(method.supplement.signalZero))
                {
                if (method.supplement.signalZero[idxSignal] != null)
                    {
                    if (method.supplement.signalZero[idxSignal].Zero)
                        {
                        return true;
                        }
                    }
                }
            return false;
            }

        /// <summary>
        /// Notify the driver that its data collection for this acquisition is complete.
        /// This message shall be sent to every control even when it did not provide any data.
        /// </summary>
        /// <seealso cref="Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStates.AcquisitionIsComplete" />
        public void AcquisitionIsComplete()
            {
            using (new ScopeTracer(tracer, "AcquisitionIsComplete()"))
                {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlBasicRunStates.AcquisitionIsComplete");
                // Unlike the null data handler case below, a missing proxy is fatal.
                if (!IsStateValidForAction(ValidityTest.NonNullGC))
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "IsValidForAction() failed in AcquisitionIsComplete().");
                    throw new RCFatalException(i18N.AcqCompleteNotInitialized);
                    }

                if (m_dh == null)
                    {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "AcquisitionIsComplete() called with no data handler");
                    return;
                    }

                // This is cleared before the chromatogram data stops, so no new data is accepted
                // while the stream winds down.
                m_bDeviceIsReadyForData = false;

                // We don't want to kill this while we have data being transfered to us. Watch out for a dead lock though.
                StopChromTraceData();

                // As in AbortRun, the sleep hold is kept only while a sequence is running.
                if (!m_bInASequence)
                    {
                    SetSleepHold(false);    // Release sleep-hold and let the GC go to sleep
                    }

                lock (m_objLock)
                    {
                    // The acquisition flag is cleared last, after the data has been stopped.
                    m_bInAcquisition = false;
                    }
                }
            }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Agilent.Analytical.GC7890.Driver.GCController.DownloadSettings(System.String,Agilent.Analytical.GC7890.Driver.GCController/RCDownloadInfo)", Justification="Legacy DLL has no validation, plus exceptions/unexpecteds are tossed")]
        private void DownloadSettingsOnly(string xmlMethod)
            {
            // Any result from DownloadSettings is ignored, and a fresh RCDownloadInfo is used on
            // each call.
            this.DownloadSettings(xmlMethod, new RCDownloadInfo());
            }
        }
}

using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.ServiceModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;

using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;

using Agilent.Analytical;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.Als.InjectorProgramming;
using ws7890 = Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
    //------------------------------------------------------------------------------------------
    /// <summary>
    /// The main class for the 7890 driver ( <see cref="GCController"/>).
    /// </summary>
    /// <remarks>
    /// <p>
    ///   Defines the main class for the 7890 component of the Aurora framework.
    /// This class contains all of the functions necessary to drive the 7890.
    /// </p>
    /// </remarks>
    public partial class GCController : IRCResourcesProvider, IRCResources, IRCControlRun, IRCControlBasicRunStatesEvents,
            IRCControlChromTraces, 
            IRCControlDeviceControl, IRCControlDeviceStatus, 
            IRCControlGetConfig,
            IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload,
            IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, IRCControlPostSequencePhase,
            IRCControlExtendRun,   
            IDisposable, IEzspTrackedChangeEventHandler,
            IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler,
            IRCControlFullSequenceResources, 
            IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults,
            IRCControlInjectionInfo,IRCControlBasicStates,IRCControlBasicStateInfoEvents, IRCControlPretreatUpload,
            IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase,IRCControlDeviceActivityState,
            IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
    {

        #region state stuff...

        /// <summary>
        /// The contained run state starts as InjUnknown, which is the first state the transition
        /// table handles.
        /// </summary>
        private GCController.RunStateContainer m_stateDriverContained = new GCController.RunStateContainer(RunState.InjUnknown);

        private StateChangeTriggerQueue m_sctqTriggerQueue = new StateChangeTriggerQueue();

        #endregion

        #region core class members

        private List<GCController.LogErrorInfo> m_lstPendingErrors = new List<GCController.LogErrorInfo>();

        /// <summary>
        /// Starts at 1, so a single status failure is tolerated before it counts.
        /// </summary>
        private int m_nStatusFailuresRemaining = 1;

        private Readiness? m_rdyForceNextState = null;

        private StatusEvents m_sevtEvents = new StatusEvents((EventUnion[])null);

        private string m_fauxBarcode = string.Empty;

        private string m_owner = string.Empty;

        private List<SignalSourceInfo> m_allowedSignals = new List<SignalSourceInfo>();

        /// <summary>
        /// Four slots are indexed directly by signal index, for run traces here and live monitoring
        /// in the next array.
        /// </summary>
        private DataChannel[] m_arChromChannels = new DataChannel[4];

        private DataChannel[] m_arMonitorChannels = new DataChannel[4];

        private bool m_KeyboardLocked = s_defaultKeyboardLocked;

        private bool m_NoPrepOnManual = s_defaultNoPrepOnManual;

        private Dictionary<string, GCController.BarcodeGroup> m_dictBarcodeGroups = new Dictionary<string, GCController.BarcodeGroup>();

        private ManualResetEvent m_evtAbortRun = new ManualResetEvent(false);

        private ManualResetEvent m_evtTriedToConnect = new ManualResetEvent(false);

        private ManualResetEvent m_evtStopStateThread = new ManualResetEvent(false);

        private StateNotifier m_notifier = new StateNotifier();

        private object m_objLock = new object();

        private RunningTime m_rtimeRunStart = new RunningTime();

        private WsdlVersionInfo m_wviWsdl = new WsdlVersionInfo();

        private string m_EzspLastHeaterSetpoint = "OFF";

        private string m_EzspLastHeatedTraySetpoint = "OFF";

        private string m_EzspLastCooledTraySetpoint = "OFF";

        private string m_FakeEMFListXML = string.Empty;

        private string m_LastGetEMFStatusResponse = string.Empty;

        private string m_PrimaryEMFData = string.Empty;

        /// <summary>
        /// A StatusCode of -1 marks a position whose barcode has not been read yet.
        /// </summary>
        private LinerBarcodeData[] m_liners = new LinerBarcodeData[]
        {
            new LinerBarcodeData() { Position = 1, StatusCode = -1 },
            new LinerBarcodeData() { Position = 2, StatusCode = -1 }
        };

        private SyringeBarcodeData[] m_syringes = new SyringeBarcodeData[]
        {
            new SyringeBarcodeData() { Position = 1, StatusCode = -1 },
            new SyringeBarcodeData() { Position = 2, StatusCode = -1 }
        };

        private readonly i18NEnum<GCController.eRejectGCCommand> localizedRejects = new i18NEnum<GCController.eRejectGCCommand>(i18N.ResourceManager);

        private object m_isTerminating = false;

        #endregion

		#region Constructors and Destructors

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// A constructor with no arguments
        /// </summary>
        public GCController()
        {
            tsRC.TraceEvent(TraceEventType.Information,Thread.CurrentThread.ManagedThreadId,"GCController Constructor");
            // The process id dialog blocks the constructor until it is dismissed, so the
            // AnnounceCTors setting must stay false in unattended use.
            if (Utility.GetMyConfigSetting<bool>("AnnounceCTors", false))
            {
                MessageBox.Show("Proc ID: " + System.Diagnostics.Process.GetCurrentProcess().Id, "GCController");
            }
            #region state machine funtion pointer initialization
            // This array provides a func point for each event handler responsible for determining
            // what the next state transition should be based on the current one.
            m_dictStateTransitionInfo = new Dictionary<RunState,EvaluateState>(18);
            m_dictStateTransitionInfo.Add(RunState.InjUnknown,        new EvaluateState(EvaluateInjUnknownState));
            m_dictStateTransitionInfo.Add(RunState.InjIdleWait,       new EvaluateState(EvaluateInjIdleWaitState));
            m_dictStateTransitionInfo.Add(RunState.InjIdle,           new EvaluateState(EvaluateInjIdleState));
            m_dictStateTransitionInfo.Add(RunState.Preparing,         new EvaluateState(EvaluatePreparingState));
            m_dictStateTransitionInfo.Add(RunState.Armed,             new EvaluateState(EvaluateArmedState));
            m_dictStateTransitionInfo.Add(RunState.PrepWaitBlank,     new EvaluateState(EvaluatePrepWaitBlankState));
            m_dictStateTransitionInfo.Add(RunState.PrepWaitValve,     new EvaluateState(EvaluatePrepWaitValveState));
            m_dictStateTransitionInfo.Add(RunState.Moving,            new EvaluateState(EvaluateMovingState));
            m_dictStateTransitionInfo.Add(RunState.PrepSamp,          new EvaluateState(EvaluatePrepSampState));
            m_dictStateTransitionInfo.Add(RunState.WaitCont,          new EvaluateState(EvaluateWaitContState));
            m_dictStateTransitionInfo.Add(RunState.PreInject,         new EvaluateState(EvaluatePreInjectState));
            m_dictStateTransitionInfo.Add(RunState.Running,           new EvaluateState(EvaluateRunningState));
            m_dictStateTransitionInfo.Add(RunState.NextInjWaiting,    new EvaluateState(EvaluateNextInjWaitingState));
            m_dictStateTransitionInfo.Add(RunState.OLInjWait,         new EvaluateState(EvaluateOLInjWaitState));
            m_dictStateTransitionInfo.Add(RunState.OLInitInjPos,      new EvaluateState(EvaluateOLInitInjPosState));
            m_dictStateTransitionInfo.Add(RunState.OLPrepSamp,        new EvaluateState(EvaluateOLPrepSampState));

            m_dictStateTransitionInfo.Add(RunState.PretreatWait, 
                new EvaluateState(EvaluatePretreatWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatInit,                 
                new EvaluateState(EvaluatePretreatInitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatInitOpCounterWait,    
                new EvaluateState(EvaluatePretreatInitOpCounterWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatInitBusyWait,         
                new EvaluateState(EvaluatePretreatInitBusyWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatInitFail,             
                new EvaluateState(EvaluatePretreatInitFailState));
            m_dictStateTransitionInfo.Add(RunState.PretreatDone,                 
                new EvaluateState(EvaluatePretreatDoneState));
            m_dictStateTransitionInfo.Add(RunState.PretreatDoneOpCounterWait,    
                new EvaluateState(EvaluatePretreatDoneOpCounterWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatDoneBusyWait,         
                new EvaluateState(EvaluatePretreatDoneBusyWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatDoneFail,             
                new EvaluateState(EvaluatePretreatDoneFailState));
            m_dictStateTransitionInfo.Add(RunState.PretreatOverlapWait,
                new EvaluateState(EvaluatePretreatOverlapWaitState));
            m_dictStateTransitionInfo.Add(RunState.PretreatOverlapInjWait,
                new EvaluateState(EvaluatePretreatOverlapInjWaitState));
            m_dictStateTransitionInfo.Add(RunState.PreSequence, 
                new EvaluateState(EvaluatePreSequenceState));
            m_dictStateTransitionInfo.Add(RunState.PreSequenceBusyWait, 
                new EvaluateState(EvaluatePreSequenceBusyWaitState));
            m_dictStateTransitionInfo.Add(RunState.PreSequenceFail, 
                new EvaluateState(EvaluatePreSequenceFailState));
            m_dictStateTransitionInfo.Add(RunState.PreSequenceOpCounterWait, 
                new EvaluateState(EvaluatePreSequenceOpCounterWaitState));
            m_dictStateTransitionInfo.Add(RunState.MSSPrepSamp, 
                new EvaluateState(EvaluateMSSPrepSampState));
            m_dictStateTransitionInfo.Add(RunState.MSSPrepWait, 
                new EvaluateState(EvaluateMSSPrepWaitState));
            m_dictStateTransitionInfo.Add(RunState.OLMSSDesorbWait, 
                new EvaluateState(EvaluateOLMSSDesorbWaitState));
            m_dictStateTransitionInfo.Add(RunState.OLMSSPrepSamp, 
                new EvaluateState(EvaluateOLMSSPrepSampState));
            m_dictStateTransitionInfo.Add(RunState.OLMSSWaitCont, 
                new EvaluateState(EvaluateOLMSSWaitContState));

            // The status-change handler is attached once per instance here; subscribing again
            // elsewhere would run HandleGCStatusChange twice for each change.
            m_evtGCStatusChange   += HandleGCStatusChange;

            m_dictStateTransitionInfo.Add(RunState.PretreatInitWBPause,
                new EvaluateState(EvaluatePretreatInitWBPauseState));
            m_dictStateTransitionInfo.Add(RunState.PretreatDoneWBPause,
                new EvaluateState(EvaluatePretreatDoneWBPauseState));
            #endregion

            m_samplePrepDriverUtilities = SamplePrepUtilitiesFactory.Create(); 
            WBLastFailedCMD = null;
            WBLastSentCMD = null;

            // One diagnostic flag is kept for each channel in Utility.Supported_Channels_7890B;
            // all start false.
            m_ReportDiagnosticDataonChannel = new bool[Utility.Supported_Channels_7890B]; 
        }
		#endregion  // Constructors and Destructors




		#region Interface Implementation

        #region Public properties

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlDeviceStatus.ConnectionState">ConnectionState</see> -- Returns the <see cref="T:Agilent.RapidControl.Types.EDeviceConnectionStates">EDeviceConnectionStates</see> enum.
        /// </summary>
        /// <remarks>
        /// <p>
        ///   Returns the connection state of the GC.
        /// </p>
        /// </remarks>
        /// <returns>The connection state of current GC</returns>
        public EDeviceConnectionStates ConnectionState
        {
            get
            {
                EDeviceConnectionStates eState;

                // The state is read under m_objLock so the caller gets a value consistent with the
                // writers that update it under the same lock.
                lock (m_objLock)
                {
                    eState = m_eConnectionState;
                }

                return eState;
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlDeviceStatus.DeviceErrorState">DeviceErrorState</see>  -- Returns the <see cref="EDeviceErrorStates">EDeviceErrorStates</see> enum.
        /// </summary>
        /// <remarks>
        /// <p>
        ///   Return the error state of the GC.
        /// </p>
        /// </remarks>
        /// <returns>The error state of the GC</returns>
        public EDeviceErrorStates DeviceErrorState
        {
            get
            {
                EDeviceErrorStates eState;

                lock (m_objLock)
                {
                    eState = m_eErrorState;
                }

                return eState;
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlDeviceStatus.DeviceReadyState">DeviceReadyState</see> -- Returns the <see cref="EDeviceReadyStates">EDeviceReadyStates</see> enum.
        /// </summary>
        /// <remarks>
        /// <p>
        ///   Return the readiness state of the GC.
        /// </p>
        /// </remarks>
        /// <returns>The readiness state of the GC</returns>
        public EDeviceReadyStates DeviceReadyState
        {
            get
            {
                EDeviceReadyStates eState;

                lock (m_objLock)
                {
                    eState = m_eReadyState;
                }

                return eState;
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlDeviceStatus.DeviceRunState">DeviceRunState</see> -- Returns the <see cref="EDeviceRunStates">EDeviceRunStates</see> enum.
        /// </summary>
        /// <remarks>
        /// <p>
        ///   Return the run state of the GC.
        /// </p>
        /// </remarks>
        /// <returns>The run state of the GC</returns>
        public EDeviceRunStates DeviceRunState
        {
            get
            {
                EDeviceRunStates eState;

                lock (m_objLock)
                {
                    eState = m_eRunState;
                }

                return eState;
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// The event log used for driver entries.
        /// </summary>
        public static EventLog EventInfoLog { get { return s_elLog; } }


        #endregion // Public properties


        #region Public methods

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Used internally by the device driver to make an entry in the Aurora.EventInfo eventlog.
        /// </summary>
        /// <param name="ts">TraceSource of the class calling this function</param>
        /// <param name="entryType"><see cref="EventLogEntryType">EventLogEntryType</see> entry type.</param>
        /// <param name="strEntryText">Text to send to the log.</param>
        /// <remarks>
        /// This is a static function. Rather than have to create new instances of event and tracing
        /// Sources all over place, the caller can use this static function and pass in their own trace
        /// source - and it will not interfere with anything else - no fuss, no muss.
        /// </remarks>
        //------------------------------------------------------------------------------------------
		public static void MakeEventLogEntryS(TraceSource ts, EventLogEntryType entryType, string strEntryText)
		{
            TraceEventType eEntryType;

            // Any EventLogEntryType other than Error, Warning or Information, such as the audit
            // types, is traced at Error level.
            switch (entryType)
            {
            case EventLogEntryType.Error:
                eEntryType = TraceEventType.Error;
                break;
            case EventLogEntryType.Warning:
                eEntryType = TraceEventType.Warning;
                break;
            case EventLogEntryType.Information:
                eEntryType = TraceEventType.Information;
                break;
            default:
                eEntryType = TraceEventType.Error;
                break;
            }

			// If we have a trace source, then spit this out there too.
			if (ts != null)
			{
				ts.TraceEvent( eEntryType, Thread.CurrentThread.ManagedThreadId, strEntryText);
			}
            // Failures writing to the Windows event log, for example a missing source or
            // insufficient rights, are swallowed so logging can never take down the caller; the
            // trace output above has already been written.
            try
            {
                s_elLog.WriteEntry(strEntryText, entryType);
            }
            catch (Win32Exception)
            {
            }
            catch (SecurityException)
            {
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Makes an entry into the event log.
        /// </summary>
        /// <param name="ts">The Trace Source to log the event to.</param>
        /// <param name="entryType">The type of Event Log this entry pertains to.</param>
        /// <param name="strEntryText">The message to log.</param>
        /// <param name="args">The arguments to embed in the logged message.</param>
        //------------------------------------------------------------------------------------------
        public static void MakeEventLogEntryS(TraceSource ts, EventLogEntryType entryType, string strEntryText, params object[] args)
        {
            // String.Format throws FormatException if the placeholders in strEntryText do not
            // match args; in that case nothing is logged.
            string strFormattedEntryText = String.Format(strEntryText, args);
            MakeEventLogEntryS(ts, entryType, strFormattedEntryText);
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Attempts to connect to the GC with the given connection spec. Throws an exception if it fails.
        /// </summary>
        /// <param name="strConnectionSpec">The connection spec to use.</param>
        //------------------------------------------------------------------------------------------
        public void ConnectForTest(string strConnectionSpec)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                "ConnectForTest(\"{0}\") called", strConnectionSpec);
            try
            {
                // The port is fixed at 9110 for the test connection; any failure from
                // MakeInitialContact propagates to the caller, and the finally block still traces
                // the exit.
                MakeInitialContact(strConnectionSpec, 9110);
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "ConnectForTest(\"{0}\") exiting", strConnectionSpec);

            }
        }


        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlMonitorTrace.StartTraceMonitoring">StartTraceMonitoring</see> - starts monitoring the given signal for display.
        /// </summary>
        /// <param name="nSignalIndex">the index of the signal to monitor</param>
        /// <param name="request">The <see cref="SubscribeToDataRequest">subscribe information</see>, which must be
        ///  such that the GC will provide isochronous data for this signal.</param>
        /// <param name="handlerNewData">The handler to call when there is a NewData event.</param>
        /// <param name="handlerNewMessage">The handler to call when there is a NewMessage event.</param>
        /// <returns>The data channel ID.</returns>
        /// <seealso cref="StopTraceMonitoring"/>
        /// <seealso cref="StartRun"/>
        public int StartTraceMonitoring(int nSignalIndex, SubscribeToDataRequest request,
            NewDataArrivalHandler handlerNewData, NewDataMessageHandler handlerNewMessage)
		{
            using (ScopeTracer st = new ScopeTracer(tracer, "StartTraceMonitoring({0})", nSignalIndex))
            {
                GCContextualMethod CurrMethod = null;
                lock (m_objLock)
                {
                    CurrMethod = m_method;
                }
                // Upper layer has not adequately supported this!  If they don't set this to null we get undefined
                // behavior below, since the DataHandler constructor takes only one of these params... and needs only one of them.
                request.SignalTimeEvent = null;
                request.ZeroInfo=null;
                CreateDataSubscriptionChannel(nSignalIndex, request , CurrMethod,
                    handlerNewData, handlerNewMessage, m_arMonitorChannels);
            }

            // Need this to be out here because we can throw an exception and 
            // we want that accounted for. This is preferable to an actual Aurora exception because
            // Aurora can only error out of Register.

            return m_arMonitorChannels[nSignalIndex].ChannelIndex;
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlMonitorTrace.StartTraceMonitoring">StartTraceMonitoring</see> - overload without a <see cref="NewDataMessageHandler">handlerNewMessage</see> argument.
        /// </summary>
        /// <param name="nSignalIndex">the index of the signal to monitor</param>
        /// <param name="request">The <see cref="SubscribeToDataRequest">subscribe information</see>, which must be
        ///  such that the GC will provide isochronous data for this signal.</param>
        /// <param name="handlerNewData">The handler to call when there is a NewData event.</param>
        public int StartTraceMonitoring(int nSignalIndex, SubscribeToDataRequest request,
            NewDataArrivalHandler handlerNewData)
        {
            return StartTraceMonitoring(nSignalIndex, request, handlerNewData, null);
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCControlMonitorTrace.StopTraceMonitoring">StopTraceMonitoring</see> -- 
        ///   Stops monitoring the signal with the given data channel ID.
        /// </summary>
        /// <param name="nSignalIndex">The index ID of the signal to stop monitoring.</param>
        /// <seealso cref="StartTraceMonitoring"/>
        public void StopTraceMonitoring(int nSignalIndex)
		{
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "StopTraceMonitoring({0}) called", nSignalIndex);

            try
            {
                // we need to unregister a channel for monitored traces too.
                lock (m_objLock)
                {
                    // nSignalIndex is not range-checked; m_arMonitorChannels has four slots, so an
                    // index outside 0 to 3 throws IndexOutOfRangeException.
                    if (m_arMonitorChannels[nSignalIndex] != null)
                    {
                        // When there is no DataHandler the slot is deliberately left populated, so
                        // a later call can still remove the channel once a handler exists.
                        if (null == m_dh)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                "Have a channel to remove, but no DataHandler");
                        }
                        else
                        {
                            // The channel is removed from the DataHandler before its reference is
                            // released and the slot cleared, all under m_objLock, so no other
                            // caller sees a slot that points at a channel the handler no longer
                            // owns.
                            m_dh.RemoveDataChannel(m_arMonitorChannels[nSignalIndex]);
                            m_arMonitorChannels[nSignalIndex].ReleaseReference();
                            m_arMonitorChannels[nSignalIndex] = null;
                        }
                    }
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                  "StopTraceMonitoring({0}) exiting.", nSignalIndex);
                
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Fires the appropriate event for the given state.
        /// </summary>
        /// <remarks>
        /// This event is distinct from the other three here because it will always fire without a tracked
        /// changed.
        /// </remarks>
        /// <param name="stateConnection">The <see cref="EDeviceConnectionStates">EDeviceConnectionStates</see> enum, specifying the desired new state.</param>
        public void ConnectionStateHelper(EDeviceConnectionStates stateConnection)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "ConnectionStateHelper({0})", stateConnection))
            {
                string strState;

                switch (stateConnection)
                {
                case EDeviceConnectionStates.Monitor:
                    strState = "Monitor";
                    break;
                case EDeviceConnectionStates.NotInitialized:
                    strState = "Not Initialized";
                    break;
                case EDeviceConnectionStates.Offline:
                    strState = "Offline";
                    break;
                case EDeviceConnectionStates.Online:
                    strState = "Online";
                    break;
                default:
                    strState = "<unknown>";
                    break;
                }

                string strIP;
                if (null == m_connectSettings || string.IsNullOrEmpty(m_connectSettings.ConnectionSpecification))
                    strIP = "<uninitialized IP address>";
                else
                    strIP = m_connectSettings.ConnectionSpecification;

                MakeEventLogEntry(tracer, EventLogEntryType.Information,
                    "The connection state of the GC at {0} is now {1}", strIP, strState);


                // On this one, no state check, so it will ALWAYS fire.
                ConnectionStateEventHandler e = m_evtConnectionState;

                if (e == null)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "SetDeviceConnectionState event has no subscribers.");
                    return;
                }

                // s_bSendEvents is a static switch, so turning it off suppresses connection events
                // for every controller instance in the process, not only this one.
                if (!s_bSendEvents)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sending connection state events is turned off.");
                    return;
                }

                e(stateConnection);
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Fires the appropriate event for the given state.
        /// </summary>
        /// <param name="readiness">The <see cref="EDeviceReadyStates">EDeviceReadyStates</see> enum, specifying the desired new state.</param>
        public void ReadyStateHelper(EDeviceReadyStates readiness)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "ReadyStateHelper({0})", readiness))
            {
                ReadyStateEventHandler e = m_evtReadyState;

                if (e == null)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "SetDeviceReadyState event has no subscribers.");
                    return;
                }

                if (!s_bSendEvents)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sending readiness state events is turned off.");
                    return;
                }

                e(readiness);
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Fires the appropriate event for the given state.
        /// </summary>
        /// <param name="stateRun">The <see cref="EDeviceRunStates">EDeviceRunStates</see> enum, specifying the desired new state.</param>
        public void RunStateHelper(EDeviceRunStates stateRun)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "RunStateHelper({0})", stateRun))
            {
                RunStateEventHandler e = m_evtRunState;

                if (e == null)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "SetDeviceRunState event has no subscribers.");
                    return;
                }

                if (!s_bSendEvents)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sending run state events is turned off.");
                    return;
                }

                e(stateRun);
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Fires the appropriate event for the given state.
        /// </summary>
        /// <param name="stateError">The <see cref="EDeviceErrorStates">EDeviceErrorStates</see> enum, specifying the desired new state.</param>
        public void ErrorStateHelper(EDeviceErrorStates stateError)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "ErrorStateHelper({0})", stateError))
            {
                ErrorStateEventHandler e = m_evtErrorState;

                if (e == null)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "SetDeviceErrorState event has no subscribers.");
                    return;
                }

                if (!s_bSendEvents)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sending error state events is turned off.");
                    return;
                }

                e(stateError);
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// A subroutine for IRCDriverDataEventsIF helper functions:  firing off RequestNewData events with an id parameter
        /// and determining whether the user wants data to be returned from the GC.
        /// </summary>
        /// <param name="id">the parameter the event firing needs.</param>
        /// <param name="bReturnValue">the return value, true when the subscriber asks for the data.</param>
        private void DriverRequestHelper(string id, ref bool bReturnValue)
        {
            // The result defaults to false, so no subscribers, a null array or a null first entry
            // all mean the data is not requested.
            bReturnValue = false;

            DriverRequestEventHandler e = m_evtDriverRequest;

            if (e == null)
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper event has no subscribers.");
                return;
            }

            IRCDriverRequest[] arrReqs = null;
            // Only one id is sent, so only the first request in the returned array is examined.
            e(new string[] { id }, ref arrReqs);

            // The data is requested only when the subscriber explicitly returns DRRV_GetData; any
            // other return value counts as a refusal.
            if (arrReqs != null && arrReqs[0] != null)
                bReturnValue = arrReqs[0].ReturnValue == EDriverRequestReturnValue.eSuccess;
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Fires the IRCControlIFBaseEvents handling events with the given notification id and XML.
        /// </summary>
        /// <param name="enumNotification">The id for the notification.</param>
        /// <param name="strNotifyXml">The XML for the notification.</param>
        public void Fire_DeviceNotification(EDeviceNotification enumNotification, string strNotifyXml)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "Fire_DeviceNotification({0}, strNotifyXml)", enumNotification))
            {
                DeviceNotificationEventHandler e = m_evtDeviceNotification;

                if (e == null)
                {
                    tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, 
                                      "DeviceNotification event has no subscribers.");
                    return;
                }

                e(enumNotification, strNotifyXml);
            }
        }

        #endregion // Public methods

        #region IRCControlIFBaseEvents Members

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Raised when the driver logs an error.
        /// </summary>
        public event LogErrorEventHandler LogError
        {
            add
            {
                LogErrorEventHandler handlerSeen = m_evtLogError;
                LogErrorEventHandler handlerBefore;
                // Lock-free subscribe: the combined delegate is published only if al still holds
                // the value it was built from, otherwise the loop retries against the newer list
                // so that no concurrent add or remove is lost.
                do
                {
                    handlerBefore = handlerSeen;
                    LogErrorEventHandler handlerNew = (LogErrorEventHandler)Delegate.Combine(handlerBefore, value);
                    handlerSeen = Interlocked.CompareExchange(ref m_evtLogError, handlerNew, handlerBefore);
                } while (handlerSeen != handlerBefore);
            }
            remove
            {
                // Same compare-and-swap retry as add, so a removal racing with another subscriber
                // never overwrites that subscriber's change.
                LogErrorEventHandler handlerSeen = m_evtLogError;
                LogErrorEventHandler handlerBefore;
                do
                {
                    handlerBefore = handlerSeen;
                    LogErrorEventHandler handlerNew = (LogErrorEventHandler)Delegate.Remove(handlerBefore, value);
                    handlerSeen = Interlocked.CompareExchange(ref m_evtLogError, handlerNew, handlerBefore);
                } while (handlerSeen != handlerBefore);
            }
        }

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Raised when the driver sends a device notification.
        /// </summary>
        public event DeviceNotificationEventHandler DeviceNotification
        {
            add
            {
                // Lock-free subscribe to am using the same compare-and-swap retry as LogError.
                DeviceNotificationEventHandler handlerSeen = m_evtDeviceNotification;
                DeviceNotificationEventHandler handlerBefore;
                do
                {
                    handlerBefore = handlerSeen;
                    DeviceNotificationEventHandler handlerNew = (DeviceNotificationEventHandler)Delegate.Combine(handlerBefore, value);
                    handlerSeen = Interlocked.CompareExchange(ref m_evtDeviceNotification, handlerNew, handlerBefore);
                } while (handlerSeen != handlerBefore);
            }
            remove
            {
                // Lock-free unsubscribe from am; retries until the removal is applied to the
                // current delegate list.
                DeviceNotificationEventHandler handlerSeen = m_evtDeviceNotification;
                DeviceNotificationEventHandler handlerBefore;
                do
                {
                    handlerBefore = handlerSeen;
                    DeviceNotificationEventHandler handlerNew = (DeviceNotificationEventHandler)Delegate.Remove(handlerBefore, value);
                    handlerSeen = Interlocked.CompareExchange(ref m_evtDeviceNotification, handlerNew, handlerBefore);
                } while (handlerSeen != handlerBefore);
            }
        }

        #endregion

        #region IDisposable Members

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Causes the shutdown of connetions to the rest of the world and to enact the garbage collector on this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                "Dispose({0}) is called", disposing);

            // Check to see if Dispose has already been called.
            if (m_bDisposed)
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "Dispose({0}) exiting; already disposed", disposing);
                return;
            }

            // If disposing equals true, dispose all managed and unmanaged resources.
            if (disposing)
            {
                // Thread "joining"...
                if (m_thrdState != null)
                {
                    // Stop the independent state thread.
                    StopThread(m_thrdState, m_evtStopStateThread);
                    m_thrdState = null;
                }

                // remove the channels...
                RemoveAllChannels();

                // Have the notification thread host stop everything on the other thread, then kill it.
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

                m_notifier.Stop();
            }

            // Remember to implement IDisposable correctly and keep these outside the if disposing conditional, 
            // whether you need them or not.
            m_bDisposed = true;
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                "Dispose({0}) has finished", disposing);
        }
        #endregion

        #region IRCResourcesProvider Members

        //------------------------------------------------------------------------------------------
        /// <summary>
        /// <see cref="IRCResourcesProvider.ValidateInstrument">ValidateInstrument</see> -- 
        ///   Returns whether the driver will support a module of the specified model.
        /// </summary>
        /// <returns>true if instrument driver supports the given model</returns>
        protected virtual bool ValidateInstrument(string theModel)
        {
            // The trace id here is the constant 1, not the thread id used elsewhere.
            tsRC.TraceEvent(TraceEventType.Information, 1, "GCController::ValidateInstrument");

            // 7820 modules are not supported by the 7890 Driver.
            if (!string.IsNullOrEmpty(theModel) && theModel != u18N.MODEL_7820A)
            {
                return true;
            }
            else
            {
                tsRC.TraceEvent(TraceEventType.Information, 1, "GCController::ValidateInstrument - Invalid instrument for 7890 driver.");
                return false;
            }
        }
        #endregion

        #region IDisposable implementation
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Standard implementation of the IDisposable interface, which simply calls the other Dispose call
        /// with the appropriate parameter. 
        /// It is public so that the GCController can be torn down through the DriverIFManager unloadDriver method.
        /// </summary>
        public void Dispose()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                "IDisposable's Dispose() is called.");
            Dispose(true);
            // The finalizer is suppressed only after managed cleanup has finished, so it does not
            // run a second teardown.
            GC.SuppressFinalize(this);
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                "IDisposable's Dispose() has finished.");
        }
        #endregion



		#endregion // Interface implementation



	}
}

/*
 * Provides one partial piece of the GC controller, which implements many RapidControl interfaces,
 * together with the fields that hold its connection, run, pretreatment and autosampler state. The
 * shown methods answer resource queries. GetResourceProperty tests an ID against sample-prep
 * names, EMF identifiers, typed hardware-item IDs and finally "item_index" column IDs, in that
 * order. Column answers come from a copy of the live configuration taken under m_objLock, and the
 * hold-up time comes from a copy of the contextual method. SetResourceProperty sends typed or
 * untyped values to the hardware-item setters. The batch methods call the single-item methods for
 * each entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver {
	//////////////////////////////////////////////////////////////////////////////////////////////
	public partial class GCController :
		IRCResourcesProvider, IRCResources,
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
		IRCIFBase,
		IRCControlDeviceActivityState,
		IRCControlIFRecoverableErrors,
		IRCControlIFExtendedLogInformation {
		private const int MaxStatusFailuresAllowed = 1;
		private const int ConnectRetryInterval = 10 * 1000; // 10 seconds
		private const string GCSupportedFirmwareVersionString = "A.01.07";
		private bool m_bExternalStop;
		private bool m_bHoldForcedReadinessState;
		private bool m_bInAcquisition;
		private bool m_bDeviceIsReadyForData;
		private bool m_bStatusPollFailed;
		private EvaluateState m_delEvaluateState;

		private Dictionary<RunState, EvaluateState> m_dictStateTransitionInfo;
		/// <summary>
		/// Static maps that translate the instrument's Readiness and RunStateEnum values into
		/// RapidControl ready and run states; they are shared by every controller instance.
		/// </summary>
		private static Dictionary<Readiness, EDeviceReadyStates> s_dictReadyState;
		private static Dictionary<RunStateEnum, EDeviceRunStates> s_dictRunState;

		private int m_nStatusCallCount;
		private long m_nTimeOffsetForPlot;
		private Status m_status;
		private Thread m_thrdState;
		private Timer m_timerOverlap;
		/// <summary>
		/// Created along with the controller but not started here.
		/// </summary>
		private Stopwatch m_sw = new Stopwatch();

		private const string SignalStorageData = "SupplSignalData";
		/// <summary>
		/// Each suffix starts with a dot so it can be appended to a base storage key such as
		/// SignalStorageData.
		/// </summary>
		private const string SignalStorageSuffixP0 = ".P0";
		private const string SignalStorageSuffixP1 = ".P1";
		private const string SignalStorageSuffixP2 = ".P2";
		private const string SignalStorageSuffixP3 = ".P3";

		private const string SignalStorageSuffixAcquire = ".Acquire";

		private const string SignalStorageSuffixZero = ".Zero";
		private const string SignalStorageSuffixZeroAt1 = ".ZeroAt1";
		private const string SignalStorageSuffixZeroAt2 = ".ZeroAt2";

		private const string SupStorageEnableTray = "EnableAlsTray";
		private const string SupStorageFirstSamp = "FirstSamplePreferences";
		private const string SupStorageEnableOL = "EnableOverlap";
		private const string SupStorageInjectorID = "InjectorID";
		private const string SupStorageOLDelay = "OverlapDelay";
		private const string SupStorageOLMode = "OverlapMode";

		private const string LastKnownEMFStatus = "LastKnownEMFStatus";
		private const string LastKnownEMFStatusTimeStamp = "LastKnownEMFStatusTimeStamp";
		private const string LastKnownPrimaryEMFData = "PrimaryEMFData";
		/// <summary>
		/// Public static wrapper that localizes CommandChannel values through the i18N resource
		/// manager; every controller shares this one instance.
		/// </summary>
		public static i18NEnum<CommandChannel> AlsCommandChannels = new i18NEnum<CommandChannel>(i18N.ResourceManager);
		private static char[] ListDelimiter = new[] { ',' };
		private static char[] IdDelimiter = new[] { '.' };       // item ids are dotted: "GC.SN", "gc.columncomp"

		bool m_WaitingOnSandwich = false;
		private ServiceHost m_serviceHost;

		//////////////////////////////////////////////////////////////////////////////////////////////
		#region events
		// IRCDriverDataEventsIF (Begin)
		private RequestDriverDataEventHandler m_requestDriverData;

		private StoreDriverDataEventHandler m_storeDriverData;

		private UnlockDriverDataEventHandler m_unlockDriverData;
		// IRCDriverDataEventsIF (End)

		private LogErrorEventHandler m_evtLogError;
		private DeviceNotificationEventHandler m_evtDeviceNotification;
		private DriverRequestEventHandler m_evtDriverRequest;
		private ConnectionStateEventHandler m_evtConnectionState;
		private ErrorStateEventHandler m_evtErrorState;
		private ReadyStateEventHandler m_evtReadyState;
		private RunStateEventHandler m_evtRunState;
		private EventHandler<EzspTrackedObjectChangeEventArgs> m_evtTrackedObjectChange;
		private DriverRequestEventHandler m_evtAutoConfigDriverRequest;
		private StateInfoChangedEventHandler m_evtStateInfoChanged;
		private ControlLogError2EventHandler m_evtLogError2;
		private SampleContainerDeviceChangedHandler m_evtSampleContainerDeviceChanged;

		#endregion
		//////////////////////////////////////////////////////////////////////////////////////////
		#region Diagnostics
		static bool s_bIsEventLogFull;
		/// <summary>
		/// A trace source for logging driver internal state.
		/// </summary>
		public static System.Diagnostics.TraceSource tracer = new System.Diagnostics.TraceSource("GCController");

		/// <summary>
		/// A trace source for pretreatment.
		/// </summary>
		public static System.Diagnostics.TraceSource tracePretreat = new System.Diagnostics.TraceSource("GCController.Pretreat");

		public static System.Diagnostics.TraceSource traceExternalRunState = new System.Diagnostics.TraceSource("ExternalRunState");

		public static System.Diagnostics.TraceSource tsRC = new System.Diagnostics.TraceSource("RapidControl");

		/// <summary>
		/// A trace source for logging signal data.
		/// </summary>
		public static System.Diagnostics.TraceSource tsSig = new System.Diagnostics.TraceSource("Signal");
		public static readonly string s_traceTag = "GCDrv";
		public static readonly string s_chromTag = "GCDrvCyclicSignal";
		#endregion



		//////////////////////////////////////////////////////////////////////////////////////////////
		#region Fields

		public static readonly string EventSourceName = "GC Controller";
		public static readonly string GCTypeName = "GC";
		public static readonly string MethodSupplementFileName = "MethodSupplement";
		public static readonly string ConfigExtrasFileName = "ConfigExtras";
		public static readonly string EMFStatusFileName = "EMFStatus";
		/// <summary>
		/// Fixed counts of chromatogram and monitor traces the controller exposes.
		/// </summary>
		public static readonly int NumberChromTraces = 4;
		public static readonly int NumberMonitorTraces = 2;

		/// <summary>
		/// Group 1 captures the digits inside a SoapErrorDuringConnect element, matched
		/// case-insensitively; the regex is compiled once for the type.
		/// </summary>
		public static readonly Regex s_regSoapErrRegex = new Regex(@"<SoapErrorDuringConnect>(\d+)</SoapErrorDuringConnect>", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		private static readonly bool s_defaultKeyboardLocked = false;
		private static readonly bool s_defaultNoPrepOnManual = false;

		/// <summary>
		/// Each flag is true only when its environment variable equals "1" (invariant culture,
		/// case-insensitive); an unset variable compares as null and yields false. The values are
		/// read once at type initialization, so a change to the variable takes effect only in a new
		/// process.
		/// </summary>
		private static bool s_bSendEvents = (string.Compare(Environment.GetEnvironmentVariable("GCDriver_SendEvents"), 1.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0);
		private static bool s_bSendPositionMpvCommand = (string.Compare(Environment.GetEnvironmentVariable("GCDriver_Send2CEMPos"), 1.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0);
		private static bool s_bStoreTransfers = (string.Compare(Environment.GetEnvironmentVariable("GCDriver_Transfers"), 1.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0);

		private static int s_rtpShowsEvents = -1;
		internal static int s_eventing;

		private static System.Diagnostics.EventLog s_elLog;

		/// <summary>
		/// Contains the disposal state of self.
		/// </summary>
		private bool m_bDisposed;

		/// <summary>
		/// Flag to determine whether this driver has Ownership or not.
		/// </summary>
		private bool m_bHasGCOwnership;

		private KeyboardLockOptions m_KeyboardLockedExtended = KeyboardLockOptions.DURING_RUNS;

		private string m_icfLicense;

		/// <summary>
		/// This is the copy of config we have in memory.
		/// </summary>
		private GC_Configuration m_configLive;

		/// <summary>
		/// Connection settings.
		/// </summary>
		private ConnectionSettings m_connectSettings;

		/// <summary>
		/// Data Handler for the driver.
		/// </summary>
		private DataHandler m_dh;

		/// <summary>
		/// Connection state of driver.
		/// </summary>
		private EDeviceConnectionStates m_eConnectionState;

		/// <summary>
		/// Error state of driver.
		/// </summary>
		private EDeviceErrorStates m_eErrorState;

		/// <summary>
		/// Ready state of driver.
		/// </summary>
		private EDeviceReadyStates m_eReadyState;

		/// <summary>
		/// Run state of driver.
		/// </summary>
		private EDeviceRunStates m_eRunState;

		/// <summary>
		/// Information about the instrument connected.
		/// </summary>
		private IRCConnectionInfo m_connectInfo;

		private bool m_bInASequence;

		/// <summary>
		/// Remote address save.
		/// </summary>
		private IPEndPoint m_endptRemoteGC;

		private GCDevice m_gc;

		/// <summary>
		/// Instrument ID.
		/// </summary>
		private InstrumentID m_idInstrument;

		/// <summary>
		/// Injection information.
		/// </summary>
		private IRCInjectionInfo m_injectInfo;

		/// <summary>
		/// This is the GC context method.
		/// </summary>
		private GCContextualMethod m_method;

		private long m_nLatestRunStartMicroseconds;

		private long m_nTestPlotStartMicroseconds;

		private NotificationThreadHost m_nth;

		/// <summary>
		/// Current run information.
		/// </summary>
		private RunInformation m_runInfo;

		/// <summary>
		/// Total time the run has been extended by, in minutes.
		/// </summary>
		private double m_totalRunExtendMinutes;

		/// <summary>
		/// Simulated monitor trace.
		/// </summary>
		private TestSignal m_dummyMonitorTraceGenerator;

		/// <summary>
		/// Simulate chrom traces.
		/// </summary>
		private TestSignal m_dummyChromTraceGenerator;

		private int m_NextPretreatCommand;
		private StartRequest m_PretreatSavedStartRequest;
		private RunInformation m_PretreatRunInfo;
		private bool m_PretreatOpCounterTripped;

		/// <summary>
		/// Autosampler commands go to the front channel until another channel is chosen.
		/// </summary>
		private CommandChannel m_CommandChannel = CommandChannel.Front;

		private bool m_FrontUsed = false;
		private bool m_BackUsed = false;
		private bool m_TrayUsed = false;
		private bool m_FrontInit = false;
		private bool m_BackInit = false;
		private bool m_TrayInit = false;

		private ulong m_PreviousFrontOpCounter = 0;
		private ulong m_PreviousBackOpCounter = 0;
		private ulong m_PreviousTrayOpCounter = 0;

		private bool m_PretreatDoneFailed;
		private bool m_PretreatAbortRun;
		private bool m_PretreatActive;
		private bool m_PretreatPostRunHold;
		private bool m_PretreatUserStop;
		private bool m_PretreatOverlap;
		private bool m_PretreatValid;
		private bool m_PreviousRunEndedWithError;
		private bool m_PreSequenceReturnAllDone;
		private bool m_PreSequenceActive;

		private ISamplePrepDriverUtilities m_samplePrepDriverUtilities;
		private IEzspResourceManager m_EzspResourceManager;
		private IEzspMethod m_EzspMethod;

		private WBPauseStateEnum m_WBPauseState;
		private ISamplerCommand m_WBLastfailedCMD;
		private ISamplerCommand m_WBLastSentCMD;
		bool m_HaveReadFakeConfigSettings;

		private DateTime m_ConnectionTimeStamp = DateTime.MinValue;

		private bool m_recoverableErrorPaused;
		private bool m_recoverableErrorAbort;

		private bool m_PausedOnSandwich;

		private bool m_receivedPerformInjectionForCurrentAlsRun;
		private bool m_receivedInitializeDeviceForNextRun;

		private bool m_skipNextRun;
		private bool m_pauseNextRun;
		private bool m_abortSequenceOnNextRun;

		private string m_pauseMessage;
		private string m_pauseMessageEn = Driver.Properties.Resources.GCControllerPauseMessageEn;
		private bool m_bAbortedWhileDownloadSettings;

		/// <summary>
		/// Starts with four false flags, the same count as NumberChromTraces, so diagnostic
		/// reporting is off for every channel at first.
		/// </summary>
		private bool[] m_ReportDiagnosticDataonChannel = new[] { false, false, false, false };
		/// <summary>
		/// Starts as an empty array, not null, so loops over it run zero times until behaviors are
		/// set.
		/// </summary>
		private IRCRecoverableErrorBehavior[] m_recoverableErrorBehavior = new IRCRecoverableErrorBehavior[0];

		private IRCInjectionInfo m_CtrlInjtInf_CurrentInjectionInfo;

		private bool m_CtrlInjtInf_PresetInjectionInfoReceived = false;

		private List<LogMessage> m_logMessages = null;
		private bool m_subscribeIsOk;

		private static readonly string s_CPLabelStore = "GC:Column Monitoring";
		private static readonly string s_CPLabelKey = "Column Penalty";

		private List<ISamplerCommand> m_alsSamplerCommands;
		private string m_xmlAutoConfigInfo;
		#endregion

		//////////////////////////////////////////////////////////////////////////////////////////////
		#region Resource Related Interface Methods

		private int GetColumnIndex(string id, out string itemId) {
			itemId = string.Empty;
			if (string.IsNullOrEmpty(id))
				return -1;

			int iLast = id.LastIndexOf('_');
			// Covers both a missing underscore (-1) and a leading underscore (0), which would
			// leave an empty item name.
			if (iLast <= 0)
				return -1;

			itemId = id.Substring(0, iLast).ToLower();

			int index = Utility.TryParseDefault(id.Substring(iLast + 1), -1);
			// Indexes above 5 are turned into -1. A negative suffix such as "x_-3" comes back as
			// -3, and the caller treats every negative value as unknown.
			return (index <= 5) ? index : -1;
		}

		/// <summary>
		/// Serializes the live configuration's column entry to XML inside the lock and deserializes
		/// it outside the lock. Callers therefore get a separate object that later configuration
		/// updates cannot change. Returns null when no live configuration exists.
		/// </summary>
		private Agilent.Analytical.WS7890.Client.GC_ColumnInfo GetColumnInfo(int index) {
			string strXml;
			lock (m_objLock) {
				if (m_configLive == null)
					return null;
				strXml = Utility.PutToXml(m_configLive.Variable.Column[index]);
			}
			return Utility.GetFromXml<Agilent.Analytical.WS7890.Client.GC_ColumnInfo>(strXml);
		}

		/// <summary>
		/// Returns 0.0 for columns that are not defined capillaries. Otherwise it copies the
		/// contextual method through an XML round trip under the lock and builds a GasChromatograph
		/// model from it. It then derives calibration conditions for this column and passes them,
		/// with the column's length, diameter and film thickness, to FlowEngine.ColumnHoldup.
		/// </summary>
		private double ComputeHoldUpTime(Agilent.Analytical.WS7890.Client.GC_ColumnInfo info) {
			if (!Agilent.Analytical.GC7890.GCModel.GCColumn.IsDefinedColumnCapillary(info))
				return 0.0;

			string strXml;
			Agilent.Analytical.WS7890.Client.GCContextualMethod method;
			lock (m_objLock) {
				strXml = Utility.PutToXml(m_method);
			}
			method = Utility.GetFromXml<Agilent.Analytical.WS7890.Client.GCContextualMethod>(strXml);

			GasChromatograph instr = new GasChromatograph(method);

			CalibrationConditions calcon = ColumnConfig.MakeCalibrationConditions(instr, info);

			// When the outlet is under vacuum, PNTP is subtracted from the outlet pressure before
			// the hold-up calculation; otherwise the outlet pressure passes through unchanged.
			return Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(calcon.InletP,
				calcon.OutletIsVacuum ? calcon.OutletP - Agilent.Analytical.UIShared.FlowEngine.PNTP : calcon.OutletP,
				calcon.Temperature, info.NominalLength, info.NominalDiameter, info.FilmThickness, calcon.Gas);
		}
		/// <summary>
		/// Results are created with a null ID; GetResourceProperty stamps the requested ID on them
		/// afterwards.
		/// </summary>
		private RCResourceResultString MakeStringResult(string value) {
			return new RCResourceResultString(null, value);
		}
		private RCResourceResultDouble MakeDoubleResult(double value) {
			return new RCResourceResultDouble(null, value);
		}

		/// <summary>
		/// RIParse classifies the ID by its type prefix. Untyped IDs return null, which tells
		/// GetResourceProperty to try the column form next. Each typed branch seeds a sentinel
		/// value (int.MinValue, "&lt;ERROR&gt;" or NaN) and counts success only if the getter
		/// replaced it.
		/// </summary>
		private IRCResourceResult GetHWItemValue(string ID, ref IRCKeyValue value) {
			RIType type = RCResourceResult.RIParse(ID);
			if (type == RIType.eNONE)
				return null;
			bool bSuccess = false;
			string sID = ID.Substring(2);
			switch (type) {
				case RIType.eINTEGER:
				{
					value = new RCResourceResultInt(ID, int.MinValue);
					int iValue;
					GetHardwareItemInt(sID, out iValue);
					(value as RCResourceResultInt).Value = iValue;
					bSuccess = iValue != int.MinValue;
				} break;
				case RIType.eSTRING:
				{
					value = new RCResourceResultString(ID, "<ERROR>");
					string strValue;
					GetHardwareItem(ID, out strValue);
					(value as RCResourceResultString).Value = strValue;
					bSuccess = strValue != "<ERROR>";
				} break;
				case RIType.eDOUBLE:
				{
					value = new RCResourceResultDouble(ID, double.NaN);
					double dValue;
					GetHardwareItemDouble(sID, out dValue);
					(value as RCResourceResultDouble).Value = dValue;
					// For doubles, double.MinValue counts as a failure in addition to NaN.
					bSuccess = !double.IsNaN(dValue) && (dValue != double.MinValue);
				} break;
			}

			if (bSuccess)
				return RCResourceResult.eOK;

			// On failure the partial value is replaced with a RCResourceResultNone carrying the
			// same ID.
			value = new RCResourceResultNone(ID);
			return RCResourceResult.eUnknownID;
		}

		/// <summary>
		/// Answers one column item. Without a live configuration it returns eUnavailable, and an
		/// undefined column answers only "colinstalled". Items in the first switch are reported for
		/// any defined column. Geometry items in the second switch are always filled in, but they
		/// return eUnavailable unless the column is a defined capillary. Unrecognized names return
		/// eUnknownID.
		/// </summary>
		private IRCResourceResult GetColumnResourceValue(int index, string itemId, ref IRCKeyValue value) {
			value = null;	// init.

			Agilent.Analytical.WS7890.Client.GC_ColumnInfo info = GetColumnInfo(index);
			if (info == null)
				return RCResourceResult.eUnavailable;

			bool bColumnDefined = Agilent.Analytical.GC7890.GCModel.GCColumn.IsColumnDefined(info);
			if (!bColumnDefined && (itemId != "colinstalled"))
				return RCResourceResult.eUnavailable;

			string strColumnName, strColumnModel;
			// Splits the stored column name in two; "batchnum" reports the name part and
			// "productnum" reports the model part.
			ColumnDescription.SplitName(info.Name, out strColumnName, out strColumnModel);

			switch(itemId) {
				case "colinstalled": value = MakeDoubleResult(bColumnDefined ? 1.0 : 0.0); break;
				case "serialnum": value = MakeStringResult(info.SerialNumber); break;
				case "productnum": value = MakeStringResult(strColumnModel); break;
				case "batchnum": value = MakeStringResult(strColumnName); break;
				case "coldescription": value = MakeStringResult(info.Type); break;
				case "maxtemperature": value = MakeDoubleResult(info.ColumnMaxTemp); break;
			}

			if (value != null)
				return RCResourceResult.eOK;

			switch(itemId) {
				case "collength": value = MakeDoubleResult(info.NominalLength); break;
				// Diameter and film thickness are scaled by 1e6, so a stored 0.00025 is reported
				// as 250.
				case "coldiameter": value = MakeDoubleResult(info.NominalDiameter * 1e6); break;
				case "particlesize": value = MakeDoubleResult(info.FilmThickness * 1e6); break;
				case "coldeadunit": value = MakeDoubleResult(2.0); break;
				case "coldead": value = MakeDoubleResult(ComputeHoldUpTime(info)); break;
				default: return RCResourceResult.eUnknownID;
			}

			if (!Agilent.Analytical.GC7890.GCModel.GCColumn.IsDefinedColumnCapillary(info))
				return RCResourceResult.eUnavailable;

			return RCResourceResult.eOK;
		}

		/// <summary>
		/// A null identifier leaves resources null. The empty identifier and "columninformation"
		/// (in any letter case) both return this controller, and any other name returns null.
		/// </summary>
		public void GetResourceInterface(string identifier, out IRCResources resources) {
			resources = null;
			if (identifier == null)
				return;
			switch (identifier.ToLower()) {
				case "": resources = this; break;
				case "columninformation": resources = this; break;
			}
		}
		/// <summary>
		/// Runs the full property lookup and discards the value, so checking an EMF ID still sends
		/// a read request to the instrument.
		/// </summary>
		public IRCResourceResult CheckResource(string ID) {
			IRCKeyValue value;
			return GetResourceProperty(ID, out value);
		}
		/// <summary>
		/// A null or empty array returns false with null results. Otherwise every ID is checked,
		/// even after one fails, and the result is true only if all of them are eOK.
		/// </summary>
		public bool CheckResources(string[] IDs, out IRCResourceResult[] results) {
			results = null;
			if (Agilent.Analytical.GC7890.Utility.IsNullOrEmpty(IDs))
				return false;

			results = new IRCResourceResult[IDs.Length];
			bool bOK = true;
			for (int i = 0; i < IDs.Length; ++i) {
				results[i] = CheckResource(IDs[i]);
				bOK &= (results[i].ResourceResult == EResourceResult.eOK);
			}
			return bOK;
		}
		/// <summary>
		/// No resource actions are supported; every call returns eUnavailable with null output.
		/// </summary>
		public IRCResourceResult ExecuteResourceAction(string resourceID, IRCKeyValueCollection inParameters, out IRCKeyValueCollection outParameters) {
			outParameters = null;
			return RCResourceResult.eUnavailable;
		}
		/// <summary>
		/// Same pattern as CheckResources: each ID is looked up, values and results stay
		/// index-aligned with IDs, and the result is true only if all are eOK.
		/// </summary>
		public bool GetResourceProperties(string[] IDs, out IRCKeyValue[] values, out IRCResourceResult[] results) {
			results = null;
			values = null;
			if (Agilent.Analytical.GC7890.Utility.IsNullOrEmpty(IDs))
				return false;

			results = new IRCResourceResult[IDs.Length];
			values = new IRCKeyValue[IDs.Length];
			bool bOK = true;
			for (int i = 0; i < IDs.Length; ++i) {
				results[i] = GetResourceProperty(IDs[i], out values[i]);
				bOK &= (results[i].ResourceResult == EResourceResult.eOK);
			}
			return bOK;
		}
		/// <summary>
		/// Checks the ID in a fixed order: the two named sample-prep items (case-insensitive), then
		/// EMF identifiers, then typed hardware items, then column IDs. A match at an earlier stage
		/// stops the search, so a typed ID never reaches the column parser.
		/// </summary>
		public IRCResourceResult GetResourceProperty(string ID, out IRCKeyValue value) {
			value = null;
			IRCResourceResult result = null;
			_EMF_ID_Type emfId = null;

			if (ID.Equals("SamplePrepSummary", StringComparison.InvariantCultureIgnoreCase)) {
				// A missing resource manager, or one that does not implement the summary
				// interface, gives eUnavailable.
				IEzspSamplePrepSummary sampPrepResMan = m_EzspResourceManager as IEzspSamplePrepSummary;
				if (sampPrepResMan != null) {
					value = new RCResourceResultString(ID, sampPrepResMan.GetSamplePrepSummary());
					result = RCResourceResult.eOK;
				}
				else {
					value = new RCResourceResultNone(ID);
					result = RCResourceResult.eUnavailable;
				}
			}

			else if (ID.Equals("BatchModeSamplePrep", StringComparison.InvariantCultureIgnoreCase)) {
				// Always returns eOK; the value is 1.0 only when an EZSP method exists and is a
				// batch-mode program, otherwise 0.0.
				value = new RCResourceResultDouble(ID, 0.0);
				if (m_EzspMethod != null) {
					if (m_EzspMethod.IsBatchModeProgram) {
						value = new RCResourceResultDouble(ID, 1.0);
					}
				}
				result = RCResourceResult.eOK;
			}

			else if ((emfId = EMFNameSpace.EMFUtilityClass.getEMFIDfromResourceID(ID)) != null) { // EMF
				Agilent.Analytical.WS7890.Client.EMF emf = null;
				ControlRequestItem cri = new ControlRequestItem();
				cri.Type = ControlRequestItemType.eReadEMF;
				cri.ParamsXml = Utility.PutToXml(emfId);
				string strControlResponseItem;
				DoRequestResponse(Utility.PutToXml(cri), out strControlResponseItem); // EMF parsed from the response
				if (!string.IsNullOrEmpty(strControlResponseItem)) {
					ControlResponseItem cr1 = Utility.GetFromXml<ControlResponseItem>(strControlResponseItem);
					if (!string.IsNullOrEmpty(cr1.Response)) {
						emf = Utility.GetFromXml<Agilent.Analytical.WS7890.Client.EMF>(cr1.Response);
					}
					else {
						emf = null;
					}
				}

				value = null;
				// Defaults for the EMF path: value stays null with eUnavailable unless the EMF has
				// an Id and Value, is one of the three handled types, and has IntValueSpecified
				// set.
				result = RCResourceResult.eUnavailable;
				if (emf != null) {
					if (emf.Id == null || emf.Value == null) return result;

					switch (emf.Id.Type) {
						case _EMF_Type.eCounterUInt: {
								if (!emf.Value.IntValueSpecified) return result;
								// The counter, absolute-time and duration types all report
								// IntValue as a double and differ only in their unit label.
								RCResourceResultDouble rrrd = new RCResourceResultDouble(ID, emf.Value.IntValue, "Injections");
								value = rrrd;
								result = RCResourceResult.eOK;
							}
							break;
						case _EMF_Type.eAbsoluteTime: {
								if (!emf.Value.IntValueSpecified) return result;
								RCResourceResultDouble rrrd = new RCResourceResultDouble(ID, emf.Value.IntValue, "Sec. since 1970");
								value = rrrd;
								result = RCResourceResult.eOK;
							}
							break;
						case _EMF_Type.eDuration: {
								if (!emf.Value.IntValueSpecified) return result;
								RCResourceResultDouble rrrd = new RCResourceResultDouble(ID, emf.Value.IntValue, "Seconds");
								value = rrrd;
								result = RCResourceResult.eOK;
							}
							break;
					}
				}
			}
			else {
				// A non-null result means the ID had a type prefix. It is returned even when it is
				// eUnknownID, without trying the column form.
				result = GetHWItemValue(ID, ref value);
				if (result != null)
					return result;
				string sItemId;
				int index = GetColumnIndex(ID, out sItemId);
				// IDs that do not parse as "item_index" with an index from 0 to 5 return
				// eUnknownID, with value still null.
				if (index < 0)
					return RCResourceResult.eUnknownID;

				result = GetColumnResourceValue(index, sItemId, ref value);
				// Makes sure the column path always returns a non-null value and stamps the
				// requested ID onto results built with a null ID.
				if (value == null)
					value = new RCResourceResultNone(ID);
				else value.ID = ID;
			}

			return result;
		}
		/// <summary>
		/// A null array returns false with null results. Every value is attempted in order, even
		/// after a failure, and the result is true only if all are eOK.
		/// </summary>
		public bool SetResourceProperties(IRCKeyValue[] values, bool rollbackOnUnavailableProperties, out IRCResourceResult[] results) {
			results = null;
			if (values == null)
				return false;

			bool bOK = true;
			results = new IRCResourceResult[values.Length];
			for (int i = 0; i < values.Length; ++i) {
				results[i] = SetResourceProperty(values[i]);
				bOK &= results[i].ResourceResult == EResourceResult.eOK;
			}
			return bOK;
		}
		public IRCResourceResult SetResourceProperty(IRCKeyValue value) {
			// The ID is lowercased before parsing, so hardware-item names always reach the setters
			// in lowercase.
			string sID = value.ID.ToLower();
			RIType type = RCResourceResult.RIParse(sID);

			// Typed IDs lose their two-character prefix. Untyped IDs are kept whole and, together
			// with double-typed IDs, go to the double branch.
			string sUltID = (type == RIType.eNONE) ? sID : sID.Substring(2);

			switch(type) {
				case RIType.eINTEGER:
				{
					IRCKeyValueInt kvi = value as IRCKeyValueInt;
					// A value whose runtime type does not match the ID's prefix gives eUnknownID,
					// and nothing is sent.
					if (kvi == null)
						return RCResourceResult.eUnknownID;
					SetHardwareItemInt(sUltID, kvi.Value);
				} break;
				case RIType.eSTRING:
				{
					IRCKeyValueString kvs = value as IRCKeyValueString;
					if (kvs == null)
						return RCResourceResult.eUnknownID;
					SetHardwareItem(sUltID, kvs.Value);
				} break;
				case RIType.eNONE:
				case RIType.eDOUBLE:
				{
					IRCKeyValueDouble kvd = value as IRCKeyValueDouble;
					if (kvd == null)
						return RCResourceResult.eUnknownID;
					// Resource 1020 sets the oven temperature setpoint.
					switch(sUltID) {
						case "1020":
							SetHardwareItemDouble("Oven.T.setpoint", kvd.Value);
							break;
						default:
							SetHardwareItemDouble(sUltID, kvd.Value);
							break;
					}
				} break;
			}

			// Returns eOK once a setter has been called, whatever that setter did.
			return RCResourceResult.eOK;
		}
		private event EventHandler<StatusChangeInfo> m_evtGCStatusChange;
		#endregion
	} // GCController
} // Agilent.Analytical.GC7890.Driver

namespace Agilent.Analytical.WS7890.Client {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ALSStatusRunState {
        Undefined,
        ALSObjNotCreated,
        Idle,
        InjectIdle,
        NotReady,
        Offline,
        Active,
        Standby,
        Aborting,
        SampleTempering,
        SampleTemperingWait,
        SetPost,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum AlsPrepStateEnum {
        Unknown,
        Idle,
        Ready,
        Busy,
        Execute,
        Executing,
        Running,
        Error,
        NoDevice,
        notprepared,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ConnectionState {
        Disconnected,
        Connected,
        Unavailable,
        Error,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ConnectionType {
        UNKNOWN,
        LAN,
        TCPIP,
        IpAddress,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum DetectorStateType {
        Operative,
        Waiting,
        NotReady_NoHeat,
        NotReady_ReIgnt,
        AutoIgnition,
        GasesOnNotLit,
        GasesOnNotLitDelay,
        GasesOnNotLitShutdown,
        GasesOnlyNotLit,
        GasesTurnOnOffHysteresis,
        FlameBroke,
        FlameOffState,
        FlameCCAdjustment,
        FlameBleedPeakSought,
        FlamePeakFound,
        WaitingForFlamePeakDetection,
        FindingPeakError,
        FineFlowAdjust,
        PeakingDelay,
        PeakingInfinity,
        ProbeLightBritenessProportioning,
        PropBrightPreInitialADCCenter,
        RangeLowLimit,
        UnusualSwitchover,
        NormalOperation,
        NormalPower,
        HighPowerMode,
        NPDOff,
        BeadReady,
        BeadFailed,
        AdjustRequested,
        AdjustAborted,
        Complete,
        Complete2,
        CurrHold,
        CurrTest,
        ECDOn,
        ECDRun,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum DeviceTypeID {
        Item11,
        CFT,
        PP,
        MMI,
        MMI_COC,
        MMI_Compact,
        Detector_FID,
        Detector_Generic,
        FIDTC_NPD_Electrometer,
        Inlet_7890_CP,
        Inlet_7890_MMI,
        Inlet_7890_MMI_CIV,
        Inlet_7890_MMI_MS,
        Inlet_7890_PP,
        Inlet_7890_SS,
        Inlet_7890_SS_CIV,
        Inlet_7890_SS_MS_FS,
        Inlet_7890_UIB_MMI,
        KHz_GC_COOLEDFLAMEPHOTOMETRICDETECTOR_FPD,
        KHz_GC_FLAMEIONDETECTORFID,
        KHz_GC_FLAMEIONIZATIONDETECTOR_FPD_PFPD,
        KHz_GC_FLAMEPHOTOMETRICDETECTORFPD,
        KHz_GC_METHANIZER,
        KHz_GC_NITROGENPHOSPHORUSDETECTORNPD,
        KHz_GC_SP2319_Heated_Backflush_InletE6M00,
        KHz_GC_THERMAL_CONDUCTIVITY_DETECTOR_TCD_WITH_K2_CELL,
        _7890_GC_ECD,
        _7890_GC_MSDMAIN,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ErrorSeverity {
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum EventNotificationEnum {
        BarCode,
        BarCodeNotification,
        EventLogFailure,
        EventLogShutdown,
        EventLogWarning,
        MSSExtraDataA,
        MSSRunDataA,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum HeadspaceCommunicationState {
        Disconnected,
        Connected,
        Online,
        Ready,
        ClientError,
        ProtocolError,
        Exception,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum HeadspaceType {
        None,
        Missing,
        G1888A,
        AGILENT_7697A,
        AGILENT_7697E,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum HydrogenSensorState {
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum InstrumentModeType {
        Unknown,
        Normal,
        Ready,
        GC,
        Service,
        Sleep,
        Sleeping,
        SleepingAfter,
        SleepTimeOut,
        ConditionallyRunning,
        OfflineRun,
        OnlineRun,
        OmniRun,
        RunReject,
        Error,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ItemChoiceType1 {
        ALSPrepStateTransition,
        BarCodeNotification,
        EventLogFailure,
        EventLogShutdown,
        EventLogWarning,
        MethodTransition,
        ReadinessChangeNotification,
        RunEndedNotification,
        RunModeChange,
        RunStartedNotification,
        RunStateChange,
        RunStateTransition,
        SampleCompletedNotification,
        SampleStartedNotification,
        SampleTransitionNotification,
        SelectedMethodsCompletedNotification,
        SelectedMethodsStartedNotification,
        WFS,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ItemChoiceType2 {
        MiniSampleStation,
        External,
        Immediate,
        ALSDefaultLocation,
        GasSamplingValve,
        BlankRun,
        TrayLocation,
        TurretLocation,
        InternalValve,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum KeyboardLockModeEnum {
        Unlocked,
        Locked,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum KeyboardLockOptions {
        NEVER,
        DURING_RUNS,
        ALWAYS,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum MSD_STATE {
        Disconnected,
        Connected,
        MSDOffline,
        ProtocolError,
        IgnoreMSD,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum MSSRunStateEnum {
        Idle,
        Sampling,
        Purging,
        Pressurizing,
        Desorbing,
        WaitingForDesorb,
        Cleaning,
        Conditioning,
        LeakDetection,
        SampleProcessing,
        StandbyCompletedCleanStandby,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum OnOffState {
        Off,
        On,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PneumaticConnectionEnum {
        Unknown,
        DefaultRun,
        Ambient,
        pneNone,
        pneInlet1,
        pneInlet2,
        pneFID,
        pneTCD,
        pneTCDRef,
        pneAux1,
        pneAux2,
        pneAux3,
        pneAux4,
        pneAux5,
        pneAux6,
        pneAux7,
        pneAux8,
        pneAux9,
        pneAux10,
        pneAux11,
        pneAux12,
        pneAux13,
        pneAux14,
        pneAux15,
        InPort1,
        InPort1A,
        InPort2,
        InPort2A,
        InPort3,
        InPort3A,
        InPort3B,
        InPort4,
        InPort4A,
        InPort4B,
        InPort5B,
        InPort6,
        InPort7,
        InPort8,
        InPort9,
        InPort5,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PneumaticControlMode {
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PneumaticState {
        Uninstalled,
        NotInstalled,
        Disabled,
        Rising,
        Settling,
        Steady,
        Ready,
        ReadyForGas,
        Depressurizing,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PositionID {
        MULTI_MODE_INLET_MODULE,
        MSD_TRANSFER_LINE,
        GCAuxSolenoidAMSDTransferLine,
        GCAuxSolenoidBMSDTransferLine,
        GCAuxSolenoidCMSDTransferLine,
        ADDITIONAL_VALVE_OVEN,
        FLUX_SENSOR,
        GC_FIRMWARE_UPDATE_MGR,
        HC213_BIOSAMPLER,
        HYDROGEN_SENSOR,
        I_O_FUSION_MODULE,
        MSC_ACCESSORY_HEATER,
        OPTIONAL_COLD_TRAP,
        THERMAL_SEPARATION_PROBE,
        WAFER_MODULE,
        _7697A_AUX_BLOCK,
        _7697A_PRESSURE_MODULE,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PressureUnitsEnum {
        kPSIG,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum Readiness {
        Unknown,
        Ready,
        NotReady,
        ReadyWithWarnings,
        Offline,
        Error,
        No,
        InjUnknown,
        DISPLAY_BUSY,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum RunStateEnum {
        Unknown,
        Idle,
        NotReady,
        Preparing,
        PrerunCmdExecuting,
        PreRun,
        InjectionStarted,
        Run,
        PostRun,
        Paused,
        Aborting,
        Standby,
        Offline,
        Error,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SequenceAction {
        Continue,
        Pause,
        Abort,
        AbortHardware,
        SkipRun,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SignalEvents {
        RunStart,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SignalSourceModuleID {
        NONE,
        TEST_PLOT,
        DetectorOutput_A,
        DetectorOutput_Aux_A,
        DetectorOutput_Aux_B,
        DetectorOutput_SecondColFID,
        ColumnApplication,
        ColumnApplication_SecondDetector,
        CarrierControl,
        PressureControl_A,
        PressureControl_B,
        PressureControl_C,
        PressureControl_D,
        TemperatureControl,
        CCCVerification,
        HS_FRONT,
        HS_BACK,
        MassSpec_QQQ,
        ResultsTable,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SignalSourceSubSystemID {
        DATA_CHANNEL,
        BaseplateHeater,
        CarrierOne,
        Column_1,
        FuelGasA,
        HeatedZones,
        TowerHeater,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SignalSourceSignalID {
        UNKNOWN,
        SignalB,
        Signal_T1,
        Signal_T2,
        MeasuredFMON,
        Signal_FMON_CO2,
        Resistance,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum StartRequestSampleSourceBlankRun {
        BlankRun,
        ColumnComp1,
        ColumnComp2,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ThermalZoneState {
        Uninstalled,
        NotInstalled,
        NotPresent,
        Disabled,
        Uncalibrated,
        Rising,
        Steady,
        Ready,
        ControlReady,
        STGeready,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ValveType {
        GasSampling,
        MultiPosition,
        ColumnSelection,
        STANDALONE_GAS_SAMPLING_VALVE,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum _EMF_Type {
        eCounterUInt,
        eCounterUInt16,
        eCounterUInt64,
        eDouble,
        eSingle,
        eDuration,
        eRunningTimer,
        eAbsoluteTime,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum _ThresholdType {
        WarningThreshold,
        FailureThreshold,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorControl FrontInjector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorControl BackInjector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSTrayControl Tray { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSInjectorControl {
        [System.Xml.Serialization.XmlElementAttribute("Sample", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorControlSample[] Sample { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorControlInjection Injection { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSInjModeEnum injmode { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool injmodeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSTrayControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSTrayControlBCRHeating BCRHeating { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseBarcodeReader { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseBarcodeReaderSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSInjectorVariableInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SyringeVolume { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyringeVolumeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSPrepStatus {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AlsPrepStateEnum PrepState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PrepFailCode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong PrepOpCounter { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class AlsLogEntry {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class AlsLogRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class AuxPressureMethod : ReadinessControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class AuxThermalZoneMethod : ReadinessControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class BarcodeVialRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int VialNumber { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSBarcodeReaderInfo ModeFlags { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSBarcodeReaderInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Enable3Of9 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Enable2Of5 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState EnableUPC { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState EnableChecksum { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSBarcodeSymEnum BCRSymbol { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BCRSymbolSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CalibrationInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ChallengeLicenseRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ColCompInfoEntryColCompEntry {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ColumnBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ColumnId { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StatusCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfo ColumnDefinition { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ColumnMethod : ReadinessControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnMethodSetpoints Setpoints { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LTMControl LTM { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ColumnMethodSetpoints {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticControlMode Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Flow { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LTMControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ConnectDeviceRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ContinueInjectionRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CounterEnable {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CounterInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CounterStatus {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CpfLabel {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CryoControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class CryoFocusMethod {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DataNotification {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SystemID { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalSourceInfo SignalSource { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SignalName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tag1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tag2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BarCodeReading { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime RunStartTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime DataStartTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Frequency { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrequencySpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalDataType DataType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataTypeSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataNotificationData Data { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum SignalDataType {
        Unknown,
        Int8,
        Int16,
        Int32,
        Int64,
        Single,
        Double,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DataNotificationData {
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte[] Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DataSample {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DetectorMethod : ReadinessControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DetectorMethodSetpoints Setpoints { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DetectorMethodSetpoints {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Heater { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Flame { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Electronics { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Fuel { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FuelFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Utility { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double UtilityFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Makeup { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MakeupFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConstantTotalFlow { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DeviceControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DeviceEEPROMType {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class DeviceInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EMF_PrimaryCounter { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public _EMF_ID_Type Id { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMFValue Value { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMF_ThresholdParameterArgs WarningThreshold { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMF_ThresholdParameterArgs ErrorThreshold { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMFValue {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double DoubleValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoubleValueSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IntValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntValueSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint UIntValue { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UIntValueSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF_DescriptionListArgs {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF_ListType {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF_ParameterArgs {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF_Status {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public _EMF_ActionType Action { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("EMF_StatusList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMF[] EMF_StatusList { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("PrimaryCounters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public _EMF_PrimaryCounter[] PrimaryCounters { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum _EMF_ActionType {
        Replace,
        Update,
        Deactivate,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EMF_ThresholdParameterArgs {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public _EMF_ID_Type ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enable { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMFValue Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EventSimpleNotification {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Event { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long EventTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InstrumentID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Parm1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Parm2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double dParm1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double dParm2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sParm1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sParm2 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class EventUnion {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EventNotificationEnum Event { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint TimeStamp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public object Item { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class FirmwareRevisionInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GCApplication { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BootLoader { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FPGA { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Font { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturing { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ColumnInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int HeaterID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticConnectionEnum OutletConnection { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnSegment InSegment { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnSegment OutSegment { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ColumnSegment Segment2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CalibrationModeID CalibrationMode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfoTag Tag { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserDatabaseID { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserDatabaseIDSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Locked { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double NominalLength { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double NominalDiameter { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FilmThickness { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double CalculatedLength { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double CalculatedDiameter { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ColumnMaxTemp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ColumnMinTemp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColumnMinTempSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ProgramMaxTemp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProgramMaxTempSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime CalibrationDateTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticConnectionEnum InletConnection { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("EMFs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMF[] EMFs { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_Configuration {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixed Fixed { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfiguration Variable { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixed {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FirmwareRevisionInfo FWRevision { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HydrogenSensorPresent { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HydrogenSensorPresentSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedALS ALS { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Inlet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedInlet[] Inlet { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("APC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo[] APC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("PCM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedPCM[] PCM { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AuxHeater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HeaterFixedInfo[] AuxHeater { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedValveBox ValveBox { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedValve[] Valve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedMSS MSS { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo QQQ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Detector", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedDetector[] Detector { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedDetector {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo EPC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Heater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo[] Heater { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Signal", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo[] Signal { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GCxGCValveMethod {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetCPFLabelRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Next { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetCPFLabelResponse {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetClockResponse {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetConnectionContextRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetEMFResponse {
        [System.Xml.Serialization.XmlElementAttribute("EMF", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EMF EMF { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetEMF_MetaDataRequestType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StartIndex { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WSDLVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetEMF_StatusRequestType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StartIndex { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WSDLVersion { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetLogResponse {
        [System.Xml.Serialization.XmlElementAttribute("Event", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LogEntry[] Event { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LogEntry {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Code { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Value { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Status { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double RunTime { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RunTimeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Time { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetMethodPlusParameters {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Which { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetMfgLabelRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int labelIndex { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GetMfgLabelResponse {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string label { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HeadspaceConfiguration {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HeadspaceInformation Front { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HeadspaceInformation Back { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HeadspaceInformation {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DCOMMEnabled { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HeadspaceType Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HeadspaceCommunicationState Status { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FWRev { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ConnectTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ManufacturingDate { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LoopVolume { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TransferLineType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TransferLineDiameter { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BarcodeReaderPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CarrierControlPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CoolingPlatePresent { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HydrogenSensorCalibrationInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Installed_UTC_Time { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Records", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HydrogenSensorCalibrationRecord[] Records { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HydrogenSensorInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoCalibration { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BottleExpirationDate { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BottleLotNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ManufacturingDate { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ManufacturingResistance { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InletGasSaverControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InletMethodSetpointsOperation {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InletMethodSetpointsOperationMode Mode { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum InletMethodSetpointsOperationMode {
        Normal,
        on,
        together,
        Standby,
        Cryo,
        CryoOn,
        LowCryo,
        MSFlowPurge,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InletMethodSetpointsPostRun {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InletStatus {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InstrumentID {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModelID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SN { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class InstrumentScheduleEntryType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InstrumentScheduleOperationType Action { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DayOfWeek Day { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Time { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WakeToActive { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RunConditioningMethod { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum InstrumentScheduleOperationType {
        WakeUp,
        Sleep,
        START_CONDITIONING,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class KeyPressedEvent {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LeaseTerms {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LicenseRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequestorName { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PrivilegeLevel PrivilegeLevel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum PrivilegeLevel {
        PRIVILEGEACCESSCONTROL,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LinerBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StatusCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LinerInfo LinerInfo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LinerInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LotNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturer { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Volume { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserDatabaseID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LinerInfoRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WSDL_Version { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LocalClockType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime UTCTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Offset { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class LogRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LogType Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Index { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long Time { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum LogType {
        GC,
        LOG_EVENT,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MSDConfiguration {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MSD_STATE Status { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ConnectTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MSDType Type { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DCOMMEnabled { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DCOMMEnabledSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int HighVacuumPump { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HighVacuumPumpSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RoughPump { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoughPumpSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SourceType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceTypeSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum MSDType {
        Unknown,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MSDShutdownArgs {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Shutdown { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MSDVentArgs {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Vent { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MSSMethod : ReadinessControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ManufacturingResponseArgs {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ManufacturingDate { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class Metadata {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MethodIndexParameter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MethodandIndex {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MountDeviceRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class NPDBeadAdjustment {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DetectorPositionID Position { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum DetectorPositionID {
        Front,
        Back,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class OvenMethod : ReadinessControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OvenMethodSetpoints Setpoints { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class OvenMethodSetpoints {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class Owner {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PCMModuleControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMChannelControl ChannelA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMChannelControl ChannelB { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PCMChannelControl {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PCMChannelControlSetpoints Setpoints { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pressure { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoPConfigurationManifest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoPControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoPDiscoveredDevices {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoPStatus {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoP_Configuration {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class QQQMethod : ReadinessControl {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ReadBarcodeRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Blocking { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSBarcodeReaderInfo ModeFlags { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ReadDisplayResponse {
        [System.Xml.Serialization.XmlElementAttribute("Buffer1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Buffer1 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Buffer2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Buffer2 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RebootRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ReleaseDeviceChannelRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RequestHeader : System.Web.Services.Protocols.SoapHeader {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LicenseKey { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RequestLicenseResponse {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OwnershipGranted { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OwnerName { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ResetCounterRequestCounter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public partial class RunningTime {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Seconds { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MicroSeconds { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RuntimeEvent {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetCPFLabelRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetDefaultThresholdRequest {
        [System.Xml.Serialization.XmlElementAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public _EMF_ID_Type[] ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SetAllDefault { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetAllDefaultSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetInjectionSource {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InjectionSource { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public InjectionSourceScope Scope { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum InjectionSourceScope {
        Run,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetLEDRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetMfgLabelRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int labelIndex { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string label { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SetValveStatusRequestValve {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SignalSourceInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceModuleID P0 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceSubSystemID P1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignalSourceSignalID P2 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int P3 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class Status {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InstrumentModeStatus InstrumentMode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Readiness Readiness { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RunStateEnum RunState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HostReady { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ExternalReady { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FailureCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime StartTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime StopTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime DataTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint CumulativeRuns { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint CumulativeUptime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocalClockType InstrumentClock { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MPVPosition { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPVPositionSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("WhyNotReady", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NotReadyReason[] WhyNotReady { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Events", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EventUnion[] Events { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("TrippedEMFs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrippedEMF[] TrippedEMFs { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Inlet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusInlet[] Inlet { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Detector", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusDetector[] Detector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Oven { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ThermalAux", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal[] ThermalAux { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal ValveBox { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ColumnFlow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double[] ColumnFlow { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("APC", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusAPC[] APC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("PCM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusPCM[] PCM { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("LTM", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusLTM[] LTM { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OnOffState[] Valve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusALS ALS { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusMSS MSS { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusQQQ QQQ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HydrogenSensorStatus HydrogenSensor { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusInlet {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusInletEPC EPC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Thermal { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusThermal {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Actual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState State2 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool State2Specified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Actual2 { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Actual2Specified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusAPC {
        [System.Xml.Serialization.XmlElementAttribute("Channel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusAPCChannel[] Channel { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusPCM {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PressureActual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowActual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState APC_Channel_State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double APC_Channel_Actual { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusLTM {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temp1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temp2 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusALS {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSStatusRunState RunState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ALSStatusRunState FailureState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FailureCode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FrontInjectorPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BackInjectorPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TrayPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BCRPresent { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSPrepStatus FrontPrepStatus { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSPrepStatus BackPrepStatus { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSPrepStatus TrayPrepStatus { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BarcodeStatusEnum BarcodeStatus { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Barcode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FrontBarcode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BackBarcode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BarcodeHeaterActual { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BarcodeHeaterActualSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TrayChillerActual { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrayChillerActualSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PeltierCoolerActual { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeltierCoolerActualSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TrayParked { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrayParkedSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public WBPauseStateEnum WBPauseState { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WBPauseStateSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusMSS {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MiniSampleStationPresent { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MSSRunStateEnum WorkingState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FailureCode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ElapsedTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TubeTemp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState TubeThermalState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ValveBoxTemp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState ValveBoxThermalState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double XferLineTemp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ThermalZoneState XferLineThermalState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState CarrierGasPneuState { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double CarrierFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SamplingFlow { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PurgingFlow { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusQQQ {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState StateHe { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowHe { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState StateN2Ar { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowN2Ar { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusDetector {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DetectorStateType DetectorState { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetectorStateSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DetectorSignalStatusEnum Signal1State { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Signal1StateSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Output { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusDetectorEPC EPC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StatusThermal Thermal { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum DetectorSignalStatusEnum {
        Operational,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusDetectorEPC {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState Fuel { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Fuel_Actual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState Utility { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Utility_Actual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState Makeup { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Makeup_Actual { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusEx {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Status status { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ConnectionState connectionState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GCContextualMethod Config { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AlsErrorInfo errorInfo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class AlsErrorInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DriverIsPaused { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SubscribeToDataRequest {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalSourceInfo SignalSource { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TargetEndPoint { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tag1 { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tag2 { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime StartTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RunningTime RunStartTime { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SubscribeToDataRequestZeroInfo ZeroInfo { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("SignalTimeEvent", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SignalTimeTableRow[] SignalTimeEvent { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SubscribeToDataRequestZeroInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Zero { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ZeroAt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int[] ZeroAt { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SubscribeToDisplayRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SyringeBarcodeData {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StatusCode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SyringeInfo SyringeInfo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SyringeInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LotNumber { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturer { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Volume { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UserDatabaseID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class SyringeInfoRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Position { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WSDL_Version { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ThresholdCrossedEventInfoArgs {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class TrippedEMF {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public _EMF_ID_Type EMF { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public _ThresholdType ThresholdType { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class UnmountDeviceRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class UpdateFirmwareRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class UserDefinedEMF_ParameterArgs {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ValveBoxMethod : ReadinessControl {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Temperature { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TemperatureSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ValveMethod {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState InitialState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GasSamplingValveMethod GasSamplingValve { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MultipositionValveMethod MultipositionValve { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GasSamplingValveMethod {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class MultipositionValveMethod {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfiguration {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PressureUnitsEnum PressureUnits { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoPrepRunEnabled { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationALS ALS { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Inlet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_InletInfo[] Inlet { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Column", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfo[] Column { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Detector", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationDetector[] Detector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationOven Oven { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("AuxHeater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HeaterVariableInfo[] AuxHeater { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationValve[] Valve { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfigurationALS {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VariableConfigurationALSTray Tray { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorVariableInfo FrontInjector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorVariableInfo BackInjector { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_InletInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CryoType { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FlowSensorAutoCal { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HighTemperatureMMIOffset { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeptumPurgeRegulaterAutoCal { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfigurationDetector {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoAdjust { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoAdjustSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BeadVoltage { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BlosBead { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlosBeadSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DryBead { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DryBeadSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ElectrometerOnly { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LitOffset { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxBeadVoltage { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxBeadVoltageSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfigurationOven {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Voltage { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaximumTemperature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HeaterVariableInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PositionID Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CryoType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CryoTypeSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxTemp { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTempSpecified { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double MaxRate { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRateSpecified { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class WakeupParameters {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WakeToActive { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RunConditioning { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class WriteDisplayRequest {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DisplayModeEnum Mode { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Line", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] Line { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum DisplayModeEnum {
        FourLine,
        EightLine,
        ReturnToSystemMenu,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ZeroInletPressureRequest {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class _EMF_ID_Type {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public _EMF_Type Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Device_ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Device_ID_Label { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EMF_ID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EMF_ID_Label { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class _EMF_MetaData {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class _EMF_PrimaryCounter {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RampProgram {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialValue { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InitialHoldTime { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PostRunValue { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Ramp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampLine[] Ramp { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class RampLine {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Rate { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Next { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double HoldTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfigurationValve {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ValveType Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double LoopVolume { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class VariableConfigurationALSTray {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSBarcodeReaderInfo BarcodeReader { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSTrayChiller TrayChiller { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TrayPeltierCooler PeltierCooler { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class TrayPeltierCooler {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enable { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Setpoint { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSTrayChiller {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnOffState Enable { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TargetTemp { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ErrorBand { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HydrogenSensorCalibrationRecord {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint UTC_Time { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Resistance { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ColumnSegment {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ColumnInfoTag {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TagValidity Validity { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ColumnInfoTagProperties Properties { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ColumnInfoTagProperties {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Diameter { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Length { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FilmThickness { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDNo { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhaseAbbrev { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Manufacturer { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PartNo { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum TagValidity {
        Valid,
        TagInvalid,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum CalibrationModeID {
        Disabled,
        AutoRecalibrateOnce,
        LENGTH_ONLY,
        DIAMETER_ONLY,
        LENGTH_AND_DIAMETER,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PoP_DeviceInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ConfiguredForGC { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeID TypeID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedInlet : PoP_DeviceInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class HeaterFixedInfo : PoP_DeviceInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedPCM {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo EPC { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedValveBox : PoP_DeviceInfo {
        [System.Xml.Serialization.XmlElementAttribute("Heater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PoP_DeviceInfo[] Heater { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedValve : PoP_DeviceInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedMSS {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirmwareRev { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedALS {
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedALSController Controller { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorInfo FrontInjector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorInfo BackInjector { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GC_ConfigurationFixedALSTray Tray { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedALSController {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSInjectorInfo {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FirmwareRev { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManufacturingID { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SyringeVolume { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TurretMaxSamples { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CompatibleWithTray { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class GC_ConfigurationFixedALSTray {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Present { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Positions { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BCRPresent { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusInletEPC {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState SP_State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double PressureActual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FlowActual { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double SP_Actual { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class StatusAPCChannel {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticState State { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Actual { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class PCMChannelControlSetpoints {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PneumaticControlMode Mode { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Pressure { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double TotalFlow { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Pneumatics { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RampControl Temperature { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSInjectorControlSample {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Volume { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSInjectorControlInjection {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LargeVolumeReps { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public class ALSTrayControlBCRHeating {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enable { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Setpt { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ALSInjModeEnum {
        MANUAL,
        VARSPEED_WITH_INTMIX,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum ALSBarcodeSymEnum {
        OneDimensional,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum BarcodeStatusEnum {
        Off,
        Idle,
        Busy,
        InProgress,
        GoodRead,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum WBPauseStateEnum {
        None,
        PausedPending,
        Paused,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.SerializableAttribute()]
    public enum StartCommandIssuerEnum {
        Autosampler,
    }

}

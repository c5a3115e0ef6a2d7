// GC7890Device: a plain stand-in for the gas chromatograph that the driver (004) talks to (see Program.cs).
// This file: the instrument state kept from the calls and the answers to the operations 004 calls
// (its m_gc / GCAccessor call sites): identity, effective/user configuration, method, control lease
// (RequestLicense/ReleaseLicense; no licence keys), readiness and a run clock driven by Prepare/Start/Stop
// and the method's oven program, a status with the actuals of the configuration's zones, run and event logs,
// EMF counters, column compensation profiles, schedule, keyboard lock, display, consumables; data
// subscriptions (HTTP/1.1 soap:Body/DataNotification frames, big-endian samples computed from the run
// clock, loopback targets only) and event subscriptions (OnEvent posts on run and readiness changes).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;

namespace GC7890Device
{
    sealed class Device
    {
        // Event codes posted to the driver's event host (EventSimpleNotification.Event). Parm1 = new value,
        // Parm2 = old value (RunStateEnum / Readiness as int), sParm1/sParm2 = their names.
        public const int EventRunStateChanged = 7001, EventReadinessChanged = 7002;

        public string Model = "Agilent 7890B", Firmware = "B.02.02", Serial = "SIM0001", WsdlVersion = "2013-11-06";
        // --als: a sampler is fitted (front tower with a 16-vial turret, a 150-vial tray with a barcode reader)
        public bool Als;

        /// <summary>--als: the sampler is fitted; its user configuration (a 10 uL front syringe) and the method's sampler part come with it.</summary>
        public void FitSampler()
        {
            Als = true;
            m_userConfig.ALS = new VariableConfigurationALS { FrontInjector = new ALSInjectorVariableInfo { SyringeVolume = 10, SyringeVolumeSpecified = true } };
            m_method.Sampler = new ALSControl { FrontInjector = new ALSInjectorControl(), Tray = new ALSTrayControl() };
        }

        /// <summary>--npd: a back NPD is fitted; its user configuration (bead voltage, offset) and method setpoints come with it.</summary>
        public void FitNpd()
        {
            m_detectors[1] = DeviceTypeID.Item11;     // the type the maintenance screen offers the NPD adjust for
            m_userConfig.Detector = new[] { m_userConfig.Detector[0], new VariableConfigurationDetector { BeadVoltage = 3.8, LitOffset = 30 } };
            m_method.GC.Detector = new[] { m_method.GC.Detector[0], new DetectorMethod { Setpoints = new DetectorMethodSetpoints { Heater = OnOffState.On, Temperature = 325,
                Fuel = OnOffState.On, FuelFlow = 3, Utility = OnOffState.On, UtilityFlow = 60, Makeup = OnOffState.On, MakeupFlow = 5 } } };
        }

        sealed class Run { public long Start, End; public double Minutes; public RampControl Oven; public object Blank; }

        readonly object L = new object();
        readonly Stopwatch m_clock = Stopwatch.StartNew();
        readonly Dictionary<string, Func<object, object>> m_h = new Dictionary<string, Func<object, object>>();
        string m_note = "";

        // identity, configuration, method
        // the fitted hardware: one inlet, one column, one detector (a back NPD with --npd), one auxiliary heater and the
        // oven (the driver merges a downloaded configuration with this one position by position)
        readonly DeviceTypeID?[] m_detectors = { DeviceTypeID.Detector_FID, null, null, null };
        VariableConfiguration m_userConfig = new VariableConfiguration
        {
            Inlet = new[] { new GC_InletInfo() }, Column = new[] { new GC_ColumnInfo() }, Detector = new[] { new VariableConfigurationDetector() },
            AuxHeater = new[] { new HeaterVariableInfo() }, Oven = new VariableConfigurationOven(),
        };
        Method m_method = DefaultMethod();
        readonly Dictionary<string, MethodPlusType> m_methodPlus = new Dictionary<string, MethodPlusType>();
        // lease, readiness, run clock
        string m_owner;
        RunStateEnum m_rs = RunStateEnum.Idle, m_rsSent = RunStateEnum.Idle;
        Readiness m_rdSent = Readiness.Ready;
        bool m_hostReady = true, m_sleeping, m_sleepHold;
        long m_runBegins, m_postRunEnd;
        uint m_runs;
        readonly List<Run> m_history = new List<Run>();
        object m_blank;   // the blank run kind of the run started (StartRequestSampleSourceBlankRun), null for an injection
        // a compensation profile for each column compensation run that completed (ColumnComp1, ColumnComp2)
        readonly SortedDictionary<StartRequestSampleSourceBlankRun, ColCompInfoEntryColCompEntry> m_colComp = new SortedDictionary<StartRequestSampleSourceBlankRun, ColCompInfoEntryColCompEntry>();
        // the run log (the last run's entries, GCLists.ExceptionSubsystem codes) and the event log (maintenance events)
        readonly List<LogEntry> m_log = new List<LogEntry>(), m_events = new List<LogEntry>();
        const int LogMain = 0, LogExternal = 1;
        // EMF counters
        readonly List<EMF> m_emf = new List<EMF>();
        int m_userEmf;
        // the rest of the instrument's settable state
        InstrumentScheduleEntryType[] m_schedule = new InstrumentScheduleEntryType[0];
        KeyboardLockModeEnum m_keyboard = KeyboardLockModeEnum.Unlocked;
        string[] m_display;
        TimeSpan m_clockOffset; int m_tzOffset;
        readonly Dictionary<int, LinerBarcodeData> m_liners = new Dictionary<int, LinerBarcodeData>();
        readonly Dictionary<int, SyringeBarcodeData> m_syringes = new Dictionary<int, SyringeBarcodeData>();
        readonly Dictionary<int, string> m_mfgLabels = new Dictionary<int, string>();
        CalibrationInfo m_columnCalibration;
        HydrogenSensorInfo m_h2 = new HydrogenSensorInfo { AutoCalibration = true };
        HydrogenSensorCalibrationInfo m_h2Cal = new HydrogenSensorCalibrationInfo { Records = new HydrogenSensorCalibrationRecord[0] };
        HeadspaceConfiguration m_headspace = new HeadspaceConfiguration();
        MSDConfiguration m_msd = new MSDConfiguration();
        string m_injectionSource, m_lastBarcode = "";
        long m_barcodeDone = -1;   // a barcode read is under way until then: InProgress for BarcodeVial, Busy for ReadBarcode
        BarcodeStatusEnum m_barcodeReading = BarcodeStatusEnum.InProgress;
        readonly Dictionary<string, string> m_alsPrep = new Dictionary<string, string>();
        int m_context;
        // subscribers
        readonly List<string> m_eventTargets = new List<string>();
        readonly BlockingCollection<KeyValuePair<string, string>> m_eventQueue = new BlockingCollection<KeyValuePair<string, string>>();
        readonly List<TcpClient> m_streams = new List<TcpClient>();

        long Now { get { return m_clock.ElapsedTicks * 1000000L / Stopwatch.Frequency; } }
        static RunningTime RT(long us) { return new RunningTime { TotalMicroseconds = us }; }
        // an empty detector position's signal has a generic type: the first member (Item11) reads as an NPD on the maintenance screen
        static GC_ConfigurationFixedDetector Empty() { return new GC_ConfigurationFixedDetector { Signal = new[] { new PoP_DeviceInfo { TypeID = DeviceTypeID.Detector_Generic } }, EPC = new PoP_DeviceInfo() }; }
        static uint UnixNow { get { return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; } }

        public bool Answers(string op) { return m_h.ContainsKey(op); }

        public object Invoke(string op, object arg, out string note)
        {
            lock (L)
            {
                m_note = "";
                Tick();
                object r = m_h[op](arg);
                Tick();
                note = m_note;
                return r;
            }
        }

        int m_alsFault;
        // the sampler's injection cycle (--als, a Start with a tray or turret vial): positioned (SampleTemperingWait),
        // PrepareSamples -> SampleTempering, then Standby until ContinueInjection starts the run; the injection is
        // done (InjectIdle) when the run begins, and the tower is Idle again 1.5 s later; a fault ends the cycle before its
        // injection. null: no cycle under way.
        ALSStatusRunState? m_alsRs;
        long m_alsNext;

        /// <summary>A hardware happening read from stdin: "als-fault N" (the sampler reports failure code N; 0 clears it).</summary>
        public void Happen(string line)
        {
            var w = (line ?? "").Split(' ');
            int n;
            if (w.Length == 2 && w[0] == "als-fault" && int.TryParse(w[1], out n)) lock (L) m_alsFault = n;
            Program.Log("happening: {0}", line);
        }

        void H<T>(string op, Func<T, object> f) { m_h[op] = a => f(a is T ? (T)a : default(T)); }
        void Note(string fmt, params object[] a) { m_note = string.Format(fmt, a); }

        public Device()
        {
            new Thread(PostEvents) { IsBackground = true }.Start();
            foreach (var e in new[] { "1|Front inlet|1|Injections", "1|Front inlet|2|Liner injections", "1|Front inlet|3|Septum injections", "5|Column 1|1|Injections" })
            {
                var p = e.Split('|');
                m_emf.Add(NewEmf(new _EMF_ID_Type { Type = _EMF_Type.eCounterUInt, Device_ID = p[0], Device_ID_Label = p[1], EMF_ID = p[2], EMF_ID_Label = p[3] }));
            }

            // identity and configuration
            H<object>("GetID", _ => new InstrumentID { ModelID = Model, SN = Serial });
            H<object>("GetWSDLVersion", _ => WsdlVersion);
            H<object>("GetManufacturingDate", _ => new ManufacturingResponseArgs { ManufacturingDate = 1420070400u });
            H<object>("GetMetadata", _ => new Metadata());
            H<GetConnectionContextRequest>("GetConnectionContext", _ => Serial + ":" + (++m_context) + ":" + DateTime.UtcNow.Ticks);
            H<object>("GetEffectiveConfiguration", _ => new GC_Configuration
            {
                // a hydrogen sensor is fitted: its info and calibration are answered below; every position is
                // reported as a GC reports it: front inlet and front FID (and a back NPD) fitted, the other inlet and
                // detector (back, aux 1, aux 2), aux heater, APC and PCM positions empty
                Fixed = new GC_ConfigurationFixed {
                    Inlet = new[] { new GC_ConfigurationFixedInlet { ConfiguredForGC = true, TypeID = DeviceTypeID.Inlet_7890_SS }, new GC_ConfigurationFixedInlet() },
                    Detector = m_detectors.Select(t => t == null ? Empty() : new GC_ConfigurationFixedDetector { Signal = new[] { new PoP_DeviceInfo { ConfiguredForGC = true, TypeID = t.Value } },
                                       Heater = new[] { new PoP_DeviceInfo { ConfiguredForGC = true } }, EPC = new PoP_DeviceInfo { ConfiguredForGC = true } }).ToArray(),
                    AuxHeater = new[] { new HeaterFixedInfo() }, APC = new[] { new PoP_DeviceInfo() },
                    PCM = new[] { new GC_ConfigurationFixedPCM { EPC = new PoP_DeviceInfo() } },
                    FWRevision = new FirmwareRevisionInfo { GCApplication = Firmware, BootLoader = Firmware, FPGA = Firmware, Font = Firmware, Manufacturing = Firmware },
                    HydrogenSensorPresent = true, HydrogenSensorPresentSpecified = true, ALS = !Als ? null : new GC_ConfigurationFixedALS {
                    Controller = new GC_ConfigurationFixedALSController { Present = true, Model = "G4514A" },
                    FrontInjector = new ALSInjectorInfo { Present = true, Model = "G4513A", SyringeVolume = 10, TurretMaxSamples = 16, CompatibleWithTray = true },
                    BackInjector = new ALSInjectorInfo(), Tray = new GC_ConfigurationFixedALSTray { Present = true, Model = "G4514A", Positions = 150, BCRPresent = true } } },
                Variable = m_userConfig
            });
            H<object>("GetUserConfiguration", _ => m_userConfig);
            H<VariableConfiguration>("SetUserConfiguration", v => { m_userConfig = v ?? new VariableConfiguration(); Note("user configuration set"); return null; });
            H<object>("GetMethod", _ => m_method);
            // a method changes only the sections it holds (the sampler's positioning sends its Sampler section alone)
            H<Method>("SetMethod", m =>
            {
                if (m != null) m_method = new Method { GC = m.GC ?? m_method.GC, Sampler = m.Sampler ?? m_method.Sampler, Counter = m.Counter ?? m_method.Counter, MSS = m.MSS ?? m_method.MSS };
                Note("method set; run time {0:F2} min", RunMinutes(m_method)); return null;
            });
            H<GetMethodPlusParameters>("GetMethodPlus", p =>
            {
                MethodPlusType mp;
                return m_methodPlus.TryGetValue(p == null ? "" : p.Which ?? "", out mp) ? mp : new MethodPlusType { Method = m_method };
            });
            H<SetMethodPlusParameters>("SetMethodPlus", p => { if (p != null) m_methodPlus[p.Which ?? ""] = p.Method; Note("slot {0}", p == null ? "" : p.Which); return null; });

            // control lease: the instrument's ownership, granted to one requestor at a time
            H<LicenseRequest>("RequestLicense", r =>
            {
                string who = r == null ? "" : r.RequestorName ?? "";
                bool granted = m_owner == null || m_owner == who;
                if (granted) m_owner = who;
                Note("{0} -> {1} (owner {2})", who, granted ? "granted" : "denied", m_owner);
                return new RequestLicenseResponse { OwnershipGranted = granted, OwnerName = m_owner };
            });
            H<object>("ReleaseLicense", _ => { Note("released by {0}", m_owner); m_owner = null; return null; });

            // readiness and the run clock
            H<object>("GetStatus", _ => Status());
            H<object>("GetStatusA", _ => Status());
            H<Readiness>("SetHostReadiness", r => { m_hostReady = r == Readiness.Ready || r == Readiness.ReadyWithWarnings; Note("host {0}", r); return null; });
            // Prepare readies the instrument for the next injection: it stays Preparing (and ready) until Start or Stop.
            H<object>("Prepare", _ =>
            {
                if (m_rs == RunStateEnum.Idle) m_rs = RunStateEnum.Preparing;
                Note("-> {0}", m_rs); return null;
            });
            // the log line names a blank run's kind (BlankRun ColumnComp1 for a column compensation run); the run keeps it
            H<StartRequest>("Start", r =>
            {
                if (Als && r != null && r.SampleSource != null && r.SampleSource.Any(x => x != null && (x.ItemElementName == ItemChoiceType2.TrayLocation || x.ItemElementName == ItemChoiceType2.TurretLocation)))
                {
                    // a sampler injection: the tower positions first (not while it is faulted); during a run this is the
                    // overlapped next injection
                    if (m_alsFault != 0) { Note("sampler faulted ({0}): not positioned", m_alsFault); return null; }
                    bool overlapped = m_rs == RunStateEnum.PreRun || m_rs == RunStateEnum.Run || m_rs == RunStateEnum.PostRun;
                    if (!overlapped) m_rs = RunStateEnum.Preparing;
                    m_alsRs = ALSStatusRunState.SampleTemperingWait;
                    Note("sampler positioned{0}", overlapped ? " for the overlapped next injection" : "");
                    return null;
                }
                var o = StartRun();
                var src = r == null || r.SampleSource == null ? null : r.SampleSource.FirstOrDefault(x => x != null && x.ItemElementName == ItemChoiceType2.BlankRun);
                if (src != null) { m_note += "; BlankRun " + src.Item; m_blank = src.Item; }
                return o;
            });
            H<object>("Stop", _ => StopRun());
            H<object>("Sleep", _ => { if (m_sleepHold) Note("deferred by sleep hold"); else { m_sleeping = true; Note("asleep"); } return null; });
            H<WakeupParameters>("Wakeup", _ => { m_sleeping = false; Note("awake"); return null; });
            H<bool>("SetSleepHold", b => { m_sleepHold = b; Note("hold {0}", b); return null; });
            H<LogRequest>("GetLog", GetLog);

            // EMF counters
            H<_EMF_ID_Type>("GetEMF", id => new GetEMFResponse { EMF = m_emf.FirstOrDefault(e => Matches(e.Id, id)) });
            // StartIndex is 1-based (the driver asks from 1, then 33, ...)
            H<GetEMF_StatusRequestType>("GetEMF_Status", r => m_emf.Skip(r == null ? 0 : Math.Max(0, r.StartIndex - 1)).ToArray());
            // one primary counter and one metadata entry per counter held (the schema gives them no fields)
            H<object>("GetEMF_PrimaryCounters", _ => m_emf.Select(e => new _EMF_PrimaryCounter()).ToArray());
            H<GetEMF_MetaDataRequestType>("GetEMF_MetaData", r => m_emf.Skip(r == null ? 0 : Math.Max(0, r.StartIndex - 1)).Take(32).Select(e => new _EMF_MetaData()).ToArray());
            H<EMF_Status>("SetEMF_Status", SetEmfStatus);
            H<EMF_ThresholdParameterArgs[]>("SetEMF_ErrorThreshold", a => SetThresholds(a, true));
            H<EMF_ThresholdParameterArgs[]>("SetEMF_WarningThreshold", a => SetThresholds(a, false));
            H<SetDefaultThresholdRequest>("SetDefaultThreshold", r =>
            {
                foreach (var e in m_emf.Where(e => r == null || r.SetAllDefault || (r.ID ?? new _EMF_ID_Type[0]).Any(i => Matches(e.Id, i))))
                { var d = NewEmf(e.Id); e.WarningThreshold = d.WarningThreshold; e.ErrorThreshold = d.ErrorThreshold; }
                return true;
            });
            H<_EMF_ID_Type[]>("ResetEMF", ids =>
            {
                int n = 0;
                foreach (var e in m_emf.Where(e => (ids ?? new _EMF_ID_Type[0]).Any(i => Matches(e.Id, i)))) { Set(e, 0); n++; }
                Note("{0} counters reset", n); return n > 0;
            });
            H<UserDefinedEMF_ParameterArgs>("AddUserDefinedEMF", a =>
            {
                var id = new _EMF_ID_Type { Type = _EMF_Type.eCounterUInt, Device_ID = "99", Device_ID_Label = "User", EMF_ID = (++m_userEmf).ToString(), EMF_ID_Label = "User counter " + m_userEmf };
                CopyLike(a, id);
                var e = NewEmf(id); m_emf.Add(e); Note("added {0}/{1}", id.Device_ID, id.EMF_ID); return e;
            });
            H<_EMF_ID_Type>("RemoveUserDefinedEMF", id => m_emf.RemoveAll(e => e.Id.Device_ID == "99" && Matches(e.Id, id)) > 0);

            // schedule, keyboard, display, clock
            H<object>("GetInstrumentSchedule", _ => m_schedule);
            H<InstrumentScheduleEntryType[]>("SetInstrumentSchedule", s => { m_schedule = s ?? new InstrumentScheduleEntryType[0]; Note("{0} entries", m_schedule.Length); return null; });
            H<KeyboardLockModeEnum>("SetKeyboardLock", k => { m_keyboard = k; Note("{0}", k); return null; });
            H<WriteDisplayRequest>("WriteDisplay", r => { m_display = r == null ? null : r.Line; return null; });
            H<object>("ReadDisplay", _ => new ReadDisplayResponse
            {
                Buffer1 = m_display ?? new[] { m_rs + " " + ComputeReadiness() },
                Buffer2 = new[] { "Keyboard " + m_keyboard }
            });
            H<object>("GetLocalClock", _ => new LocalClockType { UTCTime = DateTime.UtcNow + m_clockOffset, Offset = m_tzOffset });
            H<LocalClockType>("SetLocalClock", c => { if (c != null) { m_clockOffset = c.UTCTime.ToUniversalTime() - DateTime.UtcNow; m_tzOffset = c.Offset; } return null; });

            // consumables and attached devices
            H<LinerBarcodeData>("SetLinerInfo", d => { if (d != null) m_liners[d.Position] = d; return null; });
            H<LinerInfoRequest>("GetLinerInfo", r =>
            {
                int pos = r == null ? 0 : r.Position; LinerBarcodeData d;
                return m_liners.TryGetValue(pos, out d) ? d : new LinerBarcodeData { Position = pos, StatusCode = 1 };
            });
            H<SyringeBarcodeData>("SetSyringeInfo", d => { if (d != null) m_syringes[d.Position] = d; return null; });
            H<SyringeInfoRequest>("GetSyringeInfo", r =>
            {
                int pos = r == null ? 0 : r.Position; SyringeBarcodeData d;
                return m_syringes.TryGetValue(pos, out d) ? d : new SyringeBarcodeData { Position = pos, StatusCode = 1 };
            });
            // a column (ColumnId 1..6) takes its position in the user configuration, which the configuration reports
            H<ColumnBarcodeData>("SetColumnInfo", d =>
            {
                if (d == null || d.ColumnDefinition == null || d.ColumnId < 1 || d.ColumnId > 6) return null;
                var cols = (m_userConfig.Column ?? new GC_ColumnInfo[0]).ToList();
                while (cols.Count < d.ColumnId) cols.Add(new GC_ColumnInfo());
                cols[d.ColumnId - 1] = d.ColumnDefinition;
                m_userConfig.Column = cols.ToArray();
                Note("column {0}: {1}", d.ColumnId, d.ColumnDefinition.Name); return null;
            });
            H<CalibrationInfo>("SetColumnCalibration", c => { m_columnCalibration = c; return null; });
            H<object>("GetColCompInfo", _ => m_colComp.Values.ToArray());
            H<object>("GetHydrogenSensorInfo", _ => m_h2);
            H<HydrogenSensorInfo>("SetHydrogenSensorInfo", h => { if (h != null) m_h2 = h; return null; });
            H<object>("GetHydrogenSensorCalibrationInfo", _ => m_h2Cal);
            H<object>("CalibrateHydrogenSensor", _ =>
            {
                var rec = new HydrogenSensorCalibrationRecord { UTC_Time = UnixNow, Resistance = (int)Math.Max(1u, m_h2.ManufacturingResistance), Present = true };
                m_h2Cal.Records = (m_h2Cal.Records ?? new HydrogenSensorCalibrationRecord[0]).Concat(new[] { rec }).ToArray();
                Note("{0} calibration records", m_h2Cal.Records.Length); return null;
            });
            H<object>("GetHeadspace", _ => m_headspace);
            H<HeadspaceConfiguration>("SetHeadspace", h => { if (h != null) m_headspace = h; return null; });
            H<object>("GetMSD", _ => m_msd);
            H<MSDConfiguration>("SetMSD", m => { if (m != null) m_msd = m; return null; });
            H<MSDVentArgs>("MSDVent", a => { Note("vent {0}", a != null && a.Vent); return null; });
            H<MSDShutdownArgs>("MSDShutdown", a => { Note("shutdown {0}", a != null && a.Shutdown); return null; });
            H<GetMfgLabelRequest>("GetMfgLabel", r => { string s; return new GetMfgLabelResponse { label = r != null && m_mfgLabels.TryGetValue(r.labelIndex, out s) ? s : "" }; });
            H<SetMfgLabelRequest>("SetMfgLabel", r => { if (r != null) m_mfgLabels[r.labelIndex] = r.label; return null; });
            // No CPF labels are fitted: the first answer is the end of the list (Type 0).
            H<GetCPFLabelRequest>("GetCPFLabel", _ => new GetCPFLabelResponse { Type = 0 });
            H<SetInjectionSource>("SetInjectionSource", s => { m_injectionSource = s == null ? null : s.InjectionSource; Note("{0}", m_injectionSource); return true; });
            // an NPD's bead adjustment goes to the event log (MaintenanceLogEntriesEnum: NP_Adjust_Front 1, NP_Adjust_Back 2) with
            // the detector's offset and bead voltage from the user configuration, scaled as the maintenance screen reads them
            // (Status / 240, Value / 1000)
            H<NPDBeadAdjustment>("AdjustNPDBead", a =>
            {
                int i = a == null ? 0 : (int)a.Position;
                if (m_detectors[i] != DeviceTypeID.Item11) { Note("no NPD at the {0} position: nothing adjusted", (DetectorPositionID)i); return null; }
                var c = m_userConfig.Detector != null && i < m_userConfig.Detector.Length && m_userConfig.Detector[i] != null ? m_userConfig.Detector[i] : new VariableConfigurationDetector();
                m_events.Add(new LogEntry { Code = 1 + i, Value = (int)Math.Round(c.BeadVoltage * 1000), Status = (int)Math.Round(c.LitOffset * 240), StatusSpecified = true, Time = UnixNow, TimeSpecified = true });
                Note("{0} detector", (DetectorPositionID)i); return null;
            });

            // autosampler prep requests: recorded; nothing moves
            foreach (var op in new[] { "AlsPrepFront", "AlsPrepBack", "AlsPrepTray" })
            { string side = op.Substring(7); H<string>(op, s => { m_alsPrep[side] = s; Note("{0}", s); return null; }); }
            H<object>("AlsStop", _ => { m_alsPrep.Clear(); return null; });
            H<object>("PrepareSamples", _ => { if (m_alsRs == ALSStatusRunState.SampleTemperingWait) { m_alsRs = ALSStatusRunState.SampleTempering; m_alsNext = Now + 1500000; } return null; });
            H<object>("MSSPrepareSamples", _ => null);
            H<ContinueInjectionRequest>("ContinueInjection", _ => { if (m_alsRs != null && m_rs == RunStateEnum.Preparing) { StartRun(); m_alsRs = ALSStatusRunState.Active; } return null; });
            H<BarcodeVialRequest>("BarcodeVial", r => { m_lastBarcode = r == null ? "" : "VIAL" + r.VialNumber.ToString("D3"); m_barcodeDone = Now + 1500000; m_barcodeReading = BarcodeStatusEnum.InProgress; return null; });
            H<ReadBarcodeRequest>("ReadBarcode", _ => { m_barcodeDone = Now + 1500000; m_barcodeReading = BarcodeStatusEnum.Busy; return m_lastBarcode; });
            H<string>("GenericOp", s => { throw new Fault("GenericOp: no generic operations on the stand-in"); });

            // subscriptions
            H<SubscribeToDataRequest>("SubscribeToData", SubscribeToData);
            H<string>("SubscribeToEvents", url =>
            {
                LoopbackTarget(url);
                if (!m_eventTargets.Contains(url)) m_eventTargets.Add(url);
                Note("events -> {0}", url);
                return m_eventTargets.Count;
            });
        }

        // ---------------------------------------------------------------- run clock and readiness
        static Method DefaultMethod()
        {
            var oven = new RampControl { InitialValue = 50, InitialHoldTime = 0.5, PostRunValue = 50, Ramp = new[] { new RampSpec { Rate = 40, Next = 130, HoldTime = 0.5 } } };
            // with setpoints for the fitted front inlet (250 °C, 68948 Pa = 10 psi) and front FID
            return new Method { GC = new MethodGC { Oven = new OvenMethod { Setpoints = new OvenMethodSetpoints { Temperature = oven } },
                Inlet = new[] { new InletMethod { Setpoints = new InletMethodSetpoints { Temperature = new RampControl { InitialValue = 250 }, Pressure = new RampControl { InitialValue = 68948 }, TotalFlow = 24, SeptumPurgeFlow = 3 } } },
                Detector = new[] { new DetectorMethod { Setpoints = new DetectorMethodSetpoints { Heater = OnOffState.On, Temperature = 300,
                    Fuel = OnOffState.On, FuelFlow = 30, Utility = OnOffState.On, UtilityFlow = 400, Makeup = OnOffState.On, MakeupFlow = 25 } } } } };
        }

        static RampControl Oven(Method m)
        {
            return m == null || m.GC == null || m.GC.Oven == null || m.GC.Oven.Setpoints == null ? null : m.GC.Oven.Setpoints.Temperature;
        }

        /// <summary>Run time in minutes: the oven program's holds and ramps (1 min when the method has none).</summary>
        static double RunMinutes(Method m)
        {
            double min; OvenAt(Oven(m), double.MaxValue, out min);
            return min > 0 ? min : 1.0;
        }

        /// <summary>Oven temperature at <paramref name="atMin"/> minutes into the program; also gives the program length.</summary>
        static double OvenAt(RampControl o, double atMin, out double length)
        {
            length = 0;
            if (o == null) return 50;
            double t = o.InitialValue, at = o.InitialHoldTime, result = double.NaN;
            if (atMin <= at) result = t;
            foreach (var r in o.Ramp ?? new RampSpec[0])
            {
                if (r == null || r.Rate <= 0) break;
                double d = Math.Abs(r.Next - t) / r.Rate;
                if (double.IsNaN(result) && atMin <= at + d) result = t + Math.Sign(r.Next - t) * r.Rate * (atMin - at);
                at += d; t = r.Next;
                if (double.IsNaN(result) && atMin <= at + r.HoldTime) result = t;
                at += r.HoldTime;
            }
            length = at;
            return double.IsNaN(result) ? t : result;
        }

        /// <summary>Start (from Idle or Preparing): the instrument is in PreRun for the injection (1.5 s, longer than the
        /// driver's 1 s status poll), then the run begins (<see cref="Tick"/>).</summary>
        object StartRun()
        {
            if (m_sleeping) throw new Fault("Start refused: the instrument is asleep");
            if (m_rs == RunStateEnum.PreRun || m_rs == RunStateEnum.Run || m_rs == RunStateEnum.PostRun)
                throw new Fault("Start refused: instrument is in state " + m_rs);
            m_rs = RunStateEnum.PreRun;
            m_runBegins = Now + 1500000;
            m_blank = null;
            Note("run {0} starting; {1:F2} min", m_runs + 1, RunMinutes(m_method));
            return null;
        }

        void BeginRun()
        {
            var run = new Run { Start = m_runBegins, Minutes = RunMinutes(m_method), Oven = Oven(m_method), Blank = m_blank };
            run.End = run.Start + (long)(run.Minutes * 60e6);
            m_history.Add(run);
            if (m_history.Count > 50) m_history.RemoveAt(0);
            m_rs = RunStateEnum.Run;
            if (m_alsRs == ALSStatusRunState.Active) { m_alsRs = ALSStatusRunState.InjectIdle; m_alsNext = m_runBegins + 1500000; }
            m_runs++;
            foreach (var e in m_emf.Where(e => e.Id.Type == _EMF_Type.eCounterUInt)) Set(e, e.Value.IntValue + 1);
            m_log.Clear();
            AddLog(LogMain, run, run.Start);
        }

        object StopRun()
        {
            var run = m_history.LastOrDefault();
            if (m_rs == RunStateEnum.Run && run != null) { run.End = Now; AddLog(LogExternal, run, run.End); }
            m_rs = RunStateEnum.Idle;
            m_alsRs = null;
            Note("-> Idle");
            return null;
        }

        /// <summary>A run log entry: the run's begin and end (Main) or its stop from outside (External), at its run time.</summary>
        void AddLog(int subsystem, Run r, long at)
        {
            m_log.Add(new LogEntry { Code = subsystem, Value = (int)m_runs, Status = 0, StatusSpecified = true, RunTime = (at - r.Start) / 60e6, RunTimeSpecified = true, Time = UnixNow, TimeSpecified = true });
        }

        object GetLog(LogRequest r)
        {
            IEnumerable<LogEntry> q = r != null && r.Type == LogType.LOG_EVENT ? m_events : m_log;
            if (r != null && r.Time > 0) q = q.Where(e => e.Time >= r.Time); else if (r != null) q = q.Skip(Math.Max(0, r.Index));
            return new GetLogResponse { Event = q.Take(251).ToArray() };
        }

        Readiness ComputeReadiness()
        {
            if (m_sleeping || !m_hostReady) return Readiness.NotReady;
            return m_rs == RunStateEnum.Idle || m_rs == RunStateEnum.Preparing ? Readiness.Ready : Readiness.NotReady;
        }

        /// <summary>Advances the run clock (PreRun -> Run -> PostRun -> Idle) and posts events on changes.</summary>
        public void Tick()
        {
            lock (L)
            {
                long now = Now;
                if (m_rs == RunStateEnum.PreRun && now >= m_runBegins) BeginRun();
                var run = m_history.LastOrDefault();
                if (m_rs == RunStateEnum.Run && run != null && now >= run.End)
                {
                    m_rs = RunStateEnum.PostRun;
                    double post = m_method != null && m_method.GC != null ? m_method.GC.PostRunHoldTime : 0;
                    m_postRunEnd = run.End + (long)(Math.Max(0, post) * 60e6);
                    AddLog(LogMain, run, run.End);
                    if (run.Blank is StartRequestSampleSourceBlankRun cc && cc != StartRequestSampleSourceBlankRun.BlankRun) m_colComp[cc] = new ColCompInfoEntryColCompEntry();
                }
                if (m_rs == RunStateEnum.PostRun && now >= m_postRunEnd) m_rs = RunStateEnum.Idle;
                if (m_alsRs == ALSStatusRunState.SampleTempering && now >= m_alsNext) m_alsRs = ALSStatusRunState.Standby;
                // a fault stops the cycle before the injection: the vial is not injected and the tower is no longer positioned
                if (m_alsFault != 0 && (m_alsRs == ALSStatusRunState.SampleTemperingWait || m_alsRs == ALSStatusRunState.SampleTempering || m_alsRs == ALSStatusRunState.Standby)) m_alsRs = null;
                if (m_alsRs == ALSStatusRunState.InjectIdle && now >= m_alsNext) m_alsRs = null;
                Readiness rd = ComputeReadiness();
                if (m_rs != m_rsSent) { Post(EventRunStateChanged, (int)m_rs, (int)m_rsSent, m_rs.ToString(), m_rsSent.ToString()); m_rsSent = m_rs; }
                if (rd != m_rdSent) { Post(EventReadinessChanged, (int)rd, (int)m_rdSent, rd.ToString(), m_rdSent.ToString()); m_rdSent = rd; }
            }
        }

        /// <summary>A setpoint program's value now: on the run clock during a run, else its initial value.</summary>
        double ProgramNow(RampControl r)
        {
            double len;
            var run = RunAt(Now);
            return r == null ? 0 : OvenAt(r, run == null ? 0 : (Now - run.Start) / 60e6, out len);
        }

        /// <summary>A fitted detector from its method setpoints: ready (an NPD's bead, else the detector) with its heater on at
        /// the setpoint, else no heat; its gases as the method turns them on, at their flows.</summary>
        StatusDetector DetectorStatus(DeviceTypeID type, int i, MethodGC gc)
        {
            var d = gc == null || gc.Detector == null || i >= gc.Detector.Length || gc.Detector[i] == null ? new DetectorMethodSetpoints() : gc.Detector[i].Setpoints ?? new DetectorMethodSetpoints();
            bool heat = d.Heater == OnOffState.On;
            Func<OnOffState, PneumaticState> gas = g => g == OnOffState.On ? PneumaticState.ReadyForGas : PneumaticState.Disabled;
            return new StatusDetector { Output = Chromatogram(Now, i) / 100,
                DetectorState = !heat ? DetectorStateType.NotReady_NoHeat : type == DeviceTypeID.Item11 ? DetectorStateType.BeadReady : DetectorStateType.Operative, DetectorStateSpecified = true,
                Signal1State = DetectorSignalStatusEnum.Operational, Signal1StateSpecified = true,
                Thermal = heat ? new StatusThermal { State = ThermalZoneState.STGeready, Actual = d.Temperature } : new StatusThermal { State = ThermalZoneState.Disabled },
                EPC = new StatusDetectorEPC { Fuel = gas(d.Fuel), Fuel_Actual = d.Fuel == OnOffState.On ? d.FuelFlow : 0, Utility = gas(d.Utility), Utility_Actual = d.Utility == OnOffState.On ? d.UtilityFlow : 0,
                    Makeup = gas(d.Makeup), Makeup_Actual = d.Makeup == OnOffState.On ? d.MakeupFlow : 0 } };
        }

        Status Status()
        {
            var last = m_history.LastOrDefault();
            var gc = m_method == null ? null : m_method.GC;
            var inlet = gc == null || gc.Inlet == null || gc.Inlet.Length == 0 || gc.Inlet[0] == null ? new InletMethodSetpoints() : gc.Inlet[0].Setpoints ?? new InletMethodSetpoints();
            return new Status
            {
                InstrumentMode = new InstrumentModeStatus { InstrumentMode = m_sleeping ? InstrumentModeType.Sleeping : InstrumentModeType.Normal, SleepHold = m_sleepHold },   // Sleeping = asleep (the driver reads Sleep as a deferred sleep)
                Readiness = ComputeReadiness(),
                RunState = m_rs,
                HostReady = m_hostReady,
                ExternalReady = true,
                // the current run's start from the moment Start is taken (in PreRun the run begins at m_runBegins)
                StartTime = RT(m_rs == RunStateEnum.PreRun ? m_runBegins : last == null ? 0 : last.Start),
                StopTime = RT(last == null || m_rs == RunStateEnum.Run ? 0 : last.End),
                DataTime = RT(Now),
                CumulativeRuns = m_runs,
                CumulativeUptime = (uint)(Now / 1000000),
                // every position of the configuration, as a GC reports it: the oven, the front inlet and the fitted detectors
                // with actuals that follow the method's setpoints (the oven, an inlet temperature or pressure program and the
                // column flows on the run clock); the back inlet, the other detectors, the aux heater, APC and PCM not installed
                Oven = new StatusThermal { State = ThermalZoneState.Steady, Actual = Temperature(Now) },
                Inlet = new[] { new StatusInlet {
                    Thermal = new StatusThermal { State = ThermalZoneState.Steady, Actual = ProgramNow(inlet.Temperature) },
                    EPC = new StatusInletEPC { State = PneumaticState.Steady, SP_State = PneumaticState.Steady, PressureActual = ProgramNow(inlet.Pressure), FlowActual = inlet.TotalFlow, SP_Actual = inlet.SeptumPurgeFlow } },
                    new StatusInlet { Thermal = new StatusThermal(), EPC = new StatusInletEPC() } },
                Detector = m_detectors.Select((t, i) => t == null ? new StatusDetector { Thermal = new StatusThermal(), EPC = new StatusDetectorEPC() } : DetectorStatus(t.Value, i, gc)).ToArray(),
                ColumnFlow = (m_userConfig.Column ?? new GC_ColumnInfo[0]).Select((c, i) => gc == null || gc.Column == null || i >= gc.Column.Length || gc.Column[i] == null || gc.Column[i].Setpoints == null ? 0 : ProgramNow(gc.Column[i].Setpoints.Flow)).ToArray(),
                ThermalAux = new[] { new StatusThermal() },
                APC = new[] { new StatusAPC { Channel = new[] { new StatusAPCChannel(), new StatusAPCChannel(), new StatusAPCChannel() } } },
                PCM = new[] { new StatusPCM() },
                InstrumentClock = new LocalClockType { UTCTime = DateTime.UtcNow + m_clockOffset, Offset = m_tzOffset },
                // the ALS part (reported with or without a sampler tower; the driver reads it on connect and before runs)
                // is Idle, and on standby for the injection while the instrument is prepared
                ALS = new StatusALS { RunState = m_alsRs ?? (m_rs == RunStateEnum.Preparing ? ALSStatusRunState.Standby : ALSStatusRunState.Idle), FailureCode = m_alsFault, FrontInjectorPresent = Als, TrayPresent = Als, BCRPresent = Als,
                    // a read takes 1.5 s, then the reader holds the last vial's label (GoodRead)
                    BarcodeStatus = m_barcodeDone < 0 ? BarcodeStatusEnum.Idle : Now < m_barcodeDone ? m_barcodeReading : BarcodeStatusEnum.GoodRead, Barcode = m_lastBarcode },
            };
        }

        // ---------------------------------------------------------------- EMF
        static EMF NewEmf(_EMF_ID_Type id)
        {
            return new EMF
            {
                Id = id, Value = new EMFValue { IntValue = 0, IntValueSpecified = true },
                WarningThreshold = new EMF_ThresholdParameterArgs { ID = id, Enable = false, Value = new EMFValue { IntValue = 900, IntValueSpecified = true } },
                ErrorThreshold = new EMF_ThresholdParameterArgs { ID = id, Enable = false, Value = new EMFValue { IntValue = 1000, IntValueSpecified = true } },
            };
        }

        static void Set(EMF e, int v) { e.Value = new EMFValue { IntValue = v, IntValueSpecified = true }; }

        static bool Matches(_EMF_ID_Type have, _EMF_ID_Type want)
        {
            return want == null || ((want.Device_ID == null || want.Device_ID == have.Device_ID) && (want.EMF_ID == null || want.EMF_ID == have.EMF_ID));
        }

        object SetThresholds(EMF_ThresholdParameterArgs[] a, bool error)
        {
            bool all = true;
            foreach (var t in a ?? new EMF_ThresholdParameterArgs[0])
            {
                var e = m_emf.FirstOrDefault(x => t.ID != null && Matches(x.Id, t.ID));
                if (e == null) { all = false; continue; }
                if (error) e.ErrorThreshold = t; else e.WarningThreshold = t;
            }
            Note("{0} thresholds", error ? "error" : "warning");
            return all;
        }

        object SetEmfStatus(EMF_Status s)
        {
            if (s == null) return false;
            var list = s.EMF_StatusList ?? new EMF[0];
            switch (s.Action)
            {
                case _EMF_ActionType.Replace: m_emf.Clear(); m_emf.AddRange(list.Where(e => e != null && e.Id != null)); break;
                case _EMF_ActionType.Update:
                    foreach (var e in list.Where(e => e != null && e.Id != null))
                    {
                        int i = m_emf.FindIndex(x => Matches(x.Id, e.Id));
                        if (i >= 0) m_emf[i] = e; else m_emf.Add(e);
                    }
                    break;
                case _EMF_ActionType.Deactivate:
                    foreach (var e in m_emf.Where(x => list.Any(d => d != null && Matches(x.Id, d.Id))))
                    { e.WarningThreshold.Enable = false; e.ErrorThreshold.Enable = false; }
                    break;
            }
            Note("{0} {1}", s.Action, list.Length);
            return true;
        }

        /// <summary>Copies same-named, same-typed public properties (the user EMF request carries the new counter's id fields).</summary>
        static void CopyLike(object from, object to)
        {
            if (from == null) return;
            foreach (var p in from.GetType().GetProperties())
            {
                var q = to.GetType().GetProperty(p.Name);
                object v = p.CanRead ? p.GetValue(from) : null;
                if (q != null && q.CanWrite && v != null && q.PropertyType.IsAssignableFrom(p.PropertyType)) q.SetValue(to, v);
            }
        }

        // ---------------------------------------------------------------- subscriptions
        /// <summary>Accepts only loopback targets ("http://127.0.0.1:PORT/...", "localhost", "::1"); refuses any other address.</summary>
        static IPEndPoint LoopbackTarget(string target)
        {
            Uri u;
            if (string.IsNullOrEmpty(target) || !Uri.TryCreate(target.Contains("://") ? target : "http://" + target, UriKind.Absolute, out u))
                throw new Fault("refused: \"" + target + "\" is not an address");
            IPAddress a;
            string host = u.Host.Trim('[', ']');
            if (string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)) a = IPAddress.Loopback;
            else if (!IPAddress.TryParse(host, out a) || !IPAddress.IsLoopback(a))
                throw new Fault("refused: " + target + " is not a loopback address; the stand-in connects to loopback only");
            return new IPEndPoint(a, u.Port);
        }

        object SubscribeToData(SubscribeToDataRequest r)
        {
            if (r == null || r.SignalSource == null) throw new Fault("SubscribeToData: no signal source");
            var ep = LoopbackTarget(r.TargetEndPoint);
            var c = new TcpClient(ep.AddressFamily) { NoDelay = true };
            try { c.Connect(ep); }
            catch (SocketException x) { c.Close(); throw new Fault("SubscribeToData: cannot connect to " + r.TargetEndPoint + ": " + x.Message); }
            m_streams.Add(c);
            int hz = Math.Max(1, Math.Min(1000, r.SignalSource.P3 > 0 ? r.SignalSource.P3 : 50));
            long now = Now, start = r.StartTime != null ? r.StartTime.TotalMicroseconds : 0;
            // Samples are a function of the run clock, so a start time up to 10 minutes back is served from there; a run
            // that begins after its PreRun is served from its start.
            long from = start > 0 && now - start < 600000000L ? start : now;
            Note("{0}/{1}/{2} at {3} Hz -> {4}", r.SignalSource.P0, r.SignalSource.P1, r.SignalSource.P2, hz, r.TargetEndPoint);
            new Thread(() => Stream(c, r, ep, hz, from)) { IsBackground = true }.Start();
            return null;
        }

        static readonly XmlSerializer s_dataSer = new XmlSerializer(typeof(DataNotification), Program.NS);
        static readonly double[] s_peakAt = { 0.16, 0.29, 0.43, 0.55, 0.70, 0.84 };
        static readonly double[] s_peakHeight = { 42000, 18000, 65000, 9000, 30000, 22000 };

        void Stream(TcpClient c, SubscribeToDataRequest r, IPEndPoint ep, int hz, long next)
        {
            long period = 1000000 / hz;
            var src = r.SignalSource;
            string p0 = src.P0.ToString();
            bool chrom = p0.Contains("Detector") || p0.Contains("ColumnApplication") || p0.Contains("TEST_PLOT");
            int channel = (int)src.P0 + 3 * (int)src.P1 + 7 * (int)src.P2;
            int frames = 0;
            try
            {
                var ns = c.GetStream();
                while (true)
                {
                    long now;
                    lock (L) now = Now;
                    while (next <= now)
                    {
                        int n = (int)Math.Min(1000, (now - next) / period + 1);
                        var bytes = new List<byte>(n * 8);
                        long runStart = 0;
                        lock (L)
                        {
                            var lastRun = m_history.LastOrDefault(x => x.Start <= next);
                            if (lastRun != null) runStart = lastRun.Start;
                            for (int i = 0; i < n; i++)
                            {
                                long t = next + i * period;
                                byte[] b = chrom ? BitConverter.GetBytes((int)Math.Round(Chromatogram(t, channel))) : BitConverter.GetBytes(Temperature(t));
                                if (BitConverter.IsLittleEndian) Array.Reverse(b);
                                bytes.AddRange(b);
                            }
                        }
                        var dn = new DataNotification
                        {
                            SystemID = Serial, SignalSource = src, SignalName = p0 + "." + src.P1 + "." + src.P2, Tag1 = r.Tag1, Tag2 = r.Tag2,
                            RunStartTime = RT(runStart), DataStartTime = RT(next),
                            DataType = chrom ? SignalDataType.Int32 : SignalDataType.Double, DataTypeSpecified = true,
                            FrequencySpecified = true, Data = new DataNotificationData { Value = bytes.ToArray() },
                        };
                        var fp = typeof(DataNotification).GetProperty("Frequency");
                        fp.SetValue(dn, Convert.ChangeType(hz, fp.PropertyType));
                        byte[] frame = Frame(dn, ep);
                        ns.Write(frame, 0, frame.Length);
                        if (frames++ == 0) Program.Log("data {0} -> {1}: first frame, {2} bytes", dn.SignalName, r.TargetEndPoint, frame.Length);
                        next += n * period;
                    }
                    Thread.Sleep(200);
                }
            }
            catch (Exception x) { Program.Log("data {0} -> {1}: closed after {2} frames ({3})", p0, r.TargetEndPoint, frames, x.GetType().Name); }
            lock (L) m_streams.Remove(c);
            c.Close();
        }

        /// <summary>HTTP/1.1 POST carrying soap:Envelope/soap:Body/DataNotification, as SubscriptionChannel/DataChannel read it.</summary>
        static byte[] Frame(DataNotification dn, IPEndPoint ep)
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Program.SoapNS + "\"><soap:Body>");
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true })) s_dataSer.Serialize(w, dn);
            sb.Append("</soap:Body></soap:Envelope>");
            byte[] body = Encoding.UTF8.GetBytes(sb.ToString());
            byte[] head = Encoding.ASCII.GetBytes("POST / HTTP/1.1\r\nHost: " + ep + "\r\nContent-Type: text/xml; charset=utf-8\r\nSOAPAction: \"urn:#DataNotification\"\r\nContent-Length: " + body.Length + "\r\n\r\n");
            return head.Concat(body).ToArray();
        }

        Run RunAt(long t) { return m_history.LastOrDefault(x => x.Start <= t && t < x.End); }

        /// <summary>Detector counts: a drifting baseline with small noise, plus Gaussian peaks at fixed fractions of the run.</summary>
        double Chromatogram(long t, int channel)
        {
            uint h = unchecked((uint)(t / 1000) * 2654435761u ^ (uint)channel * 40503u);
            double v = 2000 + 150 * Math.Sin(t / 4.0e7 + channel) + ((h >> 22) & 63) - 32;
            var run = RunAt(t);
            if (run == null) return v;
            double x = (t - run.Start) / (run.Minutes * 60e6), w = 0.006;
            for (int i = 0; i < s_peakAt.Length; i++)
            {
                double z = (x - s_peakAt[i]) / w;
                v += s_peakHeight[(i + channel) % s_peakHeight.Length] * Math.Exp(-0.5 * z * z);
            }
            return v;
        }

        /// <summary>Non-detector signals: the oven temperature from the running (or current) method's program.</summary>
        double Temperature(long t)
        {
            double len;
            var run = RunAt(t);
            return run != null ? OvenAt(run.Oven, (t - run.Start) / 60e6, out len) : OvenAt(Oven(m_method), 0, out len);
        }

        static readonly XmlSerializer[] s_eventSer = new[] { "", Program.NS }.Select(ns =>
            new XmlSerializer(typeof(EventSimpleNotification), new XmlRootAttribute("EventSimpleNotification") { Namespace = ns })).ToArray();

        void Post(int code, int parm1, int parm2, string s1, string s2)
        {
            if (m_eventTargets.Count == 0) return;
            var n = new EventSimpleNotification { Event = code, EventTime = UnixNow, InstrumentID = Serial, Parm1 = parm1, Parm2 = parm2, sParm1 = s1, sParm2 = s2 };
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"" + Program.SoapNS + "\"><s:Body>");
            // The contract's element is namespace-qualified; Mono's WCF (which hosts the driver's event endpoint)
            // reads an unqualified one. Both go in the body: each runtime takes its own and skips the other.
            foreach (var ser in s_eventSer)
            {
                var one = new StringBuilder();
                using (var w = XmlWriter.Create(one, new XmlWriterSettings { OmitXmlDeclaration = true })) ser.Serialize(w, n);
                sb.Append(one);
            }
            sb.Append("</s:Body></s:Envelope>");
            foreach (var url in m_eventTargets) m_eventQueue.Add(new KeyValuePair<string, string>(url, sb.ToString()));
        }

        void PostEvents()
        {
            foreach (var item in m_eventQueue.GetConsumingEnumerable())
            {
                try
                {
                    var req = (HttpWebRequest)WebRequest.Create(item.Key);
                    // one connection per event: Mono's HttpListener (under the driver's WCF event host) closes idle
                    // kept-alive connections on a timer, and a post that meets that close can end the driver's process
                    req.Method = "POST"; req.Proxy = null; req.Timeout = 5000; req.KeepAlive = false;
                    req.ContentType = "text/xml; charset=utf-8";
                    req.Headers["SOAPAction"] = "\"urn:#OnEvent\"";
                    byte[] b = Encoding.UTF8.GetBytes(item.Value);
                    using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
                    using (var resp = (HttpWebResponse)req.GetResponse()) Program.Log("OnEvent -> {0}: {1}", item.Key, (int)resp.StatusCode);
                }
                catch (Exception x)
                {
                    Program.Log("OnEvent -> {0}: not delivered ({1})", item.Key, x.Message);
                    // A host that is gone (connection refused) is dropped; the driver subscribes again when it reconnects.
                    var wx = x as WebException;
                    if (wx != null && wx.Status == WebExceptionStatus.ConnectFailure) lock (L) m_eventTargets.Remove(item.Key);
                }
            }
        }

        public void Shutdown()
        {
            lock (L) { foreach (var c in m_streams) c.Close(); m_streams.Clear(); }
            m_eventQueue.CompleteAdding();
        }
    }
}

// Pre/post sequence phases and resources; ALS pretreat/overlap, sample containers, barcode
// reading, injection info; recoverable errors; consumables upload through 010; analytical results (connected,
// behind the key step through DriverHarness); RCProcessIF defaults, validation, formatting and sequence
// validation (offline: RCProcessIF needs no connection).
using System;
using System.IO;
using System.Linq;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Xunit;

namespace Driver.Tests
{
    /// <summary>
    /// Tests against a connected DriverHarness for the sequence phases, resources, sampler
    /// pretreat, barcodes, injection info, results and idle sampler faults, plus RCProcessIF checks
    /// that are built from an in-memory configuration and need no connection.
    /// </summary>
    public class SequenceAndProcessTests
    {
        /// <summary>
        /// Minimal injector for PresetInjectionInfo: only the type ID is given, and NextInjection
        /// is always null, so no overlapped injection is described.
        /// </summary>
        sealed class Injector : IRCInjectorType
        {
            public Injector(string id) { InjectorTypeID = id; }
            public string InjectorTypeID { get; private set; }
            public IRCInjectionType Injection { get; set; }
            public IRCInjectionType NextInjection { get { return null; } }
        }

        sealed class Injection : IRCInjectionInfo
        {
            /// <summary>
            /// One injector per ID, in argument order; a null ID gives an injector whose
            /// InjectorTypeID is null, as the 8890 test passes between two real IDs.
            /// </summary>
            public Injection(params string[] ids) { Injectors = ids.Select(i => (IRCInjectorType)new Injector(i)).ToArray(); }
            public IRCInjectorType[] Injectors { get; private set; }
        }

        /// <summary>
        /// Reads the status from the proxy rather than from the controller, so assertions see what
        /// the device itself reports.
        /// </summary>
        static Status InstrumentStatus(DriverHarness h) { return h.Proxy.GetStatus(null); }

        /// <summary>The lines a trace source writes.</summary>
        sealed class Lines : System.Diagnostics.TraceListener
        {
            /// <summary>
            /// Written from whichever thread traces and read from the test thread, so WriteLine and
            /// Has both lock it.
            /// </summary>
            readonly System.Collections.Generic.List<string> m_lines = new System.Collections.Generic.List<string>();
            /// <summary>
            /// Partial writes are dropped; only messages passed to WriteLine can be found by Has.
            /// </summary>
            public override void Write(string message) { }
            public override void WriteLine(string message) { lock (m_lines) m_lines.Add(message); }
            public bool Has(string text) { lock (m_lines) return m_lines.Any(l => l.Contains(text)); }
        }

        /// <summary>Ownership comes a moment after InjIdle (the state machine requests it): hardware items need Online.</summary>
        static void WaitOnline(DriverHarness h)
        {
            // Only the latest reported state counts, so an Online followed by any other state
            // still fails; the message lists every state seen.
            Assert.True(DriverHarness.WaitFor(() => { lock (h.ConnectionStates) return h.ConnectionStates.LastOrDefault() == EDeviceConnectionStates.Online; }), "not Online: " + string.Join(",", h.ConnectionStates));
        }

        [Fact]
        public void PreAndPostSequencePhasesHoldSleepAndResourcesAnswer()
        {
            using (var h = new DriverHarness())
            {
                var c = h.Controller;
                // Called while the driver is idle, so the pre-sequence state warning must not be
                // logged.
                c.InitializeDeviceForPreSequencePhase();
                Assert.False(h.Logged(i18N.PreSequenceStateError));     // idle: no warning
                Assert.True(c.IsDeviceInitializedForPreSequencePhase());
                Assert.False(c.IsPreSequencePhaseComplete());
                // Performing the phase both completes it and sets the instrument's sleep hold,
                // read back through the proxy.
                c.PerformPreSequencePhase();
                Assert.True(c.IsPreSequencePhaseComplete());
                Assert.True(InstrumentStatus(h).InstrumentMode.SleepHold);   // the sequence holds the GC awake

                // resources: an EMF counter is read from the instrument; sample-prep reservations are refused
                IRCResources res;
                c.GetResourceInterface("", out res);
                IRCKeyValue value;
                // An existing counter answers eOK; an unknown one answers eUnavailable instead of
                // throwing.
                Assert.Equal(EResourceResult.eOK, res.GetResourceProperty("EMF.1.1", out value).ResourceResult);
                Assert.Equal(EResourceResult.eUnavailable, res.GetResourceProperty("EMF.42.42", out value).ResourceResult);
                IRCSequenceErrors failures;
                // Assert.Throws matches the exact type, so Reserve must throw Exception itself,
                // not a subclass.
                Assert.Throws<Exception>(() => c.Reserve(false, "<r/>", out failures));

                c.InitializeDeviceForPostSequencePhase();
                Assert.True(c.IsDeviceInitializedForPostSequencePhase());
                // The post-sequence phase releases the sleep hold that the pre-sequence phase set.
                c.PerformPostSequencePhase();
                Assert.True(c.IsPostSequencePhaseComplete());
                Assert.False(InstrumentStatus(h).InstrumentMode.SleepHold);
            }
        }

        /// <summary>
        /// Database work on a thread of its own: under Mono an earlier test can leave the xunit thread with a
        /// completed ambient transaction scope, which SQLite's Open then refuses.
        /// </summary>
        static T OnFreshThread<T>(Func<T> f)
        {
            T r = default(T);
            Exception error = null;
            // Any exception is captured in the closure and rethrown on the test thread, so a
            // database failure fails the test instead of ending the worker thread.
            var t = new System.Threading.Thread(() => { try { r = f(); } catch (Exception x) { error = x; } });
            t.Start();
            // A hung database call fails the test after 10 s rather than blocking the run.
            Assert.True(t.Join(10000));
            if (error != null) throw error;
            return r;
        }

        [Fact]
        public void ConsumableLabelIsLookedUpIn010AndSentToTheInstrument()
        {
            // A new directory per run, named from a GUID, so the database starts without syringes
            // from earlier runs.
            string db = Path.Combine(Path.GetTempPath(), "jz" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(db);
            DBAccess.DBPath = db;
            DBAccess.Disconnect();                              // an earlier test may hold another database
            try
            {
                // Adding runs on a fresh thread for the same reason as the query below; the test
                // expects 1 for the single syringe added.
                Assert.Equal(1, OnFreshThread(() => DBAccess.AddSyringes(new System.Collections.Generic.List<SyringeDef> { new SyringeDef { PartNumber = "SYR-10UL", Manufacturer = "Maker", Description = "10 uL syringe", Volume = "10", Needle = "23-26s/42/cone" } })));
                using (var h = new DriverHarness())
                {
                    // a scanned label "<type><position>|<part>|<lot>", as the GC's barcode item takes it
                    WaitOnline(h);
                    // Setting the barcode item is what triggers the part lookup in the database
                    // and the send to the instrument.
                    h.Controller.SetHardwareItem("GC.barcode", "Syringe1|SYR-10UL|LOT7");
                    SyringeBarcodeData sent = null;
                    // The lookup and send happen asynchronously, so the instrument is polled for
                    // up to 8 s until its position 1 holds syringe info.
                    Assert.True(DriverHarness.WaitFor(() =>
                    {
                        sent = h.Proxy.GetSyringeInfo(new SyringeInfoRequest { Position = 1 });
                        return sent != null && sent.SyringeInfo != null;
                    }, 8000), h.DeviceLog);
                    Assert.Equal("SYR-10UL", sent.SyringeInfo.PartNumber);
                    Assert.Equal("LOT7", sent.SyringeInfo.LotNumber);
                    Assert.Equal("10 uL syringe", sent.SyringeInfo.Description);
                    // the database now records the syringe at location 2 (1-based) of this GC
                    var rows = OnFreshThread(() => new DevExpress.Xpo.XPQuery<GCSyringe>(DBAccess.session).Where(r => r.GCSerialNumber == "SIM0001" && r.Location == 2).Select(r => r.LotNumber).ToList());
                    Assert.Single(rows);
                    Assert.Equal("LOT7", rows[0]);
                    // A positive database ID shows the syringe was stored before its info was
                    // sent.
                    Assert.True(sent.SyringeInfo.UserDatabaseID > 0);

                    // a label event from the instrument without an item type is only traced, on the pool thread that takes it
                    var trace = new Lines();
                    // The level is raised to Error, so the expected message must be traced at
                    // Error or above to reach the listener; both level and listener are restored
                    // in finally.
                    GCController.tracer.Listeners.Add(trace);
                    var level = GCController.tracer.Switch.Level;
                    GCController.tracer.Switch.Level = System.Diagnostics.SourceLevels.Error;
                    try
                    {
                        var status = InstrumentStatus(h);
                        // A barcode event whose ItemType is empty, so the driver has no item type
                        // to act on.
                        status.Events = new[] { new EventUnion { TimeStamp = 7, Event = EventNotificationEnum.BarCode, ItemElementName = ItemChoiceType1.BarCodeNotification,
                                                                 Item = new EventUnionBarCodeNotification { ItemType = "", ModelNumber = "SYR-10UL" } } };
                        // Hands the altered status straight to the private handler, so no real
                        // label event from the device is needed.
                        h.Call("HandleStatusEvents", status);
                        // Waited for because the event is handled on a pool thread, not inside
                        // this call.
                        Assert.True(DriverHarness.WaitFor(() => trace.Has("A barcode related argument is null")));
                    }
                    finally { GCController.tracer.Switch.Level = level; GCController.tracer.Listeners.Remove(trace); }
                }
            }
            finally { DBAccess.DBPath = string.Empty; DBAccess.Disconnect(); try { Directory.Delete(db, true); } catch { } }
        }

        // Injection info: on a 7890B it is only recorded; on an 8890 the headspace injectors become the
        // run's injection source. The driver connects to 7890-series models only, so the 8890 is the
        // model saved as the connect sequence saves the instrument's (GCController.ConnectionLifecycle.cs).
        [Fact]
        public void PresetInjectionInfoSendsTheHeadspaceSourceOn8890()
        {
            using (var h = new DriverHarness())
            {
                // Three injectors: a headspace front, one without an ID, and the GC back.
                var inj = new Injection("Headspace_Front", null, "GC_Back");
                Assert.False(h.Controller.IsPresetInjectionInfoComplete());
                h.Controller.PresetInjectionInfo(inj);
                Assert.True(h.Controller.IsPresetInjectionInfoComplete());
                // A timeout of 0 checks only what the device has seen so far: on the 7890B nothing
                // is sent.
                Assert.False(h.DeviceSaw("SetInjectionSource", 0), h.DeviceLog);
                try
                {
                    // Restored to 7890B in finally so tests that follow still see the saved 7890B
                    // model.
                    Agilent.Analytical.GC7890.Utility.SetSavedModelNumber("8890");
                    h.Controller.PresetInjectionInfo(inj);
                    Assert.True(h.DeviceSaw("SetInjectionSource F_HEADSPACE_SOURCE"), h.DeviceLog);
                }
                finally { Agilent.Analytical.GC7890.Utility.SetSavedModelNumber("7890B"); }
            }
        }

        [Fact]
        public void AlsPretreatRoundTripsAndSampleContainerFollowsTheTray()
        {
            using (var h = new DriverHarness(true, "--als"))
            {
                var c = h.Controller;
                string none;
                c.UploadPretreatSettings(out none);
                // Before any download there is no pretreat program, so the upload gives null
                // rather than an empty string.
                Assert.Null(none);
                const string program = "<SamplerCommands><Command Channel=\"Front\">WASH A 2</Command></SamplerCommands>";
                c.DownloadPretreatSettings(program);
                string back;
                c.UploadPretreatSettings(out back);
                Assert.NotNull(back);
                // The round trip is checked by the command text it contains, not by exact XML.
                Assert.Contains("WASH A 2", back);
                Assert.False(string.IsNullOrEmpty(c.UploadSampleContainerDevice()));
            }
        }

        [Fact]
        public void BarcodeReadingReturnsTheVialLabel()
        {
            using (var h = new DriverHarness(true, "--als"))
            {
                var c = h.Controller;
                string id;
                // Vial 151 is refused before any device call, so the device never sees a barcode
                // request.
                c.ReadSampleIdentifierAt("151", out id);        // beyond the 150-vial tray: not read
                Assert.Equal("?", id);
                Assert.False(h.DeviceSaw("BarcodeVial", 0));
                c.ReadSampleIdentifierAt("5", out id);
                Assert.Equal("VIAL005", id);
                // The reader still holds the label of the last vial read, vial 5.
                c.ReadSampleIdentifier(out id);                  // the reader's current label
                Assert.Equal("VIAL005", id);
                ESampleIdentifierCompareStates state;
                c.GetRuntimeSampleIdentifier("GC_Front", out id, out state);   // no sequence barcode group
                Assert.Equal(string.Empty, id);
                Assert.Equal(ESampleIdentifierCompareStates.IC_READ_NONE, state);
            }
        }

        /// <summary>
        /// An ordinary run: no preview, shutdown or baseline check.
        /// </summary>
        sealed class RunFlags : IRCInitializeDeviceFlags
        {
            public bool Preview { get { return false; } }
            public bool Shutdown { get { return false; } }
            public bool BaselineCheck { get { return false; } }
        }

        sealed class Download : IRCDownloadInfo
        {
            public bool DownloadOnly { get; set; }
            public string InjectionLocation { get; set; }
        }

        // Analytical results: none before a run; a real (3 s) run's end through the driver's own
        // status path leaves one report per result channel, given once.
        [Fact]
        public void AnalyticalResultsAreReportedOncePerRunEnd()
        {
            using (var h = new DriverHarness())
            {
                var c = h.Controller;
                IRCAnalyticalResultData[] data;
                IRCAnalyticalResultDataInfo info;
                // Channel 1 before any run: no data.
                c.GetAnalyticalResultData(1, out data, out info);
                Assert.Empty(data);

                string xml;
                c.UploadSettings(out xml);
                var m = Agilent.Analytical.GC7890.Utility.GetFromXml<GCContextualMethod>(xml);
                // The hold time is in minutes: 0.05 min × 60 = 3 s.
                m.method.GC.Oven.Setpoints.Temperature.InitialHoldTime = 0.05;      // a 3 s run
                // With no ramp and no post-run hold, the run ends after the initial hold.
                m.method.GC.Oven.Setpoints.Temperature.Ramp = null;
                m.method.GC.PostRunHoldTime = 0;
                c.InitializeDeviceForRun(new RunFlags());
                c.DownloadSettings(Agilent.Analytical.GC7890.Utility.PutToXml(m), new Download { DownloadOnly = false, InjectionLocation = "1" });
                // Results are ignored; these calls follow the order a host makes them before
                // StartRun.
                c.IsDeviceReadyForInjection();
                c.SystemIsReadyForRun();
                c.StartRun();
                Assert.True(h.DeviceSaw("Start", 5000), h.DeviceLog);
                // the driver's status path sees the GC leave PreRun (GCController.StatusPolling.cs: HandleGCEndRun)
                Assert.True(DriverHarness.WaitFor(() => c.IsDeviceRunComplete(), 12000), "run not complete; state " + h.State + Environment.NewLine + h.DeviceLog);

                c.GetAnalyticalResultData(1, out data, out info);
                Assert.Single(data);
                // Data is handed out once per channel; a second request for channel 1 is empty.
                c.GetAnalyticalResultData(1, out data, out info);
                Assert.Empty(data);                              // reported once
                // Channel 2 has its own report, not consumed by reading channel 1.
                c.GetAnalyticalResultData(2, out data, out info);
                Assert.Single(data);
                // A channel number with no report gives empty data rather than an error.
                c.GetAnalyticalResultData(7, out data, out info);
                Assert.Empty(data);
            }
        }

        [Fact]
        public void SamplerFaultWhileIdleAbortsTheSequenceWhateverTheRecoverableBehavior()
        {
            using (var h = new DriverHarness(true, "--als"))
            {
                // AbortRun is set as the host's reaction, yet the idle fault below still aborts
                // the sequence.
                h.Controller.SetRecoverableErrorsBehavior(new IRCRecoverableErrorBehavior[] { new Behavior { ID = "ALS_ERROR", Reaction = ConfigurableErrorReaction.AbortRun } });
                // The harness's private device process; its stdin takes hardware happenings.
                var device = (System.Diagnostics.Process)typeof(DriverHarness).GetField("m_device", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(h);
                device.StandardInput.WriteLine("als-fault 12");   // the sampler reports a fault (no SOAP call makes one)
                // Logs are appended from other threads, so each read is locked.
                Func<ExtendedLogEventArg> abort = () => { lock (h.Logs) return h.Logs.FirstOrDefault(l => l.Reaction == ExtendedLogEventArg.Action.AbortSequence); };
                Assert.True(DriverHarness.WaitFor(() => abort() != null, 6000), h.DeviceLog);
                // The abort message carries the localized text for fault code 12.
                Assert.Contains(AlsErrors.LocalizedErrorNumber(12), abort().Message);
            }
        }

        sealed class Behavior : IRCRecoverableErrorBehavior
        {
            public string ID { get; set; }
            public ConfigurableErrorReaction Reaction { get; set; }
        }

        // ------------------------------------------------------------------ RCProcessIF, offline
        static GCContextualMethod OfflineConfig()
        {
            var m = new GCContextualMethod();
            // A front injector with a 16-sample turret and a 10 µL syringe, an empty back injector
            // and a tray with nothing set.
            m.configuration.GCConfiguration = new GC_Configuration
            {
                Fixed = new GC_ConfigurationFixed
                {
                    ALS = new GC_ConfigurationFixedALS
                    {
                        FrontInjector = new ALSInjectorInfo { Present = true, Model = "G4513A", SyringeVolume = 10, TurretMaxSamples = 16, CompatibleWithTray = false },
                        BackInjector = new ALSInjectorInfo(),
                        Tray = new GC_ConfigurationFixedALSTray(),
                    }
                },
                Variable = new VariableConfiguration { ALS = new VariableConfigurationALS { FrontInjector = new ALSInjectorVariableInfo { SyringeVolume = 10, SyringeVolumeSpecified = true } } },
            };
            return m;
        }

        [Fact]
        public void ProcessIFDefaultsValidationFormattingAndSequenceValidationWorkOffline()
        {
            var p = new RCProcessIF();
            p.SetConfigSettings(Agilent.Analytical.GC7890.Utility.PutToXml(OfflineConfig()));

            string vial, next, err;
            p.GetDefaultVial("GC_Front", out vial);
            // Turret vials run from 101 to 116.
            Assert.Equal("101", vial);                           // no tray: the front turret's first vial
            // Stepping 115 by 3: 116, then wrap to 101, then 102.
            Assert.True(p.IncrementVial("GC_Front", "115", 3, out next));
            Assert.Equal("102", next);                           // wraps inside the 16-vial turret
            // Vial 5 is not a turret vial, so it cannot be stepped.
            Assert.False(p.IncrementVial("GC_Front", "5", 1, out next));
            Assert.True(p.ValidateVial("GC_Front", "116", out err), err);
            // 117 is one beyond the last turret vial, and the error text must explain the refusal.
            Assert.False(p.ValidateVial("GC_Front", "117", out err));
            Assert.False(string.IsNullOrEmpty(err));
            Assert.True(p.ValidateInjectionVolume("GC_Front", 5.0, "101", out err), err);
            // 7.5 µL is refused with the same syringe and vial that take 5.0.
            Assert.False(p.ValidateInjectionVolume("GC_Front", 7.5, "101", out err));

            string xml;
            p.GetDefaultMethodSettings(out xml);
            Assert.Contains("GCContextualMethod", xml);
            Assert.False(string.IsNullOrEmpty(p.FormatMethodSettings()));
            // Default settings do not support overlap.
            Assert.False(p.CurrentSettingsSupportOverlap());

            // sample prep is licence-locked: the sequence is accepted as it stands
            p.StartSequenceValidation();
            IRCSequenceErrors errors;
            Assert.Equal(ESequenceValidationResult.InputsAreValid, p.ValidateSequence(out errors));
            p.EndSequenceValidation();
        }
    }
}

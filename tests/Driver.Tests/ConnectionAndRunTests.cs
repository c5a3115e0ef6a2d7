// Jobs: licence refusal at connect, connect/disconnect, method download/upload, run and its handshake,
// abort and extend, a run started at the instrument, each run's own signal data through the data channel, device status
// and the status screen (and its not-ready report), and a download while not connected.
using System;
using System.Linq;
using System.Threading;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.Types;
using Xunit;

namespace Driver.Tests
{
    sealed class DownloadInfo : IRCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    sealed class InitFlags : IRCInitializeDeviceFlags
    {
        public bool Preview { get { return false; } }
        public bool Shutdown { get { return false; } }
        public bool BaselineCheck { get { return false; } }
    }

    public class ConnectionAndRunTests
    {
        /// <summary>The connected controller's full method, as the host reads it.</summary>
        internal static string UploadedMethod(DriverHarness h)
        {
            string xml;
            h.Controller.UploadSettings(out xml);
            Assert.False(string.IsNullOrEmpty(xml));
            return xml;
        }

        // As the host sees it: SetConnectionInfo + InitializeDevice. The licensing library is absent,
        // so SetupLicenseKey gets the instrument's connection context but no key, and the driver
        // goes no further than that (no identification, no subscriptions) and reports it cannot connect.
        [Fact]
        public void InitializeDeviceRefusesToConnectWithoutALicenceKey()
        {
            using (var h = new DriverHarness(connect: false))
            {
                var x = Record.Exception(() => h.Controller.InitializeDevice());
                Assert.IsType<RCFatalException>(x);
                Assert.True(h.DeviceSaw("GetConnectionContext"), x + h.DeviceLog);
                Thread.Sleep(500);
                Assert.False(h.DeviceSaw("GetID", 0), h.DeviceLog);
                Assert.False(h.DeviceSaw("SubscribeToData", 0), h.DeviceLog);
                Assert.DoesNotContain(EDeviceConnectionStates.Online, h.ConnectionStates);
                Assert.DoesNotContain(EDeviceConnectionStates.Monitor, h.ConnectionStates);
                Assert.True(h.Logged(x.Message), "the refusal is reported to the host's log");
            }
        }

        // Behind the key step: identification, model check, configuration read, event and data
        // subscriptions; the Connect trigger takes the state machine to InjIdle; TerminateDevice disconnects.
        [Fact]
        public void ConnectIdentifiesReadsConfigurationAndSubscribes_TerminateDisconnects()
        {
            var h = new DriverHarness();
            try
            {
                var id = h.Field<InstrumentID>("m_idInstrument");
                Assert.Equal("Agilent 7890B", id.ModelID);
                Assert.Equal("SIM0001", id.SN);
                Assert.Equal("B.02.02", h.Field<GC_Configuration>("m_configLive").Fixed.FWRevision.GCApplication);
                Assert.True(h.DeviceSaw("GetEffectiveConfiguration"), h.DeviceLog);
                Assert.True(h.DeviceSaw("SubscribeToData"), h.DeviceLog);
                Assert.True(h.Field<bool>("m_subscribeIsOk"));
                Assert.True(DriverHarness.WaitFor(() => { lock (h.ConnectionStates) return h.ConnectionStates.Contains(EDeviceConnectionStates.Monitor); }), "no Monitor state");
            }
            finally { h.Dispose(); }
            Assert.Equal(EDeviceConnectionStates.Offline, h.ConnectionStates.Last());
            Assert.Null(h.Field("m_gc"));
        }

        // A model the driver does not support is refused by its model check.
        [Fact]
        public void ModelCheckRefusesAnUnsupportedModel()
        {
            using (var h = new DriverHarness(false, "--model", "5890"))
            {
                h.PassKeyStep();
                Assert.True((bool)h.Call("GetInstrumentIdentification"));
                var id = h.Field<InstrumentID>("m_idInstrument");
                Assert.Equal("5890", id.ModelID);
                Utility.SetSavedModelNumber(id.ModelID);
                Assert.False(h.Controller.CanIConnectTo(id.ModelID));
            }
        }

        // DownloadSettings sends the method to the instrument; UploadSettings reads back what it holds.
        // A method without the sampler's user configuration, without aux zones or (where inconsistent methods
        // are allowed) without a configuration section is still taken.
        [Fact]
        public void DownloadedMethodComesBackOnUpload()
        {
            using (var h = new DriverHarness())
            {
                ConfigurationAndItemsTests.WaitOnline(h);
                var m = Utility.GetFromXml<GCContextualMethod>(UploadedMethod(h));
                m.method.GC.Oven.Setpoints.Temperature.InitialValue = 77;
                h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = true, InjectionLocation = "1" });
                Assert.True(h.DeviceSaw("SetMethod"), h.DeviceLog);
                var up = Utility.GetFromXml<GCContextualMethod>(UploadedMethod(h));
                Assert.Equal(77, up.method.GC.Oven.Setpoints.Temperature.InitialValue);

                // the tray's barcode-reader heating with no sampler in the user configuration, then also no aux zone
                m.method.Sampler = m.method.Sampler ?? new ALSControl();
                m.method.Sampler.Tray = new ALSTrayControl { BCRHeating = new ALSTrayControlBCRHeating { Enable = true, Setpt = 40 } };
                m.configuration.GCConfiguration.Variable.ALS = null;
                h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = true, InjectionLocation = "1" });
                Assert.Equal("40", h.Field<string>("m_EzspLastHeaterSetpoint"));
                m.method.GC.AuxThermalZone = null;
                h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = true, InjectionLocation = "1" });
                Assert.Equal("OFF", h.Field<string>("m_EzspLastHeatedTraySetpoint"));

                // where inconsistent methods are allowed, one without a configuration section keeps the instrument's
                OverlapAndRecoveryTests.AppSetting("AllowInconsistentMethodDownload", "true");
                try
                {
                    m.configuration.GCConfiguration = null;
                    m.method.GC.Oven.Setpoints.Temperature.InitialValue = 66;
                    h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = true, InjectionLocation = "1" });
                    Assert.NotNull(h.Field<GCContextualMethod>("m_method").configuration.GCConfiguration.Variable);   // the user configuration the driver keeps
                    up = Utility.GetFromXml<GCContextualMethod>(UploadedMethod(h));
                    Assert.Equal(66, up.method.GC.Oven.Setpoints.Temperature.InitialValue);
                }
                finally { OverlapAndRecoveryTests.AppSetting("AllowInconsistentMethodDownload", null); }
            }
        }

        /// <summary>The host's run of <paramref name="method"/>: InitializeDeviceForRun, DownloadSettings to the GC's own
        /// injector (the location the driver offers), ready for injection, StartRun, Running.</summary>
        internal static void StartRun(DriverHarness h, string method, int runningMs = 5000)
        {
            h.Controller.InitializeDeviceForRun(new InitFlags());
            h.Controller.DownloadSettings(method, new DownloadInfo { DownloadOnly = false, InjectionLocation = "GC_INJECTOR" });
            Assert.True(DriverHarness.WaitFor(() => h.Controller.IsDeviceReadyForInjection() == EDeviceReadyForInjection.Ready), "not ready; state " + h.State + Environment.NewLine + h.DeviceLog);
            h.Controller.SystemIsReadyForRun();
            h.Controller.StartRun();
            Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Running, runningMs), "state " + h.State + Environment.NewLine + h.DeviceLog);
        }

        /// <summary>The host's run with the oven held <paramref name="holdMin"/> minutes.</summary>
        static void StartRun(DriverHarness h, double holdMin)
        {
            var m = Utility.GetFromXml<GCContextualMethod>(UploadedMethod(h));
            m.method.GC.Oven.Setpoints.Temperature.InitialHoldTime = holdMin;
            m.method.GC.Oven.Setpoints.Temperature.Ramp = null;
            m.method.GC.PostRunHoldTime = 0;
            StartRun(h, Utility.PutToXml(m));
        }

        /// <summary>The run's chromatogram (trace 1) as the host collects it, up to the driver's end of data; then AcquisitionIsComplete.</summary>
        static double[] Chromatogram(DriverHarness h)
        {
            var points = new System.Collections.Generic.List<double>();
            Assert.True(DriverHarness.WaitFor(() =>
            {
                double[] t, d; IRCChromTraceDataInfo info;
                h.Controller.GetChromTraceData(1, out t, out d, out info);
                if (d != null) points.AddRange(d);
                return info.EndOfData;
            }, 20000), "no end of data after " + points.Count + " points; " + h.DeviceLog);
            Assert.True(DriverHarness.WaitFor(() => h.Controller.IsDeviceRunComplete()), "run not complete; state " + h.State);
            h.Controller.AcquisitionIsComplete();
            return points.ToArray();
        }

        // Two runs with different oven programs (3 s and 6 s) each return their own chromatogram: the stand-in puts its
        // peaks at fixed fractions of a run, so each run's largest peak lies at the same fraction of its own points; the
        // run log the driver reads at a run's end holds that run's entries only (their value: the run's number).
        // The end of the first run's acquisition releases the sleep hold. A third run is extended (ExtendRun), aborted
        // (AbortRun), and IsDeviceRunComplete says so.
        [Fact]
        public void RunsReturnTheirOwnDataExtendAndAbort()
        {
            using (var h = new DriverHarness())
            {
                Assert.Equal(EDeviceReadyForInjection.NotReady, h.Controller.IsDeviceReadyForInjection());   // not prepared yet
                Func<double[], double> peakAt = d => Array.IndexOf(d, d.Max()) / (double)d.Length;
                StartRun(h, 0.05);
                var first = Chromatogram(h);
                Assert.False(h.Proxy.GetStatus(null).InstrumentMode.SleepHold, "the sleep hold outlasts a run that ended on its own");
                int logged;
                lock (h.Logs) logged = h.Logs.Count;
                StartRun(h, 0.1);
                var second = Chromatogram(h);
                Func<string[]> runLog = () => { lock (h.Logs) return h.Logs.Skip(logged).Select(l => l.MessageEN ?? "").Where(l => l.EndsWith(" min|")).ToArray(); };
                Assert.True(DriverHarness.WaitFor(() => runLog().Length > 0), "no run log");
                Assert.All(runLog(), l => Assert.Contains("[2]#", l));
                Assert.True(first.Length > 20 && second.Length > first.Length, first.Length + " / " + second.Length + " points");
                Assert.InRange(peakAt(second) - peakAt(first), -0.02, 0.02);

                StartRun(h, 1.0);
                Assert.False(h.Controller.IsDeviceRunComplete());
                h.Controller.ExtendRun(1.0);
                Assert.True(DriverHarness.WaitFor(() => h.DeviceSaw("SetMethod", 0) || h.DeviceSaw("GenericOp", 0)), h.DeviceLog);
                h.Controller.AbortRun();
                Assert.True(h.DeviceSaw("Stop", 5000), h.DeviceLog);
                Assert.True(DriverHarness.WaitFor(() => h.Controller.IsDeviceRunComplete()), "run not complete after abort; state " + h.State);
            }
        }

        // A run started at the instrument, not by the driver, is followed: the driver reaches Running. Before it, a trace
        // with no channel has no start offset (0), as its data is empty.
        [Fact]
        public void RunStartedAtTheInstrumentIsFollowed()
        {
            using (var h = new DriverHarness())
            {
                double offset;
                h.Controller.GetChromTraceDataStartOffset(4, out offset);
                Assert.Equal(0.0, offset);
                h.Proxy.Start(new StartRequest());
                Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Running, 8000), "state " + h.State + Environment.NewLine + h.DeviceLog);
                h.Controller.AbortRun();
            }
        }

        // Monitor signals flow through the data channel while connected, outside any run.
        [Fact]
        public void MonitorSignalDataComesBackThroughTheDataChannel()
        {
            using (var h = new DriverHarness())
            {
                int points = 0;
                Assert.True(DriverHarness.WaitFor(() =>
                {
                    double[] t, d; IRCMonitorTraceDataInfo info;
                    h.Controller.GetMonitorTraceData(1, out info, out t, out d);
                    points += d == null ? 0 : d.Length;
                    return points > 5;
                }, 8000), "no monitor points; " + h.DeviceLog);
            }
        }

        // GetDeviceStatus wraps the instrument's status, the connection and the driver's run state in StatusEx; the
        // status screen shows it.
        [Fact]
        public void DeviceStatusIsStatusExOfTheInstrument()
        {
            using (var h = new DriverHarness())
            {
                // entering InjIdle takes the instrument's ownership (keyboard lock): the driver goes Online
                Assert.True(DriverHarness.WaitFor(() => h.Field("m_eConnectionState").Equals(EDeviceConnectionStates.Online)));
                string xml;
                h.Controller.GetDeviceStatus(out xml);
                var st = Utility.GetFromXml<Agilent.Analytical.Als.SamplingDiagram.EzspStatusExWrapper>(xml).GcStatusEx;
                Assert.Equal(ConnectionState.Connected, st.connectionState);
                Assert.Equal(RunStateEnum.Idle, st.status.RunState);
                Assert.Equal((int)GCController.RunState.InjIdle, st.status.FailureCode);
                Assert.False(st.errorInfo.DriverIsPaused);
                Assert.Equal("Agilent 7890B", st.Config.configuration.ConnectionSettings.ModelName);

                // the status screen opened while connected, with the oven, front inlet and front detector chosen (its
                // settings), shows their actuals (the stand-in's default method: oven 50, inlet 250, FID 300 °C)
                using (var ui = new RCStatusUI())
                {
                    ui.SetConfigSettings(Utility.PutToXml(h.Field<GCContextualMethod>("m_method")));
                    const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    var items = (StatusDisplayItems)typeof(RCStatusUI).GetField("m_StatusDisplayItems", own).GetValue(ui);
                    foreach (var id in new[] { StatusId.Oven, StatusId.FrontInlet, StatusId.FrontDetector }) items.StatusConfigItems.Add(new StatusConfigItem(id, true));
                    ui.SetDeviceStatus(xml);
                    string text = string.Join("|", new[] { "rtbStatusInfo1", "rtbStatusInfo2" }.Select(n => ((System.Windows.Forms.Control)typeof(RCStatusUI).GetField(n, own).GetValue(ui)).Text));
                    foreach (var line in new[] { "Agilent 7890B", "Oven Temperature:  50.0", "Temperature:  250.0", "Temperature:  300.0" }) Assert.Contains(line, text);
                }
            }
        }

        // The not-ready report (status screen, host's basic state) of a GC without a sampler and with two detectors names
        // the detector that is not ready.
        [Fact]
        public void NotReadyReportOfAGCWithoutSamplerAndWithTwoDetectors()
        {
            using (var h = new DriverHarness())
            {
                var status = h.Proxy.GetStatus(null);
                var config = h.Field<GCContextualMethod>("m_method");
                status.ALS = null;
                status.Readiness = Readiness.NotReady;
                status.Detector = status.Detector.Take(2).ToArray();
                status.Detector[0].Thermal.State = ThermalZoneState.Rising;
                config.configuration.GCConfiguration.Fixed.Detector = config.configuration.GCConfiguration.Fixed.Detector.Take(2).ToArray();
                var report = (string)typeof(RCStatusUI).GetMethod("ReportNotReadyStatus", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(null, new object[] { status, config, "", null });
                Assert.Contains(u18N.FRONT_DETECTOR + ":  " + u18N.TEMPERATURE + " " + u18N.NOT_READY, report);
            }
        }

        // The harmless mistake: a download while the driver has a proxy but is not connected is refused
        // with the driver's own message; the action depends on whether a run was to follow.
        [Fact]
        public void DownloadWhileNotConnectedIsRefused()
        {
            using (var h = new DriverHarness(connect: false))
            {
                Assert.Throws<InvalidOperationException>(() => h.Controller.DownloadSettings("<x/>", new DownloadInfo { DownloadOnly = true }));
                h.PassKeyStep();
                var only = Assert.Throws<RCControlException>(() => h.Controller.DownloadSettings("<x/>", new DownloadInfo { DownloadOnly = true }));
                Assert.Equal(RCControlException.RCActions.LogAndAbortSequence, (RCControlException.RCActions)only.HResult);
                var run = Assert.Throws<RCControlException>(() => h.Controller.DownloadSettings("<x/>", new DownloadInfo { DownloadOnly = false }));
                Assert.Equal(RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes, (RCControlException.RCActions)run.HResult);
                Assert.False(h.DeviceSaw("SetMethod", 500), h.DeviceLog);
            }
        }
    }
}

// Auto-configure, configure (config settings, keyboard lock, sleep/wake schedule), immediate
// sleep/wake and extend run from the generic items, maintenance screen EMF counters and the EMF report,
// H2 sensor info/calibration and NPD adjust, column calibration refused before the configuration is known,
// column compensation run, hardware items (and an unknown item path),
// RCGenericIF's items online/offline, RCConfigIF options and trace info.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
using Agilent.Analytical.Als.SamplingDiagram;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.Types;
using Xunit;

namespace Driver.Tests
{
    sealed class BoolAnswer : IRCDriverRequestBoolean
    {
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    public class ConfigurationAndItemsTests
    {
        // ------------------------------------------------------------------ the host's part
        /// <summary>RCGenericIF as the host sets it up: config settings, the online answer, and its
        /// DirectControl/RequestResponse events handed to the controller (responses handed back).</summary>
        static RCGenericIF GenericIF(string configXml, bool online, GCController controller = null)
        {
            var g = new RCGenericIF();
            g.SetInterfaceAccessProvider(null);
            if (online)
                g.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => { list = new IRCDriverRequest[] { new BoolAnswer { RequestValue = true } }; };
            g.SetConfigSettings(configXml);
            if (controller != null)
            {
                g.DirectControl += controller.DoDirectControl;
                g.RequestResponse += req => { string resp; controller.DoRequestResponse(req, out resp); g.ReturnedRequestResponse(resp); };
            }
            return g;
        }

        static T Item<T>(RCGenericIF g, string id) where T : class
        {
            IRCGenericItemBase[] items;
            g.GetAllItems(out items);
            var item = items.FirstOrDefault(i => i.ID == id);
            Assert.True(item != null, id + " not among " + string.Join(",", items.Select(i => i.ID)));
            return (T)(object)item;
        }

        /// <summary>An item's own RequestResponse/DirectControl events handed to the controller, as the host does.</summary>
        static void WireItem(object item, GCController controller)
        {
            var t = item.GetType();
            var returned = t.GetMethod("ReturnedRequestResponse");
            RequestResponseEventHandler rr = req => { string resp; controller.DoRequestResponse(req, out resp); returned.Invoke(item, new object[] { resp }); };
            t.GetEvent("RequestResponse").AddEventHandler(item, rr);
            t.GetEvent("DirectControl").AddEventHandler(item, new DirectControlEventHandler(controller.DoDirectControl));
        }

        static string Config(DriverHarness h)
        {
            string xml;
            h.Controller.GetConfigSettings(out xml);
            return xml;
        }

        /// <summary>Entering InjIdle takes the instrument's ownership: the driver goes Online (hardware items need it).</summary>
        internal static void WaitOnline(DriverHarness h)
        {
            Assert.True(DriverHarness.WaitFor(() => h.Field("m_eConnectionState").Equals(EDeviceConnectionStates.Online)), "not online: " + string.Join(",", h.ConnectionStates));
        }

        static string Status(DriverHarness h)
        {
            string xml = null;
            Assert.True(DriverHarness.WaitFor(() =>
            {
                h.Controller.GetDeviceStatus(out xml);
                var w = Utility.GetFromXml<EzspStatusExWrapper>(xml);
                return w != null && w.GcStatusEx != null && w.GcStatusEx.status != null;
            }), "no status body; connection states " + string.Join(",", h.ConnectionStates));
            return xml;
        }

        /// <summary>Runs <paramref name="action"/>; a modal dialog it shows is answered by <paramref name="answer"/> (closed after 10 s at worst).</summary>
        internal static void AnsweringDialogs(Func<Form, bool> answer, Action action)
        {
            var sw = Stopwatch.StartNew();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    if (sw.ElapsedMilliseconds > 10000) f.Close(); else answer(f);
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
        }

        static bool Click(Form f, Func<Button, bool> which)
        {
            var b = All(f).OfType<Button>().FirstOrDefault(which);
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (var y in All(x)) yield return y; }
        }

        static string[] Cells(Control root)
        {
            return All(root).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>The host's run as in ConnectionAndRunTests, of the uploaded method, on to the instrument's Run.</summary>
        static void StartRun(DriverHarness h)
        {
            ConnectionAndRunTests.StartRun(h, ConnectionAndRunTests.UploadedMethod(h), 8000);
            // the driver counts PreRun as the run's start; the instrument's run (as the driver's status has it) begins after it
            Assert.True(DriverHarness.WaitFor(() => h.Field<Status>("m_status").RunState == RunStateEnum.Run), h.DeviceLog);
        }

        static double[] RunTimes(DriverHarness h)
        {
            return Regex.Matches(h.DeviceLog, @"SetMethod method set; run time ([0-9.]+) min").Cast<Match>()
                .Select(m => double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        // ------------------------------------------------------------------ jobs
        // Auto-configure: GetDeviceInformation's GetAutoConfigInfo request is answered (joined to
        // GetConfig) from the instrument, with the saved keyboard lock and prep-on-manual choices.
        [Fact]
        public void AutoConfigureReportsTheInstrumentWithTheSavedChoices()
        {
            using (var h = new DriverHarness())
            {
                var saved = new RCUIAutoConfig.AutoConfigInfo(KeyboardLockOptions.ALWAYS, false)
                { ConnectionInfo = new Agilent.Analytical.GC7890.DataHelper.ConnectionInfoHelper { Type = "TCPIP", Address = h.Address } };
                h.Controller.SetAutoConfigInfo(Utility.PutToXml(saved));
                string[] ids, settings;
                h.Controller.GetDeviceInformation(out ids, out settings);
                Assert.Equal(new[] { "1" }, ids);
                var m = Utility.GetFromXml<GCContextualMethod>(settings.Single());
                Assert.Equal("B.02.02", m.configuration.GCConfiguration.Fixed.FWRevision.GCApplication);
                Assert.Equal(KeyboardLockOptions.ALWAYS, m.configuration.KeyboardLockedExtended);
                Assert.True(m.configuration.NoPrepOnManual);
            }
        }

        // Configure: DownloadConfigSettings takes the keyboard lock and the sleep/wake schedule to the
        // instrument (SetInstrumentSchedule, SetKeyboardLock); an empty document changes nothing.
        [Fact]
        public void ConfigureSendsScheduleAndKeyboardLockToTheInstrument()
        {
            using (var h = new DriverHarness())
            {
                var cfg = new GCContextualMethod();
                cfg.configuration.KeyboardLockedExtended = KeyboardLockOptions.ALWAYS;
                cfg.configuration.KeyboardLockedExtendedSpecified = true;
                cfg.configuration.InstrumentSchedule = new[]
                {
                    new InstrumentScheduleEntryType { Action = InstrumentScheduleOperationType.Sleep, Day = DayOfWeek.Friday, Time = 18 * 3600 },
                    new InstrumentScheduleEntryType { Action = InstrumentScheduleOperationType.WakeUp, Day = DayOfWeek.Monday, Time = 6 * 3600, WakeToActive = true },
                };
                h.Controller.DownloadConfigSettings(Utility.PutToXml(cfg));
                h.Controller.SetConfigSettings(string.Empty);

                var onDevice = h.Proxy.GetInstrumentSchedule("2013-11-06");
                Assert.Equal(2, onDevice.Length);
                Assert.Equal(InstrumentScheduleOperationType.Sleep, onDevice[0].Action);
                Assert.Equal(DayOfWeek.Friday, onDevice[0].Day);
                Assert.Equal(18 * 3600, onDevice[0].Time);
                Assert.True(onDevice[1].WakeToActive);
                Assert.True(h.DeviceSaw("SetKeyboardLock Locked"), h.DeviceLog);
                Assert.Equal(KeyboardLockOptions.ALWAYS, h.Field<KeyboardLockOptions>("m_KeyboardLockedExtended"));
            }
        }

        // The generic items' immediate sleep and wake reach the instrument through DoDirectControl
        // (SleepCmd/WakeCmd joined to Sleep/WakeUp); each item is enabled only in its own mode.
        [Fact]
        public void SleepAndWakeItemsPutTheInstrumentToSleepAndWakeIt()
        {
            using (var h = new DriverHarness())
            {
                var g = GenericIF(Config(h), true, h.Controller);
                var sleep = Item<IRCGenericItemAction>(g, "GC.SLEEP");
                var wake = Item<IRCGenericItemAction>(g, "GC.WAKE");
                ((IRCGenericItemStatus)sleep).SetDeviceStatus(Status(h));
                ((IRCGenericItemStatus)wake).SetDeviceStatus(Status(h));
                Assert.True(sleep.Enabled);
                Assert.False(wake.Enabled);

                sleep.Execute();
                Assert.True(h.DeviceSaw("Sleep asleep"), h.DeviceLog);
                Assert.True(DriverHarness.WaitFor(() => { ((IRCGenericItemStatus)wake).SetDeviceStatus(Status(h)); return wake.Enabled; }), "wake item not enabled while asleep");

                wake.Execute();
                Assert.True(h.DeviceSaw("Wakeup awake"), h.DeviceLog);
            }
        }

        // The Extend Run item (its dialog answered with the offered 5 min) lengthens the running
        // method on the instrument through DoDirectControl (ODDContinueCommand joined to "GC.ExtendRun").
        [Fact]
        public void ExtendRunItemLengthensTheRunningMethod()
        {
            using (var h = new DriverHarness())
            {
                StartRun(h);
                var g = GenericIF(Config(h), true, h.Controller);
                var extend = Item<IRCGenericItemAction>(g, "ExtendRun");
                ((IRCGenericItemStatus)extend).SetDeviceStatus(Status(h));
                Assert.True(extend.Enabled);
                double before = RunTimes(h).Last();
                AnsweringDialogs(f => Click(f, b => b.DialogResult == DialogResult.OK), extend.Execute);
                Assert.True(DriverHarness.WaitFor(() => RunTimes(h).Last() != before), h.DeviceLog);
                Assert.Equal(before + 5, RunTimes(h).Last(), 2);
                h.Controller.AbortRun();
            }
        }

        // Maintenance screen: the EMF page asks for GetEMF_Status and lists the instrument's counters (and, with
        // no NPD fitted, no NPD adjust); the EMF report form shows the same counters from that answer.
        [Fact]
        public void EmfCountersReachTheMaintenanceScreenAndTheEmfReport()
        {
            using (var h = new DriverHarness())
            {
                h.Proxy.SetEMF_Status(new EMF_Status
                {
                    Action = _EMF_ActionType.Update,
                    EMF_StatusList = new[] { new EMF { Id = new _EMF_ID_Type { Type = _EMF_Type.eCounterUInt, Device_ID = "1", Device_ID_Label = "Front inlet", EMF_ID = "1", EMF_ID_Label = "Injections" },
                        Value = new EMFValue { IntValue = 42, IntValueSpecified = true } } }
                });
                var g = GenericIF(Config(h), true, h.Controller);
                var item = Item<IRCGenericItemUI>(g, "MaintenanceID");
                WireItem(item, h.Controller);
                var screen = (Control)item.CreateControl();
                try
                {
                    var cells = Cells(screen);
                    Assert.Contains("Front inlet Injections", cells);
                    Assert.Contains("42", cells);
                    // the empty back detector position offers no NPD adjust
                    Assert.False(((Control)typeof(MaintenanceUI).GetField("btnBackNPDOffset", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen)).Enabled);
                }
                finally { screen.Dispose(); }

                string resp;
                h.Controller.DoRequestResponse(Utility.PutToXml(new ControlRequestItem { Type = ControlRequestItemType.GetEMF_Status }), out resp);
                var emf = Utility.GetFromXml<EMFCommandResponse>(Utility.GetFromXml<ControlResponseItem>(resp).Response);
                Assert.True(emf.InstrumentOnline);
                using (var report = new FormattedEMFDisplay(emf.Response, DateTime.Now))
                {
                    typeof(FormattedEMFDisplay).GetMethod("FormattedEMFDisplay_Shown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, new object[] { null, null });
                    Assert.Contains("Front inlet Injections", Cells(report));
                }
            }
        }

        // The EMF report's import of an XML file of another kind (a method export) tells the user the file is invalid.
        [Fact]
        public void EmfReportImportOfAnotherKindOfFileShowsTheInvalidFileMessage()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "method-export.xml");
            System.IO.File.WriteAllText(file, Utility.PutToXml(new GCContextualMethod()));
            string shown = null;
            using (var report = new FormattedEMFDisplay(Utility.PutToXml(new EMFListHolder(new EMF[0])), DateTime.Now))
                AnsweringDialogs(f =>
                {
                    var name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);   // the file name
                    if (name != null) { name.Text = file; return Click(f, b => b.Text.Replace("&", "") == "Open"); }
                    shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f);
                    return Click(f, b => b.Text == "OK");
                }, () => typeof(FormattedEMFDisplay).GetMethod("btnImport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, new object[] { null, null }));
            Assert.Equal(i18N.EMF_InvalidImportFile_Message, shown);
        }

        // H2 sensor and NPD: the maintenance screen's sensor-info and calibrate buttons reach the instrument
        // (HydrogenSetup, CalibrateHydrogenSensor); the report data (HydrogenRequestData) carries both. On a GC with a back
        // NPD (heated, gases on) the screen's adjust button, its question answered Yes, reaches the instrument
        // (AdjustNPDBead), and the adjustment shows in the screen's maintenance log (the event log).
        [Fact]
        public void H2SensorAndNpdAdjustFromTheMaintenanceScreen()
        {
            using (var h = new DriverHarness(true, "--npd"))
            {
                WaitOnline(h);
                var g = GenericIF(Config(h), true, h.Controller);
                var item = Item<IRCGenericItemUI>(g, "MaintenanceID");
                WireItem(item, h.Controller);
                var screen = (MaintenanceUI)item.CreateControl();
                try
                {
                    const BindingFlags np = BindingFlags.Instance | BindingFlags.NonPublic;
                    ((TextBox)typeof(MaintenanceUI).GetField("txtBottleLotNumber", np).GetValue(screen)).Text = "LOT-77";
                    typeof(MaintenanceUI).GetMethod("btnSetHydrogenSensorInfo_Click", np).Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.True(h.DeviceSaw("SetHydrogenSensorInfo"), h.DeviceLog);
                    typeof(MaintenanceUI).GetMethod("btnCalibrateHydrogenSensor_Click", np).Invoke(screen, new object[] { null, EventArgs.Empty });
                    Assert.True(h.DeviceSaw("CalibrateHydrogenSensor 1 calibration records"), h.DeviceLog);

                    var back = typeof(MaintenanceUI).GetField("btnBackNPDOffset", np).GetValue(screen);
                    AnsweringDialogs(f => Click(f, b => b.Text == "Yes"),
                        () => typeof(MaintenanceUI).GetMethod("btnNPDOffset_Click", np).Invoke(screen, new[] { back, EventArgs.Empty }));
                    Assert.True(h.DeviceSaw("AdjustNPDBead Back detector"), h.DeviceLog);
                    // the screen's log request, as its timer sends it; its answer fills the log grid
                    string log;
                    h.Controller.DoRequestResponse(Utility.PutToXml(new ControlRequestItem { Type = ControlRequestItemType.GetLog, ParamsXml = "0" }), out log);
                    typeof(MaintenanceUI).GetMethod("UpdateLogUIOnThread", np).Invoke(screen, new object[] { Utility.GetFromXml<ControlResponseItem>(log).Response });
                    Assert.Contains(string.Format(i18N.MaintenanceLog_NP_Adjust_MessageBack, 30.0, 3.8), Cells(screen));
                    // a report answer without sensor data leaves the screen as it is
                    screen.ReturnedRequestResponse(Utility.PutToXml(new ControlResponseItem { Type = ControlResponseItemType.HydrogenRequestData,
                        Response = Utility.PutToXml(new H2ReportInfoForRequestResponse()) }));
                    Assert.Equal("LOT-77", ((TextBox)typeof(MaintenanceUI).GetField("txtBottleLotNumber", np).GetValue(screen)).Text);
                }
                finally { screen.Dispose(); }

                string resp;
                h.Controller.DoRequestResponse(Utility.PutToXml(new ControlRequestItem { Type = ControlRequestItemType.HydrogenRequestData,
                    ParamsXml = Utility.PutToXml(new HydrogenSensorInfo { BottleLotNumber = "LOT-77", AutoCalibration = true }) }), out resp);
                var r = Utility.GetFromXml<ControlResponseItem>(resp);
                Assert.Equal(ControlResponseItemType.HydrogenRequestData, r.Type);
                var data = Utility.GetFromXml<H2ReportInfoForRequestResponse>(r.Response);
                Assert.Equal("LOT-77", data.SensorInfo.BottleLotNumber);
                Assert.Single(data.CalibrationInfo.Records);
            }
        }

        // A column calibration asked before the instrument's configuration is known is refused as such.
        [Fact]
        public void ColumnCalibrationBeforeTheConfigurationIsKnownIsRefused()
        {
            using (var h = new DriverHarness(connect: false))
            {
                string resp;
                h.Controller.DoRequestResponse(Utility.PutToXml(new ControlRequestItem { Type = ControlRequestItemType.SetColumnCalibration,
                    ParamsXml = Utility.PutToXml(new CalibrationInfo()) }), out resp);
                Assert.Equal(i18N.UnknownConfig + ": " + i18N.CCalReqRefused, Utility.GetFromXml<ControlResponseItem>(resp).Response);
            }
        }

        // Column compensation run: the item (its dialog answered "compensation 1") asks through
        // RequestResponse; the controller starts a column-compensation blank run on the idle instrument.
        // The compensation info (GC.ccinfo) lists no profile before it and the run's profile once it completes.
        [Fact]
        public void ColumnCompItemStartsACompensationRun()
        {
            using (var h = new DriverHarness())
            {
                var g = GenericIF(Config(h), true, h.Controller);
                var cc = Item<IRCGenericItemAction>(g, "ColCompRun");
                WaitOnline(h);
                var m = h.Proxy.GetMethod(null);
                m.GC.Oven.Setpoints.Temperature = new RampControl { InitialValue = 50, InitialHoldTime = 0.02 };
                h.Proxy.SetMethod(m);
                string info;
                h.Controller.GetHardwareItem("GC.ccinfo", out info);
                Assert.DoesNotContain("<ColCompInfoEntryColCompEntry", info);
                bool shown = false;
                AnsweringDialogs(f => shown = Click(f, b => 0.Equals(b.Tag)), cc.Execute);
                Assert.True(shown, "no dialog");
                Assert.True(DriverHarness.WaitFor(() => Regex.IsMatch(h.DeviceLog, @"Start run \d+ starting.*; BlankRun ColumnComp1")), h.DeviceLog);
                Assert.True(DriverHarness.WaitFor(() => h.Proxy.GetStatus("x").RunState == RunStateEnum.Run), h.DeviceLog);
                Assert.True(DriverHarness.WaitFor(() => h.Proxy.GetStatus("x").RunState == RunStateEnum.Idle), h.DeviceLog);
                h.Controller.GetHardwareItem("GC.ccinfo", out info);
                Assert.Single(Regex.Matches(info, "<ColCompInfoEntryColCompEntry"));
            }
        }

        // Hardware items: identity and display read from the instrument, host readiness set on it;
        // an unknown item path is a harmless mistake reported in the value, not thrown; the system
        // addresses written are those read back.
        [Fact]
        public void HardwareItemsGetAndSet_UnknownPathIsReportedNotThrown()
        {
            using (var h = new DriverHarness())
            {
                WaitOnline(h);
                string v;
                h.Controller.GetHardwareItem("GC.SN", out v);
                Assert.Equal("SIM0001", v);
                h.Controller.GetHardwareItem("GC.FW", out v);
                Assert.Equal("B.02.02", v);
                h.Controller.GetHardwareItem("GC.Display", out v);
                Assert.Contains("Keyboard", v);

                h.Controller.SetHardwareItemDouble("GC.HostReady", 0);
                Assert.True(h.DeviceSaw("SetHostReadiness host NotReady"), h.DeviceLog);

                h.Controller.GetHardwareItem("GC.NoSuchItem", out v);   // neither the driver's items nor the model's
                Assert.Equal("<ERROR>", v);

                // with a front and a back headspace the system address goes to the front one, the one the item reports
                h.Proxy.SetHeadspace(new HeadspaceConfiguration { Front = new HeadspaceInformation { Type = HeadspaceType.AGILENT_7697A, Address = "hs-front" },
                                                                  Back = new HeadspaceInformation { Type = HeadspaceType.AGILENT_7697A, Address = "hs-back" } });
                h.Controller.SetHardwareItem("GC.syscomminfo", "on,,,hs-new");
                h.Controller.GetHardwareItem("GC.syscomminfo", out v);
                Assert.EndsWith(",hs-new", v);
            }
        }

        // RCGenericIF's items: offline only the diagram and the sample-prep licence item; online
        // (7890B) also column compensation, sleep, wake, maintenance and extend run. The sample-prep
        // items stay locked behind the licence item (no key validates).
        [Fact]
        public void GenericItemsOnlineAndOffline_SamplePrepStaysLicenceLocked()
        {
            var cfg = new GCContextualMethod();
            cfg.configuration.ConnectionSettings = new ConnectionSettings { ModelName = "7890B" };
            string xml = Utility.PutToXml(cfg);
            Func<bool, string[]> ids = online =>
            {
                IRCGenericItemBase[] items;
                GenericIF(xml, online).GetAllItems(out items);
                return items.Select(i => i.ID).ToArray();
            };
            Assert.Equal(new[] { "InstrumentDiagram", "EasySamplePrep" }, ids(false));
            Assert.Equal(new[] { "InstrumentDiagram", "ColCompRun", "GC.SLEEP", "GC.WAKE", "MaintenanceID", "ExtendRun", "EasySamplePrep" }, ids(true));
        }

        // RCConfigIF: the config options and the trace info come from the instrument's configuration.
        [Fact]
        public void ConfigIFGivesOptionsAndTraceInfoFromTheConfiguration()
        {
            using (var h = new DriverHarness())
            {
                var cif = new RCConfigIF();
                cif.SetConfigSettings(Config(h));
                IRCConfigOptions o;
                cif.GetConfigOptions(out o);
                Assert.Equal("B.02.02", o.FirmwareRevision);
                Assert.Equal("Agilent 7890B", o.TabLabel);
                Assert.Equal("SIM0001", o.SerialNumber);
                Assert.Equal(4, cif.GetTotalNumberOfChromTraces());
                IRCChromTraceInfo t;
                cif.GetChromTraceInfo(1, out t);
                Assert.False(string.IsNullOrEmpty(Assert.IsType<Agilent.Analytical.GC7890.DataHelper.ChromTraceInfoHelper>(t).TraceName));
            }
        }
    }
}

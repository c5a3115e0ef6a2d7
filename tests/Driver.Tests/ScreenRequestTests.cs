// The screens' buttons, pressed on the screens as the host creates and shows them, reach the controller's
// request cases (the method screen's Upload/Download, the status screen's sampler error buttons), and the
// controller's answers come back to the screen and the instrument stand-in.
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.Types;
using Xunit;

namespace Driver.Tests
{
    public class ScreenRequestTests
    {
        /// <summary>The method screen as the host opens it: wired to the controller, with the configuration and a method.</summary>
        static RCMethodUI MethodScreen(DriverHarness h, string method)
        {
            var ui = new RCMethodUI();
            ui.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => { list = new IRCDriverRequest[] { new BoolAnswer { RequestValue = true } }; };
            ui.RequestResponse += req => { string resp; h.Controller.DoRequestResponse(req, out resp); ui.ReturnedRequestResponse(resp); };
            string cfg;
            h.Controller.GetConfigSettings(out cfg);
            ui.SetConfigSettings(cfg);
            ui.SetMethodSettings(method);
            return ui;
        }

        /// <summary>Shows the screen in a window, as the host shows it in a tab.</summary>
        static Form Shown(Control screen)
        {
            var f = new Form { Controls = { screen } };
            f.Show();
            return f;
        }

        /// <summary>Presses the shown screen's button named <paramref name="text"/>; returns the caption of the
        /// first message the screen shows (closed at once), or null.</summary>
        static string Press(Control screen, string text)
        {
            var b = ConfigurationAndItemsTests.All(screen).OfType<Button>().First(x => x.Text == text || x.Name == text);
            Assert.True(b.Visible, text + " is not shown");
            string shown = null;
            ConfigurationAndItemsTests.AnsweringDialogs(f => { if (!f.Modal) return false; shown = shown ?? f.Text; f.Close(); return true; }, b.PerformClick);
            return shown;
        }

        static double OvenInitial(string methodXml) { return Utility.GetFromXml<GCContextualMethod>(methodXml).method.GC.Oven.Setpoints.Temperature.InitialValue; }

        // Upload (GetMethod): the instrument's method replaces the screen's; its grid shows the inlet pressure (Pa) in the display unit.
        [Fact]
        public void MethodScreenUploadLoadsTheInstrumentsMethod()
        {
            using (var h = new DriverHarness())
            {
                string original = ConnectionAndRunTests.UploadedMethod(h);
                var m = Utility.GetFromXml<GCContextualMethod>(original);
                m.method.GC.Oven.Setpoints.Temperature.InitialValue = 77;
                m.method.GC.Inlet[0].Setpoints.Pressure.InitialValue = 82737;   // 12 psi
                h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = true, InjectionLocation = "1" });
                using (var ui = MethodScreen(h, original))
                using (Shown(ui))
                {
                    Assert.Null(Press(ui, "Upload"));
                    string shown;
                    ui.GetMethodSettings(out shown);
                    Assert.Equal(77, OvenInitial(shown));
                    var row = ConfigurationAndItemsTests.All(ui).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Inlet1.Pressure.Initial");
                    Assert.Equal(new object[] { "12", "psi" }, new[] { row.Cells[3].Value, row.Cells[4].Value });
                }
            }
        }

        // Download (DownloadMethod): the screen's method goes to the instrument; the answer shows the completion message.
        [Fact]
        public void MethodScreenDownloadSendsItsMethodToTheInstrument()
        {
            using (var h = new DriverHarness())
            {
                var m = Utility.GetFromXml<GCContextualMethod>(ConnectionAndRunTests.UploadedMethod(h));
                m.method.GC.Oven.Setpoints.Temperature.InitialValue = 66;
                string shown;
                using (var ui = MethodScreen(h, Utility.PutToXml(m)))
                using (Shown(ui))
                    shown = Press(ui, "Download");
                Assert.True(h.DeviceSaw("SetMethod"), h.DeviceLog);
                Assert.Equal(66, OvenInitial(ConnectionAndRunTests.UploadedMethod(h)));
                Assert.Equal(Utility.GetModelNumberFull(m), shown);
            }
        }

        /// <summary>
        /// The status screen as the host opens it, with the sampler fault panel shown: an armed sampler run
        /// (the method's sampler error action: pause) whose injection the host has asked for meets a
        /// recoverable sampler fault; the driver pauses and reports it in the status the host passes on.
        /// </summary>
        static void OnPausedStatusScreen(Action<DriverHarness, RCStatusUI> press)
        {
            using (var h = new DriverHarness(true, "--als"))
            using (var st = PausedStatusScreen(h))
            using (Shown(st))
                press(h, st);
        }

        static RCStatusUI PausedStatusScreen(DriverHarness h)
        {
            var m = Utility.GetFromXml<GCContextualMethod>(ConnectionAndRunTests.UploadedMethod(h));
            m.supplement.AlsErrorAction = SequenceAction.AbortHardware;
            h.Controller.InitializeDeviceForRun(new InitFlags());
            h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = false, InjectionLocation = "GC_Front" });
            Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Armed), "not armed: " + h.State);
            OverlapAndRecoveryTests.Happen(h, "als-fault 100");
            Assert.True(DriverHarness.WaitFor(() => h.Field<bool>("m_recoverableErrorPaused")), "not paused; state " + h.State);
            h.Controller.PerformInjection(new OverlapAndRecoveryTests.Injection { Injectors = new IRCInjectorType[] { new OverlapAndRecoveryTests.Injector { InjectorTypeID = "GC_Front", Injection = new OverlapAndRecoveryTests.Vial("1") } } });

            var st = new RCStatusUI();
            st.RequestResponse += req => { string resp; h.Controller.DoRequestResponse(req, out resp); st.ReturnedRequestResponse(resp); };
            string xml;
            h.Controller.GetConfigSettings(out xml);
            st.SetConfigSettings(xml);
            h.Controller.GetDeviceStatus(out xml);
            st.SetDeviceStatus(xml);
            return st;
        }

        static ExtendedLogEventArg LastLog(DriverHarness h) { lock (h.Logs) return h.Logs.Last(); }

        // Skip (SkipRunAlsError): the driver logs the skipped run for the sampler error and is no longer paused.
        [Fact]
        public void StatusScreenSkipSkipsTheRunOfTheSamplerError()
        {
            OnPausedStatusScreen((h, st) =>
            {
                Press(st, "btnSkip");
                Assert.Equal(string.Format(i18N.AlsErrorSkipLogString, string.Empty).Trim(), LastLog(h).Message.Trim());
                Assert.Equal("ALS_ERROR", LastLog(h).RecoverableErrorInformation.ID);
                Assert.False(h.Field<bool>("m_recoverableErrorPaused"));
            });
        }

        // Abort (AbortRunAlsError): the driver logs the aborted run for the sampler error.
        [Fact]
        public void StatusScreenAbortAbortsTheRunOfTheSamplerError()
        {
            OnPausedStatusScreen((h, st) =>
            {
                Press(st, "btnAbort");
                Assert.Equal(string.Format(i18N.AlsErrorAbortLogString, string.Empty).Trim(), LastLog(h).Message.Trim());
                Assert.Equal("ALS_ERROR", LastLog(h).RecoverableErrorInformation.ID);
            });
        }

        // Retry (RetryAlsRun): nothing is injected while the fault stands; once it is cleared, Retry prepares the instrument
        // again and positions the sampler for the same injection, which runs.
        [Fact]
        public void StatusScreenRetryPositionsTheSamplerAgain()
        {
            OnPausedStatusScreen((h, st) =>
            {
                Func<bool> injected = () => h.Proxy.GetStatus(null).RunState == RunStateEnum.PreRun || h.State == GCController.RunState.Running;
                Assert.False(DriverHarness.WaitFor(injected, 6000), "injected while paused: " + h.DeviceLog);
                OverlapAndRecoveryTests.Happen(h, "als-fault 0");
                Assert.True(DriverHarness.WaitFor(() => h.Proxy.GetStatus(null).ALS.FailureCode == 0));
                Press(st, "btnRetry");
                Assert.False(h.Field<bool>("m_recoverableErrorPaused"));
                Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Running, 12000), "no run after Retry; state " + h.State + Environment.NewLine + h.DeviceLog);
            });
        }
    }
}

// ALS overlap and recoverable sampler errors, against the stand-in started with --als.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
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
    public class OverlapAndRecoveryTests
    {
        internal sealed class Vial : IRCInjectionType
        {
            public Vial(string v) { InjectionVial = v; }
            public string InjectionVial { get; set; }
            public double InjectionVolume { get { return 1; } }
            public bool VolumeSpecified { get { return false; } }
            public string SampleID { get { return ""; } }
            public string OnSampleIDMismatch { get { return ""; } }
        }

        internal sealed class Injector : IRCInjectorType
        {
            public string InjectorTypeID { get; set; }
            public IRCInjectionType Injection { get; set; }
            public IRCInjectionType NextInjection { get; set; }
        }

        internal sealed class Injection : IRCInjectionInfo
        {
            public IRCInjectorType[] Injectors { get; set; }
        }

        sealed class Behavior : IRCRecoverableErrorBehavior
        {
            public string ID { get; set; }
            public ConfigurableErrorReaction Reaction { get; set; }
        }

        /// <summary>A line on the stand-in's stdin: a hardware happening such as "als-fault 100".</summary>
        internal static void Happen(DriverHarness h, string line)
        {
            var p = (System.Diagnostics.Process)typeof(DriverHarness).GetField("m_device", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(h);
            p.StandardInput.WriteLine(line);
            p.StandardInput.Flush();
        }

        /// <summary>Sets an appSettings entry of this process for the test (the driver reads its settings there).</summary>
        internal static void AppSetting(string key, string value)
        {
            // ConfigurationManager.AppSettings, the collection Utility.GetConfigSetting reads (System.Configuration is not referenced here)
            var cm = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true);
            var settings = (NameValueCollection)cm.GetProperty("AppSettings").GetValue(null);
            var ro = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic);
            ro.SetValue(settings, false);
            if (value == null) settings.Remove(key); else settings[key] = value;
        }

        static ExtendedLogEventArg[] Logs(DriverHarness h) { lock (h.Logs) return h.Logs.ToArray(); }

        static string Answer(DriverHarness h, ControlRequestItemType type)
        {
            string resp;
            h.Controller.DoRequestResponse(Utility.PutToXml(new ControlRequestItem { Type = type }), out resp);
            return resp;
        }

        // Recoverable errors: with DataSystemRecoverableErrors on and the host's behaviour for ALS_ERROR set
        // through IRCControlIFRecoverableErrors, a sampler fault with a recoverable code while the driver is
        // armed for a sampler run (not idle) is reported as a pause with the choices abort/skip/retry; the
        // host's answers (skip, abort) come back through DoRequestResponse and are carried out. With the
        // setting off, the same fault is only logged: no pause is asked for.
        [Fact]
        public void SamplerFaultIsARecoverableErrorAndTheHostsAnswerIsCarriedOut()
        {
            try
            {
                using (var h = new DriverHarness(true, "--als"))
                {
                    h.Controller.SetRecoverableErrorsBehavior(new IRCRecoverableErrorBehavior[] { new Behavior { ID = "ALS_ERROR", Reaction = ConfigurableErrorReaction.AbortBeforeChangesAfterHardware } });
                    h.Controller.InitializeDeviceForRun(new InitFlags());
                    h.Controller.DownloadSettings(ConnectionAndRunTests.UploadedMethod(h), new DownloadInfo { DownloadOnly = false, InjectionLocation = "GC_Front" });
                    Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Armed), "not armed: " + h.State);

                    // the setting off: the fault is logged, no pause
                    AppSetting("DataSystemRecoverableErrors", "false");
                    Happen(h, "als-fault 100");
                    Assert.True(DriverHarness.WaitFor(() => Logs(h).Any(l => (l.Message ?? "").Contains("100"))), h.DeviceLog);
                    Assert.DoesNotContain(Logs(h), l => l.Reaction == ExtendedLogEventArg.Action.PauseSequenceExecution);
                    Happen(h, "als-fault 0");
                    Assert.True(DriverHarness.WaitFor(() => h.Proxy.GetStatus(null).ALS.FailureCode == 0));
                    Thread.Sleep(1500);     // one status poll sees the fault cleared

                    // the setting on: the fault asks the host to pause, with the three choices
                    AppSetting("DataSystemRecoverableErrors", "true");
                    Happen(h, "als-fault 100");
                    ExtendedLogEventArg pause = null;
                    Assert.True(DriverHarness.WaitFor(() => (pause = Logs(h).FirstOrDefault(l => l.Reaction == ExtendedLogEventArg.Action.PauseSequenceExecution)) != null), "no pause; state " + h.State);
                    Assert.Equal(ExtendedLogEventArg.LogCategory.InteractionInformation, pause.Category);
                    Assert.Equal("ALS_ERROR", pause.RecoverableErrorInformation.ID);
                    Assert.Equal(new[] { InteractiveErrorReaction.Abort, InteractiveErrorReaction.Skip, InteractiveErrorReaction.Retry }, pause.RecoverableErrorInformation.ErrorInteractionInformation.UserOptions);
                    Assert.Equal(GCController.RunState.Armed, h.State);     // nothing aborted behind the host's back

                    int n = Logs(h).Length;
                    Answer(h, ControlRequestItemType.SkipRunAlsError);
                    var skip = Logs(h).Skip(n).Single();
                    Assert.Equal(string.Format(i18N.AlsErrorSkipLogString, string.Empty).Trim(), skip.Message.Trim());
                    Assert.Equal("ALS_ERROR", skip.RecoverableErrorInformation.ID);
                    Answer(h, ControlRequestItemType.AbortRunAlsError);
                    var abort = Logs(h).Skip(n + 1).Single();
                    Assert.Equal(string.Format(i18N.AlsErrorAbortLogString, string.Empty).Trim(), abort.Message.Trim());
                    Assert.Equal("ALS_ERROR", abort.RecoverableErrorInformation.ID);
                }
            }
            finally { AppSetting("DataSystemRecoverableErrors", null); }
        }


        // The overlap wait's WaitComplete before any status has come in: the sampler counts as not ready,
        // so the driver waits for it.
        [Fact]
        public void OverlapWaitBeforeAnyStatusWaitsForTheSampler()
        {
            using (var h = new DriverHarness())
            {
                h.Field<ManualResetEvent>("m_evtStopStateThread").Set();     // no status poll meanwhile
                Assert.True(h.Field<Thread>("m_thrdState").Join(3000));
                var run = Activator.CreateInstance(typeof(GCController).GetNestedType("RunInformation", BindingFlags.NonPublic));
                run.GetType().GetProperty("NextRequestForGC").SetValue(run, new StartRequest());
                h.SetField("m_runInfo", run);
                h.SetField("m_status", null);
                h.Call("EvaluateNextInjWaitingState", GCController.StateChangeTrigger.WaitComplete, null);
                Assert.Equal(GCController.RunState.OLInjWait, h.State);
            }
        }

        // ALS overlap: with the method's overlapped injection mode on (immediate: the next injection 3 s after the
        // run begins), PerformInjection for vial 1 with vial 2 as the next injection goes through positioning,
        // sample prep and continue to the run, which keeps the method's oven program (77 °C at first); once the run
        // is under way the driver's overlap timer starts the next injection (vial 2) at the instrument during the run.
        [Fact]
        public void OverlapStartsTheNextInjectionDuringTheRun()
        {
            using (var h = new DriverHarness(true, "--als"))
            {
                var m = Utility.GetFromXml<GCContextualMethod>(ConnectionAndRunTests.UploadedMethod(h));
                m.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.immediateOverlap;
                m.method.GC.Oven.Setpoints.Temperature.InitialValue = 77;
                h.Controller.InitializeDeviceForRun(new InitFlags());
                h.Controller.DownloadSettings(Utility.PutToXml(m), new DownloadInfo { DownloadOnly = false, InjectionLocation = "GC_Front" });
                Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.Armed), "not armed: " + h.State);
                h.Controller.PerformInjection(new Injection { Injectors = new IRCInjectorType[] { new Injector { InjectorTypeID = "GC_Front", Injection = new Vial("1"), NextInjection = new Vial("2") } } });

                Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.NextInjWaiting, 10000), "no overlap wait; state " + h.State + Environment.NewLine + h.DeviceLog);
                Assert.True(DriverHarness.WaitFor(() => h.Proxy.GetStatus(null).RunState == RunStateEnum.Run), h.DeviceLog);   // the run begins after PreRun
                Assert.False(h.DeviceSaw("Start sampler positioned for the overlapped", 0));
                Assert.True(h.DeviceSaw("Start sampler positioned for the overlapped next injection", 6000), "next injection not started; state " + h.State + Environment.NewLine + h.DeviceLog);
                Assert.Equal(RunStateEnum.Run, h.Proxy.GetStatus(null).RunState);
                Assert.Equal(77, h.Proxy.GetStatus(null).Oven.Actual);
                Assert.True(DriverHarness.WaitFor(() => h.State == GCController.RunState.OLInitInjPos || h.State == GCController.RunState.OLPrepSamp), "state " + h.State);
                var run = h.Field("m_runInfo");
                var request = (StartRequest)run.GetType().GetProperty("RequestForGC").GetValue(run);
                Assert.Equal(2, request.SampleSource[0].Item);
            }
        }

    }
}

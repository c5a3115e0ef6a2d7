// The shared harness of the driver tests.
// (a) starts the device stand-in (GC7890Device.exe, copied next to the tests) on a free loopback port;
// (b) creates GCController as the host does (new GCController(), SetConnectionInfo("127.0.0.1:PORT"));
// (c) sets it up as it stands once the licence-key step has passed: InitializeDevice's own steps
//     (the proxy from the driver's CreateGCProxy, notifier, data handler) and a RequestHeader without a
//     key (no key is made or faked: the stand-in neither issues nor checks keys); then the connect
//     sequence that RepeatedlyTryConnect runs after SetupLicenseKey, step by step through the driver's
//     own private methods; the state machine is run by a loop like StateThreadProc's, minus its first
//     transition (which would call RepeatedlyTryConnect, and so SetupLicenseKey, again);
// (d) the tests then run each job through the driver's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.Types;
using Xunit;

namespace Driver.Tests
{
    public sealed class DriverHarness : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public int Port { get; private set; }
        public string Address { get { return "127.0.0.1:" + Port; } }
        public GCController Controller { get; private set; }
        Process m_device;
        readonly List<string> m_deviceLog = new List<string>();
        /// <summary>Every LogError2 message the driver sent to the host, in order.</summary>
        public readonly List<ExtendedLogEventArg> Logs = new List<ExtendedLogEventArg>();
        /// <summary>Every connection state the driver reported to the host, in order.</summary>
        public readonly List<EDeviceConnectionStates> ConnectionStates = new List<EDeviceConnectionStates>();
        Thread m_loop;

        /// <param name="connect">true: the controller is connected behind the key step and its state machine reaches InjIdle.</param>
        /// <param name="deviceArgs">extra stand-in arguments, e.g. "--model", "5890".</param>
        public DriverHarness(bool connect = true, params string[] deviceArgs)
        {
            StartDevice(deviceArgs);
            Controller = new GCController();
            Controller.LogError2 += (s, e) => { lock (Logs) Logs.Add(e); };
            Controller.SetDeviceConnectionState += st => { lock (ConnectionStates) ConnectionStates.Add(st); };
            Controller.SetConnectionInfo(new Agilent.Analytical.GC7890.DataHelper.ConnectionInfoHelper { Type = "LAN", Address = Address });
            if (!connect) return;
            try
            {
                PassKeyStep();
                Connect();
                Assert.True(WaitFor(() => State == GCController.RunState.InjIdle), "driver did not reach InjIdle; state " + State + Environment.NewLine + DeviceLog);
            }
            catch { Dispose(); throw; }
        }

        // ------------------------------------------------------------------ the device stand-in
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        void StartDevice(string[] extra)
        {
            string dir = Path.GetDirectoryName(typeof(DriverHarness).Assembly.Location);
            string exe = Path.Combine(dir, "GC7890Device.exe");
            Assert.True(File.Exists(exe), exe + " is missing");
            var listening = new ManualResetEvent(false);
            for (int attempt = 0; attempt < 3 && m_device == null; attempt++)
            {
                Port = FreePort();
                var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " --exit-on-stdin-eof " + string.Join(" ", extra))
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir };
                var p = new Process { StartInfo = psi };
                p.OutputDataReceived += (s, e) => { if (e.Data == null) return; lock (m_deviceLog) m_deviceLog.Add(e.Data); if (e.Data.Contains("listening")) listening.Set(); };
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_deviceLog) m_deviceLog.Add("stderr: " + e.Data); };
                p.Start();
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                if (listening.WaitOne(20000)) { m_device = p; break; }
                StopProcess(p);
            }
            Assert.True(m_device != null, "device stand-in did not start: " + DeviceLog);
        }

        /// <summary>The stand-in's console log so far (one line per answered operation).</summary>
        public string DeviceLog { get { lock (m_deviceLog) return string.Join(Environment.NewLine, m_deviceLog); } }

        /// <summary>True when the stand-in has answered (or refused) an operation whose log line starts with <paramref name="op"/>.</summary>
        /// <remarks>The log arrives through the stand-in's stdout, a little after its answer: this waits up to <paramref name="waitMs"/>.</remarks>
        public bool DeviceSaw(string op, int waitMs = 3000)
        {
            return WaitFor(() => { lock (m_deviceLog) return m_deviceLog.Any(l => l.Length > 13 && l.Substring(13).StartsWith(op, StringComparison.Ordinal)); }, waitMs);
        }

        static void StopProcess(Process p)
        {
            try { p.StandardInput.Close(); } catch { }
            try { if (!p.WaitForExit(3000)) p.Kill(); } catch { }
            try { p.Dispose(); } catch { }
        }

        // ------------------------------------------------------------------ reflection
        public object Field(string name) { return FindField(name).GetValue(Controller); }
        public T Field<T>(string name) { return (T)Field(name); }
        public void SetField(string name, object value) { FindField(name).SetValue(Controller, value); }

        FieldInfo FindField(string name)
        {
            for (var t = Controller.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new MissingFieldException(Controller.GetType().Name, name);
        }

        /// <summary>Calls a (private) method of the controller by name and argument count; exceptions come out unwrapped.</summary>
        public object Call(string name, params object[] args)
        {
            args = args ?? new object[] { null };
            MethodInfo m = null;
            for (var t = Controller.GetType(); t != null && m == null; t = t.BaseType)
                m = t.GetMethods(Any | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length
                    && x.GetParameters().Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            if (m == null) throw new MissingMethodException(Controller.GetType().Name, name);
            try { return m.Invoke(Controller, args); }
            catch (TargetInvocationException x) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x.InnerException).Throw(); throw; }
        }

        public GCDevice Proxy { get { return Field<GCDevice>("m_gc"); } }

        public GCController.RunState State
        {
            get { var c = Field("m_stateDriverContained"); return (GCController.RunState)c.GetType().GetProperty("RunState", Any).GetValue(c); }
        }

        public static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) { if (condition()) return true; Thread.Sleep(50); }
            return condition();
        }

        public bool Logged(string text)
        {
            lock (Logs) return Logs.Any(l => (l.Message ?? "").Contains(text) || (l.MessageEN ?? "").Contains(text));
        }

        // ------------------------------------------------------------------ behind the key step
        /// <summary>
        /// InitializeDevice's own steps up to the state thread, and the state SetupLicenseKey leaves (a
        /// RequestHeader on the proxy; its LicenseKey stays empty: no key is made).
        /// </summary>
        public void PassKeyStep()
        {
            SetField("m_subscribeIsOk", false);
            Field<ManualResetEvent>("m_evtTriedToConnect").Reset();
            Field<ManualResetEvent>("m_evtStopStateThread").Reset();
            var monitor = Field<DataChannel[]>("m_arMonitorChannels");
            for (int i = 0; i < monitor.Length; i++) if (monitor[i] == null) monitor[i] = new DataChannel();
            Call("EzspInitialization");
            Call("CreateGCProxy", "127.0.0.1", Port);
            var notifier = Field("m_notifier");
            notifier.GetType().GetMethod("Start", Any, null, Type.EmptyTypes, null).Invoke(notifier, null);
            Assert.True((bool)Call("CreateNotificationThreadHost"));
            SetField("m_ConnectionTimeStamp", DateTime.Now);
            SetField("m_dummyMonitorTraceGenerator", TestSignal.TestPlot());
            SetField("m_dummyChromTraceGenerator", TestSignal.TestPlot());
            // where SetupLicenseKey would have put the key made from GetConnectionContext
            Proxy.RequestHeaderValue = new RequestHeader();
        }

        /// <summary>
        /// The connect sequence as EvaluateInjUnknownState(EnterState) and RepeatedlyTryConnect run it
        /// once SetupLicenseKey has returned true: identification, model check, configuration read,
        /// status, event and data subscriptions, then the Connect trigger for the state machine.
        /// </summary>
        public void Connect()
        {
            // the state thread's first transition, without its EnterState (which starts RepeatedlyTryConnect)
            var dict = (IDictionary)Field("m_dictStateTransitionInfo");
            var c = Field("m_stateDriverContained");
            c.GetType().GetProperty("RunState", Any).SetValue(c, GCController.RunState.InjUnknown);
            SetField("m_delEvaluateState", dict[GCController.RunState.InjUnknown]);
            Call("SetConnectionState", EDeviceConnectionStates.WaitingToConnect);
            Call("SetErrorState", EDeviceErrorStates.NoError);
            Call("SetRunState", EDeviceRunStates.Idle);
            Call("SetReadyState", EDeviceReadyStates.NotReady);
            StartStateLoop();

            // RepeatedlyTryConnect, one pass, from the line after SetupLicenseKey
            Call("ClearStateChangeQueue");
            Assert.True((bool)Call("GetInstrumentIdentification"), "GetID failed: " + DeviceLog);
            Call("RetrieveExtraConfigParameters");
            var id = Field<InstrumentID>("m_idInstrument");
            Utility.SetSavedModelNumber(id.ModelID);
            Assert.True(Controller.CanIConnectTo(id.ModelID), "model " + id.ModelID + " refused");
            var cs = Field<ConnectionSettings>("m_connectSettings");
            cs.ModelName = id.ModelID;
            cs.SerialNumber = id.SN;
            Call("InitializeContextualMethod", id.SN);
            Assert.True((bool)Call("GetContextualMethod"), "configuration read failed: " + DeviceLog);
            Call("waitBeforeEnquiringFirstStatus");
            Call("GetStatusFromInstrument", new object[] { null });
            var status = Field<Status>("m_status");
            Assert.NotNull(status);
            long t0 = status.DataTime == null ? 0 : status.DataTime.TotalMicroseconds;
            SetField("m_nTestPlotStartMicroseconds", t0);
            SetField("m_nTimeOffsetForPlot", status.StartTime == null ? t0 : Math.Max(t0, status.StartTime.TotalMicroseconds));
            Call("SetErrorState", EDeviceErrorStates.NoError);
            Call("StartEventHosting");
            var monitor = Field<DataChannel[]>("m_arMonitorChannels");
            var method = Field<GCContextualMethod>("m_method");
            var probe = new SubscribeToDataRequest
            {
                StartTime = new RunningTime(), RunStartTime = new RunningTime(), Tag1 = "probe", Tag2 = string.Empty,
                SignalSource = new SignalSourceInfo { P0 = SignalSourceModuleID.CCCVerification, P1 = SignalSourceSubSystemID.Column_1, P2 = SignalSourceSignalID.SignalB, P3 = 50 }
            };
            Call("CreateDataSubscriptionChannel", 0, probe, method, null, null, monitor);
            Assert.True(Field<bool>("m_subscribeIsOk"), "data subscription failed: " + DeviceLog);
            Call("CloseDataChannel", 0, monitor);
            int n = Math.Min(monitor.Length, method.supplement.signal.Length);
            for (int i = 0; i < n; i++)
            {
                var req = (SubscribeToDataRequest)Call("CopyMonitorSignalInfo", method.supplement, i);
                if (req != null) Call("CreateDataSubscriptionChannel", i, req, method, null, null, monitor);
            }
            Call("SetConnectionState", Field<bool>("m_bHasGCOwnership") ? EDeviceConnectionStates.Online : EDeviceConnectionStates.Monitor);
            Call("EnqueueStateChangeTrigger", GCController.StateChangeTrigger.Connect, null);
            Call("PersistCPLabels");
            Utility.SetSavedModelNumber(id.ModelID);
            Call("UploadConsumablesInfo");
            Field<ManualResetEvent>("m_evtTriedToConnect").Set();
        }

        /// <summary>StateThreadProc's loop (triggers, and a status poll each second), stopped by TerminateDevice.</summary>
        void StartStateLoop()
        {
            var stop = Field<ManualResetEvent>("m_evtStopStateThread");
            var queue = Field("m_sctqTriggerQueue");
            var handle = (WaitHandle)queue.GetType().GetProperty("WaitHandle", Any).GetValue(queue);
            m_loop = new Thread(() =>
            {
                var last = DateTime.Now;
                while (true)
                {
                    int wait = Math.Max(1000 - (int)(DateTime.Now - last).TotalMilliseconds, 0);
                    int r = WaitHandle.WaitAny(new[] { stop, handle }, wait, false);
                    if (r == 0) break;
                    try
                    {
                        if (r == 1) Call("CheckStateChangeTriggers");
                        else { last = DateTime.Now; Call("GetStatusFromInstrument", new object[] { null }); }
                    }
                    catch (Exception x) { lock (m_deviceLog) m_deviceLog.Add("state loop: " + x); }
                }
            }) { IsBackground = true, Name = "StateEvaluator (harness)" };
            SetField("m_thrdState", m_loop);
            m_loop.Start();
        }

        /// <summary>Queues a state-change trigger for the state machine (as the driver's callbacks do).</summary>
        public void Trigger(GCController.StateChangeTrigger trigger, object info = null) { Call("EnqueueStateChangeTrigger", trigger, info); }

        /// <remarks>The stand-in stops before TerminateDevice closes the driver's event host: Mono's HttpListener,
        /// under that host, can fault on a pool thread (ending the test process) when it closes while an event arrives.</remarks>
        public void Dispose()
        {
            try { Field<ManualResetEvent>("m_evtStopStateThread").Set(); } catch { }
            if (m_loop != null) m_loop.Join(3000);
            if (m_device != null) StopProcess(m_device);
            try { if (Controller != null) Controller.TerminateDevice(); }
            catch (Exception x) { lock (m_deviceLog) m_deviceLog.Add("TerminateDevice: " + x.Message); }
        }
    }
}

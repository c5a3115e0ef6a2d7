// GC7890Host: a plain stand-in for the chromatography host framework that loads the GC7890 driver (004) as a
// plug-in. It is not that framework; it does the host's part and no more, so the driver can be started and its
// screens looked at: it creates the driver's entry classes (the controller chosen by model, RCConfigIF,
// RCProcessIF, RCGenericIF, the configuration/method/status/auto-configuration screens, 001's tray control),
// hands in what the host hands in (connection info from GC7890Host.exe.config, driver-data storage as files in
// a folder, DriverRequest answers, an IRCInterfaceAccessProvider, download/initialize/sequence objects), writes
// the driver's log and notification events to a pane, and offers the host's actions as menu entries.
// Licence checks stay with the driver: without a licence key it refuses to connect, and the log pane says so.
//   mono GC7890Host.exe [--screen NAME]   (NAME: a key of the Screens menu, e.g. RCMethodUI)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Agilent.Analytical.Als.SamplingDiagram;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.UI.ConfigInterfaces;
using Agilent.RapidControl.UI.MethodInterfaces;
using Agilent.RapidControl.UI.StatusInterfaces;
using GCUtility = Agilent.Analytical.GC7890.Utility;

namespace GC7890Host;
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        string screen = null;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--screen") screen = args[i + 1];
        Application.Run(new HostForm(screen));
        Environment.Exit(0);   // the driver's own threads do not hold the host open
    }
}

// ---------------------------------------------------------------------------------------------
// Objects the host hands to the driver
// ---------------------------------------------------------------------------------------------
class ConnectionInfo : IRCConnectionInfo
{
    public string Type { get; set; }
    public string Address { get; set; }
    public string Details { get; set; }
    public bool SharedPort { get; set; }
}

class DriverRequestBoolean : IRCDriverRequestBoolean
{
    public EDriverRequestReturnValue ReturnValue { get; set; }
    public bool RequestValue { get; set; }
}

class DownloadInfo : IRCDownloadInfo
{
    public bool DownloadOnly { get; set; }
    public string InjectionLocation { get; set; }
}

class InitializeDeviceFlags : IRCInitializeDeviceFlags
{
    public bool Preview { get; set; }
    public bool Shutdown { get; set; }
    public bool BaselineCheck { get; set; }
}

class Injection : IRCInjectionTypeSampleName
{
    public string InjectionVial { get; set; }
    public double InjectionVolume { get; set; }
    public bool VolumeSpecified { get; set; }
    public string SampleID { get; set; }
    public string OnSampleIDMismatch { get; set; }
    public string SampleName { get; set; }
}

class Injector : IRCInjectorType
{
    public string InjectorTypeID { get; set; }
    public IRCInjectionType Injection { get; set; }
    public IRCInjectionType NextInjection { get; set; }
}

class InjectionInfo : IRCInjectionInfo { public IRCInjectorType[] Injectors { get; set; } }

class SequenceEntry : IRCSequenceEntry
{
    public int MethodId { get; set; }
    public int PretreatId { get; set; }
    public IRCInjectionInfo InjectionInfo { get; set; }
}

class Sequence : IRCSequence
{
    public int SequenceID { get; set; }
    public IRCSequenceEntry[] SequenceEntries { get; set; }

    /// <summary>The host's one-line sequence: method 1, vial 1, 1 uL from the front injector.</summary>
    public static Sequence OneLine()
    {
        var injection = new Injection { InjectionVial = "1", InjectionVolume = 1.0, VolumeSpecified = true, SampleID = "", OnSampleIDMismatch = "", SampleName = "Sample 1" };
        var info = new InjectionInfo { Injectors = new IRCInjectorType[] { new Injector { InjectorTypeID = "Front", Injection = injection } } };
        return new Sequence { SequenceID = 1, SequenceEntries = new IRCSequenceEntry[] { new SequenceEntry { MethodId = 1, PretreatId = 0, InjectionInfo = info } } };
    }
}

class HostResourceResult : IRCResourceResult
{
    public HostResourceResult(EResourceResult r) { ResourceResult = r; }
    public EResourceResult ResourceResult { get; private set; }
}

/// <summary>The host's interfaces as the driver reaches them: its "DefaultResources" open the method screen
/// at a bookmark (the instrument diagram asks for that); nothing else is offered.</summary>
class HostAccess : IRCInterfaceAccessProvider, IRCResourcesProvider, IRCResources
{
    readonly HostForm m_host;
    public HostAccess(HostForm host) { m_host = host; }

    public void GetResourceInterface(string identifier, out IRCResources resources)
    {
        resources = identifier == "DefaultResources" ? this : null;
    }

    public IRCResourceResult ExecuteResourceAction(string resourceID, IRCKeyValueCollection inParameters, out IRCKeyValueCollection outParameters)
    {
        outParameters = null;
        if (resourceID != "OpenMethodUI")
            return new HostResourceResult(EResourceResult.eUnknownID);
        string bookmark = null;
        if (inParameters != null && inParameters.Entries != null)
            foreach (IRCKeyValue e in inParameters.Entries)
                if (e is IRCKeyValueString && e.ID == "bookmark") bookmark = ((IRCKeyValueString)e).Value;
        m_host.OpenMethodAt(bookmark);
        return new HostResourceResult(EResourceResult.eOK);
    }

    public IRCResourceResult CheckResource(string ID) { return new HostResourceResult(EResourceResult.eUnknownID); }
    public bool CheckResources(string[] IDs, out IRCResourceResult[] results) { results = IDs.Select(CheckResource).ToArray(); return false; }
    public IRCResourceResult GetResourceProperty(string ID, out IRCKeyValue value) { value = null; return CheckResource(ID); }
    public bool GetResourceProperties(string[] IDs, out IRCKeyValue[] values, out IRCResourceResult[] results) { values = new IRCKeyValue[IDs.Length]; return CheckResources(IDs, out results); }
    public IRCResourceResult SetResourceProperty(IRCKeyValue value) { return CheckResource(value == null ? null : value.ID); }
    public bool SetResourceProperties(IRCKeyValue[] values, bool rollback, out IRCResourceResult[] results) { results = values.Select(SetResourceProperty).ToArray(); return false; }
}

/// <summary>Driver-data storage: one file per ID in the data folder (a subfolder per scope). The host
/// hands out a cookie with each request and takes it back with the store and the unlock.</summary>
class DriverDataStore
{
    readonly string m_folder;
    int m_cookie;
    public DriverDataStore(string folder) { m_folder = folder; }

    string PathOf(string id, IRCDriverDataOptions options)
    {
        string scope = options == null ? EDriverDataScope.Global.ToString() : options.Scope.ToString();
        string name = new string((id ?? "").Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_' ? c : '_').ToArray());
        string dir = Path.Combine(m_folder, "DriverData", scope);
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name + ".txt");
    }

    public void Request(string id, IRCDriverDataOptions options, ref IRCDriverData data, ref int cookie)
    {
        if (data == null) data = new DriverDataHelper();
        string path = PathOf(id, options);
        lock (this)
        {
            data.DriverData = File.Exists(path) ? File.ReadAllText(path) : null;
            cookie = ++m_cookie;
        }
    }

    public void Store(string id, IRCDriverDataOptions options, IRCDriverData data, int cookie)
    {
        lock (this) File.WriteAllText(PathOf(id, options), data == null ? "" : data.DriverData ?? "");
    }

    public void Unlock(string id, IRCDriverDataOptions options, int cookie) { }

    public void Attach(IRCDriverDataEventsIF source)
    {
        if (source == null) return;
        source.RequestDriverData += Request;
        source.StoreDriverData += Store;
        source.UnlockDriverData += Unlock;
    }
}

/// <summary>The driver's error trace (its TraceSource "GCController"), written to the log pane as a host's
/// trace configuration would; a line the driver repeats (it retries every few seconds) is shown once.</summary>
class PaneTraceListener : TraceListener
{
    readonly HostForm m_host;
    readonly HashSet<string> m_seen = new HashSet<string>();
    public PaneTraceListener(HostForm host) { m_host = host; Filter = new EventTypeFilter(SourceLevels.Error); }
    public override void Write(string message) { }
    public override void WriteLine(string message) { }
    public override void TraceEvent(TraceEventCache c, string source, TraceEventType type, int id, string format, params object[] args)
    {
        TraceEvent(c, source, type, id, args == null || args.Length == 0 ? format : string.Format(format, args));
    }
    public override void TraceEvent(TraceEventCache c, string source, TraceEventType type, int id, string message)
    {
        if (Filter.ShouldTrace(c, source, type, id, message, null, null, null)) lock (m_seen) if (m_seen.Add(message)) m_host.Log("Driver trace (" + type + "): " + message);
    }
}

// ---------------------------------------------------------------------------------------------
// The host window
// ---------------------------------------------------------------------------------------------
class HostForm : Form
{
    readonly string m_model, m_address, m_folder, m_startScreen;
    readonly DriverDataStore m_store;
    readonly HostAccess m_access;
    readonly TextBox m_log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 8.5f) };
    readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };
    readonly ToolStripStatusLabel m_state = new ToolStripStatusLabel("Not connected");
    readonly MenuStrip m_menu = new MenuStrip();
    readonly ToolStripMenuItem m_screensMenu = new ToolStripMenuItem("&Screens");
    readonly ToolStripMenuItem m_itemsMenu = new ToolStripMenuItem("&Items");
    readonly System.Windows.Forms.Timer m_statusTimer = new System.Windows.Forms.Timer { Interval = 5000 };

    // the driver's entry classes
    GCController m_controller;
    RCConfigIF m_configIF;
    RCProcessIF m_processIF;
    RCGenericIF m_genericOnline, m_genericOffline;
    RCMethodUI m_methodUI;
    RCStatusUI m_statusUI;
    AgGC7890AlsUI m_trayUI;

    string m_config;            // the instrument configuration (XML) as the host keeps it
    EDeviceConnectionStates m_connection = EDeviceConnectionStates.Offline;
    EDeviceRunStates m_runState = EDeviceRunStates.Idle;
    bool m_busy, m_connectTried;

    public HostForm(string startScreen)
    {
        m_startScreen = startScreen;
        m_model = Setting("Model", "Agilent 7890B");
        m_address = Setting("Host", "127.0.0.1") + ":" + Setting("Port", "9110");
        m_folder = Setting("DataFolder", "HostData");
        if (!Path.IsPathRooted(m_folder))
            m_folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_folder);
        Directory.CreateDirectory(m_folder);
        m_store = new DriverDataStore(m_folder);
        m_access = new HostAccess(this);

        Text = "GC7890 host stand-in - model " + m_model + " at " + m_address;
        Size = new Size(1240, 960);
        var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 700 };
        split.Panel1.Controls.Add(m_tabs);
        split.Panel2.Controls.Add(m_log);
        var status = new StatusStrip();
        status.Items.Add(m_state);
        Controls.Add(split);
        Controls.Add(status);
        Controls.Add(m_menu);
        MainMenuStrip = m_menu;
        Load += (s, e) => { split.SplitterDistance = Math.Max(100, ClientSize.Height - 260); Start(); };
        FormClosing += (s, e) => Shutdown();
        m_statusTimer.Tick += (s, e) => PollStatus();
    }

    static string Setting(string key, string dflt)
    {
        string v = ConfigurationManager.AppSettings[key];
        return string.IsNullOrEmpty(v) ? dflt : v;
    }

    // ---- log pane ----------------------------------------------------------------------------
    public void Log(string text)
    {
        if (IsDisposed) return;
        if (InvokeRequired) { try { BeginInvoke((MethodInvoker)(() => Log(text))); } catch (InvalidOperationException) { } return; }
        string line = DateTime.Now.ToString("HH:mm:ss ") + (text ?? "").Replace("\r", "").Replace("\n", Environment.NewLine + "         ");
        Console.WriteLine(line);   // also on the console, for a start under Xvfb
        m_log.AppendText(line + Environment.NewLine);
    }

    static string Short(string xml) { return string.IsNullOrEmpty(xml) ? "(empty)" : xml.Length + " chars"; }

    // ---- start: create the entry classes and hand in what the host hands in ------------------
    void Start()
    {
        string lower = m_model.ToLowerInvariant();
        if (lower.Contains("wb"))
        {
            m_controller = new WBController(); m_configIF = new WBConfigIF(); m_processIF = new WBProcessIF();
        }
        else if (lower.Contains("7820"))
        {
            m_controller = new RC7820Controller(); m_configIF = new RCConfigIF(); m_processIF = new RCProcessIF();
        }
        else
        {
            m_controller = new GCController(); m_configIF = new RCConfigIF(); m_processIF = new RCProcessIF();
        }
        GCController.tracer.Switch.Level = SourceLevels.Error;
        GCController.tracer.Listeners.Add(new PaneTraceListener(this));
        Log("Driver loaded: " + m_controller.GetType().Name + ", " + m_configIF.GetType().Name + ", " + m_processIF.GetType().Name + " (model " + m_model + ")");

        IRCControlIFBaseEvents ev = m_controller;
        ev.LogError += (code, msg, en) => Log("Driver error " + code + ": " + msg);
        ev.DeviceNotification += OnDeviceNotification;
        ev.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
        ((IRCControlIFExtendedLogInformation)m_controller).LogError2 += (s, e) => Log("Driver " + e.Category + ": " + e.Message + (e.Reaction != ExtendedLogEventArg.Action.None ? " (" + e.Reaction + ")" : ""));
        IRCControlBasicRunStatesEvents states = m_controller;
        states.SetDeviceConnectionState += s => { m_connection = s; Log("Connection state: " + s); ShowState(); };
        states.SetDeviceReadyState += s => { Log("Ready state: " + s); };
        states.SetDeviceRunState += s => { m_runState = s; Log("Run state: " + s); ShowState(); };
        states.SetDeviceErrorState += s => Log("Error state: " + s);
        ((IRCAutoConfigControlIFBaseEvents)m_controller).driverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
        m_store.Attach(m_controller);
        m_controller.SetInstrumentInfo(Path.GetTempPath(), "GC7890Host");

        m_configIF.LogEntry += (e, en) => Log("Config: " + e);
        m_configIF.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
        m_processIF.LogEntry += (e, en) => Log("Process: " + e);
        m_processIF.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
        m_processIF.RequestResponse += x => Forward(x, r => m_processIF.ReturnedRequestResponse(r));
        m_processIF.DirectControl += DirectControl;

        string path = Path.Combine(m_folder, "InstrumentConfig.xml");
        if (File.Exists(path)) SetConfig(File.ReadAllText(path), false);
        else NewConfig();

        BuildMenus();
        BuildItems();
        m_statusTimer.Start();
        if (m_startScreen != null) OpenScreen(m_startScreen);
        if (Setting("ConnectAtStart", "true") == "true") Connect();
    }

    /// <summary>A new instrument: the driver's own default configuration. Its configuration interface makes one up
    /// when handed "?" (it asks which parts the GC has); the host adds the instrument's model and address it was set
    /// up with, and keeps the result until the configuration screen saves another.</summary>
    void NewConfig()
    {
        string xml = null;
        Try("New configuration", () =>
        {
            m_configIF.SetConfigSettings("?");
            m_configIF.GetDefaultConfigSettings(out xml);
            var m = GCUtility.GetFromXml<GCContextualMethod>(xml);
            m.configuration.ConnectionSettings = new ConnectionSettings { TypeOfConnection = ConnectionType.LAN, ConnectionSpecification = m_address, ModelName = m_model, GCName = "GC7890Host" };
            xml = GCUtility.PutToXml(m);
        });
        SetConfig(xml, true);
        Log("Default configuration of the driver: " + Short(xml));
    }

    /// <summary>Hands a configuration to every part of the driver, as the host does after a change.</summary>
    void SetConfig(string xml, bool store)
    {
        if (string.IsNullOrEmpty(xml)) return;
        m_config = xml;
        if (store) File.WriteAllText(Path.Combine(m_folder, "InstrumentConfig.xml"), xml);
        Try("SetConfigSettings(configuration interface)", () => m_configIF.SetConfigSettings(xml));
        Try("SetConfigSettings(process interface)", () => m_processIF.SetConfigSettings(xml));
        foreach (var g in new[] { m_genericOnline, m_genericOffline })
            if (g != null) Try("SetConfigSettings(generic interface)", () => g.SetConfigSettings(xml));
        if (m_methodUI != null) Try("SetConfigSettings(method screen)", () => m_methodUI.SetConfigSettings(xml));
        if (m_statusUI != null) Try("SetConfigSettings(status screen)", () => m_statusUI.SetConfigSettings(xml));
        if (m_trayUI != null) Try("SetConfigSettings(tray)", () => m_trayUI.SetConfigSettings(xml));
    }

    bool Try(string what, Action a)
    {
        try { a(); return true; }
        catch (Exception ex) { Log(what + " failed: " + ex.GetType().Name + ": " + ex.Message); Console.Error.WriteLine(what + ": " + ex); return false; }
    }

    // ---- DriverRequest answers (simple defaults) -----------------------------------------------
    void Answer(bool onlineInstance, string[] ids, ref IRCDriverRequest[] list)
    {
        if (ids == null) return;
        list = new IRCDriverRequest[ids.Length];
        for (int i = 0; i < ids.Length; i++)
        {
            var r = new DriverRequestBoolean { ReturnValue = EDriverRequestReturnValue.eSuccess };
            switch (ids[i])
            {
                case "1": case "QIOnlineInstance": r.RequestValue = onlineInstance; break;
                case "2": case "QIInRun": r.RequestValue = m_runState != EDeviceRunStates.Idle; break;
                case "9": case "QIOnlineDevice": r.RequestValue = m_connection == EDeviceConnectionStates.Online; break;
                default: r.RequestValue = true; break;   // editing, calibration, direct control and admin rights: allowed
            }
            list[i] = r;
        }
    }

    // ---- requests of the screens and items go to the controller; the answer goes back ---------
    void Forward(string xmlRequest, Action<string> back)
    {
        string response = null;
        if (!Try("Request to the driver", () => m_controller.DoRequestResponse(xmlRequest, out response))) return;
        Try("Returning the response", () => back(response));
    }

    void DirectControl(string xml)
    {
        Try("Direct control", () => m_controller.DoDirectControl(xml));
    }

    void Wire(object screen)
    {
        var cfg = screen as IRCUIConfigControl;
        if (cfg != null)
        {
            cfg.LogEntry += (e, en) => Log("Configuration screen: " + e);
            cfg.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
            cfg.RequestResponse += x => Forward(x, cfg.ReturnedRequestResponse);
            cfg.DirectControl += DirectControl;
        }
        var st = screen as IRCUIStatusControl;
        if (st != null)
        {
            st.LogEntry += (e, en) => Log("Status screen: " + e);
            st.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
            st.RequestResponse += x => Forward(x, st.ReturnedRequestResponse);
            st.DirectControl += DirectControl;
        }
        var me = screen as IRCUIMethodControl;
        if (me != null)
        {
            me.LogEntry += (e, en) => Log("Method screen: " + e);
            me.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
            me.RequestResponse += x => Forward(x, me.ReturnedRequestResponse);
            me.DirectControl += DirectControl;
            me.UpdateExpectedTrace += (n, t, d) => Log("Method screen: expected trace " + n + " (" + (t == null ? 0 : t.Length) + " points)");
        }
        m_store.Attach(screen as IRCDriverDataEventsIF);
    }

    /// <summary>Items raise their requests through their own public events (some are of types not
    /// public to the host), reached here late-bound, as a COM client reaches them.</summary>
    void WireItem(IRCGenericItemBase item, RCGenericIF parent, bool online)
    {
        Type t = item.GetType();
        MethodInfo returned = t.GetMethod("ReturnedRequestResponse", new[] { typeof(string) });
        Action<string> back = r => { if (returned != null) returned.Invoke(item, new object[] { r }); else parent.ReturnedRequestResponse(r); };
        AddHandler(item, "RequestResponse", new RequestResponseEventHandler(x => Forward(x, back)));
        AddHandler(item, "DirectControl", new DirectControlEventHandler(DirectControl));
        AddHandler(item, "DriverRequest", new DriverRequestEventHandler((string[] ids, ref IRCDriverRequest[] list) => Answer(online, ids, ref list)));
        AddHandler(item, "LogEntry", new LogEntryEventHandler((e, en) => Log(item.Name + ": " + e)));
    }

    static void AddHandler(object target, string name, Delegate handler)
    {
        EventInfo ev = target.GetType().GetEvent(name);
        if (ev != null && ev.EventHandlerType == handler.GetType()) ev.AddEventHandler(target, handler);
    }

    void OnDeviceNotification(EDeviceNotification id, string xml)
    {
        Log("Notification " + id + ": " + Short(xml));
        if (id == EDeviceNotification.DeviceNotificationConfigurationChanged && !string.IsNullOrEmpty(xml))
            BeginInvoke((MethodInvoker)(() => SetConfig(xml, true)));
    }

    void ShowState()
    {
        if (InvokeRequired) { BeginInvoke((MethodInvoker)ShowState); return; }
        m_state.Text = "Connection: " + m_connection + "    Run: " + m_runState;
    }

    // ---- status: the host asks the controller and hands the answer to the screens -------------
    void PollStatus()
    {
        if (m_connection != EDeviceConnectionStates.Online || m_busy) return;
        string xml = null;
        if (!Try("GetDeviceStatus", () => m_controller.GetDeviceStatus(out xml)) || string.IsNullOrEmpty(xml)) return;
        if (m_statusUI != null) Try("SetDeviceStatus(status screen)", () => m_statusUI.SetDeviceStatus(xml));
        if (m_methodUI != null) Try("SetDeviceStatus(method screen)", () => m_methodUI.SetDeviceStatus(xml));
        if (m_trayUI != null) Try("SetDeviceStatus(tray)", () => m_trayUI.SetDeviceStatus(xml));
        foreach (var item in AllItems().OfType<IRCGenericItemStatus>()) Try("SetDeviceStatus(" + item.Name + ")", () => item.SetDeviceStatus(xml));
    }

    // ---- host actions, run off the window's thread ---------------------------------------------
    void Background(string what, Action a)
    {
        if (m_busy) { Log(what + ": waiting for the previous action"); return; }
        m_busy = true;
        Log(what + "...");
        new Thread(() =>
        {
            bool ok = Try(what, a);
            m_busy = false;
            Log(what + (ok ? ": done" : ": not done"));
            if (IsHandleCreated) BeginInvoke((MethodInvoker)BuildItems);
        }) { IsBackground = true, Name = what }.Start();
    }

    ConnectionInfo Info() { return new ConnectionInfo { Type = "TCPIP", Address = m_address, Details = "", SharedPort = false }; }

    /// <summary>Brings the instrument online; when the driver refuses, the host terminates it again (which also
    /// ends its retries), so a later Connect starts afresh.</summary>
    void Connect()
    {
        m_connectTried = true;
        Background("Connect to " + m_address, () =>
        {
            m_controller.SetConfigSettings(m_config);
            m_controller.SetConnectionInfo(Info());
            try { m_controller.InitializeDevice(); }
            catch { Try("TerminateDevice", () => m_controller.TerminateDevice()); throw; }
        });
    }

    string CurrentMethod()
    {
        string xml = null;
        if (m_methodUI != null) m_methodUI.GetMethodSettings(out xml);
        string path = Path.Combine(m_folder, "Method.xml");
        if (string.IsNullOrEmpty(xml) && File.Exists(path)) xml = File.ReadAllText(path);
        if (string.IsNullOrEmpty(xml)) m_processIF.GetDefaultMethodSettings(out xml);
        return xml;
    }

    void Download(bool run)
    {
        string method = CurrentMethod();
        Sequence seq = Sequence.OneLine();
        Background(run ? "Start run" : "Download method", () =>
        {
            if (run)
            {
                IRCSequenceErrors errors;
                m_processIF.StartSequenceValidation();
                m_processIF.AddMethodSettings(1, method);
                m_processIF.SetSequence(seq);
                Log("Sequence validation: " + m_processIF.ValidateSequence(out errors));
                m_processIF.EndSequenceValidation();
            }
            m_controller.InitializeDeviceForRun(new InitializeDeviceFlags());
            var full = m_controller as IRCControlFullSequence;
            if (run && full != null)
            {
                full.StartFullSequenceMode();
                full.AddMethodSettings(1, method, "Host method");
                full.DownloadSequence(seq);
            }
            m_controller.DownloadSettings(method, new DownloadInfo { DownloadOnly = !run, InjectionLocation = "1" });
            if (!run) return;
            m_controller.PresetInjectionInfo(seq.SequenceEntries[0].InjectionInfo);
            Log("Ready for injection: " + m_controller.IsDeviceReadyForInjection());
            m_controller.SystemIsReadyForRun();
            m_controller.StartRun();
        });
    }

    void GetSignalData()
    {
        Background("Get signal data", () =>
        {
            int chrom = m_configIF.GetTotalNumberOfChromTraces(), monitor = m_configIF.GetTotalNumberOfMonitorTraces();
            Log("Signals: " + chrom + " chromatogram, " + monitor + " monitor");
            // traces are numbered from 1, as the driver numbers them
            for (int i = 1; i <= chrom; i++)
            {
                double[] t, d; IRCChromTraceDataInfo info;
                m_controller.GetChromTraceData(i, out t, out d, out info);
                Log(string.Format("Chromatogram signal {0}: {1} points{2}{3}", i, d == null ? 0 : d.Length,
                    d != null && d.Length > 0 ? string.Format(", last {0} = {1:G5}", t != null && t.Length > 0 ? t[t.Length - 1].ToString("F3") + " min" : "point", d[d.Length - 1]) : "",
                    info != null && info.EndOfData ? ", end of data" : ""));
            }
            for (int i = 1; i <= monitor; i++)
            {
                double[] t, d; IRCMonitorTraceDataInfo info;
                m_controller.GetMonitorTraceData(i, out info, out t, out d);
                Log(string.Format("Monitor signal {0}: {1} points", i, d == null ? 0 : d.Length));
            }
        });
    }

    void Shutdown()
    {
        m_statusTimer.Stop();
        if (m_connectTried)
        {
            var t = new Thread(() => Try("TerminateDevice", () => m_controller.TerminateDevice())) { IsBackground = true };
            t.Start();
            t.Join(5000);
        }
    }

    // ---- menus -----------------------------------------------------------------------------------
    void BuildMenus()
    {
        var driver = new ToolStripMenuItem("&Driver");
        driver.DropDownItems.Add("New configuration", null, (s, e) => NewConfig());
        driver.DropDownItems.Add("Connect", null, (s, e) => Connect());
        driver.DropDownItems.Add("Disconnect", null, (s, e) => Background("Disconnect", () => m_controller.TerminateDevice()));
        driver.DropDownItems.Add("Download method", null, (s, e) => Download(false));
        driver.DropDownItems.Add("Start run", null, (s, e) => Download(true));
        driver.DropDownItems.Add("Abort run", null, (s, e) => Background("Abort run", () => m_controller.AbortRun()));
        driver.DropDownItems.Add("Get signal data", null, (s, e) => GetSignalData());
        driver.DropDownItems.Add(new ToolStripSeparator());
        driver.DropDownItems.Add("Exit", null, (s, e) => Close());

        var config = new ToolStripMenuItem("Configuration");
        foreach (var kv in ConfigScreens())
        {
            var factory = kv.Value;
            config.DropDownItems.Add(new ToolStripMenuItem(kv.Key, null, (s, e) => Try("Opening " + kv.Key, () => OpenConfig(kv.Key, factory()))) { Name = kv.Key });
        }
        m_screensMenu.DropDownItems.Add(config);
        AddScreen("Method (RCMethodUI)", "RCMethodUI", OpenMethod);
        AddScreen("Status (RCStatusUI)", "RCStatusUI", OpenStatus);
        AddScreen("Auto-configuration (RCUIAutoConfig)", "RCUIAutoConfig", () => OpenAutoConfig(new RCUIAutoConfig(), "RCUIAutoConfig"));
        AddScreen("Auto-configuration (RCUIAutoConfigWithICFLicense)", "RCUIAutoConfigWithICFLicense", () => OpenAutoConfig(new RCUIAutoConfigWithICFLicense(), "RCUIAutoConfigWithICFLicense"));
        AddScreen("Instrument diagram (GCInstrumentDiagram)", "GCInstrumentDiagram", () => OpenItemByType("GCInstrumentDiagramItem"));
        AddScreen("Maintenance (MaintenanceUI)", "MaintenanceUI", () => OpenItemByType("GenericMaintenanceItem"));
        AddScreen("Sample containers (SampleContainers)", "SampleContainers", OpenSampleContainers);
        AddScreen("ALS diagram (AgGC7890AlsUI)", "AgGC7890AlsUI", OpenTray);
        m_menu.Items.AddRange(new ToolStripItem[] { driver, m_screensMenu, m_itemsMenu });
    }

    void AddScreen(string text, string key, Action open)
    {
        m_screensMenu.DropDownItems.Add(new ToolStripMenuItem(text, null, (s, e) => Try("Opening " + key, open)) { Name = key });
    }

    /// <summary>The configuration screen of the model comes first, then the other variants.</summary>
    Dictionary<string, Func<RCConfigUI>> ConfigScreens()
    {
        var all = new Dictionary<string, Func<RCConfigUI>>
        {
            { "RCConfigUI", () => new RCConfigUI() },
            { "RCConfigEdUI", () => new RCConfigEdUI() },
            { "RCConfigUIWithICFLicense", () => new RCConfigUIWithICFLicense() },
            { "RCConfigEdUIWithICFLicense", () => new RCConfigEdUIWithICFLicense() },
            { "RC7820ConfigUI", () => new RC7820ConfigUI() },
            { "RC7820ConfigEdUI", () => new RC7820ConfigEdUI() },
            { "RC7820ConfigUIWithICFLicense", () => new RC7820ConfigUIWithICFLicense() },
            { "RC7820ConfigEdUIWithICFLicense", () => new RC7820ConfigEdUIWithICFLicense() },
            { "WBConfigUI", () => new WBConfigUI() },
        };
        string lower = m_model.ToLowerInvariant();
        string first = lower.Contains("wb") ? "WBConfigUI" : lower.Contains("7820") ? "RC7820ConfigUI" : "RCConfigUI";
        var ordered = new Dictionary<string, Func<RCConfigUI>> { { first, all[first] } };
        foreach (var kv in all) if (kv.Key != first) ordered.Add(kv.Key, kv.Value);
        return ordered;
    }

    void OpenScreen(string key)
    {
        var all = m_screensMenu.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()));
        var found = all.FirstOrDefault(i => i.Name == key);
        if (found != null) found.PerformClick();
        else Log("No screen named " + key);
    }

    /// <summary>Shows a screen in a tab with the host's buttons below it.</summary>
    TabPage ShowTab(string title, Control screen, params Tuple<string, Action>[] buttons)
    {
        var page = new TabPage(title);
        screen.Dock = DockStyle.Fill;
        var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        var close = new Button { Text = "Close", AutoSize = true };
        close.Click += (s, e) => { m_tabs.TabPages.Remove(page); page.Dispose(); };
        bar.Controls.Add(close);
        foreach (var b in buttons)
        {
            var action = b.Item2;
            var btn = new Button { Text = b.Item1, AutoSize = true };
            btn.Click += (s, e) => action();
            bar.Controls.Add(btn);
        }
        page.Controls.Add(screen);
        page.Controls.Add(bar);
        m_tabs.TabPages.Add(page);
        m_tabs.SelectedTab = page;
        return page;
    }

    static Tuple<string, Action> Button(string text, Action a) { return Tuple.Create(text, a); }

    void OpenConfig(string name, RCConfigUI ui)
    {
        Wire(ui);
        ShowTab("Configuration - " + name, ui, Button("OK", () =>
        {
            if (!ui.ValidateConfigSettings()) { Log("Configuration not valid; not taken"); return; }
            string xml; ui.GetConfigSettings(out xml);
            SetConfig(xml, true);
            Log("Configuration taken: " + Short(xml));
        }));
        Try("Configuration screen SetConfigSettings", () => ui.SetConfigSettings(m_config));
        Try("Configuration screen SetConnectionInfo", () => ui.SetConnectionInfo(Info()));
    }

    void OpenMethod()
    {
        if (m_methodUI != null && !m_methodUI.IsDisposed) { SelectTabOf(m_methodUI); return; }
        m_methodUI = new RCMethodUI();
        Wire(m_methodUI);
        m_methodUI.DirtyEvent += () => Log("Method screen: method changed");
        ShowTab("Method", m_methodUI, Button("Save method", () =>
        {
            if (!m_methodUI.ValidateMethodSettings()) { Log("Method not valid; not saved"); return; }
            string xml; m_methodUI.GetMethodSettings(out xml);
            File.WriteAllText(Path.Combine(m_folder, "Method.xml"), xml);
            Log("Method saved: " + Short(xml));
        }));
        Try("Method screen SetConfigSettings", () => m_methodUI.SetConfigSettings(m_config));
        string method = null;
        Try("Method", () => method = CurrentMethod());
        Try("Method screen SetMethodSettings", () => m_methodUI.SetMethodSettings(method));
    }

    public void OpenMethodAt(string bookmark)
    {
        if (InvokeRequired) { BeginInvoke((MethodInvoker)(() => OpenMethodAt(bookmark))); return; }
        OpenMethod();
        if (!string.IsNullOrEmpty(bookmark)) Try("NavigateTo " + bookmark, () => m_methodUI.NavigateTo(bookmark));
    }

    void OpenStatus()
    {
        if (m_statusUI != null && !m_statusUI.IsDisposed) { SelectTabOf(m_statusUI); return; }
        m_statusUI = new RCStatusUI();
        Wire(m_statusUI);
        ShowTab("Status", m_statusUI);
        Try("Status screen SetConfigSettings", () => m_statusUI.SetConfigSettings(m_config));
    }

    void OpenTray()
    {
        if (m_trayUI != null && !m_trayUI.IsDisposed) { SelectTabOf(m_trayUI); return; }
        m_trayUI = new AgGC7890AlsUI();
        m_trayUI.LogEntry += (e, en) => Log("ALS diagram: " + e);
        m_trayUI.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(true, ids, ref list);
        m_trayUI.VialAction += (vial, action) => Log("ALS diagram: vial " + vial + " " + action);
        ShowTab("ALS diagram", m_trayUI);
        Try("ALS diagram SetConfigSettings", () => m_trayUI.SetConfigSettings(m_config));
    }

    void OpenAutoConfig(RCUIAutoConfig ui, string name)
    {
        ShowTab("Auto-configuration - " + name, ui, Button("Auto-configure", () =>
        {
            string xml = null;
            if (!Try("Auto-configuration input", () => { if (ui.ValidateAutoConfigInfo()) ui.GetAutoConfigInfo(out xml); })) return;
            if (string.IsNullOrEmpty(xml)) { Log("Auto-configuration input not valid"); return; }
            Background("Auto-configure", () =>
            {
                IRCAutoConfigControlIF ac = m_controller;
                ac.SetAutoConfigInfo(xml);
                string[] ids, settings;
                ac.GetDeviceInformation(out ids, out settings);
                if (settings != null && settings.Length > 0 && !string.IsNullOrEmpty(settings[0]))
                    BeginInvoke((MethodInvoker)(() => SetConfig(settings[0], true)));
                Log("Auto-configuration: " + (ids == null ? 0 : ids.Length) + " device(s)");
            });
        }));
    }

    void OpenSampleContainers()
    {
        var list = new ListBox { Dock = DockStyle.Left, Width = 360 };
        var text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        var panel = new Panel();
        panel.Controls.Add(text);
        panel.Controls.Add(list);
        var entries = new List<Tuple<string, string>>();
        Try("Sample containers", () =>
        {
            foreach (string x in m_configIF.GetDefaultSampleContainer()) entries.Add(Tuple.Create("Container: " + Name(x), x));
            foreach (string x in m_configIF.GetPossibleSampleContainerDevices()) entries.Add(Tuple.Create("Device: " + Name(x), x));
            string dev = m_controller.UploadSampleContainerDevice();
            entries.Add(Tuple.Create("Instrument's device: " + Name(dev), dev));
        });
        foreach (var e in entries) list.Items.Add(e.Item1);
        list.SelectedIndexChanged += (s, e) => { if (list.SelectedIndex >= 0) text.Text = (entries[list.SelectedIndex].Item2 ?? "").Replace("\r", "").Replace("\n", Environment.NewLine); };
        if (list.Items.Count > 0) list.SelectedIndex = 0;
        ShowTab("Sample containers", panel);
    }

    static string Name(string xml)
    {
        if (string.IsNullOrEmpty(xml)) return "(none)";
        foreach (string tag in new[] { "SCDescription", "SCDName", "SCName", "Name" })
        {
            int i = xml.IndexOf("<" + tag + ">"), j = xml.IndexOf("</" + tag + ">");
            if (i >= 0 && j > i) return xml.Substring(i + tag.Length + 2, j - i - tag.Length - 2);
        }
        return xml.Length > 40 ? xml.Substring(0, 40) : xml;
    }

    void SelectTabOf(Control c)
    {
        foreach (TabPage p in m_tabs.TabPages) if (p.Contains(c)) m_tabs.SelectedTab = p;
    }

    // ---- generic items: built at start and after connect, for an online and an offline session ---
    IEnumerable<IRCGenericItemBase> AllItems()
    {
        foreach (var g in new[] { m_genericOnline, m_genericOffline })
        {
            if (g == null) continue;
            IRCGenericItemBase[] items = null;
            try { g.GetAllItems(out items); } catch { }
            if (items != null) foreach (var i in items) yield return i;
        }
    }

    RCGenericIF NewGeneric(bool online)
    {
        string lower = m_model.ToLowerInvariant();
        RCGenericIF g = lower.Contains("7820") ? new RC7820GenericIF() : new RCGenericIF();
        g.SetInterfaceAccessProvider(m_access);
        g.DriverRequest += (string[] ids, ref IRCDriverRequest[] list) => Answer(online, ids, ref list);
        g.LogEntry += (e, en) => Log("Generic interface: " + e);
        g.RequestResponse += x => Forward(x, g.ReturnedRequestResponse);
        g.DirectControl += DirectControl;
        g.RequestDriverData += m_store.Request;
        g.StoreDriverData += m_store.Store;
        g.UnlockDriverData += m_store.Unlock;
        g.SetConfigSettings(m_config);
        return g;
    }

    void BuildItems()
    {
        m_itemsMenu.DropDownItems.Clear();
        foreach (bool online in new[] { true, false })
        {
            var menu = new ToolStripMenuItem(online ? "Online session" : "Offline session");
            RCGenericIF g = null;
            IRCGenericItemBase[] items = null;
            if (!Try("Generic items (" + menu.Text + ")", () => { g = NewGeneric(online); g.GetAllItems(out items); })) items = new IRCGenericItemBase[0];
            if (online) m_genericOnline = g; else m_genericOffline = g;
            foreach (var item in items ?? new IRCGenericItemBase[0])
            {
                var it = item;
                WireItem(it, g, online);
                string caption = it is IRCGenericItem ? ((IRCGenericItem)it).Caption : it.Name;
                var entry = new ToolStripMenuItem((caption ?? it.ID).Replace("&", "&&")) { Name = it.GetType().Name + (online ? "" : ".offline"), ToolTipText = it.Description };
                entry.Click += (s, e) => Try("Opening " + it.Name, () => OpenItem(it));
                menu.DropDownItems.Add(entry);
            }
            if (menu.DropDownItems.Count == 0) menu.DropDownItems.Add(new ToolStripMenuItem("(no items)") { Enabled = false });
            menu.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripItem e2 in menu.DropDownItems)
                {
                    var it = items.FirstOrDefault(i => e2.Name.StartsWith(i.GetType().Name));
                    bool enabled = true;
                    if (it != null && Try("Enabled", () => enabled = it.Enabled)) e2.Enabled = enabled;
                    var st = it as IRCGenericItemStatus;
                    if (st != null && e2 is ToolStripMenuItem) ((ToolStripMenuItem)e2).Checked = st.CheckState == EItemCheckState.Checked || st.CheckState == EItemCheckState.CheckedImmutable;
                }
            };
            m_itemsMenu.DropDownItems.Add(menu);
        }
    }

    void OpenItemByType(string typeName)
    {
        var item = AllItems().FirstOrDefault(i => i.GetType().Name == typeName);
        if (item == null) { Log("The driver offers no " + typeName + " for this configuration"); return; }
        OpenItem(item);
    }

    void OpenItem(IRCGenericItemBase item)
    {
        var ui = item as IRCGenericItemUI;
        if (ui != null)
        {
            Control c = null;
            if (!Try(ui.Caption, () => c = ui.CreateControl() as Control) || c == null) return;
            TabPage page = ShowTab(ui.Caption, c);
            ui.Close += () => BeginInvoke((MethodInvoker)(() => { if (ui.CanClose()) { m_tabs.TabPages.Remove(page); page.Dispose(); } }));
            return;
        }
        var action = item as IRCGenericItemAction;
        if (action != null) Try(item.Name, action.Execute);
    }
}

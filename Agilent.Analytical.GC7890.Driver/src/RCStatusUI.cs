/*
 * Shows instrument status in a read-only panel and turns user actions into XML requests raised as
 * events. The constructor reads colour names from configuration and builds two RichTextBoxes that
 * take turns showing the status text. The Abort, Skip, Retry and Ignore handlers each serialize a
 * ControlRequestItem with Utility.PutToXml and pass it to RequestResponseHelper. Driver-storage
 * reads go through OnRequestDriverData, which throws when no host has subscribed. The vent-method
 * button runs a SleepMethodHost dialog that forwards its own requests through mth_RequestResponse;
 * ReturnedRequestResponse passes replies back to it only while mth is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.RapidControl;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.UI.StatusInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class RCStatusUI : UserControl,
        IRCUIStatusControl,
        IRCUIStatusControlEvents,
        IRCDriverDataEventsIF
    {
        #region SomeConstants
        /// <summary>
        /// SafeSetConfigSettings picks the method-editor file when the control is named "MEStatus"
        /// and this file otherwise, so both views keep their item selections apart.
        /// </summary>
        private const string m_STATUSSETTINGSFILE = "StatusSettings2.xml";
        private const string m_METHODSTATUSSETTINGSFILE = "MethodStatusSettings2.xml";
        private const string m_STATUSSETTINGSPATH = "NoSerialNumber";
        /// <summary>
        /// The key under which the serialized StatusDisplayItems XML is kept in the settings file.
        /// </summary>
        private const string m_STATUSSETTINGSKEY = "StatusDisplayItems";
        /// <summary>
        /// Holds the shutdown event messages that FormatStatusEvents collected on its last call.
        /// UpdateStatusDisplay puts this text first, in large bold type on yellow, whenever it is
        /// not empty.
        /// </summary>
        private string m_shutdowns = string.Empty; 
        #endregion

        #region Data Members

        /// <summary>
        /// Owns the context menu and the tooltip, so Dispose releases both through this container.
        /// </summary>
        private IContainer components;
        private TextBox txtStatusInfo;
        private ContextMenuStrip StatusContextMenu;
        private ToolStripMenuItem mnuSetupActuals;
        private ToolStripMenuItem mnuShowCompleteStatus;
        private ToolStripMenuItem mnuTestSettings;
        private ToolStripMenuItem mnuShowUserStatus;
        private ToolStripMenuItem mnuCopyStatusToClipboard;
        private Button btnConfigure;
        private ToolTip tipster;
        private ToolStripMenuItem mnuShowDriverState;
        private ToolStripMenuItem mnuExtendEZSP;
        private ToolStripMenuItem mnuLTMExtras;
        private ToolStripMenuItem mnuListEvents;
        private Button btnAbort;
        private Button btnSkip;
        private Button btnRetry;

        /// <summary>
        /// These are the starting colours. The constructor replaces them from configuration, and
        /// DisplaySelectedStatus replaces them from the saved display items on each update.
        /// </summary>
        private Color m_statusBkg = SystemColors.Control;
        private Color m_statusFrg = SystemColors.ControlText;
        private Color m_statusHil = Color.DarkRed;
        /// <summary>
        /// Raw XML of the last status update. Each new update parses it to recover the previous
        /// status, so this field, not m_status, is the source of m_prevStatus.
        /// </summary>
        private string m_xmlPrevStatus = string.Empty;
        /// <summary>
        /// The current configuration. SafeSetConfigSettings sets it, any status update that carries
        /// a Config replaces it, and the vent-method dialog edits its MSVentMethod in place.
        /// </summary>
        private Agilent.Analytical.WS7890.Client.GCContextualMethod m_gcConfig;
        private Agilent.Analytical.WS7890.Client.Status m_status;
        private Agilent.Analytical.WS7890.Client.StatusEx m_statusEx;
        /// <summary>
        /// Created from the first update's resource-manager XML; later updates replace it only when
        /// deserializing returns non-null.
        /// </summary>
        private IEzspResourceManager m_resourceMangerStatus;
        /// <summary>
        /// After a status update this and m_currentLowLevelCommand are never null, because a
        /// missing value becomes an empty string.
        /// </summary>
        private string m_currentCommand;
        private string m_currentLowLevelCommand;
        /// <summary>
        /// Falls back to the current status on the first update, so code that compares against the
        /// previous reading always has an object to read.
        /// </summary>
        private Agilent.Analytical.WS7890.Client.Status m_prevStatus;
        /// <summary>
        /// The ordered list of items the user chose to see, with the colour names used to draw
        /// them.
        /// </summary>
        private StatusDisplayItems m_StatusDisplayItems;
        /// <summary>
        /// Set only by the "complete status" menu item; while true each update shows the raw
        /// developer dump.
        /// </summary>
        private bool m_bDisplayDeveloperStatus;
        /// <summary>
        /// A one-shot flag: the next UpdateStatusDisplay scrolls to the top and then clears it.
        /// </summary>
        private bool m_bStartDisplayAtTop;
        /// <summary>
        /// The instrument serial number from GetUniquePath, used as the per-instrument location
        /// inside the settings file.
        /// </summary>
        private string m_strUniquePath;
        private string m_strHeaderLine1 = string.Empty;
        private string m_strHeaderLine2 = string.Empty;
        private Panel pnlALSActions;
        private Label lblALSActions;
        /// <summary>
        /// The two boxes work as a double buffer: UpdateStatusDisplay draws into the hidden one and
        /// then swaps which one is visible.
        /// </summary>
        private RichTextBox rtbStatusInfo1;
        private RichTextBox rtbStatusInfo2;
        private Button CopyToClipBoard;
        private Panel pnlVentWarning;
        private Label lblVentWarning;
        private Button btnVentMethod;
        /// <summary>
        /// Chosen in SafeSetConfigSettings; mnuSetupActuals_Click saves to the same file so that
        /// saves and loads match.
        /// </summary>
        private string m_strSettingsFile = string.Empty;
        /// <summary>
        /// Object model built from m_gcConfig. It must exist before a status update that carries a
        /// Config, because that path calls Build on it.
        /// </summary>
        private GasChromatograph m_theGC;
        /// <summary>
        /// Formats temperatures with one decimal, e.g. 123.456 becomes "123.5" plus the unit.
        /// </summary>
        private QPInfo m_TemperatureFormatter;
        /// <summary>
        /// Non-null only while the vent-method dialog is open; ReturnedRequestResponse checks it to
        /// decide whether to forward replies.
        /// </summary>
        private SleepMethodHost mth;
        #endregion

        #region Setup
        /// <summary>
        /// Standard WinForms disposal: managed components are released only when disposing is true,
        /// and the base class always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout. The four developer menu options share mnuOptionClickHandler,
        /// which just toggles their check marks. btnConfigure gets no Click handler here; the
        /// constructor wires it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCStatusUI));
            this.txtStatusInfo = new System.Windows.Forms.TextBox();
            this.StatusContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSetupActuals = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowUserStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowCompleteStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyStatusToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowDriverState = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtendEZSP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLTMExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListEvents = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.tipster = new System.Windows.Forms.ToolTip(this.components);
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.btnRetry = new System.Windows.Forms.Button();
            this.pnlALSActions = new System.Windows.Forms.Panel();
            this.lblALSActions = new System.Windows.Forms.Label();
            this.CopyToClipBoard = new System.Windows.Forms.Button();
            this.pnlVentWarning = new System.Windows.Forms.Panel();
            this.btnVentMethod = new System.Windows.Forms.Button();
            this.lblVentWarning = new System.Windows.Forms.Label();
            this.StatusContextMenu.SuspendLayout();
            this.pnlALSActions.SuspendLayout();
            this.pnlVentWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtStatusInfo
            // 
            this.txtStatusInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatusInfo.ContextMenuStrip = this.StatusContextMenu;
            resources.ApplyResources(this.txtStatusInfo, "txtStatusInfo");
            this.txtStatusInfo.Name = "txtStatusInfo";
            this.txtStatusInfo.ReadOnly = true;
            // 
            // StatusContextMenu
            // 
            this.StatusContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSetupActuals,
            this.mnuShowUserStatus,
            this.mnuShowCompleteStatus,
            this.mnuCopyStatusToClipboard,
            this.mnuTestSettings,
            this.mnuShowDriverState,
            this.mnuExtendEZSP,
            this.mnuLTMExtras,
            this.mnuListEvents});
            this.StatusContextMenu.Name = "StatusContextMenu";
            resources.ApplyResources(this.StatusContextMenu, "StatusContextMenu");
            this.StatusContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningContextMenu);
            // 
            // mnuSetupActuals
            // 
            this.mnuSetupActuals.Name = "mnuSetupActuals";
            resources.ApplyResources(this.mnuSetupActuals, "mnuSetupActuals");
            this.mnuSetupActuals.Click += new System.EventHandler(this.mnuSetupActuals_Click);
            // 
            // mnuShowUserStatus
            // 
            this.mnuShowUserStatus.Name = "mnuShowUserStatus";
            resources.ApplyResources(this.mnuShowUserStatus, "mnuShowUserStatus");
            this.mnuShowUserStatus.Click += new System.EventHandler(this.mnuShowUserStatus_Click);
            // 
            // mnuShowCompleteStatus
            // 
            this.mnuShowCompleteStatus.Name = "mnuShowCompleteStatus";
            resources.ApplyResources(this.mnuShowCompleteStatus, "mnuShowCompleteStatus");
            this.mnuShowCompleteStatus.Click += new System.EventHandler(this.mnuShowCompleteStatus_Click);
            // 
            // mnuCopyStatusToClipboard
            // 
            this.mnuCopyStatusToClipboard.Name = "mnuCopyStatusToClipboard";
            resources.ApplyResources(this.mnuCopyStatusToClipboard, "mnuCopyStatusToClipboard");
            this.mnuCopyStatusToClipboard.Click += new System.EventHandler(this.mnuCopyStatusToClipboard_Click);
            // 
            // mnuTestSettings
            // 
            this.mnuTestSettings.Name = "mnuTestSettings";
            resources.ApplyResources(this.mnuTestSettings, "mnuTestSettings");
            this.mnuTestSettings.Click += new System.EventHandler(this.mnuTestSettings_Click);
            // 
            // mnuShowDriverState
            // 
            this.mnuShowDriverState.Name = "mnuShowDriverState";
            resources.ApplyResources(this.mnuShowDriverState, "mnuShowDriverState");
            this.mnuShowDriverState.Click += new System.EventHandler(this.mnuOptionClickHandler);
            // 
            // mnuExtendEZSP
            // 
            this.mnuExtendEZSP.Name = "mnuExtendEZSP";
            resources.ApplyResources(this.mnuExtendEZSP, "mnuExtendEZSP");
            this.mnuExtendEZSP.Click += new System.EventHandler(this.mnuOptionClickHandler);
            // 
            // mnuLTMExtras
            // 
            this.mnuLTMExtras.Name = "mnuLTMExtras";
            resources.ApplyResources(this.mnuLTMExtras, "mnuLTMExtras");
            this.mnuLTMExtras.Click += new System.EventHandler(this.mnuOptionClickHandler);
            // 
            // mnuListEvents
            // 
            this.mnuListEvents.Name = "mnuListEvents";
            resources.ApplyResources(this.mnuListEvents, "mnuListEvents");
            this.mnuListEvents.Click += new System.EventHandler(this.mnuOptionClickHandler);
            // 
            // btnConfigure
            // 
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnConfigure.BackgroundImage = global::Agilent.Analytical.GC7890.Driver.i18N.statusItem;
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.UseVisualStyleBackColor = false;
            // 
            // btnAbort
            // 
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnSkip
            // 
            resources.ApplyResources(this.btnSkip, "btnSkip");
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnRetry
            // 
            resources.ApplyResources(this.btnRetry, "btnRetry");
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // pnlALSActions
            // 
            resources.ApplyResources(this.pnlALSActions, "pnlALSActions");
            this.pnlALSActions.BackColor = System.Drawing.Color.LemonChiffon;
            this.pnlALSActions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlALSActions.Controls.Add(this.lblALSActions);
            this.pnlALSActions.Controls.Add(this.btnRetry);
            this.pnlALSActions.Controls.Add(this.btnAbort);
            this.pnlALSActions.Controls.Add(this.btnSkip);
            this.pnlALSActions.Name = "pnlALSActions";
            // 
            // lblALSActions
            // 
            resources.ApplyResources(this.lblALSActions, "lblALSActions");
            this.lblALSActions.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblALSActions.Name = "lblALSActions";
            // 
            // CopyToClipBoard
            // 
            resources.ApplyResources(this.CopyToClipBoard, "CopyToClipBoard");
            this.CopyToClipBoard.Name = "CopyToClipBoard";
            this.CopyToClipBoard.UseVisualStyleBackColor = true;
            this.CopyToClipBoard.Click += new System.EventHandler(this.CopyToClipBoard_Click);
            // 
            // pnlVentWarning
            // 
            this.pnlVentWarning.BackColor = System.Drawing.Color.LemonChiffon;
            this.pnlVentWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVentWarning.Controls.Add(this.btnVentMethod);
            this.pnlVentWarning.Controls.Add(this.lblVentWarning);
            resources.ApplyResources(this.pnlVentWarning, "pnlVentWarning");
            this.pnlVentWarning.Name = "pnlVentWarning";
            // 
            // btnVentMethod
            // 
            resources.ApplyResources(this.btnVentMethod, "btnVentMethod");
            this.btnVentMethod.Name = "btnVentMethod";
            this.btnVentMethod.UseVisualStyleBackColor = true;
            this.btnVentMethod.Click += new System.EventHandler(this.btnVentMethod_Click);
            // 
            // lblVentWarning
            // 
            resources.ApplyResources(this.lblVentWarning, "lblVentWarning");
            this.lblVentWarning.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblVentWarning.Name = "lblVentWarning";
            // 
            // RCStatusUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContextMenuStrip = this.StatusContextMenu;
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.CopyToClipBoard);
            this.Controls.Add(this.txtStatusInfo);
            this.Controls.Add(this.pnlVentWarning);
            this.Controls.Add(this.pnlALSActions);
            this.Name = "RCStatusUI";
            this.StatusContextMenu.ResumeLayout(false);
            this.pnlALSActions.ResumeLayout(false);
            this.pnlALSActions.PerformLayout();
            this.pnlVentWarning.ResumeLayout(false);
            this.pnlVentWarning.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls used below. The colour
        /// fields are read from configuration before AddRTB, because AddRTB copies them into each
        /// new box.
        /// </summary>
        public RCStatusUI()
        {
            tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "RCStatusUI Constructor");
            InitializeComponent();

            // Both action panels stay hidden until SafeSetDeviceStatus sees a paused driver or a
            // missing vent method.
            pnlALSActions.Visible = false;
            pnlVentWarning.Visible = false;
            HelpRequested += new HelpEventHandler(RCStatusUI_HelpRequested);

            m_TemperatureFormatter = new QPInfo();
            m_TemperatureFormatter.SetupField(UnitsTypes.Temperature);
            m_TemperatureFormatter.NumericFormat = "F1";
            // The driver-state debug lines in FormatRunState and FormatALSStatus depend on this
            // check mark, which defaults to off.
            mnuShowDriverState.Checked = Utility.GetConfigSetting<bool>("ShowDriverState", false);
            // Routes the button to the same handler as the menu item, and the tooltip reuses that
            // menu text so the two stay in step.
            this.btnConfigure.Click += new EventHandler(this.mnuSetupActuals_Click);
            tipster.SetToolTip(btnConfigure, mnuSetupActuals.Text);
            // Colours are configured by name, e.g. "Control" or "DarkRed", and each name is kept
            // so it can be written into the display items.
            m_statusBkg = Color.FromName(Utility.GetConfigSetting<string>("StatusBKG", "Control"));
            m_statusFrg = Color.FromName(Utility.GetConfigSetting<string>("StatusFRG", "ControlText"));
            m_statusHil = Color.FromName(Utility.GetConfigSetting<string>("StatusHIL", "DarkRed"));
            // Each AddRTB call brings its box to the front. The second box is therefore on top
            // until UpdateStatusDisplay starts swapping visibility.
            rtbStatusInfo1 = AddRTB();
            rtbStatusInfo2 = AddRTB();
            // The plain TextBox is shown only in developer mode; normal output goes to the rich
            // text boxes.
            txtStatusInfo.Visible = false;
            rtbStatusInfo1.Visible = true;
            rtbStatusInfo2.Visible = false;
            m_bStartDisplayAtTop = true;
            this.StatusContextMenu.ShowImageMargin = false;
            // Gives DisplaySelectedStatus a working item list before any configuration arrives.
            // SafeSetConfigSettings later replaces it with saved or default settings.
            m_StatusDisplayItems = StatusDisplayItems.MakeDefault(true);
            m_StatusDisplayItems.BGColor = m_statusBkg.Name;
            m_StatusDisplayItems.FGColor = m_statusFrg.Name;
            m_StatusDisplayItems.HIColor = m_statusHil.Name;
        }

        /// <summary>
        /// Adds a Fill-docked read-only box. After bringing the box forward it brings btnConfigure
        /// and CopyToClipBoard forward again, so those buttons stay above the text.
        /// </summary>
        private RichTextBox AddRTB()
        {
            RichTextBox rtb = new RichTextBox();
            this.Controls.Add(rtb);
            rtb.BringToFront();
            btnConfigure.BringToFront();
            CopyToClipBoard.BringToFront();
            rtb.Dock = DockStyle.Fill;
            rtb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            rtb.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            rtb.ReadOnly = true;
            rtb.Cursor = this.Cursor;
            rtb.BackColor = m_statusBkg;
            rtb.ForeColor = m_statusFrg;
            return rtb;
        }

        /// <summary>
        /// Setting Handled stops the help request from bubbling to parent controls after the topic
        /// is opened.
        /// </summary>
        private void RCStatusUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
            hlpevent.Handled = true;
        }
        #endregion

        #region Events and Event Helper methods
        /// <summary>
        /// The explicit accessors keep the delegate in a field so that the helpers can copy it to a
        /// local before invoking it.
        /// </summary>
        private LogEntryEventHandler m_LogEntryEvent = null;
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                // Delegate.Combine and Delegate.Remove accept null, so the first add and the last
                // remove need no special case.
                m_LogEntryEvent = (LogEntryEventHandler)Delegate.Combine(m_LogEntryEvent, value);
            }
            remove
            {
                m_LogEntryEvent = (LogEntryEventHandler)Delegate.Remove(m_LogEntryEvent, value);
            }
        }
        private DriverRequestEventHandler m_DriverRequestEvent = null;
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                m_DriverRequestEvent = (DriverRequestEventHandler)Delegate.Combine(m_DriverRequestEvent, value);
            }
            remove
            {
                m_DriverRequestEvent = (DriverRequestEventHandler)Delegate.Remove(m_DriverRequestEvent, value);
            }
        }
        /// <summary>
        /// Backing field for the RequestDriverData event, whose accessors are declared with the
        /// storage members.
        /// </summary>
        private RequestDriverDataEventHandler RequestDriverDataEvent = null;

        /// <summary>
        /// Raises DirectControl with the XML request. It copies the delegate first so an
        /// unsubscribe between the check and the call cannot null it. With no subscribers it only
        /// traces. Handler exceptions propagate, and the finally block still traces the exit.
        /// </summary>
        private void DirectControlHelper(string xmlDirectControlRequest)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControlHelper called with requesst {{{0}}}", xmlDirectControlRequest);
            try
            {
                DirectControlEventHandler evt = m_DirectControlEvent;
                if (evt == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControl event has no subscribers.");
                    return;
                }
                evt(xmlDirectControlRequest);
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControlHelper() exiting.");
            }
        }

        /// <summary>
        /// Raises LogEntry, passing the same text as both arguments. It does nothing but trace when
        /// nobody listens.
        /// </summary>
        private void LogEntryHelper(string strEntry)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogEntryHelper called with entry {{{0}}}", strEntry);
            try
            {
                LogEntryEventHandler evt = m_LogEntryEvent;
                if (evt == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogEntry event has no subscribers.");
                    return;
                }
                // Both handler parameters receive strEntry.
                evt(strEntry, strEntry);
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogErrorHelper() exiting.");
            }
        }

        /// <summary>
        /// Asks the host to handle one request id. bReturnValue is true only when the handler fills
        /// the array and its first entry reports eSuccess; with no subscriber, a null array or a
        /// null entry it stays false.
        /// </summary>
        private void DriverRequestHelper(string id, ref bool bReturnValue)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper called with item {{{0}}}.", id);
            bReturnValue = false; // start with we don't know
            try
            { 
                DriverRequestEventHandler evt = m_DriverRequestEvent;
                if (evt == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper event has no subscribers.");
                    return;
                }
                // The handler is expected to allocate and fill this array through the ref
                // parameter.
                Agilent.RapidControl.DataInterfaces.IRCDriverRequest[] req = null;
                evt(new string[] { id }, ref req);
                if (req != null && req[0] != null)
                {
                    bReturnValue = (req[0].ReturnValue == EDriverRequestReturnValue.eSuccess);
                }
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper() exiting.");
            }
        }

        /// <summary>
        /// The common path for every button request: it raises RequestResponse with the serialized
        /// XML and only traces when nobody has subscribed.
        /// </summary>
        private void RequestResponseHelper(string xmlRequest)
        {
            tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "RequestResponseHelper called with request {{{0}}}", xmlRequest);
            try
            {
                RequestResponseEventHandler evt = m_RequestResponseEvent;
                if (evt == null)
                {
                    tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "RequestResponse event has no subscribers.");
                    return;
                }
                evt(xmlRequest);
            }
            finally
            {
                tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "RequestResponseHelper() exiting.");
            }
        }
        #endregion

        #region IRCUIStatusControl impl
        public GasChromatograph GC
        {
            set
            {
            }
                
        }
        #endregion

        #region ReadKeyFromDataDictionary
        /// <summary>
        /// Returns the stored license text, or null when storage holds nothing under that key.
        /// </summary>
        private string ReadEasySamplePrepLicenseKey()
        {
            return ReadValueFromDriverDataStorage(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
        }

        /// <summary>
        /// Reads a global value in Read mode. OnRequestDriverData throws InvalidOperationException
        /// when no storage handler is attached. The handler may replace driverData through the ref
        /// parameter, so the result is read from the returned object.
        /// </summary>
        private string ReadValueFromDriverDataStorage(string key)
        {
            IRCDriverData driverData = new DriverDataHelper();
            IRCDriverDataOptions driverDataOptions =
                new DriverDataOptionsHelper(
                EDriverDataMode.Read,
                EDriverDataScope.Global);
            // The cookie starts at -1, and the handler can return a real one through ref; this
            // method does not use it afterwards.
            int nCookie = -1;
            OnRequestDriverData(key, driverDataOptions, ref driverData, ref nCookie);
            if (driverData.DriverData != null)
            {
                return driverData.DriverData;
            }
            return null;
        }
        #endregion ReadKeyFromDataDictionary

        #region Close connection button controls
        /// <summary>
        /// Each ALS action button sends a ControlRequestItem with only its Type set. The panel
        /// holding these buttons is visible only while the driver reports it is paused.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            ControlRequestItem req = new ControlRequestItem();
            req.Type = ControlRequestItemType.AbortRunAlsError;
            string xmlData = Utility.PutToXml(req);
            RequestResponseHelper(xmlData);
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            ControlRequestItem req = new ControlRequestItem();
            req.Type = ControlRequestItemType.SkipRunAlsError;
            string xmlData = Utility.PutToXml(req);
            RequestResponseHelper(xmlData);
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            ControlRequestItem req = new ControlRequestItem();
            req.Type = ControlRequestItemType.RetryAlsRun;
            string xmlData = Utility.PutToXml(req);
            RequestResponseHelper(xmlData);
        }

        /// <summary>
        /// Reuses the menu handler; the null sender and args are safe because that handler ignores
        /// them.
        /// </summary>
        private void CopyToClipBoard_Click(object sender, EventArgs e)
        {
            mnuCopyStatusToClipboard_Click(null, null);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends ClearALSErrorRecall the same way as the other ALS buttons.
        /// </summary>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            ControlRequestItem req = new ControlRequestItem();
            req.Type = ControlRequestItemType.ClearALSErrorRecall;
            string xmlData = Utility.PutToXml(req);
            RequestResponseHelper(xmlData);
        }

        /// <summary>
        /// Opens the vent-method editor modally. The host's requests leave through
        /// mth_RequestResponse while it is open. On OK or Yes the edited vent method is stored into
        /// m_gcConfig and sent as an MSVentConfigPersist request. Finally the host is unhooked,
        /// disposed and cleared.
        /// </summary>
        private void btnVentMethod_Click(object sender, EventArgs e)
        {
            mth = new SleepMethodHost();
            mth.RequestResponse += new RequestResponseEventHandler(mth_RequestResponse);
            mth.SetMode(SleepMethodHost.HostMode.MSVENT);

            // The same serialized configuration is passed as both the config settings and the
            // method settings.
            mth.SetConfigSettings(Utility.PutToXml(m_gcConfig));
            mth.SetMethodSettings(Utility.PutToXml(m_gcConfig));

            Agilent.Analytical.WS7890.Client.Method ventMethod = null;
            // ShowDialog blocks here. Replies arriving meanwhile reach the host through
            // ReturnedRequestResponse, because mth is already set.
            DialogResult dr = mth.ShowDialog();
            if (dr == DialogResult.OK || dr == DialogResult.Yes) {
                ventMethod = mth.GetMethod().configuration.MSVentMethod.Method;
                // Creates the container when the configuration has none yet, so the assignment
                // below cannot dereference null.
                if (m_gcConfig.configuration.MSVentMethod == null) {
                    m_gcConfig.configuration.MSVentMethod = new Agilent.Analytical.WS7890.Client.MethodPlusType();
                }
                m_gcConfig.configuration.MSVentMethod.Method = ventMethod;
            }
            // Stays null when the dialog was cancelled, so nothing is persisted in that case.
            if (ventMethod != null) {
                ControlRequestItem req = new ControlRequestItem();
                req.Type = ControlRequestItemType.MSVentConfigPersist;
                req.ParamsXml = Utility.PutToXml(ventMethod);
                string xmlData = Utility.PutToXml(req);
                RequestResponseHelper(xmlData);
            }
            // Unhooks before disposing, and then clears mth so that later responses are no longer
            // forwarded to a disposed host.
            mth.RequestResponse -= new RequestResponseEventHandler(mth_RequestResponse);
            mth.Dispose();
            mth = null;
        }
        #endregion  Support Driver Hosting modal dialog to produce method
        /// <summary>
        /// Passes the dialog host's requests straight to this control's RequestResponse
        /// subscribers, and drops them when there are none.
        /// </summary>
        private void mth_RequestResponse(string xmlData)
        {
            if (m_RequestResponseEvent != null) {
                m_RequestResponseEvent(xmlData);
            }
        }
    }
}

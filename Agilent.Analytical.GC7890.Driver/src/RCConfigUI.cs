/*
 * Hosts the configuration screen for a 7890-series GC driver inside a Rapid Control host, with
 * tabs for connection details, an uploaded-configuration report and a power schedule. The host
 * pushes state in through SetConnectionInfo and SetConfigSettings, reads it back through
 * GetConfigSettings and GetConnectionInfo, and calls ValidateConfigSettings before accepting. Each
 * public entry point marshals onto the UI thread with Invoke and then runs its Safe counterpart.
 * An upload starts when btnGetGCConfig_Click or SafeSetConnectionInfo raises RequestResponse with
 * a serialized GetConfig request, and ends when the driver answers through
 * ReturnedRequestResponse, which feeds SafeSetConfigSettings. All of these read and replace the
 * shared m_gcConfig, whose Fixed part decides whether a configuration counts as uploaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.Security;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.UI.ConfigInterfaces;
using System.Text.RegularExpressions;
using Agilent.Analytical.GC7890.Resources;
namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// The control is driven entirely by its host: the events RequestResponse, DirectControl,
	/// LogEntry, DriverRequest and the three driver-data events carry every request out, and
	/// IRCDriverDataEventsIF lets the host supply per-user stored values such as the sample prep
	/// license.
	/// </summary>
	public class RCConfigUI : UserControl, IRCUIConfigControl, IRCDriverDataEventsIF
	{
		/// <summary>
		/// Pixel position of the single tab stop set on rtbConfig; UseATab turns the gap between a
		/// label and its value into a tab, so every value in the report starts at this column.
		/// </summary>
		private readonly int ReportTabLocation = 200;
		private IContainer components;
		private TabControl tabConfig;
		private TabPage tabConnectPage;
		private TabPage tabConfigPage;
		private GroupBox grpConnect;
		private Label lblGCNotes;
		private Label lblGCAddress;
		private Label lblGCName;
		private Button btnGetGCConfig;
		private Label lblGCConfig;

		private Button btnDirectControl;

		private Button btnRequestResponse;

		/// <summary>
		/// Created at SourceLevels.Off, so nothing is traced unless the application configuration
		/// defines a switch for this source name.
		/// </summary>
		public static TraceSource
		tsRC = new TraceSource("RC7890:", SourceLevels.Off); // Used to trace the Rapid Control interface
		public static TraceSource
		tsGC = new TraceSource("GC7890:", SourceLevels.Off); // Used to trace thw WS7890 interface

		/// <summary>
		/// Binds quantity validation to txtTimeout; the constructor raises its maximum after
		/// InitializeComponent has set the lower one.
		/// </summary>
		private QuantityProvider qtyProvider;
		private GroupBox grpTimeout;
		private RadioButton rbNeverRelinquishOwnership;
		private RadioButton rbRelinquishOwnership;
		private TextBox txtTimeout;
		private Panel pnlLabels;
		protected Agilent.Analytical.UIShared.LicenseInput licenseInputICF;
		protected GroupBox groupLicenseKeys;

		/// <summary>
		/// Read from the "EditableAddress" setting in the constructor; SafeSetConfigSettings uses
		/// it to enable the address in ConnectUI and to pick a tab, while SafeSetConnectionInfo
		/// always locks the address.
		/// </summary>
		protected bool AllowIPAddressEdits
		{
			get;
			set;
		}

		/// <summary>
		/// once a schedule has been set, this is the list of schedule entries
		/// for which there is no UI but which still need to be kept intact as
		/// they are passed from UI to UI
		/// </summary>
		private List<InstrumentScheduleEntryType> m_nonUIScheduleEntries = new List<InstrumentScheduleEntryType>();

		/// <summary>
		/// Indicates the type of power schedule that was present on the 
		/// instrument when this config UI was first programmed. This is
		/// used to generate a log message if the user changes the schedule
		/// type.
		/// </summary>
		private PowerScheduleType m_initialPowerscheduleType;
		private Panel pnlOptions;
		private Label lblKeyboardLock;
		private ComboBox cmbKeyboardLock;
		private CheckBox chkManual;
		private CheckBox chkSuppressMethodResolution;
		/// <summary>
		/// Created once by LoadConnectUI and placed in grpConnect; its XML connection string is the
		/// source of name, notes and address in the get, validate and upload paths.
		/// </summary>
		public ConnectUI m_myConnectUI;
		/// <summary>
		/// The whole configuration being edited. SafeSetConfigSettings replaces it on every load,
		/// and the other paths create any missing configuration or ConnectionSettings object before
		/// writing into it.
		/// </summary>
		private GCContextualMethod m_gcConfig;
		private bool m_bInitConfigSettings;
		/// <summary>
		/// Set by SafeSetConnectionInfo; once true, btnGetGCConfig_Click no longer copies ConnectUI
		/// fields into m_gcConfig and sends its request without connection info.
		/// </summary>
		private bool m_bSetConnectionInfoCalled;
		private bool m_bInstrumentIsOnline;
		/// <summary>
		/// Cleared by SafeValidateConfigSettings just before it starts an upload, and set only in
		/// SafeReturnedRequestResponse when the uploaded model passes ValidateInstrument.
		/// </summary>
		private bool m_validUpload; // when an instrument is uploaded, this will indicate whether the correct instrument model was uploaded
		/// <summary>
		/// Static, so the size read from "ConfigUISize" in one constructor becomes the fallback
		/// default for every later instance.
		/// </summary>
		private static Size s_defaultSize = new Size(850, 480);   // the size of the main controls connect and config page

		private ToolTip m_TetraToolTip;
		private TextBox txtExplanation;
		private string m_TetraPath = string.Empty;

		/// <summary>
		/// Read in the constructor to decide the ICF license control's visibility, so a value
		/// assigned after construction affects validation and GetConfigSettings but not that
		/// visibility.
		/// </summary>
		protected bool ICFLicenseRequired = false;
		LicenseInput licenseInputSamplePrep;

		/// <summary>
		/// When false, SetInstrumentSchedule removes the resource conservation tab even for a
		/// 7890B.
		/// </summary>
		protected bool m_displayResourceConservation = true;
		private System.Windows.Forms.RichTextBox rtbConfig;
		private System.Windows.Forms.TabPage tabResourceConservation;
		private ResourceConservationBanner resourceConservationBanner1;
		private ToolTip tpDetails;
		/// <summary>
		/// Both constructor branches set -1, and txtTimeout shows that value as text.
		/// </summary>
		private int m_ownershipTimeout;
		#region Constructor
		public RCConfigUI()
		{
			m_displayResourceConservation = true;
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI Constructor");

			// With "AnnounceCTors" on, the process id is shown before any control is built.
			if (Utility.GetMyConfigSetting<bool>("AnnounceCTors", false))
			{
				MessageBox.Show("Proc ID: " + Process.GetCurrentProcess().Id, "RCConfigUI");
			}

			// Must run first; every later step touches controls that it creates.
			InitializeComponent();
			//turn on Tab Stops for Config Page
			rtbConfig.SelectionTabs = new int[] { ReportTabLocation };
			tabConfigPage.Click += new EventHandler(tabConfigPage_Click);
			// Schedule requests from the sleep schedule control leave through this control's own
			// RequestResponse event, so the host needs only one subscription.
			sleepSchedule1.RequestResponse += new RequestResponseEventHandler(sleepSchedule1_RequestResponse);

			// Adds ConnectUI to grpConnect before anything reads m_myConnectUI.
			LoadConnectUI();
			SetTabPage(tabConfigPage);

			// When the checkbox is hidden it is forced on, so suppression is sent by default; a
			// later SafeSetConfigSettings with a fixed configuration still overwrites it from the
			// loaded value.
			if (!Utility.GetMyConfigSetting<bool>("ShowResolutionCheckBox", false))
			{
				chkSuppressMethodResolution.Visible = false;
				chkSuppressMethodResolution.Checked = true;
				txtExplanation.Visible = false;
			}
			// setup keyboard lock
			SetupKeyboardLock();

			// Checked maps to NoPrepOnManual = false in SafeGetConfigSettings.
			chkManual.Checked = true;

			// size
			s_defaultSize = Utility.GetConfigSetting<Size>("ConfigUISize", s_defaultSize);
			Size = s_defaultSize;
			this.Dock = DockStyle.Fill;

			// Starts from an empty configuration with ConnectionSettings, so SafeGetConnectionInfo
			// and the upload path can dereference it before any configuration is loaded.
			m_gcConfig = new GCContextualMethod();
			m_gcConfig.configuration = new GCConnectionConfiguration();
			m_gcConfig.configuration.ConnectionSettings = new ConnectionSettings();

			m_bInitConfigSettings = false;
			m_bSetConnectionInfoCalled = false;
			btnDirectControl.Visible = false;
			btnRequestResponse.Visible = false;

			//turn on QuantityProvider
			qtyProvider.StartupBinding();
            // Runs after InitializeComponent, so this maximum replaces the 999.99 limit set there.
            qtyProvider.SetMaximumValue(txtTimeout, 987654321.0);

            // Replaces the product ids assigned to licenseInputICF in InitializeComponent.
            licenseInputICF.ValidProductIds = ICFProductNumbers;

			// Both branches end with m_ownershipTimeout at -1; the setting only decides whether
			// the timeout controls are shown.
			bool bShowTimeout = Utility.GetMyConfigSetting<bool>("DisplayOwnershipTimeoutUI", false);

			if (bShowTimeout)
			{
				grpTimeout.Visible = true;
				rbNeverRelinquishOwnership.Visible = true;
				rbRelinquishOwnership.Visible = true;
				txtTimeout.Visible = true;

				rbNeverRelinquishOwnership.Checked = true;
				m_ownershipTimeout = -1;
				txtTimeout.Text = m_ownershipTimeout.ToString();
			}
			else
			{
				grpTimeout.Visible = false;
				rbNeverRelinquishOwnership.Visible = false;
				rbRelinquishOwnership.Visible = false;
				txtTimeout.Visible = false;

				m_ownershipTimeout = -1;
				txtTimeout.Text = m_ownershipTimeout.ToString();
			}

			Utility.FixControlMessageHandling(this.tabConfig);
			AllowIPAddressEdits = Utility.GetConfigSetting<bool>("EditableAddress", false);
			Utility.ReorderControls(this.tabConnectPage);

			// See if we will even allow ez sp to be used. 
			groupLicenseKeys.Visible = EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled || this.ICFLicenseRequired;
			if (!this.ICFLicenseRequired)
			{
				licenseInputICF.Visible = false;
			}
			if (!EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
			{
				licenseInputSamplePrep.Visible = false;
			}
			// The image list holds only the schedule icon, so the Count - 1 used below is index 0.
			tabConfig.ImageList = new ImageList();
			tabConfig.ImageList.Images.Add(SleepSchedule.TabIcon);
			// The resource conservation tab starts removed; SetInstrumentSchedule adds it back
			// only for a 7890B with m_displayResourceConservation on.
			if (this.tabConfig.TabPages.Contains(this.tabResourceConservation))
				this.tabConfig.TabPages.Remove(this.tabResourceConservation);

			if (sleepSchedule1 != null)
			{
				// A clock sync request from the schedule control is sent through
				// btnSyncClocks_Click as a DirectControl request.
				sleepSchedule1.SyncClocks += new EventHandler(btnSyncClocks_Click);
			}

			tabResourceConservation.ImageIndex = tabConfig.ImageList.Images.Count - 1;
		}

		/// <summary>
		/// Passes schedule-control requests on unchanged; with no subscriber the request is
		/// dropped.
		/// </summary>
		void sleepSchedule1_RequestResponse(string xmlData)
		{
			if (RequestResponse != null)
			{
				RequestResponse(xmlData);
			}
		}
		#endregion

		/// <summary>
		/// Releases the components container that owns qtyProvider and tpDetails.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Most layout and text come from the resource file through ApplyResources; the settings
		/// written here are the ones not held as resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCConfigUI));
			this.tabConfig = new System.Windows.Forms.TabControl();
			this.tabConnectPage = new System.Windows.Forms.TabPage();
			this.groupLicenseKeys = new System.Windows.Forms.GroupBox();
			this.licenseInputICF = new Agilent.Analytical.UIShared.LicenseInput();
			this.licenseInputSamplePrep = new Agilent.Analytical.UIShared.LicenseInput();
			this.btnRequestResponse = new System.Windows.Forms.Button();
			this.btnDirectControl = new System.Windows.Forms.Button();
			this.lblGCConfig = new System.Windows.Forms.Label();
			this.btnGetGCConfig = new System.Windows.Forms.Button();
			this.grpConnect = new System.Windows.Forms.GroupBox();
			this.grpTimeout = new System.Windows.Forms.GroupBox();
			this.rbNeverRelinquishOwnership = new System.Windows.Forms.RadioButton();
			this.rbRelinquishOwnership = new System.Windows.Forms.RadioButton();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.tabConfigPage = new System.Windows.Forms.TabPage();
			this.rtbConfig = new System.Windows.Forms.RichTextBox();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.txtExplanation = new System.Windows.Forms.TextBox();
			this.lblKeyboardLock = new System.Windows.Forms.Label();
			this.cmbKeyboardLock = new System.Windows.Forms.ComboBox();
			this.chkManual = new System.Windows.Forms.CheckBox();
			this.chkSuppressMethodResolution = new System.Windows.Forms.CheckBox();
			this.pnlLabels = new System.Windows.Forms.Panel();
			this.lblGCName = new System.Windows.Forms.Label();
			this.lblGCNotes = new System.Windows.Forms.Label();
			this.lblGCAddress = new System.Windows.Forms.Label();
			this.tabResourceConservation = new System.Windows.Forms.TabPage();
			this.sleepSchedule1 = new SleepSchedule();
			this.resourceConservationBanner1 = new ResourceConservationBanner();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.tpDetails = new System.Windows.Forms.ToolTip(this.components);
			this.tabConfig.SuspendLayout();
			this.tabConnectPage.SuspendLayout();
			this.groupLicenseKeys.SuspendLayout();
			this.grpConnect.SuspendLayout();
			this.grpTimeout.SuspendLayout();
			this.tabConfigPage.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.pnlLabels.SuspendLayout();
			this.tabResourceConservation.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabConfig
			// 
			this.tabConfig.Controls.Add(this.tabConnectPage);
			this.tabConfig.Controls.Add(this.tabConfigPage);
			this.tabConfig.Controls.Add(this.tabResourceConservation);
			resources.ApplyResources(this.tabConfig, "tabConfig");
			this.tabConfig.Name = "tabConfig";
			this.tabConfig.SelectedIndex = 0;
			// 
			// tabConnectPage
			// 
			this.tabConnectPage.BackColor = System.Drawing.SystemColors.Control;
			this.tabConnectPage.Controls.Add(this.groupLicenseKeys);
			this.tabConnectPage.Controls.Add(this.btnRequestResponse);
			this.tabConnectPage.Controls.Add(this.btnDirectControl);
			this.tabConnectPage.Controls.Add(this.lblGCConfig);
			this.tabConnectPage.Controls.Add(this.btnGetGCConfig);
			this.tabConnectPage.Controls.Add(this.grpConnect);
			resources.ApplyResources(this.tabConnectPage, "tabConnectPage");
			this.tabConnectPage.Name = "tabConnectPage";
			// 
			// groupLicenseKeys
			// 
			this.groupLicenseKeys.Controls.Add(this.licenseInputICF);
			this.groupLicenseKeys.Controls.Add(this.licenseInputSamplePrep);
			resources.ApplyResources(this.groupLicenseKeys, "groupLicenseKeys");
			this.groupLicenseKeys.Name = "groupLicenseKeys";
			this.groupLicenseKeys.TabStop = false;
			// 
			// licenseInputICF
			// 
			this.licenseInputICF.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.licenseInputICF.HeadingFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.licenseInputICF.License = "AAAA-BBBB-CCCC-DDDD";
			resources.ApplyResources(this.licenseInputICF, "licenseInputICF");
			this.licenseInputICF.LicenseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.licenseInputICF.Name = "licenseInputICF";
			this.licenseInputICF.ValidProductIds = new short[] { 7300, 7301 };
			// 
			// licenseInputSamplePrep
			// 
			this.licenseInputSamplePrep.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.licenseInputSamplePrep.HeadingFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.licenseInputSamplePrep.License = "AAAA-BBBB-CCCC-DDDD";
			resources.ApplyResources(this.licenseInputSamplePrep, "licenseInputSamplePrep");
			this.licenseInputSamplePrep.LicenseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.licenseInputSamplePrep.Name = "licenseInputSamplePrep";
			this.licenseInputSamplePrep.ValidProductIds = new short[] { 7300, 7301 };
			// 
			// btnRequestResponse
			// 
			resources.ApplyResources(this.btnRequestResponse, "btnRequestResponse");
			this.btnRequestResponse.Name = "btnRequestResponse";
			this.btnRequestResponse.UseVisualStyleBackColor = true;
			this.btnRequestResponse.Click += new System.EventHandler(this.btnRequestResponse_Click);
			// 
			// btnDirectControl
			// 
			resources.ApplyResources(this.btnDirectControl, "btnDirectControl");
			this.btnDirectControl.Name = "btnDirectControl";
			this.btnDirectControl.UseVisualStyleBackColor = true;
			this.btnDirectControl.Click += new System.EventHandler(this.btnDirectControl_Click);
			// 
			// lblGCConfig
			// 
			resources.ApplyResources(this.lblGCConfig, "lblGCConfig");
			this.lblGCConfig.Name = "lblGCConfig";
			// 
			// btnGetGCConfig
			// 
			resources.ApplyResources(this.btnGetGCConfig, "btnGetGCConfig");
			this.btnGetGCConfig.Name = "btnGetGCConfig";
			this.btnGetGCConfig.UseVisualStyleBackColor = true;
			this.btnGetGCConfig.Click += new System.EventHandler(this.btnGetGCConfig_Click);
			// 
			// grpConnect
			// 
			this.grpConnect.Controls.Add(this.grpTimeout);
			resources.ApplyResources(this.grpConnect, "grpConnect");
			this.grpConnect.Name = "grpConnect";
			this.grpConnect.TabStop = false;
			// 
			// grpTimeout
			// 
			this.grpTimeout.Controls.Add(this.rbNeverRelinquishOwnership);
			this.grpTimeout.Controls.Add(this.rbRelinquishOwnership);
			this.grpTimeout.Controls.Add(this.txtTimeout);
			resources.ApplyResources(this.grpTimeout, "grpTimeout");
			this.grpTimeout.Name = "grpTimeout";
			this.grpTimeout.TabStop = false;
			// 
			// rbNeverRelinquishOwnership
			// 
			resources.ApplyResources(this.rbNeverRelinquishOwnership, "rbNeverRelinquishOwnership");
			this.rbNeverRelinquishOwnership.Name = "rbNeverRelinquishOwnership";
			this.rbNeverRelinquishOwnership.TabStop = true;
			this.rbNeverRelinquishOwnership.UseVisualStyleBackColor = true;
			this.rbNeverRelinquishOwnership.CheckedChanged += new System.EventHandler(this.rbNeverRelinquishOwnership_CheckedChanged);
			// 
			// rbRelinquishOwnership
			// 
			resources.ApplyResources(this.rbRelinquishOwnership, "rbRelinquishOwnership");
			this.rbRelinquishOwnership.Name = "rbRelinquishOwnership";
			this.rbRelinquishOwnership.TabStop = true;
			this.rbRelinquishOwnership.UseVisualStyleBackColor = true;
			this.rbRelinquishOwnership.CheckedChanged += new System.EventHandler(this.rbRelinquishOwnership_CheckedChanged);
			// 
			// txtTimeout
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtTimeout, ((Agilent.Analytical.UIShared.UnitsTypes)(10)));
			resources.ApplyResources(this.txtTimeout, "txtTimeout");
			this.qtyProvider.SetMaximumValue(this.txtTimeout, 999.99D);
			this.qtyProvider.SetMinimumValue(this.txtTimeout, 0D);
			this.txtTimeout.Name = "txtTimeout";
			// 
			// tabConfigPage
			// 
			this.tabConfigPage.BackColor = System.Drawing.SystemColors.Control;
			this.tabConfigPage.Controls.Add(this.rtbConfig);
			this.tabConfigPage.Controls.Add(this.pnlOptions);
			this.tabConfigPage.Controls.Add(this.pnlLabels);
			resources.ApplyResources(this.tabConfigPage, "tabConfigPage");
			this.tabConfigPage.Name = "tabConfigPage";
			// 
			// rtbConfig
			// 
			this.rtbConfig.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.rtbConfig, "rtbConfig");
			this.rtbConfig.Name = "rtbConfig";
			this.rtbConfig.ReadOnly = true;
			// 
			// pnlOptions
			// 
			this.pnlOptions.Controls.Add(this.txtExplanation);
			this.pnlOptions.Controls.Add(this.lblKeyboardLock);
			this.pnlOptions.Controls.Add(this.cmbKeyboardLock);
			this.pnlOptions.Controls.Add(this.chkManual);
			this.pnlOptions.Controls.Add(this.chkSuppressMethodResolution);
			resources.ApplyResources(this.pnlOptions, "pnlOptions");
			this.pnlOptions.Name = "pnlOptions";
			// 
			// txtExplanation
			// 
			this.txtExplanation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtExplanation, "txtExplanation");
			this.txtExplanation.Name = "txtExplanation";
			this.txtExplanation.ReadOnly = true;
			// 
			// lblKeyboardLock
			// 
			resources.ApplyResources(this.lblKeyboardLock, "lblKeyboardLock");
			this.lblKeyboardLock.Name = "lblKeyboardLock";
			// 
			// cmbKeyboardLock
			// 
			this.cmbKeyboardLock.FormattingEnabled = true;
			resources.ApplyResources(this.cmbKeyboardLock, "cmbKeyboardLock");
			this.cmbKeyboardLock.Name = "cmbKeyboardLock";
			// 
			// chkManual
			// 
			resources.ApplyResources(this.chkManual, "chkManual");
			this.chkManual.Name = "chkManual";
			this.tpDetails.SetToolTip(this.chkManual, resources.GetString("chkManual.ToolTip"));
			this.chkManual.UseVisualStyleBackColor = true;
			// 
			// chkSuppressMethodResolution
			// 
			resources.ApplyResources(this.chkSuppressMethodResolution, "chkSuppressMethodResolution");
			this.chkSuppressMethodResolution.Name = "chkSuppressMethodResolution";
			this.tpDetails.SetToolTip(this.chkSuppressMethodResolution, resources.GetString("chkSuppressMethodResolution.ToolTip"));
			this.chkSuppressMethodResolution.UseVisualStyleBackColor = true;
			// 
			// pnlLabels
			// 
			this.pnlLabels.Controls.Add(this.lblGCName);
			this.pnlLabels.Controls.Add(this.lblGCNotes);
			this.pnlLabels.Controls.Add(this.lblGCAddress);
			resources.ApplyResources(this.pnlLabels, "pnlLabels");
			this.pnlLabels.Name = "pnlLabels";
			// 
			// lblGCName
			// 
			resources.ApplyResources(this.lblGCName, "lblGCName");
			this.lblGCName.Name = "lblGCName";
			// 
			// lblGCNotes
			// 
			resources.ApplyResources(this.lblGCNotes, "lblGCNotes");
			this.lblGCNotes.Name = "lblGCNotes";
			// 
			// lblGCAddress
			// 
			resources.ApplyResources(this.lblGCAddress, "lblGCAddress");
			this.lblGCAddress.Name = "lblGCAddress";
			// 
			// tabResourceConservation
			// 
			this.tabResourceConservation.BackColor = System.Drawing.SystemColors.Control;
			this.tabResourceConservation.Controls.Add(this.sleepSchedule1);
			this.tabResourceConservation.Controls.Add(this.resourceConservationBanner1);
			resources.ApplyResources(this.tabResourceConservation, "tabResourceConservation");
			this.tabResourceConservation.Name = "tabResourceConservation";
			// 
			// sleepSchedule1
			// 
			resources.ApplyResources(this.sleepSchedule1, "sleepSchedule1");
			this.sleepSchedule1.Name = "sleepSchedule1";
			this.sleepSchedule1.Schedule = new Agilent.Analytical.GC7890.GCModel.PowerOptionDay[0];
			this.sleepSchedule1.SleepMode = default(PowerScheduleType);
			this.sleepSchedule1.WakeToActiveMethod = false;
			// 
			// resourceConservationBanner1
			// 
			resources.ApplyResources(this.resourceConservationBanner1, "resourceConservationBanner1");
			this.resourceConservationBanner1.Name = "resourceConservationBanner1";
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// RCConfigUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabConfig);
			this.Name = "RCConfigUI";
			this.tabConfig.ResumeLayout(false);
			this.tabConnectPage.ResumeLayout(false);
			this.tabConnectPage.PerformLayout();
			this.groupLicenseKeys.ResumeLayout(false);
			this.grpConnect.ResumeLayout(false);
			this.grpTimeout.ResumeLayout(false);
			this.grpTimeout.PerformLayout();
			this.tabConfigPage.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			this.pnlLabels.ResumeLayout(false);
			this.pnlLabels.PerformLayout();
			this.tabResourceConservation.ResumeLayout(false);
			this.tabResourceConservation.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Created in InitializeComponent and shown on the resource conservation tab;
		/// SetInstrumentSchedule loads it and SafeGetConfigSettings reads it back.
		/// </summary>
		private SleepSchedule sleepSchedule1;
		
		/// <summary>
		/// The set of known labels
		/// </summary>
		private Dictionary<int, string> m_labels;

		/// <summary>
		/// This method hides or shows all components relating to the EZ Sample prep UI
		/// </summary>
		/// <param name="bVisibility">control visibility ("true" or "false")</param>
		protected void setEZSPComponentVisibility(bool bVisibility)
		{
			// Shows or hides the license group, the sample prep input, the keyboard lock combo and
			// both option checkboxes together; lblKeyboardLock and txtExplanation are left as they
			// are.
			this.groupLicenseKeys.Visible = bVisibility;
			this.licenseInputSamplePrep.Visible = bVisibility;
			this.cmbKeyboardLock.Visible = bVisibility;
			this.chkManual.Visible = bVisibility;
			this.chkSuppressMethodResolution.Visible = bVisibility;
		}
		#region Methods of IRCUIConfigBase
		/// <summary>
		/// Hands the work to the UI thread when called from another thread; the same pattern fronts
		/// every Safe method below.
		/// </summary>
		public void hideConnectTabPage()
		{
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					SafehideConnectTabPage();
				});
				return;
			}

			SafehideConnectTabPage();
		}

		public void SafehideConnectTabPage()
		{
			// Returns at once if the page is already gone, so repeat calls do nothing.
			int i = this.tabConfig.TabPages.IndexOf(this.tabConnectPage);
			if (i < 0)
				return;

			this.tabConfig.TabPages.Remove(this.tabConnectPage);
			// The page is disposed, so it is never added back; later SetTabPage calls with it find
			// no index and return.
			this.tabConnectPage.Dispose();
			// index resorting will happen automatically
			this.tabConfig.TabIndex = 0;

			// With one page left the tab strip is shrunk to a one-pixel fixed header in button
			// style, so the remaining page shows without a visible tab.
			if (this.tabConfig.TabCount == 1)
			{
				this.tabConfig.SizeMode = TabSizeMode.Fixed;
				this.tabConfig.ItemSize = new Size(0, 1);
				this.tabConfig.Appearance = TabAppearance.Buttons;
			}
		}

		void tabConfigPage_Click(object sender, EventArgs e)
		{
			// Ctrl+Shift+click on the config page toggles the suppression checkbox and its
			// explanation, even when the ShowResolutionCheckBox setting hid them.
			if (ModifierKeys == (Keys.Control | Keys.Shift))
			{
				chkSuppressMethodResolution.Visible = !chkSuppressMethodResolution.Visible;
				txtExplanation.Visible = (!txtExplanation.Visible);
			}
		}

		private void SetTabPage(TabPage page)
		{
			// Finds the page's position and writes it to tabConfig.TabIndex; a page not in the
			// control leaves it unchanged.
			int i = this.tabConfig.TabPages.IndexOf(page);
			if (i < 0)
				return;

			this.tabConfig.TabIndex = i;
		}

		#endregion
		#region IRCUIConfigControlEvents Members

		public event LogEntryEventHandler LogEntry;

		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// getConfig lets Invoke return the string from the UI thread; the cast unwraps Invoke's
		/// object result.
		/// </summary>
		public void GetConfigSettings(out string xmlConfigSettings)
		{
			xmlConfigSettings = string.Empty;
			if (this.InvokeRequired)
			{
				getConfig m = new getConfig(SafeGetConfigSettings);
				xmlConfigSettings = (string)this.Invoke(m);
				return;
			}

			xmlConfigSettings = SafeGetConfigSettings();
		}

		/// <summary>
		/// Indices follow the item order added in SetupKeyboardLock; no selection (-1) or any other
		/// index falls back to DURING_RUNS.
		/// </summary>
		private KeyboardLockOptions GetSelectedKeyboardLock()
		{
			switch (this.cmbKeyboardLock.SelectedIndex)
			{
				case 0:
					return KeyboardLockOptions.DURING_RUNS;
				case 1:
					return KeyboardLockOptions.ALWAYS;
				case 2:
					return KeyboardLockOptions.NEVER;
				default:
					return KeyboardLockOptions.DURING_RUNS;
			}
		}

		/// <summary>
		/// Inverse of GetSelectedKeyboardLock; any other enum value leaves the current selection.
		/// </summary>
		private void SetSelectedKeyboardLock(KeyboardLockOptions option)
		{
			switch (option)
			{
				case KeyboardLockOptions.DURING_RUNS:
					this.cmbKeyboardLock.SelectedIndex = 0;
					break;
				case KeyboardLockOptions.ALWAYS:
					this.cmbKeyboardLock.SelectedIndex = 1;
					break;
				case KeyboardLockOptions.NEVER:
					this.cmbKeyboardLock.SelectedIndex = 2;
					break;
			}
		}

		/// <summary>
		/// Collects the schedule, options and connection fields into m_gcConfig and serializes it;
		/// on any exception the result is an empty string, and the sample prep license is stored
		/// afterwards either way.
		/// </summary>
		public string SafeGetConfigSettings()
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConfigSettings");

			string xmlConfigSettings;
			try
			{
				string strAddress = string.Empty;
				// A failure to parse ConnectUI's XML falls to the outer catch, so the whole call
				// returns an empty string.
				ConnectionSettings ConnectConfig = Utility.GetFromXml<ConnectionSettings>(m_myConnectUI.GetXmlConnectString());

				try
				{
					// Only a 7890B carries a schedule; the inner catch keeps a schedule failure
					// from stopping the rest of the settings.
					if (Utility.Is7890B(m_gcConfig))
					{
						GCContextualMethod sleepSchedMethods = sleepSchedule1.GetConfigSettings();
						m_gcConfig.configuration.ConditioningMethod = sleepSchedMethods.configuration.ConditioningMethod;
						m_gcConfig.configuration.ConditioningMethodChanged = sleepSchedMethods.configuration.ConditioningMethodChanged;
						m_gcConfig.configuration.SleepMethod = sleepSchedMethods.configuration.SleepMethod;
						m_gcConfig.configuration.SleepMethodChanged = sleepSchedMethods.configuration.SleepMethodChanged;
						m_gcConfig.configuration.WakeMethod = sleepSchedMethods.configuration.WakeMethod;
						m_gcConfig.configuration.WakeMethodChanged = sleepSchedMethods.configuration.WakeMethodChanged;
						// The schedule shown in the UI is merged with the entries kept in
						// m_nonUIScheduleEntries at load time, so those entries survive a round
						// trip.
						m_gcConfig.configuration.InstrumentSchedule = InstrumentSchedule.UIScheduleToWSDLSchedule(sleepSchedule1.Schedule, sleepSchedule1.WakeUpOptions, m_nonUIScheduleEntries);

						// Compares with the sleep mode captured in SetInstrumentSchedule and
						// writes a log entry only when the user changed it.
						if (m_initialPowerscheduleType != sleepSchedule1.SleepMode)
						{
							LogEntryHelper(string.Format(i18N.InstrumentScheduleChanged, InstrumentSchedule.FormatScheduleType(m_initialPowerscheduleType), InstrumentSchedule.FormatScheduleType(sleepSchedule1.SleepMode)));
						}
					}
				}
				catch (Exception ex)
				{
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.SafeGetConfigSettings error getting instrument schedule {{{0}}}", ex.Message);
				}

				// Options are written only once an instrument configuration exists; before an
				// upload the XML carries just what was loaded.
				if (m_gcConfig != null && m_gcConfig.configuration != null && m_gcConfig.configuration.GCConfiguration != null)
				{

					m_gcConfig.configuration.SuppressMethodResolution = this.chkSuppressMethodResolution.Checked;
					m_gcConfig.configuration.KeyboardLockedExtendedSpecified = true;
					m_gcConfig.configuration.KeyboardLockedExtended = GetSelectedKeyboardLock();
					// Tri-state mapping: Indeterminate leaves NoPrepOnManual unspecified, Checked
					// gives false and Unchecked gives true.
					m_gcConfig.configuration.NoPrepOnManualSpecified = (this.chkManual.CheckState != CheckState.Indeterminate);
					m_gcConfig.configuration.NoPrepOnManual = (this.chkManual.CheckState == CheckState.Unchecked);

					// An existing ConnectionSettings keeps its address; only a newly created one
					// takes the address from ConnectUI, while name and notes always come from
					// ConnectUI.
					if (m_gcConfig.configuration.ConnectionSettings == null)
					{
						m_gcConfig.configuration.ConnectionSettings = new ConnectionSettings();
						m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification = ConnectConfig.ConnectionSpecification;
					}

					m_gcConfig.configuration.ConnectionSettings.GCName = ConnectConfig.GCName;
					m_gcConfig.configuration.ConnectionSettings.GCNotes = ConnectConfig.GCNotes;
					strAddress = m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification;
				}

				// An ICF key that fails validation is not written, so the key already in
				// m_gcConfig stays.
				if (ICFLicenseRequired)
				{
					if (licenseInputICF.ValidateLicense())
					{
						m_gcConfig.configuration.ICFLicenseKey = licenseInputICF.License;
					}
				}

				// The whole contextual method is serialized, including any parts this UI never
				// edits.
				xmlConfigSettings = Utility.PutToXml(m_gcConfig);
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 1, "IRCConfigUIBase.GetConfigSettings, return xmlConfigsettings{{{0}}}", xmlConfigSettings);
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConfigSettings, return Address {{{0}}}", strAddress);
			}
			catch (Exception ex)
			{
				xmlConfigSettings = string.Empty;
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConfigSettings error {{{0}}}", ex.Message);
			}
			// The sample prep key goes to per-user driver data rather than into the XML; an
			// invalid key is stored as an empty string.
			if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
			{
				string previousEzsp = this.ReadValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
				if (string.IsNullOrEmpty(previousEzsp)) previousEzsp = string.Empty;

				if (licenseInputSamplePrep.ValidateLicense())
				{
					this.WriteValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense, licenseInputSamplePrep.License);
				}
				else
				{
					this.WriteValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense, string.Empty);
				}
			}
			return xmlConfigSettings;
		}

		/// <summary>
		/// Item order here fixes the index mapping in GetSelectedKeyboardLock and
		/// SetSelectedKeyboardLock; change all three together.
		/// </summary>
		private void SetupKeyboardLock()
		{
			this.cmbKeyboardLock.Items.Clear();
			this.cmbKeyboardLock.Items.Add(i18N.LockKeyboardDuringRun);
			this.cmbKeyboardLock.Items.Add(i18N.AlwaysLockKeyboard);
			this.cmbKeyboardLock.Items.Add(i18N.NeverLockKeyboard);
			this.cmbKeyboardLock.SelectedIndex = 0;
		}

		/// <summary>
		/// An out parameter cannot be captured by a delegate, so it travels in an args array;
		/// Invoke writes the out value back into args[0], which is read after the call.
		/// </summary>
		public void GetConnectionInfo(out IRCConnectionInfo ConnectionInfo)
		{
			ConnectionInfo = new ConnectionInfoHelper();
			if (this.InvokeRequired)
			{
				getConnectionInfo m = new getConnectionInfo(SafeGetConnectionInfo);
				object[] args = new object[] { ConnectionInfo };
				this.Invoke(m, args);
				ConnectionInfo = (IRCConnectionInfo)args[0];
				return;
			}
			SafeGetConnectionInfo(out ConnectionInfo);
		}

		/// <summary>
		/// Builds connection info from m_gcConfig, not from ConnectUI, so it reflects the last
		/// value copied in by load, upload or validation.
		/// </summary>
		public void SafeGetConnectionInfo(out IRCConnectionInfo ConnectionInfo)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConnectionInfo");
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConnectionInfo, m_connectConfig.ConnectionSettings.ConnectionSpecification={{{0}}}", m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification);

			ConnectionInfo = new ConnectionInfoHelper();

			ConnectionType TheType = m_gcConfig.configuration.ConnectionSettings.TypeOfConnection;
			// Only TCPIP has a type string; any other connection type yields an empty Type.
			switch (TheType)
			{
				case ConnectionType.TCPIP:
					ConnectionInfo.Type = "TCPIP";
					break;
				default:
					ConnectionInfo.Type = string.Empty;
					break;
			}
			ConnectionInfo.Address = m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification;
			ConnectionInfo.Details = m_gcConfig.configuration.ConnectionSettings.GCNotes;
			ConnectionInfo.SharedPort = false;

			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.GetConnectionInfo exiting, ConnectionInfo={" + ConnectionInfo.ToString() + "}");

		}

		/// <summary>
		/// Marshals onto the UI thread; ReturnedRequestResponse also reaches here when an upload
		/// answer arrives.
		/// </summary>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					SafeSetConfigSettings(xmlConfigSettings);
				});
				return;
			}

			SafeSetConfigSettings(xmlConfigSettings);
		}

		/// <summary>
		/// Loads a saved configuration into the UI; empty or unparsable XML returns early and
		/// leaves the controls as they were.
		/// </summary>
		public void SafeSetConfigSettings(string xmlConfigSettings)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.SetConfigSettings");

			// Address editing and the starting tab both follow AllowIPAddressEdits: editable shows
			// the connect page, otherwise the config page.
			m_myConnectUI.EnableIPAddress(AllowIPAddressEdits);
			SetTabPage((AllowIPAddressEdits ? tabConnectPage : tabConfigPage));

			// The stored sample prep key is loaded before the XML checks, so it is shown even when
			// no configuration follows.
			string ezspLicense = this.ReadValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
			if (ezspLicense == null)
				ezspLicense = string.Empty;

			licenseInputSamplePrep.License = ezspLicense;

			// Invalid or missing-key exceptions are swallowed, leaving the input showing the
			// stored text; validation happens again in GetConfigSettings and
			// ValidateConfigSettings.
			try
			{
				this.licenseInputSamplePrep.ValidateLicense();
			}
			catch (Agilent.Analytical.Security.InvalidLicenseKeyException)
			{

			}
			catch (NullReferenceException)
			{

			}

			// An empty string keeps the previous m_gcConfig untouched.
			if (string.IsNullOrEmpty(xmlConfigSettings))
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "...SetConfigSettings received a null or empty XML Config");
				return;
			}

			// Replaces the shared configuration; from here on every path reads the newly loaded
			// object.
			m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);

			if (m_gcConfig == null)
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "...SetConfigSettings received a null Config");
				System.Windows.Forms.MessageBox.Show(i18N.InvalidMethod_UploadFirst, Utility.GetModelNumberFull(m_gcConfig));
				return; //no need to do anything else
			}

			// These early returns happen after m_gcConfig was replaced, so the labels and
			// ConnectUI still show the previous configuration.
			if (m_gcConfig.configuration == null)
			{
				return;
			}

			if (m_gcConfig.configuration.ConnectionSettings == null)
			{
				return;
			}

			// Empty name or notes keep the label's previous text, while the address is always
			// overwritten.
			if (!string.IsNullOrEmpty(m_gcConfig.configuration.ConnectionSettings.GCName))
			{
				this.lblGCName.Text = m_gcConfig.configuration.ConnectionSettings.GCName;
			}

			this.lblGCAddress.Text = m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification;

			if (!string.IsNullOrEmpty(m_gcConfig.configuration.ConnectionSettings.GCNotes))
			{
				this.lblGCNotes.Text = m_gcConfig.configuration.ConnectionSettings.GCNotes;
			}

			Utility.SetSavedModelNumber(m_gcConfig);

			// Options and the report are only meaningful once an instrument configuration has been
			// uploaded.
			if (FixedConfigValid)
			{
				//set SuppressMethodResolution to current value
				chkSuppressMethodResolution.Checked = this.m_gcConfig.configuration.SuppressMethodResolution;
				if (this.m_gcConfig.configuration.KeyboardLockedExtendedSpecified)
				{
					this.SetSelectedKeyboardLock(this.m_gcConfig.configuration.KeyboardLockedExtended);
				}
				// A saved configuration that never specified the flag shows the checkbox as
				// indeterminate, which GetConfigSettings turns back into unspecified.
				if (this.m_gcConfig.configuration.NoPrepOnManualSpecified)
				{
					chkManual.Checked = !this.m_gcConfig.configuration.NoPrepOnManual;
				}
				else
				{
					this.chkManual.CheckState = CheckState.Indeterminate;
				}

				GasChromatograph gc = this.getMyChromatographicModel(this.m_gcConfig);
				if (this.m_gcConfig.configuration.Liners != null)
				{
					if (gc.Inlets != null)
					{
						// Liners are paired with inlets by index up to the shorter of the two
						// arrays; for example three liners and two inlets set inlets 0 and 1.
						for (int i = 0; i < this.m_gcConfig.configuration.Liners.Length && i < gc.Inlets.Length; ++i)
						{
							if (gc.Inlets[i] != null && this.m_gcConfig.configuration.Liners[i] != null)
							{
								gc.Inlets[i].Liner = GCController.MakeLiner(this.m_gcConfig.configuration.Liners[i].LinerInfo);
							}
						}
					}
				}

				// Slot 0 is the front syringe and slot 1 the back one.
				if (this.m_gcConfig.configuration.Syringes != null)
				{
					if (this.m_gcConfig.configuration.Syringes[0] != null)
					{
						gc.ALS.FrontSyringe = GCController.MakeSyringe(this.m_gcConfig.configuration.Syringes[0].SyringeInfo);
					}
					if (this.m_gcConfig.configuration.Syringes[1] != null)
					{
						gc.ALS.BackSyringe = GCController.MakeSyringe(this.m_gcConfig.configuration.Syringes[1].SyringeInfo);
					}
				}

				// The model's report text is reformatted so values line up at ReportTabLocation.
				this.rtbConfig.Text = this.UseTabs(gc.GCConfigurationParameters());
			}

			// ConnectUI is refreshed from the loaded settings even when no fixed configuration
			// exists.
			string xmlConnectString = Utility.PutToXml(m_gcConfig.configuration.ConnectionSettings);
			m_myConnectUI.SetXmlConnectString(xmlConnectString);
			m_myConnectUI.ConnectionLabel = Utility.GetModelNumberFull(m_gcConfig);

			if (ICFLicenseRequired && !string.IsNullOrEmpty(m_gcConfig.configuration.ICFLicenseKey))
			{
				licenseInputICF.License = m_gcConfig.configuration.ICFLicenseKey;
			}

			// Checked again after ConnectUI is updated, so the schedule tab is set up only for an
			// uploaded configuration.
			if (FixedConfigValid)
			{
				lblGCConfig.Text = string.Empty;

				SetInstrumentSchedule(m_gcConfig);

				// show the resource conservation tab page
				if (this.tabConfig.TabPages.Contains(this.tabResourceConservation) && m_displayResourceConservation)
					this.tabConfig.SelectedIndex = 2;
			}
			else
			{
				// No fixed configuration yet, so the label asks for an upload.
				lblGCConfig.Text = u18N.GC_EXCEPT_REASON_EXTRA;
			}
		}

		/// <summary>
		/// Config UI's internal call to extract 
		/// Instrument Schedule entries and present them on the Resource Conservation page
		/// </summary>
		/// <param name="config"></param>
		private void SetInstrumentSchedule(GCContextualMethod config)
		{
			//if we're not a 7890B or the flag to display the resource conservation tab is off, then remove the resource conservation Tab Page
			if (!Utility.Is7890B(config) || !m_displayResourceConservation)
			{
				// Removing the tab here also drops it from the help lookup and from the selection
				// done in SafeSetConfigSettings.
				if (this.tabConfig.TabPages.Contains(this.tabResourceConservation))
					this.tabConfig.TabPages.Remove(this.tabResourceConservation);

				return;
			}
			//if we are a 7890B but the resource conservation tab page has already been removed, add it back
			if (!this.tabConfig.TabPages.Contains(this.tabResourceConservation))
			{
				tabConfig.TabPages.Add(this.tabResourceConservation);
			}
			// The empty schedule is written back into the configuration, so later reads of
			// InstrumentSchedule see an array, never null.
			if (config.configuration.InstrumentSchedule == null)
			{
				//set schedule to empty schedule. This will happen when GC config is "fixed", i.e. no instrument has yet to be uploaded.
				config.configuration.InstrumentSchedule = new InstrumentScheduleEntryType[0];
			}
			// m_nonUIScheduleEntries is passed along so entries the UI cannot show are held for
			// UIScheduleToWSDLSchedule in SafeGetConfigSettings.
			sleepSchedule1.Schedule = InstrumentSchedule.WSDLScheduleToUISchedule(config.configuration.InstrumentSchedule, this.m_nonUIScheduleEntries);

			//remember the schedule type so that we can log a message later if it's changed.
			m_initialPowerscheduleType = sleepSchedule1.SleepMode;

			//wake options
			InstrumentSchedule.WakeOptions options = new InstrumentSchedule.WakeOptions();
			// When several START_CONDITIONING entries exist, the last one's flags win.
			foreach (InstrumentScheduleEntryType entryType in config.configuration.InstrumentSchedule)
			{
				if (entryType.Action == InstrumentScheduleOperationType.START_CONDITIONING)
				{
					options.RunConditioning = entryType.RunConditioningMethod;
					options.WakeToActive = entryType.WakeToActive;
				}
			}
			sleepSchedule1.WakeUpOptions = options;

			// Pass the GC Config to the sleep schedule UI
			sleepSchedule1.SetConfigSettings(this.m_gcConfig);
		}

		/// <summary>
		/// Splits on Environment.NewLine, tabifies each line and strips trailing CR/LF; null or
		/// empty input is returned as is.
		/// </summary>
		private string UseTabs(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return s;
			}
			string[] lines = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

			for (int i = 0; i < lines.Length; ++i)
			{
				lines[i] = this.UseATab(lines[i]);
			}

			return string.Join(Environment.NewLine, lines).TrimEnd('\r', '\n');
		}

		/// <summary>
		/// Only the first run of five spaces is replaced: "Inlet     Split" becomes "Inlet\tSplit",
		/// while a line with four spaces in a row is unchanged.
		/// </summary>
		private string UseATab(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return s;
			}

			int i = s.IndexOf("     ");
			if (i < 0)
			{
				return s;
			}

			return s.Substring(0, i) + '\t' + s.Substring(i).TrimStart();
		}

		/// <summary>
		/// Virtual so a derived UI can build a different model from the same configuration.
		/// </summary>
		public virtual GasChromatograph getMyChromatographicModel(GCContextualMethod GCContextualMethod)
		{
			return new GasChromatograph(GCContextualMethod);
		}

		/// <summary>
		/// Entry point used when the host already knows the connection; it leads to an upload
		/// request.
		/// </summary>
		public void SetConnectionInfo(IRCConnectionInfo ConnectionInfo)
		{
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					SafeSetConnectionInfo(ConnectionInfo);
				});
				return;
			}

			SafeSetConnectionInfo(ConnectionInfo);
		}

		public void SafeSetConnectionInfo(IRCConnectionInfo ConnectionInfo)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.SetConnectionInfo");
			// From now on btnGetGCConfig_Click trusts the connection set here instead of
			// ConnectUI.
			m_bSetConnectionInfoCalled = true;
			// The address comes from the host, so ConnectUI editing is turned off.
			m_myConnectUI.EnableIPAddress(false);
			SetTabPage(tabConfigPage);

			// Creates any missing level so the assignments below cannot hit null.
			if (m_gcConfig == null)
			{
				m_gcConfig = new GCContextualMethod();
			}
			if (m_gcConfig.configuration == null)
			{
				m_gcConfig.configuration = new GCConnectionConfiguration();
			}
			if (m_gcConfig.configuration.ConnectionSettings == null)
			{
				m_gcConfig.configuration.ConnectionSettings = new ConnectionSettings();
			}

			// "TCPIP" and "HostName" both map to TCPIP with the address taken as given; any other
			// type clears address and notes.
			if (ConnectionInfo.Type == "TCPIP" || ConnectionInfo.Type == "HostName")
			{
				m_gcConfig.configuration.ConnectionSettings.TypeOfConnection = ConnectionType.TCPIP;
				m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification = ConnectionInfo.Address;
				m_gcConfig.configuration.ConnectionSettings.GCNotes = ConnectionInfo.Details;
				m_gcConfig.configuration.ConnectionSettings.GCName = string.Empty;
			}
			else
			{
				m_gcConfig.configuration.ConnectionSettings.TypeOfConnection = ConnectionType.UNKNOWN;
				m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification = string.Empty;
				m_gcConfig.configuration.ConnectionSettings.GCNotes = string.Empty;
				m_gcConfig.configuration.ConnectionSettings.GCName = string.Empty;
			}

			// The request carries no ParamsXml, unlike the one built in btnGetGCConfig_Click.
			ControlRequestItem CRItem = new ControlRequestItem();
			CRItem.Type = ControlRequestItemType.GetConfig;
			string xmlQuery = Utility.PutToXml(CRItem);

			// Checks the switch first so the request string is only flattened when it will be
			// traced.
			if (tsGC.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information))
			{
				string noCRLF = Regex.Replace(xmlQuery, "\r?\n", "");
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.SetConnectionInfo firing RequestResponse({0})", noCRLF);
			}

			// The button is disabled only when a request is actually sent;
			// SafeReturnedRequestResponse enables it again.
			if (RequestResponse == null)
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.SetConnectionInfo found no subscribers to RequestResponse.");
			}
			else
			{
				this.btnGetGCConfig.Enabled = false;
				RequestResponse(xmlQuery);
			}
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.SetConnectionInfo completed");
		}

		/// <summary>
		/// The config page and any unlisted tab use the default help page; only the connect and
		/// resource conservation tabs have their own.
		/// </summary>
		public void ShowHelp()
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.ShowHelp");
			string htmlHelpFile = "Configuration/method/ConfigurationMethod.htm";
			if (this.tabConfig.SelectedTab != null)
			{
				if (this.tabConfig.SelectedTab == this.tabConnectPage)
				{
					htmlHelpFile = "Configuration/ConfigConnection.htm";
				}
				else if (this.tabConfig.SelectedTab != this.tabConfigPage)
				{
					if (this.tabConfig.SelectedTab == this.tabResourceConservation)
					{
						htmlHelpFile = "Configuration/method/Resource_Conversation.htm";
					}
				}
			}
			HelpInfo.ShowDriverHelp(htmlHelpFile);
		}

		/// <summary>
		/// Func&lt;bool&gt; lets Invoke return the result from the UI thread; the cast unwraps the
		/// object it returns.
		/// </summary>
		public bool ValidateConfigSettings()
		{
			if (this.InvokeRequired)
			{
				return (bool)this.Invoke((Func<bool>)delegate()
				{
					return SafeValidateConfigSettings();
				});
			}

			return SafeValidateConfigSettings();
		}

		/// <summary>
		/// Order of checks: ICF key, sample prep key with confirmations, then connection and
		/// upload, or model validation when a fixed configuration already exists.
		/// </summary>
		public bool SafeValidateConfigSettings()
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.ValidateConfigSettings");

			if (ICFLicenseRequired)
			{
				if (!licenseInputICF.ValidateLicense())
				{
					return false;
				}
			}

			if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
			{
				//see if validate passes. If the license text is empty, then don't perform
				//the validate, but consider this OK
				if (!licenseInputSamplePrep.ValidateLicense() && !string.IsNullOrEmpty(licenseInputSamplePrep.License))
				{
					return false;
				}

				//check with the user if their keys were removed.. 
				string currentValue = licenseInputSamplePrep.License;

				string previousEzsp = this.ReadValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
				if (previousEzsp == null) previousEzsp = string.Empty;

				// A changed key asks for confirmation: removal of a previously valid key, and any
				// newly valid key; answering No blocks the save.
				if (previousEzsp != currentValue)
				{
					if (string.IsNullOrEmpty(currentValue) && EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(previousEzsp))
					{
						DialogResult result = MessageBox.Show(
							i18NEzsp.EasySamplePrep_LicenseRemoved,
							i18NEzsp.EasySamplePrep_Caption,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question
						);
						if (result == System.Windows.Forms.DialogResult.No) return false;
					}

					if (licenseInputSamplePrep.ValidateLicense())
					{
						DialogResult result = MessageBox.Show(
							i18NEzsp.EasySamplePrep_LicenseInstalled,
							i18NEzsp.EasySamplePrep_Caption,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question
						);
						if (result == System.Windows.Forms.DialogResult.No) return false;
					}
				}
			}

			// Without a fixed configuration the connection is validated, copied into m_gcConfig
			// and an upload is attempted.
			if (!FixedConfigValid)
			{
				if (m_myConnectUI.ValidateConnectInfo() == false)
				{
					return false;
				}

				string xmlConnectInfo = m_myConnectUI.GetXmlConnectString();
				ConnectionSettings CS = Utility.GetFromXml<ConnectionSettings>(xmlConnectInfo);
				// The connection type is forced to TCPIP whatever ConnectUI returned.
				CS.TypeOfConnection = ConnectionType.TCPIP;
				m_gcConfig.configuration.ConnectionSettings.TypeOfConnection = CS.TypeOfConnection;
				m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification = CS.ConnectionSpecification;
				m_gcConfig.configuration.ConnectionSettings.GCName = CS.GCName;
				m_gcConfig.configuration.ConnectionSettings.GCNotes = CS.GCNotes;

				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "...ValidateConfigSettings exiting with SerialNumber={{{0}}}", m_gcConfig.configuration.ConnectionSettings.SerialNumber.ToString());
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIBase.ValidateConfigSettings complete with xmlConnectString={{{0}}}", xmlConnectInfo);
				if (m_gcConfig.configuration.GCConfiguration == null || m_gcConfig.configuration.GCConfiguration.Fixed == null)
				{
					m_validUpload = false;
					// Runs the same path as the button, which disables btnGetGCConfig until a
					// response re-enables it.
					btnGetGCConfig_Click(null, EventArgs.Empty);
					// Polls every 100 ms for up to 10000 ms; a response after 2.5 s leaves counter
					// at 7500 and the result depends on m_validUpload, while no response lets
					// counter reach 0 and returns false.
					int counter = 10000;
					while (!btnGetGCConfig.Enabled && counter > 0)
					{
						System.Threading.Thread.Sleep(100);
						counter -= 100;
					}
					// Re-enabled here so the button is usable even when the wait timed out.
					btnGetGCConfig.Enabled = true;
					return (counter > 0 && m_validUpload);
				}

				return true;
			}

			ConnectionSettings settings = m_gcConfig.configuration.ConnectionSettings;
			if (settings != null)
			{
				// Models rejected by ValidateInstrument fail validation and have their options
				// cleared.
				if (ValidateInstrument(settings.ModelName))
				{
					return true;
				}
				// clear out method resolution settings and manual settings, we don't need them if we're not going online
				chkSuppressMethodResolution.Checked = false;
				chkManual.Checked = false;
				// clear out method log to so that the wrong method doesn't display
				rtbConfig.Clear();
			}

			return false;
		}

		public event DirectControlEventHandler DirectControl;

		public event RequestResponseEventHandler RequestResponse;

		/// <summary>
		/// Method that gets called when driver sends a response back to the UI
		/// </summary>
		/// <param name="xmlReturnedResponse">the xml response</param>
		public void ReturnedRequestResponse(string xmlReturnedResponse)
		{
			// Responses may arrive on a driver thread, so they are marshalled onto the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					SafeReturnedRequestResponse(xmlReturnedResponse);
				});
				return;
			}

			SafeReturnedRequestResponse(xmlReturnedResponse);
		}

		/// <summary>
		/// Routes a driver response by type: label updates are stored, GetConfig answers load the
		/// configuration, and the raw XML is then forwarded to the schedule control.
		/// </summary>
		public void SafeReturnedRequestResponse(string xmlReturnedResponse)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIControl.ReturnedRequestResponse");
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 1, "RCConfigUI.ReturnedRequestResponse {{{0}}}", xmlReturnedResponse);
			try
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.ReturnedRequestResponse calling Utility.GetFromXml");
				ControlResponseItem cri = Utility.GetFromXml<ControlResponseItem>(xmlReturnedResponse);
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.ReturnedRequestResponse returning from Utility.GetFromXml");
				
				
				// These strings only build one diagnostic trace line describing the parsed
				// response.
				string cri_null = "cri is null";
				string cri_type = "cri.Type is NOT GetConfig";
				string cri_response = "cri.Response is NOT NullOrEmpty";

				if (cri != null)
				{
					cri_null = "cri is NOT null";
					cri_type = "cri.Type is: " + cri.Type.ToString();
					if (string.IsNullOrEmpty(cri.Response))
					{
						cri_response = "cri.Response is NullOrEmpty";
					}
				}
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.ReturnedRequestResponse: {0}, {1}, {2}", cri_null, cri_type, cri_response);

				// A label update returns at once, so it neither re-enables the button nor reaches
				// the schedule control.
				if (cri != null && cri.Type == ControlResponseItemType.UPDATE_LABELS)
				{
					//Process labels for Column Parameters UI
					m_labels = GCController.ProcessCPLabels(cri.Response);
					return;
				}

				if (cri != null && cri.Type == ControlResponseItemType.GetConfig && !string.IsNullOrEmpty(cri.Response))
				{
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 1, "...GetConfig request will update the Config in RCConfigUI with {{{0}}}", cri.Response);
					// Runs directly, since this is already on the UI thread, and replaces
					// m_gcConfig before the model check.
					SetConfigSettings(cri.Response);

					string model = Utility.GetModelNumberFull(m_gcConfig);
					// Success here is what SafeValidateConfigSettings waits for through
					// m_validUpload.
					if (ValidateInstrument(model))
					{
						m_validUpload = true;
						lblGCConfig.Text = i18N.CF_SuccessfulConnectionToGC; 
					}
					else
					{
						lblGCConfig.Text = i18N.CF_UnsuccessfulConnectionToGC; 
					}
				}
				else
				{
					// Any other type, or an empty GetConfig answer, is reported as an unsuccessful
					// connection.
					lblGCConfig.Text = i18N.CF_UnsuccessfulConnectionToGC; 
				}
				
				m_myConnectUI.ConnectionLabel = Utility.GetModelNumberFull(m_gcConfig);
				// Re-enabling the button is the signal that ends the wait loop in
				// SafeValidateConfigSettings.
				this.btnGetGCConfig.Enabled = true;

				System.Windows.Forms.Cursor.Current = Cursors.Default;

				if (sleepSchedule1 != null)
				{
					// The schedule control receives every non-label response, including GetConfig
					// answers.
					sleepSchedule1.ReturnedRequestResponse(xmlReturnedResponse);              
				}
				this.Refresh(); 
			}
			catch (Exception ex)
			{
				// Exceptions are only traced; the label and button keep the state they had when
				// the exception occurred.
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "IRCConfigUIControl.ReturnedRequestResponse Exception of type {0} was thrown; message: \"{1}\"", ex.GetType().ToString(), ex.Message);
			}

			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 1, "...GetConfig request has SerialNumber: {{{0}}}", m_gcConfig.configuration.ConnectionSettings.SerialNumber.ToString());
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "IRCConfigUIControl.ReturnedRequestResponse exiting");
		}

		/// <summary>
		/// Any non-empty model other than u18N.MODEL_7820A is accepted; it is virtual so a derived
		/// UI can narrow or widen the set.
		/// </summary>
		public virtual bool ValidateInstrument(string theModel)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI::ValidateInstrument");
			if(!string.IsNullOrEmpty(theModel) && (theModel != u18N.MODEL_7820A))
					return true; //instrument model is configurable
			return false;
		}

		#endregion

		/// <summary>
		/// Special configUI method to load the ConnectUI user control and get configUI ready for use
		/// </summary>
		private void LoadConnectUI()
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.LoadConnectUI");
			// Created only once; IPAddressChanged is hooked so an address change invalidates the
			// uploaded configuration.
			if (m_myConnectUI == null)
			{
				m_myConnectUI = new ConnectUI();
				m_myConnectUI.Left = 15;
				m_myConnectUI.Top = 15;
				m_myConnectUI.IPAddressChanged += new EventHandler<EventArgs>(myConnectUI_IPAddressChanged);
				this.grpConnect.Controls.Add(m_myConnectUI);
			}
		}

		private void myConnectUI_IPAddressChanged(object sender, EventArgs e)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.myConnectUI_IPAddressChanged");
			// Dropping the Fixed part makes the next validation upload again from the new address.
			FixedConfigValid = false;
			lblGCConfig.Text = u18N.GC_EXCEPT_REASON_EXTRA;
		}

		/// <summary>
		/// gets whether or not fixed configuration exists
		/// </summary>
		private bool FixedConfigValid
		{
			get
			{
				// True only when every level down to Fixed is present.
				if ((m_gcConfig != null) && (m_gcConfig.configuration != null) && (m_gcConfig.configuration.GCConfiguration != null) && (m_gcConfig.configuration.GCConfiguration.Fixed != null))
				{
					return true;
				}
				return false;
			}
			// Any assignment, true or false, clears Fixed; the value itself is ignored.
			set
			{
				if ((m_gcConfig != null) && (m_gcConfig.configuration != null) && (m_gcConfig.configuration.GCConfiguration != null) && (m_gcConfig.configuration.GCConfiguration.Fixed != null))
				{
					m_gcConfig.configuration.GCConfiguration.Fixed = null;
				}
			}
		}

		/// <summary>
		/// Gets the current configuration from the GC iff it's not already in the ConnectUI
		/// if it is, stores the connectUI information.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGetGCConfig_Click(object sender, EventArgs e)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RCConfigUI.btnGetGCConfig_Click");
			try
			{
				// The label and disabled button are painted at once with Refresh, since the
				// request may block until the driver answers.
				lblGCConfig.Text = i18N.CF_AttemptingConnectionToGC; 
				this.btnGetGCConfig.Enabled = false;
				this.Refresh();

				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				IRCConnectionInfo ic = null;
				// After SetConnectionInfo the connection already sits in m_gcConfig, so ConnectUI
				// is skipped and ic stays null.
				if (!m_bSetConnectionInfoCalled)
				{
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "...m_bSetConnectionInfo not previously called, get info from ConnectUI");
					if (m_gcConfig == null)
					{
						m_gcConfig = new GCContextualMethod();
					}
					if (m_gcConfig.configuration == null)
					{
						m_gcConfig.configuration = new GCConnectionConfiguration();
					}
					if (m_gcConfig.configuration.ConnectionSettings == null)
					{
						m_gcConfig.configuration.ConnectionSettings = new ConnectionSettings();
					}

					string xmlConnectInfo = m_myConnectUI.GetXmlConnectString();
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "...m_bSetConnectionInfo: GetXmlConnectString returned {{{0}}}", xmlConnectInfo);
					ConnectionSettings CS = Utility.GetFromXml<ConnectionSettings>(xmlConnectInfo);
					m_gcConfig.configuration.ConnectionSettings.TypeOfConnection = ConnectionType.TCPIP;
					m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification = CS.ConnectionSpecification;
					m_gcConfig.configuration.ConnectionSettings.GCName = CS.GCName;
					m_gcConfig.configuration.ConnectionSettings.GCNotes = CS.GCNotes;

					// only need the R.C. connect info if we are not connected.
					if (m_gcConfig.configuration.GCConfiguration == null || m_gcConfig.configuration.GCConfiguration.Fixed == null)
					{
						GetConnectionInfo(out ic);
					}
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "...m_bSetConnectionInfo: m_connectConfig.ConnectionSettings.ConnectionSpecification={{{0}}}", m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification);
				}
				ControlRequestItem cri = new ControlRequestItem();
				cri.Type = ControlRequestItemType.GetConfig;
				// ic is serialized into ParamsXml, so the driver gets the address copied in just
				// above.
				cri.ParamsXml = Utility.PutToXml(ic);
				string xmlQuery = Utility.PutToXml(cri);

				if (tsGC.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information))
				{
					string noCRLF = Regex.Replace(xmlQuery, "\r?\n", "");
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 1, "ConfigUI.btnGetGCConfig_Click firing RequestResponse({0})", noCRLF);
				}

				// With no subscriber the button stays disabled, and a validation wait then runs to
				// its full timeout.
				if (RequestResponse == null)
				{
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnGetGCConfig_Click found no subscribers to RequestResponse.");
				}
				else
				{
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnGetGCConfig_Click calling RequestResponse.");
					RequestResponse(xmlQuery);
					tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnGetGCConfig_Click back from RequestResponse.");
				}
			}
			catch (Exception ex)
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnGetGCConfig_Click Exception: " + ex.Message);
			}
		}

		/// <summary>
		/// Sends a fixed test action through DirectControl; the button is hidden in the
		/// constructor.
		/// </summary>
		private void btnDirectControl_Click(object sender, EventArgs e)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnDirectControl_Click, initiating DirectControl: <ACTION>TestDirectControl");
			DirectControl("<ACTION>TestDirectControl</ACTION>");
		}

		/// <summary>
		/// Only traces; the button is hidden in the constructor.
		/// </summary>
		private void btnRequestResponse_Click(object sender, EventArgs e)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "ConfigUI.btnRequestResponse_Click, doing nothing else at the moment.");
		}

		/// <summary>
		/// Never relinquishing makes the timeout value irrelevant, so its box is disabled.
		/// </summary>
		private void rbNeverRelinquishOwnership_CheckedChanged(object sender, EventArgs e)
		{
			txtTimeout.Enabled = false;
		}

		/// <summary>
		/// Enables the box again when a timeout applies; GetRawValue's result is not kept.
		/// </summary>
		private void rbRelinquishOwnership_CheckedChanged(object sender, EventArgs e)
		{
			txtTimeout.Enabled = true;
			qtyProvider.GetRawValue(txtTimeout);
		}

		private void DirectControlHelper(string xmlDirectControlRequest)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControlHelper called with requesst {{{0}}}", xmlDirectControlRequest);

			try
			{
				// Copying the event to a local keeps an unsubscribe between the null check and the
				// call from making the call fail.
				DirectControlEventHandler temp = DirectControl;
				if (temp == null)
				{
					tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControl event has no subscribers.");
				}
				else
				{
					temp(xmlDirectControlRequest);
				}
			}
			finally
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DirectControlHelper() exiting.");
			}
		}

		/// <summary>
		/// Raises LogEntry with the same text as both arguments; SafeGetConfigSettings uses it for
		/// schedule-type changes.
		/// </summary>
		private void LogEntryHelper(string strEntry)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogEntryHelper called with entry {{{0}}}", strEntry);

			try
			{
				LogEntryEventHandler temp = LogEntry;
				if (temp == null)
				{
					tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogEntry event has no subscribers.");
				}
				else
				{
					temp(strEntry, strEntry);
				}
			}
			finally
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "LogErrorHelper() exiting.");
			}
		}

		/// <summary>
		/// Asks the host for one boolean by the query id's numeric value as a string; the result is
		/// true only when a first reply exists, its ReturnValue is eSuccess and its RequestValue is
		/// true.
		/// </summary>
		private void DriverRequestHelper(QueryIds qiItem, ref bool bReturnValue)
		{
			tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper called with item {{{0}}}.", qiItem.ToString());

			bReturnValue = false;

			try
			{
				DriverRequestEventHandler temp = DriverRequest;
				if (temp == null)
				{
					tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequest event has no subscribers.");
				}
				else
				{
					IRCDriverRequest[] aReturnRequests = null;
					string strItemName = ((int)qiItem).ToString();

					temp(new string[] { strItemName }, ref aReturnRequests);

					// An empty or null reply array, or a null first reply, leaves the result
					// false.
					bReturnValue = (!Utility.IsNullOrEmpty(aReturnRequests) && (aReturnRequests[0] != null));


					if (bReturnValue)
					{
						IRCDriverRequestBoolean Request = aReturnRequests[0] as IRCDriverRequestBoolean;

						bReturnValue = (Request.ReturnValue == EDriverRequestReturnValue.eSuccess);

						if (bReturnValue)
						{
							bReturnValue = Request.RequestValue;
						}
					}
				}
			}
			finally
			{
				tsGC.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DriverRequestHelper() exiting.");
			}
		}

		#region Methods of IRCDriverRequest
		[CLSCompliant(false)]
		public event RequestDriverDataEventHandler RequestDriverData;

		[CLSCompliant(false)]
		public event StoreDriverDataEventHandler StoreDriverData;

		[CLSCompliant(false)]
		public event UnlockDriverDataEventHandler UnlockDriverData;

		[CLSCompliant(false)]
		public void OnRequestDriverData(
			string ID,
			IRCDriverDataOptions options,
			ref IRCDriverData data,
			ref int cookie)
		{
			// Each On method copies its handler first and does nothing without a subscriber,
			// leaving ref values as the caller passed them.
			RequestDriverDataEventHandler handler = this.RequestDriverData;
			if (handler != null)
				handler(ID, options, ref data, ref cookie);
		}

		[CLSCompliant(false)]
		public void OnStoreDriverData(
			string ID,
			IRCDriverDataOptions options,
			IRCDriverData data,
			int cookie)
		{
			StoreDriverDataEventHandler handler = this.StoreDriverData;
			if (handler != null)
				handler(ID, options, data, cookie);
		}

		[CLSCompliant(false)]
		public void OnUnlockDriverData(
			string ID,
			IRCDriverDataOptions options,
			int cookie)
		{
			UnlockDriverDataEventHandler handler = this.UnlockDriverData;
			if (handler != null)
				handler(ID, options, cookie);
		}
		#endregion

		/// <summary>
		/// Stores a per-user value in three steps: request with ReadWrite access, store with the
		/// cookie returned by the request, then unlock with the same cookie.
		/// </summary>
		public void WriteValue(string key, string value)
		{
			IRCDriverData driverData = new DriverDataHelper();
			IRCDriverDataOptions options = new DriverDataOptionsHelper(EDriverDataMode.ReadWrite, EDriverDataScope.UserLocal);

			// Starts at -1 and is replaced by whatever cookie the request handler returns.
			int cookie = -1;

			OnRequestDriverData(key, options, ref driverData, ref cookie);

			driverData.DriverData = value;

			OnStoreDriverData(key, options, driverData, cookie);

			OnUnlockDriverData(key, options, cookie);
		}

		/// <summary>
		/// Raises only the request event, in Read mode; returns null when no handler filled
		/// DriverData.
		/// </summary>
		public string ReadValue(string key)
		{
			IRCDriverData driverData = new DriverDataHelper();
			IRCDriverDataOptions options = new DriverDataOptionsHelper(EDriverDataMode.Read, EDriverDataScope.UserLocal);

			int cookie = -1;

			OnRequestDriverData(key, options, ref driverData, ref cookie);

			if (driverData.DriverData != null)
			{
				return driverData.DriverData;
			}
			return null;
		}

		/// <summary>
		/// Raised by the schedule control; the serialized SyncClocks request is sent prefixed with
		/// "!" through DirectControl.
		/// </summary>
		private void btnSyncClocks_Click(object sender, EventArgs e)
		{
			ControlRequestItem cri = new ControlRequestItem();
			cri.Type = ControlRequestItemType.SyncClocks;
			cri.ParamsXml = null;

			OnDirectControl("!"+Utility.PutToXml(cri));
		}


		#region IRCUIConfigControlEvents Members

		/// <summary>
		/// Fires the DirectControl Event
		/// </summary>
		/// <param name="xmlRequest">the direct control payload</param>
		public void OnDirectControl(string xmlRequest)
		{
			// Without a subscriber the request is dropped.
			if (DirectControl != null)
				DirectControl(xmlRequest);
		}

		#endregion
        
                /// <summary>
                /// Lets GetConfigSettings call SafeGetConfigSettings through Invoke and get its
                /// string back.
                /// </summary>
                private delegate string getConfig();
                /// <summary>
                /// Matches SafeGetConnectionInfo's out signature for the args-array Invoke in
                /// GetConnectionInfo.
                /// </summary>
                private delegate void getConnectionInfo(out IRCConnectionInfo ConnectionInfo);
                /// <summary>
                /// Assigned to licenseInputICF.ValidProductIds in the constructor, replacing the
                /// ids set in InitializeComponent.
                /// </summary>
                internal static short[] ICFProductNumbers = new short[] { 8404 };
        }
}

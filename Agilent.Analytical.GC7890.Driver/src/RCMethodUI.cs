// Framework & System references

using System;
using System.Configuration;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.UIShared;
using static Agilent.Analytical.UIShared.Units;
using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.UI.MethodInterfaces;
using Agilent.Analytical.Als.SamplingDiagram;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// RCMethodUI: Get & Set Method settings for an instance of the RC7890 Driver.
	/// </summary>
	public class RCMethodUI : UserControl, IRCUIMethodControl, IRCUIMethodControlEvents, IRCUIMethodResolution,
		IRCUIMethodModifyState, IRCUIMethodBase, IRCUIMethodBaseEvents, IRCUIMethodModifyStateEvents,
		IRCDriverDataEventsIF, IRCIFBase, IRCBookmark
	{
		/// <summary>TraceSource for the RC layer code in RCMethodUI.</summary>
		public static TraceSource tsRC = new TraceSource("RC7890:", SourceLevels.Off);
		/// <summary>TraceSource for the GC layer code in RCMethodUI.</summary>
		public static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);

		/// <summary>
		/// Lets the parameterless bool queries ValidateMethodSettings and IsDirty be passed to
		/// Control.Invoke when called off the UI thread. Invoke returns an object, which is cast
		/// back to bool.
		/// </summary>
		private delegate bool BoolVoidMethodDel();
		/// <summary>
		/// Delegate type that GetMethodSettings hands to Control.Invoke. SafeGetMethodSettings then
		/// runs on the UI thread, and its string comes back through Invoke's object result.
		/// </summary>
		private delegate string getMethod();

		#region Constructor & Resource Management

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Hosted editor that does all editing, validation, extraction and status display. The
		/// constructor subscribes to its request events; MethodUiCleanup detaches the named
		/// handlers and then disposes it.
		/// </summary>
		private MethodEditor methodEditor1;

		/// <summary>
		/// GC model shared by the editor, the status panel and every export. It stays null until
		/// the first method carrying a full configuration reaches
		/// SetConfigSettings(GCConnectionConfiguration), which creates it and rebuilds it on later
		/// calls. Dispose releases it.
		/// </summary>
		private GasChromatograph m_theGC;

		/// <summary>
		/// Configuration stored by SetConfigSettings(string). While it is null,
		/// SafeSetMethodSettings only clears the cached XML. SafeResolveMethod clones it as the
		/// starting point of every merge. Its configuration object is also handed to m_gcMethod, so
		/// the two can share state.
		/// </summary>
		private GCContextualMethod m_gcConfig = null;
		/// <summary>
		/// Last method parsed by SafeSetMethodSettings. SafeGetMethodSettings exports the edited GC
		/// model back into it, so a method must have been set before a dirty save can succeed.
		/// </summary>
		private GCContextualMethod m_gcMethod = null;
		/// <summary>
		/// XML text last accepted by SafeSetMethodSettings. It is returned unchanged while the
		/// editor is not dirty, compared to skip identical updates, and replayed by
		/// SetReadOnlyMode.
		/// </summary>
		private string m_xmlMethod = null;
		/// <summary>
		/// Read-only flag passed to the editor's Setup. It is normally recomputed from the host on
		/// each method set, and its current value serves only as the fallback answer.
		/// </summary>
		private bool m_bReadOnlyMethod = false;
		/// <summary>
		/// One-shot flag set by SetReadOnlyMode and cleared first thing in SafeSetMethodSettings.
		/// While it is set, the next update skips the host query and bypasses the identical-XML
		/// shortcut.
		/// </summary>
		private bool m_bForceReadOnly = false;

		/// <summary>GC's hardware labels.</summary>
		private Dictionary<int, string> m_labels;

		/// <summary>
		/// Pressure units last read from the GC model after a set or a dirty save. MethodUiCleanup
		/// writes them to Notifier.CurrentUnits.
		/// </summary>
		private PressureUnitsEnum m_PUs = PressureUnitsEnum.kPSIG;
		/// <summary>
		/// Connection settings from the last configuration that carried them. SafeGetMethodSettings
		/// puts them back on the exported method so they survive a save.
		/// </summary>
		ConnectionSettings m_Connections;

		/// <summary>
		/// Status panel nested in the editor for online instances. It is created on the first
		/// method set and reused afterwards. Its driver-data events are relayed through this
		/// control's own events.
		/// </summary>
		private RCStatusUI m_statusUI;

		/// <summary>
		/// Current page that the MethodEditor is on.
		/// </summary>
		private MethodEditor.EditorTabs m_activeTab = MethodEditor.EditorTabs.MethodEditor;

		/// <summary>
		/// Interface event fired on demand for data of a driver specific type.
		/// </summary>
		public event RequestDriverDataEventHandler RequestDriverData = delegate(
		    string ID,
		    IRCDriverDataOptions options,
		    ref IRCDriverData data,
		    ref int cookie)
		{
			// Set callback to return quickly
		};

		/// <summary>
		/// Interface event fired when a driver is storing back data that 
		/// was retieved using the RequestDriverData() event.
		/// </summary>
		public event StoreDriverDataEventHandler StoreDriverData = delegate(
		    string ID,
				IRCDriverDataOptions options,
				IRCDriverData data,
				int cookie) 
		{ 
			// Set callback to return quickly 
		};

		/// <summary>
		/// Interface event fired when the lock added to the driver data entry
		/// needs to be removed.  The data may or may not be internally modified
		/// based upon the options.
		/// </summary>
		public event UnlockDriverDataEventHandler UnlockDriverData = delegate(
				string ID,
				IRCDriverDataOptions options,
				int cookie) 
		{ 
			// Set callback to return quickly
		};

		/// <summary>
		/// Divisor for throttling exception pop-ups in SafeSetDeviceStatus: only every sixtieth
		/// failure shows a message box.
		/// </summary>
		const int m_statusFreq = 60;
		/// <summary>
		/// Starts at -1 so the first failure increments it to 0 and shows message #1 (1 + 0/60).
		/// The 61st failure reaches 60 and shows #2. Failures in between only increase the count.
		/// </summary>
		int m_statusException = -1;

		/// <summary>
		/// Set when a method is applied on an M8990_G370x model. The next status update sends one
		/// ConsumableInfoRequest and clears the flag, so the request goes out once the instrument
		/// is reporting status.
		/// </summary>
		private bool m_consumablesNeeded = false;
		
		/// <summary>
		/// Instance Constructor.
		/// </summary>
		public RCMethodUI()
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"RCMethodUI Constructor");
			// With the AnnounceCTors setting on, a modal box shows the process ID before any
			// initialization. The constructor waits until it is dismissed.
			if (Utility.GetMyConfigSetting("AnnounceCTors", false))
				MessageBox.Show("Proc ID: " + Process.GetCurrentProcess().Id.ToString(), "RCMethodUI");
			// Must run before the subscriptions below, because methodEditor1 is only created
			// inside InitializeComponent.
			InitializeComponent();
			methodEditor1.ImportRequest += new EventHandler<EventArgs>(Editor_ImportRequest);
			methodEditor1.ExportRequest += new EventHandler<EventArgs>(Editor_ExportRequest);
			methodEditor1.InstrumentAccessNotification += new EventHandler<CancelEventArgs>(methodEditor1_InstrumentAcessNotification);
			methodEditor1.DirtyNotification += new EventHandler<EventArgs>(EditorDirtyNotificationHandler);
			methodEditor1.UploadRequest += new EventHandler<EventArgs>(methodEditor1_UploadRequest);
			methodEditor1.DownloadRequest += new EventHandler<EventArgs>(methodEditor1_DownloadRequest);
			// Subscribe to MethodEditor device request events.
			methodEditor1.CalibrateRequest +=
				delegate(object o, MethodEditor.SetGCEventArgs e)
				{
					// The editor's column, liner and syringe requests all go through
					// PerformControlRequest, with the editor-supplied XML as ParamsXml. The
					// availability check and failure messages there apply to each of them.
					PerformControlRequest(ControlRequestItemType.SetColumnCalibration, e.xmlInfo);
				};
			methodEditor1.LockColumnRequest +=
				delegate(object o, MethodEditor.SetGCEventArgs e)
				{
					PerformControlRequest(ControlRequestItemType.SetColumnInformation, e.xmlInfo);
				};
			methodEditor1.SetLinerRequest +=
				delegate(object o, MethodEditor.SetGCEventArgs e)
				{
					PerformControlRequest(ControlRequestItemType.SetLinerInformation, e.xmlInfo);
				};
			methodEditor1.SetSyringeRequest +=
				delegate(object o, MethodEditor.SetGCEventArgs e)
				{
					PerformControlRequest(ControlRequestItemType.SetSyringeInformation, e.xmlInfo);
				};
			methodEditor1.GetConsumables +=
				delegate(object o, EventArgs e)
				{
					// Consumables requests carry no parameters. When the instrument is
					// unavailable, PerformControlRequest drops them without a message.
					PerformControlRequest(ControlRequestItemType.ConsumableInfoRequest, null);
				};

			// DefaultEditorSize is static, so a MethodUISize setting read here also becomes the
			// size that later instances and GetPreferredSize report. Without the setting it stays
			// 900 by 500, which replaces the 950 by 500 set in InitializeComponent.
			DefaultEditorSize = Utility.GetConfigSetting<Size>("MethodUISize", DefaultEditorSize);
			this.Size = DefaultEditorSize;
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Designer-style layout: the editor docks to fill this control, and this control docks to
		/// fill its parent once the constructor sets Dock.
		/// </summary>
		private void InitializeComponent()
		{
			this.methodEditor1 = new MethodEditor();
			this.SuspendLayout();
			// 
			// methodEditor1
			// 
			this.methodEditor1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.methodEditor1.BackColor = System.Drawing.SystemColors.Control;
			this.methodEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.methodEditor1.Location = new System.Drawing.Point(0, 0);
			this.methodEditor1.Name = "methodEditor1";
			this.methodEditor1.Size = new System.Drawing.Size(950, 500);
			this.methodEditor1.TabIndex = 0;
			// 
			// RCMethodUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.methodEditor1);
			this.Name = "RCMethodUI";
			this.Size = new System.Drawing.Size(950, 500);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Base size handling, which raises SizeChanged, is posted with BeginInvoke so it runs
		/// after the current message. Before the window handle exists, the base is never called for
		/// that size change.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (IsHandleCreated)
				this.BeginInvoke((MethodInvoker)(() => base.OnSizeChanged(e)));
		}

		/// <summary>
		///  Do some clean up before closing Method GUI. Destructor.
		/// </summary>
		private void MethodUiCleanup()
		{
			// Restores the shared units notifier to the pressure units last read from the model.
			// This is skipped when no model was ever built.
			if (m_theGC != null)
			{
				Notifier.CurrentUnits = Utility.wsPU(m_PUs);
			}
			// Removing new delegate instances works because delegates compare equal by target and
			// method, so these match the handlers added in SafeSetMethodSettings.
			IRCDriverDataEventsIF statusEvents = m_statusUI;
			if (statusEvents != null)
			{
				statusEvents.RequestDriverData -= new RequestDriverDataEventHandler(driverStorage_RequestDriverData);
				statusEvents.StoreDriverData -= new StoreDriverDataEventHandler(driverStorage_StoreDriverData);
				statusEvents.UnlockDriverData -= new UnlockDriverDataEventHandler(driverStorage_UnlockDriverData);
			}
			// Only the named handlers are detached here, and the editor is then disposed.
			methodEditor1.ImportRequest -= new EventHandler<EventArgs>(Editor_ImportRequest);
			methodEditor1.ExportRequest -= new EventHandler<EventArgs>(Editor_ExportRequest);
			methodEditor1.InstrumentAccessNotification -= new EventHandler<CancelEventArgs>(methodEditor1_InstrumentAcessNotification);
			methodEditor1.UploadRequest -= new EventHandler<EventArgs>(methodEditor1_UploadRequest);
			methodEditor1.DownloadRequest -= new EventHandler<EventArgs>(methodEditor1_DownloadRequest);
			methodEditor1.DirtyNotification -= new EventHandler<EventArgs>(EditorDirtyNotificationHandler);
			methodEditor1.Dispose();
		}

		/// <summary>
		/// Instance Destructor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Dispose of this object.
			if (disposing)
			{
				// The GC model is owned by this control and released with it. methodEditor1 is a
				// child in Controls, so the base Control.Dispose disposes it.
				if (m_theGC != null)
				{
					m_theGC.Dispose();
				}
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);		// call the base class to finish disposing
		}

		/// <summary>
		/// Retrieve the Preferred Size of the Driver Configuration UI.
		/// Frequently used to determine how much room this control needs.
		/// </summary>
		/// <param name="proposedSize">proposed size of the UI</param>
		/// <returns>Preferred size</returns>
		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
		{
			// proposedSize is ignored; the static size set by the constructor is returned whatever
			// the host offers.
			return DefaultEditorSize;
		}

			/// <summary>
			/// Shared by all instances and overwritten by each constructor from the MethodUISize
			/// setting.
			/// </summary>
			static Size DefaultEditorSize = new Size(900, 500);
		
		
		#endregion //Constructor, Destructor & Initialization

		#region IRcDriverEvents Implementation

		/// <summary>
		/// Interface event fired to log application trace message in non-driver specific way.
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// Interface event fired on demand to send a driver specific request.
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// Because we implement Load/UpdateExpectedTrace functions to allow our Trace 
		/// displays to be used with the RC 5.2 Load/SaveExpectedTrace I.F. on IRCMethodBase.
		/// </summary>
		public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

		#endregion // IRcDriverEvents Implementation

		#region IRDriverUIMethod Event & Method Implementation

		/// <summary>
		/// Switch tab.
		/// </summary>
		/// <param name="xmlBookmark">Tab to switch to.</param>
		public void SafeNavigateTo(string xmlBookmark)
		{
			try
			{
				// Parses the bookmark as an EditorTabs member name. A null or unknown name throws
				// an ArgumentException (ArgumentNullException derives from it), and the tab falls
				// back to MethodEditor. A numeric string parses even when no member has that
				// value. The tab is only stored here and takes effect at the next Setup in
				// SafeSetMethodSettings.
				m_activeTab = (MethodEditor.EditorTabs)Enum.Parse(m_activeTab.GetType(), xmlBookmark);
			}
			catch (ArgumentException)
			{
				m_activeTab = MethodEditor.EditorTabs.MethodEditor;
			}
			methodEditor1.Visible = true;
		}
		/// <summary>
		/// Marshals to the UI thread with Invoke, which blocks the caller until the bookmark is
		/// recorded.
		/// </summary>
		public void NavigateTo(string xmlBookMark)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeNavigateTo(xmlBookMark)));
			}
			else
				SafeNavigateTo(xmlBookMark);
		}
		/// <summary>
		/// No bookmark is produced; callers always receive null.
		/// </summary>
		public void CreateBookmark(out string xmlBookmark)
		{
			xmlBookmark = null;
		}
		public void ActivateTab(int nDeviceType, int nData)
		{
		}

		#endregion // IRDriverUIMethod Event & Method Implementation

		#region IRCMethodUIBase Event & Method Implementation

		/// <summary>
		/// Invoke returns the string from SafeGetMethodSettings as an object, so the cast yields
		/// the same text a UI-thread call would.
		/// </summary>
		public void GetMethodSettings(out String xmlMethodSettings)
		{
			xmlMethodSettings = String.Empty;
			if (InvokeRequired)
			{
				getMethod d = new getMethod(SafeGetMethodSettings);
				xmlMethodSettings = (string)Invoke(d);
			}
			else
				xmlMethodSettings = SafeGetMethodSettings();
		}

		/// <summary>
		/// Returns the cached XML when nothing was edited; otherwise serializes the edited model.
		/// Any exception becomes an empty string, while an unset cache yields null.
		/// </summary>
		public string SafeGetMethodSettings()
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIBase.GetMethodSettings");
			try
			{
				MethodEditor.SaveSetting(this, "RCUI");
				string xmlMethodSettings;
				// An unedited method is handed back exactly as it was last set, so a round trip
				// without edits never re-serializes. Holding Shift+Ctrl during the call shows a
				// diagnostic box.
				if (!methodEditor1.IsDirty)
				{
					xmlMethodSettings = m_xmlMethod;
					if (ModifierKeys == (Keys.Shift | Keys.Control))
						MessageBox.Show("Method was not considered dirty. Nothing saved", "Debug");
				}
				else
				{
					// The order matters. Extract moves the editor values into m_theGC,
					// ExportToContract then writes the model into m_gcMethod, and only then are
					// units and connections refreshed before serialization. Neither m_xmlMethod
					// nor the dirty flag is updated here.
					methodEditor1.Extract();
					m_theGC.ExportToContract(m_gcMethod);
					m_PUs = m_theGC.PressureUnits;
					m_gcMethod.configuration.ConnectionSettings = m_Connections;

					xmlMethodSettings = Utility.PutToXml(m_gcMethod);
				}
				tsGC.TraceEvent(TraceEventType.Verbose, (int)Trace.Events.TracedEvents,
					"GetMethodSettings returning {{{0}}}", xmlMethodSettings);
				return xmlMethodSettings;
			}
			catch (Exception exc)
			{
				// Error processing.
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"IRCMethodUI.GetMethodSettings Exception: {{{0}}}", exc.Message);
				return string.Empty;
			}
		}

		/// <summary>
		/// Only stores the configuration; the GC model is built later, when a method with a full
		/// configuration arrives. Null or empty input leaves the previous configuration in place,
		/// as does XML that parses to null.
		/// </summary>
		public void SetConfigSettings(String xmlConfigSettings)
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIBase.SetConfigSettings");
			try
			{
				// Extract Configuration settings from xml string.
				if (string.IsNullOrEmpty(xmlConfigSettings))
					return;
				
				GCContextualMethod gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
				if (gcConfig == null)
				{
					tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
						"...SetConfigSettings received a null Config");
					MessageBox.Show(i18N.InvalidMethod_UploadFirst, 
						Utility.GetModelNumberFull(m_gcConfig));
					return;
				}
				m_gcConfig = gcConfig;
			}
			catch (Exception exc)
			{
				// Error processing.
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"IRCMethodUI.SetConfigSettings Exception: {{{0}}}", exc.Message);
				MessageBox.Show(i18N.InvalidMethod_UploadFirst, i18N.GCType);
			}
		}

		/// <summary>
		/// Copies calibration results index by index from instrument columns onto method columns.
		/// This happens only when the instrument column is defined and both nominal diameter and
		/// length are approximately equal. A null entry skips that index through the caught
		/// NullReferenceException.
		/// </summary>
		void UpdateColumnCalibrations(GC_ColumnInfo[] methodColumns, GC_ColumnInfo[] gcColumns)
		{
			for (int i = 0; i < methodColumns.Length; i++)
			{
				try
				{
					if (GCColumn.IsColumnDefined(gcColumns[i])
						&& QPInfo.ApproximatelyEqual(methodColumns[i].NominalDiameter, gcColumns[i].NominalDiameter)
						&& QPInfo.ApproximatelyEqual(methodColumns[i].NominalLength, gcColumns[i].NominalLength))
					{
						methodColumns[i].CalculatedDiameter = gcColumns[i].CalculatedDiameter;
						methodColumns[i].CalculatedLength = gcColumns[i].CalculatedLength;
						methodColumns[i].CalibrationDateTime = gcColumns[i].CalibrationDateTime;
						methodColumns[i].CalibrationMode = gcColumns[i].CalibrationMode;
					}
				}
				catch (NullReferenceException) { }
			}
		}

		/// <summary>
		/// When called off the UI thread, it re-invokes itself through Invoke. The second pass, now
		/// on the UI thread, reaches SafeSetConsumablesXml.
		/// </summary>
		private void SetConsumablesXml(string xmlConsumables)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SetConsumablesXml(xmlConsumables)));
			}
			else
				SafeSetConsumablesXml(xmlConsumables);
		}
		private void SafeSetConsumablesXml(string xmlConsumables)
		{
			methodEditor1.DistributeConsumableData(xmlConsumables);
		}
		
		/// <summary>
		/// Marshals with Invoke, so the whole update, including any message boxes, runs on the UI
		/// thread while the caller waits.
		/// </summary>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeSetMethodSettings(xmlMethodSettings)));
			}
			else
				SafeSetMethodSettings(xmlMethodSettings);
		}

		/// <summary>
		/// Parses the method, merges it with the stored configuration, rebuilds the GC model,
		/// resets the editor and refreshes the status panel. Every failure after the configuration
		/// check is caught, traced and reported in a message box, and whatever state had been
		/// reached is kept.
		/// </summary>
		public void SafeSetMethodSettings(string xmlMethodSettings)
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIBase.SetMethodSettings");
			// The force flag is consumed before anything else, so it affects exactly one update,
			// even one that returns early.
			bool forceReadOnly = m_bForceReadOnly;
			m_bForceReadOnly = false;
			if (m_gcConfig == null)
			{
				m_xmlMethod = null;
			}
			else
			{
				// AlwaysUpdateMethodSettings defaults to true. The identical-XML shortcut below
				// therefore applies only when that setting is false and no read-only change is
				// pending.
				bool always = forceReadOnly || Utility.GetMyConfigSetting("AlwaysUpdateMethodSettings", true);
				try
				{
					if (!always && string.Compare(xmlMethodSettings, m_xmlMethod) == 0)
					{
						tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
							"...Method passed in same as current Method, just return");
						return; // The current 'settings' are already set to this method.
					}
					// A parse that yields null shows a message and keeps the previous method,
					// cache and editor state.
					GCContextualMethod gcMethod = Utility.GetFromXml<GCContextualMethod>(xmlMethodSettings);
					if (gcMethod == null)
					{
						tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
							"...SetMethodSettings received a null Method");
						MessageBox.Show(i18N.InvalidMethod_UploadFirst, i18N.GCType);
						return;
					}
					// Cache and method are stored before the import. If a later step fails,
					// GetMethodSettings still returns this XML while the editor is not dirty.
					m_xmlMethod = xmlMethodSettings;
					m_gcMethod = gcMethod;
					// A method missing any part of its configuration only has its method section
					// imported into the existing model. When m_theGC is still null, or the method
					// has no GC section, nothing is imported.
					if (m_gcMethod.configuration == null
						|| m_gcMethod.configuration.GCConfiguration == null
						|| m_gcMethod.configuration.GCConfiguration.Fixed == null
						|| m_gcMethod.configuration.GCConfiguration.Variable == null)
					{
						if (m_theGC != null && m_gcMethod.method != null && m_gcMethod.method.GC != null)
							m_theGC.ImportFromContract(m_gcMethod.method);
					}
					else
					{
						try
						{
							// PreserveGCConfigSettings receives the stored and the incoming
							// variable configurations. The incoming one then becomes the stored
							// configuration's variable part, and the method adopts the stored
							// configuration object. Its fixed part and connection settings
							// therefore come from the instrument configuration, and m_gcConfig
							// itself is changed.
							VariableConfiguration variableConfiguration = m_gcConfig.configuration.GCConfiguration.Variable;
							VariableConfiguration variableMethod = m_gcMethod.configuration.GCConfiguration.Variable;
							RCProcessIF.PreserveGCConfigSettings(variableConfiguration, variableMethod);
							m_gcConfig.configuration.GCConfiguration.Variable = variableMethod;
							m_gcMethod.configuration = m_gcConfig.configuration;
							// Every column in the adopted configuration is unlocked. A null
							// anywhere in this block skips the rest of it, but the rebuild and
							// import below still run.
							GC_ColumnInfo[] columns = m_gcMethod.configuration.GCConfiguration.Variable.Column;
							foreach (GC_ColumnInfo columnInfo in columns)
								columnInfo.Locked = false;
						}
						catch (NullReferenceException) { }
						// Builds or rebuilds the GC model from the merged configuration first,
						// because ImportFromContract loads the method into that model.
						SetConfigSettings(m_gcMethod.configuration);
						m_theGC.ImportFromContract(m_gcMethod);
					}
					// Set Editor to ReadOnly status.
					if (!forceReadOnly)
						m_bReadOnlyMethod = !OnDriverRequestBoolean(QueryIds.QIInstrParamEditAllowed, !m_bReadOnlyMethod);
					// Labels come from the last crtGetConfiguration response and may still be null
					// if none has arrived.
					if (m_theGC != null)
						m_theGC.ApplyLabels(m_labels);
					methodEditor1.Setup(m_theGC, m_bReadOnlyMethod, m_activeTab, -1);
					// The status panel appears only for online instances and can be turned off
					// with the NoEditorActuals setting.
					if (IsOnlineInstance() && !Utility.GetConfigSetting<bool>("NoEditorActuals", false))
					{
						// Created once. Its driver-data events are relayed to this control's
						// events, so the host also serves the panel's storage requests.
						if (m_statusUI == null)
						{
							m_statusUI = new RCStatusUI();
							m_statusUI.Name = "MEStatus";
							methodEditor1.AddStatusControl(m_statusUI);
							IRCDriverDataEventsIF ifEvent = (m_statusUI as IRCDriverDataEventsIF);
							if (ifEvent != null)
							{
								ifEvent.RequestDriverData += new RequestDriverDataEventHandler(driverStorage_RequestDriverData);
								ifEvent.StoreDriverData += new StoreDriverDataEventHandler(driverStorage_StoreDriverData);
								ifEvent.UnlockDriverData += new UnlockDriverDataEventHandler(driverStorage_UnlockDriverData);
							}
						}
						// The panel receives the current model and the raw method XML on every
						// update, not only when it is created.
						m_statusUI.GC = m_theGC;
						m_statusUI.SetConfigSettings(xmlMethodSettings);
					}
					// Re-evaluated on every update, so the next status update asks for consumables
					// whenever the model is M8990_G370x.
					m_consumablesNeeded = Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M8990_G370x);
					// Read after the import, so later saves and cleanup use the units of the
					// method just loaded.
					m_PUs = m_theGC.PressureUnits;
				}
				catch (Exception exc)
				{
					// Error processing.
					tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
						"IRCMethodUI.SetMethodSettings Exception: {{{0}}}", exc.Message);
					MessageBox.Show(i18N.InvalidMethod_UploadFirst, i18N.GCType);
					if (ModifierKeys == (Keys.Shift | Keys.Control))
						MessageBox.Show(exc.ToString(), "SetMethodSettings Exception");
				}
			}
		}

		/// <summary>
		/// These three relays pass the status panel's requests straight to the host. The events
		/// start with empty delegates, so invoking them needs no null check.
		/// </summary>
		void driverStorage_UnlockDriverData(string ID, IRCDriverDataOptions options, int cookie)
		{
			UnlockDriverData(ID, options, cookie);
		}

		void driverStorage_StoreDriverData(string ID, IRCDriverDataOptions options, IRCDriverData data, int cookie)
		{
			StoreDriverData(ID, options, data, cookie);
		}

		void driverStorage_RequestDriverData(string ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int cookie)
		{
			RequestDriverData(ID, options, ref data, ref cookie);
		}

		public void ShowHelp()
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeShowHelp()));
			}
			else
				SafeShowHelp();
		}

		public void SafeShowHelp()
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIBase.ShowHelp");
			// Help is shown for whatever topic the editor reports as current.
			HelpInfo.ShowDriverHelp(methodEditor1.HelpTopic);
		}
		
		/// <summary>
		/// The delegate is built before the thread check and used only when marshaling is needed.
		/// </summary>
		public bool ValidateMethodSettings()
		{
			BoolVoidMethodDel d = new BoolVoidMethodDel(SafeValidateMethodSettings);
			if (InvokeRequired)
				return (bool) Invoke(d);
			else
				return SafeValidateMethodSettings();
		}
		/// <summary>
		/// Validity is decided entirely by the editor; the result is traced and returned.
		/// </summary>
		bool SafeValidateMethodSettings()
		{
			bool valid = methodEditor1.CheckValidity();
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIBase.ValidateMethodSettings() evaluated to: {0}", valid);
			return valid;
		}

		#endregion // IRCMethodUIBase Event & Method Implementation

		#region IRCMethodUIMethodControl Event & Method Implementation

		/// <summary>
		/// In this class only DirectControlHelper raises this event.
		/// </summary>
		public event DirectControlEventHandler DirectControl;

		/// <summary>
		/// Carries every serialized ControlRequestItem sent to the instrument. Answers come back
		/// through ReturnedRequestResponse and are dispatched by response type.
		/// </summary>
		public event RequestResponseEventHandler RequestResponse;

		public void ReturnedRequestResponse(string xmlReturnedResponse)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeReturnedRequestResponse(xmlReturnedResponse)));
			}
			else
				SafeReturnedRequestResponse(xmlReturnedResponse);
		}

		/// <summary>
		/// Deserializes a ControlResponseItem and acts on its type. Input that parses to null is
		/// traced and ignored, and any exception here is traced without a message box.
		/// </summary>
		public void SafeReturnedRequestResponse(string xmlReturnedResponse)
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIControl.ReturnedRequestResponse");
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"MethodUI ReturnedRequestResponse {{{0}}}", xmlReturnedResponse);
			try
			{
				ControlResponseItem item = Utility.GetFromXml<ControlResponseItem>(xmlReturnedResponse);
				if (item == null)
				{
					tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
						"MethodUI ReturnedRequestResponse received null ReturnedResponse");
					return;
				}
				switch (item.Type)
				{
					// An uploaded method is applied through SetMethodSettings and then marked
					// dirty. The host treats it as an unsaved change, and the next
					// GetMethodSettings serializes it from the editor.
					case ControlResponseItemType.GetMethod:
						{
							if (String.IsNullOrEmpty(item.Response))
							{
								tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
									"MethodEditor.GetMethod Response has empty ParamsXml");
								MessageBox.Show(i18N.MethodUploadFailed, i18N.GCType);
							}
							else
							{
								tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
									"...GetMethod request will update the Method in RCMethodUI with {{{0}}}", item.Response);
								this.SetMethodSettings(item.Response);
								methodEditor1.IsDirty = true;
								tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
									"...GetMethod request finished updating the MethodUI");
							}
							break;
						}
					// An empty consumables response is ignored, and the editor keeps its previous
					// consumable data.
					case ControlResponseItemType.ConsumableInfoResponse:
						{
							if (!String.IsNullOrEmpty(item.Response))
							{
								SetConsumablesXml(item.Response);
							}
							break;
						}
					// An empty DownloadMethod response means success. Non-empty text is read as a
					// RequestResponseError and its text is shown. If that parse throws
					// InvalidOperationException, a generic failure message is shown instead.
					case ControlResponseItemType.DownloadMethod:
						{
							if (String.IsNullOrEmpty(item.Response))
								MessageBox.Show(i18N.MethodDownloadCompleted, Utility.GetModelNumberFull(m_gcConfig));
							else
							{
								try
								{
									RequestResponseError err = Utility.GetFromXml<RequestResponseError>(item.Response);
									MessageBox.Show(err.Text, i18N.GCType,
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
								catch (InvalidOperationException exc)
								{
									tsGC.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)Trace.Events.TracedEvents,
										"DownloadMethod request returned non-empty string (\"{0}\") which was not a RequestResponseError; {1}.",
										item.Response, exc.Message);

									MessageBox.Show( i18N.DownloadSettingsFailed, i18N.GCType, 
										MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
							}
							break;
						}
					// For these four control replies, an empty response means success and anything
					// else is the error text to show.
					case ControlResponseItemType.SetColumnCalibration:
						{
							ReportControlRequestsResponse(i18N.CalibrationSuccess, item.Response);
							break;
						}
					case ControlResponseItemType.SetColumnInformation:
						{
							ReportControlRequestsResponse(i18N.ColumnLockOK, item.Response);
							break;
						}
					case ControlResponseItemType.SetLinerInformation:
						{
							ReportControlRequestsResponse(i18N.SetLinerOK, item.Response);
							break;
						}
					case ControlResponseItemType.SetSyringeInformation:
						{
							ReportControlRequestsResponse(i18N.SetSyringeOK, item.Response);
							break;
						}
					// Labels are only stored here. They reach the model at the next
					// SafeSetMethodSettings through ApplyLabels.
					case ControlResponseItemType.crtGetConfiguration:
						{
							m_labels = GCController.ProcessCPLabels(item.Response);
							break;
						}
					case ControlResponseItemType.crtLoadEventTable:
						{
						}
						break;
					default:
						{
						}
						break;
				}
			}
			catch (Exception exc)
			{
				// Exceptions from any branch, including from message boxes, are only traced; no
				// error reaches the user from here.
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"IRCConfigUIControl.ReturnedRequestResponse Exception of type {0} was thrown; message: \"{1}\"",
					exc.GetType().ToString(), exc.Message);
			}
		}

		/// <summary>
		/// Puts up a message box with the success message, or with the
		/// error message if it is not empty.
		/// </summary>
		/// <param name="successMessage">The message displayed when the errorMessage is empty
		/// implying that the request returned successfully</param>
		/// <param name="errorMessage">String representing an error message which will be displayed if 
		/// it is not empty in the Message Box</param>
		private void ReportControlRequestsResponse(string successMessage, string errorMessage)
		{
			// Both messages are titled with the model number of the stored configuration.
			if (String.IsNullOrEmpty(errorMessage))
				MessageBox.Show(successMessage, Utility.GetModelNumberFull(m_gcConfig));
			else
				MessageBox.Show(errorMessage, Utility.GetModelNumberFull(m_gcConfig), 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		#endregion // IRCMethodUIMethodControl Event & Method Implementation

		#region IRCMethodUIMethodControlEvents Event & Method Implementation

		public void SetDeviceStatus(string xmlStatusObject)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeSetDeviceStatus(xmlStatusObject)));
			}
			else
				SafeSetDeviceStatus(xmlStatusObject);
		}

		/// <summary>
		/// Forwards the raw status to the panel, then gives the parsed GC status to the editor, so
		/// both see every update.
		/// </summary>
		public void SafeSetDeviceStatus(string xmlStatusObject)
		{
			try
			{
				tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"IRCMethodUIControl.SetDeviceStatus");
				if (m_statusUI != null)
					m_statusUI.SetDeviceStatus(xmlStatusObject);
				EzspStatusExWrapper wrapper = Utility.GetFromXml<EzspStatusExWrapper>(xmlStatusObject);
				if (wrapper != null)
				{
					methodEditor1.DistributeStatusInfo(wrapper.GcStatusEx);
				}
				// Cleared before sending, so a failing request is not retried on each status
				// update.
				if (m_consumablesNeeded)
				{
					m_consumablesNeeded = false;
					PerformControlRequest(ControlRequestItemType.ConsumableInfoRequest, null);
				}
			}
			catch (Exception exc)
			{
				// Status updates arrive repeatedly, so the counter limits pop-ups;
				// m_statusException shows the numbers.
				++m_statusException;
				if (0 == m_statusException % m_statusFreq)
				{
					// No trace actions.  This can be set repetitively.
					MessageBox.Show(exc.ToString(), "Unexpected exception setting status info: #"
						+ Convert.ToString(1 + (m_statusException / m_statusFreq)));
				}
			}
		}

		#endregion // IRCMethodUIMethodControlEvents Event & Method Implementation

		#region IRCMethodUIMethodResolution Event & Method Implementation

		/// <summary>
		/// Copies inlet setpoints from newMethod, the source, onto currentMethod, the instrument's
		/// inlet. It then adapts the result when gcType (instrument) and methodType (source)
		/// differ. Example: a source Inlet_7890_MMI onto an Inlet_7890_SS in mode CryoOn has its
		/// temperature ramp cleared and hold set to 0, oven tracking turned off, and CryoOn changed
		/// to MSFlowPurge.
		/// </summary>
		private void ResolveInletMethod(DeviceTypeID gcType, InletMethod currentMethod, 
			DeviceTypeID methodType, InletMethod newMethod)
		{
			currentMethod.Setpoints.COCTrackOven = newMethod.Setpoints.COCTrackOven;
			currentMethod.Setpoints.ControlMode = newMethod.Setpoints.ControlMode;
			currentMethod.Setpoints.SeptumPurgeFlow = newMethod.Setpoints.SeptumPurgeFlow;
			currentMethod.Setpoints.SeptumPurgeState = newMethod.Setpoints.SeptumPurgeState;
			currentMethod.Setpoints.SeptumPurgeSwitching = newMethod.Setpoints.SeptumPurgeSwitching;
			currentMethod.Setpoints.SeptumPurgeSwitchTime = newMethod.Setpoints.SeptumPurgeSwitchTime;
			currentMethod.Setpoints.TotalFlow = newMethod.Setpoints.TotalFlow;
			currentMethod.Setpoints.TotalFlowState = newMethod.Setpoints.TotalFlowState;
			currentMethod.Setpoints.Pressure = newMethod.Setpoints.Pressure;
			currentMethod.Setpoints.Temperature = newMethod.Setpoints.Temperature;			
			
			// Optional parts are replaced only when both sides have them. Hardware the instrument
			// inlet lacks is not introduced, and parts it has are not removed.
			if (newMethod.Setpoints.Cryo != null && currentMethod.Setpoints.Cryo != null)
                currentMethod.Setpoints.Cryo = newMethod.Setpoints.Cryo;
			if (newMethod.Setpoints.GasSaver != null && currentMethod.Setpoints.GasSaver != null)
			    currentMethod.Setpoints.GasSaver = newMethod.Setpoints.GasSaver;
			if (newMethod.Setpoints.Operation != null && currentMethod.Setpoints.Operation != null)
				currentMethod.Setpoints.Operation = newMethod.Setpoints.Operation;

			// Identical inlet types need no adaptation.
			if (gcType == methodType) return;
			switch (gcType)
			{
			case DeviceTypeID.Inlet_7890_SS:
			case DeviceTypeID.Inlet_7890_SS_CIV:
			case DeviceTypeID.Inlet_7890_MMI:
			case DeviceTypeID.Inlet_7890_MMI_CIV:
			case DeviceTypeID.Inlet_7890_MMI_MS:
			case DeviceTypeID.Inlet_7890_SS_MS_FS:
			case DeviceTypeID.Inlet_7890_UIB_MMI:
				// For these target types the temperature is reduced to its initial value: hold
				// time 0 and ramp removed.
				if (currentMethod.Setpoints.Temperature != null)
				{
					currentMethod.Setpoints.Temperature.InitialHoldTime = 0;
					currentMethod.Setpoints.Temperature.Ramp = null;
				}
				break;

			case DeviceTypeID.Inlet_7890_PP:
				break;

			case DeviceTypeID.Inlet_7890_CP:
				break;

			default:
				break;
			}
			// Then ...
			currentMethod.Setpoints.COCTrackOven = false;
			// Operation is assumed non-null here; a null throws NullReferenceException, which the
			// caller's loop catches. Cryo and LowCryo modes become Normal for every mismatched
			// pair.
			if (currentMethod.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.Cryo
				|| currentMethod.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.LowCryo)
				currentMethod.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Normal;
			// Applies only when the source is one of the five listed types and the instrument
			// inlet is not. CryoOn then maps to MSFlowPurge and every other mode to Normal.
			// Sources of other types keep the mode left by the step above.
			switch (methodType)
			{
			case DeviceTypeID.Inlet_7890_SS_CIV:
			case DeviceTypeID.Inlet_7890_MMI:
			case DeviceTypeID.Inlet_7890_MMI_MS:
			case DeviceTypeID.Inlet_7890_PP:
			case DeviceTypeID.Inlet_7890_UIB_MMI:
				switch (gcType)
				{
				case DeviceTypeID.Inlet_7890_SS_CIV:
				case DeviceTypeID.Inlet_7890_MMI:
				case DeviceTypeID.Inlet_7890_MMI_MS:
				case DeviceTypeID.Inlet_7890_PP:
				case DeviceTypeID.Inlet_7890_UIB_MMI:
					break;
				default:
					if (currentMethod.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.CryoOn)
						currentMethod.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.MSFlowPurge;
					else
						currentMethod.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Normal;
					break;
				}
				break;
			case DeviceTypeID.Inlet_7890_SS:
			case DeviceTypeID.Inlet_7890_CP:
			case DeviceTypeID.Inlet_7890_MMI_CIV:
			case DeviceTypeID.Inlet_7890_SS_MS_FS:
				//Nothing to do.
				break;
			}
		}

		/// <summary>
		/// Marshals to the UI thread, so message boxes, the report window and SetMethodSettings all
		/// run there.
		/// </summary>
		public void ResolveMethod(String xmlFromMethodSettings)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)(() => SafeResolveMethod(xmlFromMethodSettings)));
			}
			else
				SafeResolveMethod(xmlFromMethodSettings);
		}

		/// <summary>
		/// Builds a method for this instrument from another method. It starts from a copy of the
		/// stored configuration and copies in source sections only where both sides have the
		/// hardware. It then applies the result with SetMethodSettings and shows the consistency
		/// report. Exceptions are traced and end the merge silently.
		/// </summary>
		public void SafeResolveMethod(String xmlFromMethodSettings)
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIMethodResolution.ResolveMethod");
			string report = string.Empty;
			try
			{
				GCContextualMethod gcMethod = null;
				// Rehydration needs the stored configuration. Without it, or when rehydration
				// returns null, the user is told and a log entry is raised.
				if (m_gcConfig != null && m_gcConfig.configuration != null)
				{
					gcMethod = GasChromatograph.RehydrateContext(xmlFromMethodSettings,
						m_gcConfig.configuration.GCConfiguration);
				}
				if (gcMethod == null)
				{
					tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
						"IRCMethodUIMethodResolution.ResolveMethod - Null config or method portions in the method being resolved");
					MessageBox.Show(i18N.InvalidMethod_UploadFirst, i18N.GCType);
					LogEntryHelper(i18N.InvalidMethod_MissingPieces);
					return;
				}
				// Fills report with the consistency findings, which are shown at the end; the
				// call's own result is not used.
				GasChromatograph.IsConsistentMethod(gcMethod, m_gcConfig.configuration.GCConfiguration,
					ref report, false);
				GC_ConfigurationFixed methodArch = gcMethod.configuration.GCConfiguration.Fixed;
				VariableConfiguration methodConfig = gcMethod.configuration.GCConfiguration.Variable;
				MethodGC methodGC = gcMethod.method.GC;

				// start with what is in the AIC
				GCContextualMethod mergedContextualMethod
					= Utility.GetFromXml<GCContextualMethod>(Utility.PutToXml(m_gcConfig));
				GC_ConfigurationFixed mergedArch = mergedContextualMethod.configuration.GCConfiguration.Fixed;
				MethodGC mergedMethodGC = mergedContextualMethod.method.GC;
				VariableConfiguration mergedConfiguration
					= mergedContextualMethod.configuration.GCConfiguration.Variable;
				//merge the ones where allowed:
				mergedConfiguration.PressureUnits = methodConfig.PressureUnits;

				try
				{
					// One try covers all three ALS parts, so a null in the front injector path
					// also skips the back injector and the tray.
					if (methodArch.ALS.FrontInjector.Present && mergedArch.ALS.FrontInjector.Present)
					{
						mergedContextualMethod.method.Sampler.FrontInjector = gcMethod.method.Sampler.FrontInjector;
						mergedConfiguration.ALS.FrontInjector = methodConfig.ALS.FrontInjector;
					}
					if (methodArch.ALS.BackInjector.Present && mergedArch.ALS.BackInjector.Present)
					{
						mergedContextualMethod.method.Sampler.BackInjector = gcMethod.method.Sampler.BackInjector;
						mergedConfiguration.ALS.BackInjector = methodConfig.ALS.BackInjector;
					}
					if (methodArch.ALS.Tray.Present && mergedArch.ALS.Tray.Present)
					{
						mergedContextualMethod.method.Sampler.Tray = gcMethod.method.Sampler.Tray;
						mergedConfiguration.ALS.Tray = methodConfig.ALS.Tray;
					}
				}
				catch (NullReferenceException) { /* empty */ }

				// Packed Oven merge -- different parameters from the Express & Advanced ones.
				if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M6890)
					|| Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M8990_G370x)
					|| Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.MCGS))
				{
					// The oven setpoints and the post-run hold are copied only when the program is
					// within the instrument maximum and the oven type matches.
					if (Utility.MaxRampValue(methodGC.Oven.Setpoints.Temperature, true) <= mergedConfiguration.Oven.MaximumTemperature
						&& methodConfig.Oven.Type == mergedConfiguration.Oven.Type)
					{
						// Only these three model numbers merge the oven at all. Example: a source
						// ramp peaking at 350 on an instrument whose maximum is 325 fails the
						// test, so the instrument's oven setpoints and post-run hold are kept.
						mergedMethodGC.Oven.Setpoints = methodGC.Oven.Setpoints;
						mergedMethodGC.PostRunHoldTime = methodGC.PostRunHoldTime;
						tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
							"IRCMethodUIMethodResolution.ResolveMethod - OVEN resolved to SOURCE");
					}
					else
					{
						tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
							"IRCMethodUIMethodResolution.ResolveMethod - OVEN NOT RESOLVED");
					}
				}

				// Inlets
				List<PneumaticConnectionEnum> unavailableConnections = new List<PneumaticConnectionEnum>();
				// unavailableConnections collects the pneumatic sources whose settings came from
				// the source method. Merged columns keep a connection only if it is in this list;
				// otherwise it is reset to pneNone.
				int inlet;
				for (inlet = 0; inlet < methodArch.Inlet.Length; ++inlet)
				{
					// For M5975T8890 only the first inlet is merged.
					if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890) && 1 == inlet)
						break;
					try
					{
						if (methodArch.Inlet[inlet].ConfiguredForGC
							&& mergedArch.Inlet[inlet].ConfiguredForGC
							&& null != mergedMethodGC.Inlet[inlet].Setpoints
							&& null != methodGC.Inlet[inlet].Setpoints)
						{
							// The connection is recorded before ResolveInletMethod, so it stays
							// listed even when that call throws. Inlet 0 maps to pneInlet1 and
							// every other index to pneInlet2.
							unavailableConnections.Add(inlet == 0
								? PneumaticConnectionEnum.pneInlet1
								: PneumaticConnectionEnum.pneInlet2);
							ResolveInletMethod(mergedArch.Inlet[inlet].TypeID, mergedMethodGC.Inlet[inlet],
							    methodArch.Inlet[inlet].TypeID, methodGC.Inlet[inlet]);
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - Inlet {0} resolved to SOURCE", inlet);
						}
						else
						{
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - Inlet {0} NOT RESOLVED", inlet);
						}
					}
					catch (NullReferenceException) { }
				}

				// Detectors
				int detector;
				for (detector = 0; detector < methodArch.Detector.Length; ++detector)
				{
					// Detectors are not merged at all for M5975T8890.
					if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890))
						break;
					try
					{
						if (methodArch.Detector[detector].EPC.ConfiguredForGC
							&& mergedArch.Detector[detector].EPC.ConfiguredForGC
							&& null != mergedMethodGC.Detector[detector].Setpoints
							&& null != methodGC.Detector[detector].Setpoints)
						{
							// Setpoints are copied field by field; fields not listed keep the
							// instrument's values.
							mergedMethodGC.Detector[detector].Setpoints.ConstantTotalFlow = methodGC.Detector[detector].Setpoints.ConstantTotalFlow;
							mergedMethodGC.Detector[detector].Setpoints.Electronics = methodGC.Detector[detector].Setpoints.Electronics;
							mergedMethodGC.Detector[detector].Setpoints.Flame = methodGC.Detector[detector].Setpoints.Flame;
							mergedMethodGC.Detector[detector].Setpoints.Fuel = methodGC.Detector[detector].Setpoints.Fuel;
							mergedMethodGC.Detector[detector].Setpoints.FuelFlow = methodGC.Detector[detector].Setpoints.FuelFlow;
							mergedMethodGC.Detector[detector].Setpoints.Heater = methodGC.Detector[detector].Setpoints.Heater;
							mergedMethodGC.Detector[detector].Setpoints.Makeup = methodGC.Detector[detector].Setpoints.Makeup;
							mergedMethodGC.Detector[detector].Setpoints.MakeupFlow = methodGC.Detector[detector].Setpoints.MakeupFlow;
							mergedMethodGC.Detector[detector].Setpoints.State = methodGC.Detector[detector].Setpoints.State;
							mergedMethodGC.Detector[detector].Setpoints.Temperature = methodGC.Detector[detector].Setpoints.Temperature;
							mergedMethodGC.Detector[detector].Setpoints.TotalFlow = methodGC.Detector[detector].Setpoints.TotalFlow;
							mergedMethodGC.Detector[detector].Setpoints.Utility = methodGC.Detector[detector].Setpoints.Utility;
							mergedMethodGC.Detector[detector].Setpoints.UtilityFlow = methodGC.Detector[detector].Setpoints.UtilityFlow;
							// Detector 0 maps to pneFID, 1 to pneTCDRef and 2 to pneTCD; any
							// higher index maps to the enum's zero value.
							unavailableConnections.Add(detector == 0
								? PneumaticConnectionEnum.pneFID
								: detector == 1
									? PneumaticConnectionEnum.pneTCDRef  // Dual TCD's PortB
									: detector == 2
										? PneumaticConnectionEnum.pneTCD
										: default(PneumaticConnectionEnum)
								);
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - Detector {0} resolved to SOURCE", detector);
						}
						else
						{
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - Detector {0} NOT RESOLVED", detector);
						}
					}
					catch (NullReferenceException) { }
				}

				// Aux Heaters
				for (int auxHeater = 0; auxHeater < mergedArch.AuxHeater.Length; ++auxHeater)
				{
					// Iterates the instrument's heaters. Where the source array is shorter than
					// the instrument's, the extra indices end through the caught
					// IndexOutOfRangeException.
					try
					{
						// MSD GC Source for T8890
						if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890) && 0 == auxHeater)
						{
							// On M5975T8890, heater 0 takes its temperature from the source's
							// first inlet, with a cap. An initial value of 310 becomes 280, while
							// 299 stays as it is.
							if (mergedArch.AuxHeater[auxHeater].ConfiguredForGC
								&& null != methodGC.Inlet[auxHeater])
							{
								mergedMethodGC.AuxThermalZone[auxHeater].Temperature = methodGC.Inlet[auxHeater].Setpoints.Temperature;
								if (mergedMethodGC.AuxThermalZone[auxHeater].Temperature.InitialValue >= 300)
									mergedMethodGC.AuxThermalZone[auxHeater].Temperature.InitialValue = 280;
							}
						}
						else if (methodArch.AuxHeater[auxHeater].ConfiguredForGC
							&& mergedArch.AuxHeater[auxHeater].ConfiguredForGC)
						{
							mergedMethodGC.AuxThermalZone[auxHeater].Temperature = methodGC.AuxThermalZone[auxHeater].Temperature;
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - AuxHeater {0} resolved to SOURCE", auxHeater);
						}
						else
						{
							tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
								"IRCMethodUIMethodResolution.ResolveMethod - AuxHeater {0} NOT RESOLVED", auxHeater);
						}
					}
					catch (NullReferenceException) { }
					catch (IndexOutOfRangeException) { }
				}

                // PCMs & APCs -- these need to be handled ahead of Columns & Valves -- prune unavailableConnections list with configured AUXes
                if (!Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890))
                {
                    // APCs
                    for (int cpc = 0; cpc < mergedArch.APC.Length; cpc++)
                    {
                        try
                        {
                            // Each configured instrument APC reserves three aux connections,
                            // starting at Aux 7 + 3 times cpc; cpc 1 gives Aux10 to Aux12. These
                            // connections are listed even when the source APC is not configured.
                            // Indices above 2 add none.
                            if (mergedArch.APC[cpc].ConfiguredForGC)
                            {
                                // map enumerated CPCn connection to addressable AUX index
                                switch (cpc)
                                {
                                    case 0:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux7);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux8);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux9);
                                        break;
                                    case 1:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux10);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux11);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux12);
                                        break;
                                    case 2:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux13);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux14);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux15);
                                        break;
                                }
                                if (methodArch.APC[cpc].ConfiguredForGC)
                                {
                                    // Pressures are copied for this APC's three aux channels,
                                    // indices 3 times cpc through 3 times cpc + 2; cpc 1 copies
                                    // indices 3, 4 and 5.
                                    for (int a = 0; a < 3; a++)
                                        mergedMethodGC.AuxPressure[a + (3 * cpc)].Pressure =
                                            methodGC.AuxPressure[a + (3 * cpc)].Pressure;
                                }
                            }
                        }
                        catch (IndexOutOfRangeException) { }
                        catch (NullReferenceException) { }
                    }
                    // PCMs
                    for (int pcm = 0; pcm < mergedArch.PCM.Length; pcm++)
                    {
                        try
                        {
                            // Each configured instrument PCM reserves two aux connections, Aux 1 +
                            // 2 times pcm and the next one; pcm 2 gives Aux5 and Aux6.
                            if (mergedArch.PCM[pcm].EPC.ConfiguredForGC)
                            {
                                // map enumerated PCMn connection to addressable AUX index
                                switch (pcm)
                                {
                                    case 0:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux1);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux2);
                                        break;
                                    case 1:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux3);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux4);
                                        break;
                                    case 2:
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux5);
                                        unavailableConnections.Add(PneumaticConnectionEnum.pneAux6);
                                        break;
                                }
                                if (methodArch.PCM[pcm].EPC.ConfiguredForGC)
                                {
                                    // Channel B pressure and the listed channel A setpoints come
                                    // from the source. Channel A temperature is copied only when
                                    // both sides have one.
                                    mergedMethodGC.PCM[pcm].ChannelB.Pressure = methodGC.PCM[pcm].ChannelB.Pressure;
                                    mergedMethodGC.PCM[pcm].ChannelA.Setpoints.Mode = methodGC.PCM[pcm].ChannelA.Setpoints.Mode;
                                    mergedMethodGC.PCM[pcm].ChannelA.Setpoints.Pressure = methodGC.PCM[pcm].ChannelA.Setpoints.Pressure;
                                    mergedMethodGC.PCM[pcm].ChannelA.Setpoints.TotalFlow = methodGC.PCM[pcm].ChannelA.Setpoints.TotalFlow;
                                    mergedMethodGC.PCM[pcm].ChannelA.Setpoints.Pneumatics = methodGC.PCM[pcm].ChannelA.Setpoints.Pneumatics;
                                    if (null != mergedMethodGC.PCM[pcm].ChannelA.Setpoints.Temperature
                                        && null != methodGC.PCM[pcm].ChannelA.Setpoints.Temperature)
                                    {
                                        mergedMethodGC.PCM[pcm].ChannelA.Setpoints.Temperature =
                                            methodGC.PCM[pcm].ChannelA.Setpoints.Temperature;
                                    }
                                }
                            }
                        }
                        catch (IndexOutOfRangeException) { }
                        catch (NullReferenceException) { }
                    }
                }

                // Valves
				for (int valve = 0; valve < methodArch.Valve.Length; valve++)
				{
					// Valves are not merged for M5975T8890.
					if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890))
						break;
					try
					{
						// The valve configuration comes from the source, while the instrument's
						// initial state is written into the source valve; the merged valve's
						// initial state is left as it was. Sampling and multiposition settings
						// move over only when the source has them.
						mergedConfiguration.Valve[valve] = methodConfig.Valve[valve];
						methodGC.Valve[valve].InitialState = mergedMethodGC.Valve[valve].InitialState;
						if (null != methodGC.Valve[valve].GasSamplingValve)
						{
							mergedMethodGC.Valve[valve].GasSamplingValve = methodGC.Valve[valve].GasSamplingValve;
						}
						if (null != methodGC.Valve[valve].MultipositionValve)
						{
							mergedMethodGC.Valve[valve].MultipositionValve = methodGC.Valve[valve].MultipositionValve;
						}
						tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
							"IRCMethodUIMethodResolution.ResolveMethod - Valve {0} resolved to SOURCE", valve);
					}
					catch (NullReferenceException) { }
					catch (IndexOutOfRangeException) { }
				}

				// Should be the last one since it sets values/slots
				try
				{
					// The temperature and its Specified flag are copied together, so the value and
					// its flag stay consistent.
					if (!Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890)
						&& methodArch.ValveBox.ConfiguredForGC
						&& mergedArch.ValveBox.ConfiguredForGC)
					{
						mergedMethodGC.ValveBox.Temperature = methodGC.ValveBox.Temperature;
						mergedMethodGC.ValveBox.TemperatureSpecified = methodGC.ValveBox.TemperatureSpecified;
					}
				}
				catch (NullReferenceException) { }

			    // Columns
	            for (int column = 0; column < methodConfig.Column.Length; column++)
			    {
                    // On M5975T8890, column 1 ends the loop. Column 0 with an LTM section takes
                    // the source oven program as its LTM temperature and also ends the loop.
                    // Without an LTM section, column 0 falls through to the normal merge below.
                    if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M5975T8890))
                    {
                        try
                        {
                            if (1 == column) break;

                            if (null != mergedMethodGC.Column[column].LTM && null != methodGC.Oven)
                            {
                                mergedMethodGC.Column[column].LTM.Temperature = methodGC.Oven.Setpoints.Temperature;
                                break;
                            }
                        }
                        catch (NullReferenceException) { /* empty */ }
                    }
                    // A column merges when it is present on both sides, or in every case when the
                    // ExcludeColumnsValvesFromMethRes setting is true.
                    if ((methodConfig.Column[column].Present && mergedConfiguration.Column[column].Present)
                        || Utility.GetConfigSetting("ExcludeColumnsValvesFromMethRes", false))
	                {
		                mergedMethodGC.Column[column].Setpoints.Mode = methodGC.Column[column].Setpoints.Mode;
		                mergedMethodGC.Column[column].Setpoints.Flow = methodGC.Column[column].Setpoints.Flow;
		                // Mode and flow are always copied; the full column definition replaces the
		                // instrument's only when ResolveColumn accepts it. Its connections then
		                // survive only if they are listed. Example: a source column on pneInlet2
		                // whose inlet was not merged ends up on pneNone.
		                if (ResolveColumn(mergedConfiguration.Column[column], methodConfig.Column[column]))
		                {
			                mergedConfiguration.Column[column] = methodConfig.Column[column];
			                if (!unavailableConnections.Contains(mergedConfiguration.Column[column].InletConnection))
                                mergedConfiguration.Column[column].InletConnection = PneumaticConnectionEnum.pneNone;
			                if (!unavailableConnections.Contains(mergedConfiguration.Column[column].OutletConnection))
                                mergedConfiguration.Column[column].OutletConnection = PneumaticConnectionEnum.pneNone;
		                }
		                tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
			                "IRCMethodUIMethodResolution.ResolveMethod - Column {0} resolved to SOURCE", column);
	                }
	                else
	                {
		                tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
			                "IRCMethodUIMethodResolution.ResolveMethod - Column {0} NOT RESOLVED", column);
	                }
                }

				// Runtime event tables always come from the source.
				mergedMethodGC.PersistentRuntimeEvents = methodGC.PersistentRuntimeEvents;
				mergedMethodGC.VolatileRuntimeEvents = methodGC.VolatileRuntimeEvents;
				// The merged method replaces the editor contents and the cached XML through the
				// normal set path.
				SetMethodSettings(Utility.PutToXml(mergedContextualMethod));

				if (!String.IsNullOrEmpty(report))
				{
					// The report window opens only when the consistency check wrote something, and
					// these tab stops are handed to it.
					int[] tabs = new int[] { 420, 620 };
					DisplayRtf ss = DisplayRtf.Start(this,
						u18N.METHOD_RESOLUTION_REPORT, true);
					ss.SetTabs(tabs);
					ss.AddLine(report);
				}

			}
			catch (Exception exc)
			{
				// The exception ends the merge without telling the user. The editor keeps its
				// state unless SetMethodSettings already ran.
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"IRCMethodUIMethodResolution.ResolveMethod Exception: {{{0}}}", exc.Message);
				return;
			}
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIMethodResolution.ResolveMethod Exited");
		}

		/// <summary>
		/// Returns false only when the source column carries an invalid tag; in that case the
		/// caller keeps the current column. When nominal diameter, length and film match, Disabled
		/// calibration on either side becomes AutoRecalibrateOnce, and the newer calibration is
		/// kept on oldColumn. Note that the caller passes the current column as newColumn and
		/// the source column as oldColumn.
		/// </summary>
		private bool ResolveColumn(GC_ColumnInfo newColumn, GC_ColumnInfo oldColumn)
		{
			// A source column whose tag is marked invalid is rejected, and the instrument's column
			// is kept.
			if (oldColumn.Tag != null
				&& oldColumn.Tag.Validity == TagValidity.TagInvalid)
				return false;
			// Uses exact equality here, unlike the approximate match in UpdateColumnCalibrations.
			// On any difference the source column is accepted with its calibration untouched.
			if (oldColumn.NominalDiameter == newColumn.NominalDiameter
				&& oldColumn.NominalLength == newColumn.NominalLength
				&& oldColumn.FilmThickness == newColumn.FilmThickness
				)
			{
				// Disabled calibration on either side becomes AutoRecalibrateOnce before the dates
				// are compared.
				if (oldColumn.CalibrationMode == CalibrationModeID.Disabled)
				{
					oldColumn.CalibrationMode = CalibrationModeID.AutoRecalibrateOnce;
				}
				if (newColumn.CalibrationMode == CalibrationModeID.Disabled)
				{
					newColumn.CalibrationMode = CalibrationModeID.AutoRecalibrateOnce;
				}
				// The source column replaces the current one right after this method returns.
				// A newer calibration of the current column is therefore copied onto the source.
				if (newColumn.CalibrationDateTime > oldColumn.CalibrationDateTime)
				{
					// With equal dates, the source calibration stays.
					oldColumn.CalibrationDateTime = newColumn.CalibrationDateTime;
					oldColumn.CalibrationMode = newColumn.CalibrationMode;
					oldColumn.CalculatedDiameter = newColumn.CalculatedDiameter;
					oldColumn.CalculatedLength = newColumn.CalculatedLength;
				}
			}
			return true;
		}

		#endregion // IRCMethodUIMethodResolution Event & Method Implementation

		#region IRCMethodUIModifyState Event & Method Implementation

		public event DirtyEventHandler DirtyEvent;

		/// <summary>
		/// Method to determine if the driver data is dirty.
		/// </summary>
		/// <returns>
		/// true = changed since driver last saved
		/// false = unchanged since driver last saved
		/// </returns>
		public bool IsDirty()
		{
			// Marshals through Invoke, and the object result is cast back to bool.
			BoolVoidMethodDel d = new BoolVoidMethodDel(SafeIsDirty);
			if (InvokeRequired)
				return (bool)Invoke(d);
			else
				return SafeIsDirty();
		}
		public bool SafeIsDirty()
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIModifyState.IsDirty");
			// The dirty state lives only in the editor.
			return methodEditor1.IsDirty;
		}

		/// <summary>
		/// Method to set the driver user interface to read only mode.
		/// </summary>
		/// <param name="bReadOnly">true = read only, false = read-write</param>
		public void SetReadOnlyMode(bool bReadOnly)
		{
			tsRC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"IRCMethodUIModifyState.SetReadOnlyMode");
			// The new flag is kept. With a method cached, it is re-applied at once with the force
			// flag, so Setup uses the flag without asking the host. With no method yet, the flag
			// only serves as the fallback answer at the next set.
			m_bReadOnlyMethod = bReadOnly;
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"MethodEditor ReadOnlyMode set to {{{0}}}", m_bReadOnlyMethod);
            if (!String.IsNullOrEmpty(m_xmlMethod))
			{
				m_bForceReadOnly = true;
				SetMethodSettings(m_xmlMethod);
			}
		}
		#endregion // IRDriverUIMethodModifyState Event & Method Implementation

		#region MethodEditor Event Handlers

		/// <summary>
		/// Loads an XML file chosen by the user and applies its whole text as a method through
		/// SetMethodSettings, with all of that method's checks.
		/// </summary>
		void Editor_ImportRequest(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
				dialog.FilterIndex = 1;
				dialog.Title = "Blast Method Import (Debug!!!)";
				dialog.RestoreDirectory = true;

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					System.IO.StreamReader sr = new System.IO.StreamReader(dialog.FileName);
					SetMethodSettings(sr.ReadToEnd());
					sr.Close();
				}
			}
		}

		/// <summary>
		/// Writes whatever GetMethodSettings returns: the cached XML if nothing was edited, or an
		/// empty string after a failure.
		/// </summary>
		void Editor_ExportRequest(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
				dialog.FilterIndex = 1;
				dialog.Title = "Blast Method Export (Debug!!!)";
				dialog.RestoreDirectory = true;

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					using (System.IO.StreamWriter writer = new System.IO.StreamWriter(dialog.FileName))
					{
						string methodSettings;
						GetMethodSettings(out methodSettings);
						writer.Write(methodSettings);
					}
				}
			}
		}

		/// <summary>
		/// The handler is copied to a local first, so an unsubscribe between the check and the call
		/// cannot leave it null.
		/// </summary>
		void EditorDirtyNotificationHandler(object sender, EventArgs e)
		{
			DirtyEventHandler handler = DirtyEvent;
			if (handler != null)
				handler();
		}

		void methodEditor1_InstrumentAcessNotification(object sender, CancelEventArgs e)
		{
			// Instrument access from the editor is cancelled whenever the host does not report
			// both an online device and an online instance.
			e.Cancel = !IsInstrumentAvailable();
		}

		/// <summary>
		/// Uploads the instrument's method. The answer to the GetMethod request arrives through
		/// ReturnedRequestResponse and replaces the editor contents.
		/// </summary>
		void methodEditor1_UploadRequest(object sender, EventArgs e)
		{
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"MethodEditor_UploadRequest");
			if (!IsOnlineInstance())
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"...Platform running an Offline Session.  Method Upload not allowed.");
				MessageBox.Show(i18N.OFFLINE_NotAllowed, i18N.GCType);
				return;
			}
			if (!IsInstrumentAvailable())
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"...Platform running an Online Session, but Instrument is Offline.  Method Upload not allowed.");
				MessageBox.Show(i18N.OFFLINEINSTRUMENT_NotAllowed, i18N.GCType);
				return;
			}

			ControlRequestItem item = new ControlRequestItem();
			item.Type = ControlRequestItemType.GetMethod;

			string reqString = Utility.PutToXml(item);
			// The single-line form is built only when Information tracing is on, so the regex does
			// not run otherwise.
			if (tsGC.Switch.ShouldTrace(TraceEventType.Information))
			{
				string oneLineReq = Regex.Replace(reqString, "\r?\n", "");
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"MethodEditor_UploadRequest firing RequestResponse({0})", oneLineReq);
			}

			if (RequestResponse == null)
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"MethodEditor_UploadRequest found no subscribers to RequestResponse.");
			}
			else
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"methodEditor1_UploadRequest calling RequestResponse.");
				RequestResponse(reqString);
				// For M8990_G370x, consumables are requested straight after the upload request.
				if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.M8990_G370x))
				    PerformControlRequest(ControlRequestItemType.ConsumableInfoRequest, null);
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"methodEditor1_UploadRequest back from RequestResponse.");
			}
		}

		/// <summary>
		/// Validates, exports the edited model into a new method object and sends it as a
		/// DownloadMethod request. The outcome comes back through the DownloadMethod branch of
		/// SafeReturnedRequestResponse.
		/// </summary>
		void methodEditor1_DownloadRequest(object sender, EventArgs e)
		{
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"MethodEditor_DownloadRequest");
			if (!IsOnlineInstance())
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"...Platform running an Offline Session.  Method Upload not allowed.");
				MessageBox.Show(i18N.OFFLINE_NotAllowed, i18N.GCType);
				return;
			}
			if (!IsInstrumentAvailable())
			{
				tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
					"...Platform running an Online Session, but Instrument is Offline.  Method Upload not allowed.");
				MessageBox.Show(i18N.OFFLINEINSTRUMENT_NotAllowed, i18N.GCType);
				return;
			}

			try
			{
				if (!ValidateMethodSettings())
				{
					MessageBox.Show(i18N.InvalidMethod_CorrectionsNeeded, i18N.GCType);
					return;
				}

				// A new object is used rather than m_gcMethod, so a download leaves the cached
				// method and its XML unchanged.
				GCContextualMethod gcMethod = new GCContextualMethod();
				methodEditor1.Extract();
				m_theGC.ExportToContract(gcMethod);
				string xmlMethodSettings = Utility.PutToXml(gcMethod);
				tsGC.TraceEvent(TraceEventType.Verbose, (int)Trace.Events.TracedEvents,
					"...Will download current Method {{{0}}}", xmlMethodSettings);
				string reqString = Utility.PutToXml(new ControlRequestItem()
				{
					Type = ControlRequestItemType.DownloadMethod,
					ParamsXml = xmlMethodSettings
				});
				if (tsGC.Switch.ShouldTrace(TraceEventType.Information))
				{
					string oneLineReq = Regex.Replace(reqString, "\r?\n", "");
					tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
						"MethodEditor_DownloadRequest firing DirectControl{{{0}}}", oneLineReq);
				}

				if (RequestResponse == null)
				{
					tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
						"MethodEditor_DownloadRequest found no subscribers to RequestResponse.");
				}
				else
				{
					tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
						"MethodEditor_DownloadRequest calling RequestResponse.");
					RequestResponse(reqString);
					tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
						"MethodEditor_DownloadRequest back from RequestResponse.");
				}
			}
			catch (Exception exc)
			{
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"methodEditor1_DownloadRequest Exception: {{{0}}}", exc.Message);
			}
		}

		/// <summary>
		/// Place the GC direct control request on the control queue.
		/// </summary>
		/// <param name="req">The direct control request.</param>
		/// <param name="xmlInfo">Additional xml info required by the direct control;
		/// if applicable, this should be the complete <see cref="GCController.DirectControlXmlRequest"/>;
		/// otherwise, if applicable, this should be the xml for the direct control
		/// settings; otherwise this may be <c>null</c>.</param>
		private void PerformControlRequest(ControlRequestItemType req, string xmlInfo)
		{
			// Due to some event handler threading issues, lock down the
			// delegate to avoid it from ever being null.
			RequestResponseEventHandler handler = RequestResponse;
			// When the instrument is unavailable or nobody is subscribed, the request is not sent.
			// The user gets a request-specific message, except for consumables requests, which are
			// dropped silently.
			if (!IsInstrumentAvailable() || null == handler)
			{
				string errMsg;
				switch (req)
				{
					case ControlRequestItemType.SetColumnCalibration:
						errMsg = i18N.CantCalibrate;
						break;
					case ControlRequestItemType.SetColumnInformation:
						errMsg = i18N.CantLockColumn;
						break;
					case ControlRequestItemType.SetLinerInformation:
						errMsg = i18N.CantSetLiner;
						break;
					case ControlRequestItemType.SetSyringeInformation:
						errMsg = i18N.CantSetSyringe;
						break;
					case ControlRequestItemType.ConsumableInfoRequest:
						errMsg = null;
						break;
					default:
						errMsg = i18N.CantDoRequest;
						break;
				}
				try
				{
					if (null != errMsg)
					{
						MessageBox.Show(this, errMsg, String.Empty,
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
			else
			{
				// Otherwise the request type and its XML, which may be null, are serialized as a
				// ControlRequestItem and passed synchronously to the handler.
				handler(Utility.PutToXml(new ControlRequestItem()
				{
					Type = req,
					ParamsXml = xmlInfo
				}));
			}
		}
		#endregion // MethodEditor Event Handlers

		#region Helpers

		/// <summary>
		/// Creates the GC model on first use and rebuilds it afterwards; connection settings are
		/// replaced only when present. If construction throws, the exception is traced and m_theGC
		/// stays null.
		/// </summary>
		private void SetConfigSettings(GCConnectionConfiguration wsdlCCfg)
		{
			tsGC.TraceEvent(TraceEventType.Information, (int)Trace.Events.TracedEvents,
				"RCMethodUI.SetConfigSettings, GCConnectionConfiguration overload");
			try
			{
				if (m_theGC == null)
					m_theGC = new GasChromatograph(wsdlCCfg.GCConfiguration);
				else
					m_theGC.Build(wsdlCCfg.GCConfiguration);
				if (wsdlCCfg.ConnectionSettings != null)
					m_Connections = wsdlCCfg.ConnectionSettings;
			}
			catch (Exception exc)
			{
				// Error processing.
				tsGC.TraceEvent(TraceEventType.Error, (int)Trace.Events.TracedEvents,
					"RCMethodUI.SetConfigSettings Exception: {{{0}}}", exc.Message);
			}
		}

		/// <summary>
		/// Helper function that sends a direct control event.
		/// </summary>
		/// <param name="xmlDirectControlRequest">the xml direct control request string.</param>
		private void DirectControlHelper(string xmlDirectControlRequest)
		{
			tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
				"DirectControlHelper called with requesst {{{0}}}", xmlDirectControlRequest);
			try
			{
				// Copied to a local, so the null check and the call see the same subscriber list.
				// The trace event IDs here are the managed thread ID.
				DirectControlEventHandler dce = DirectControl;
				if (dce == null)
					tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId,
						"DirectControl event has no subscribers.");
				else
					dce(xmlDirectControlRequest);
			}
			finally
			{
				tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
					"DirectControlHelper() exiting.");
			}
		}

		/// <summary>
		/// Non-driver specific way to log error entry to the user.
		/// </summary>
		/// <param name="strEntry">string with the error log entry.</param>
		private void LogEntryHelper(string strEntry)
		{
			tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
				"LogEntryHelper called with entry {{{0}}}", strEntry);
			try
			{
				// LogEntry receives the same text in both arguments.
				LogEntryEventHandler errorHandler = LogEntry;
				if (errorHandler == null)
					tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId,
						"LogEntry event has no subscribers.");
				else
					errorHandler(strEntry, strEntry);
			}
			finally
			{
				tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
					"LogErrorHelper() exiting.");
			}
		}

		/// <summary>
		/// Defaults to false, so online checks fail when the host does not answer.
		/// </summary>
		private bool OnDriverRequestBoolean(QueryIds qiItem)
		{
			return OnDriverRequestBoolean(qiItem, false);
		}
		/// <summary>
		/// Sends the query as the decimal form of its enum value. It returns RequestValue only when
		/// the first answer is a boolean request with eSuccess. No subscriber, no answer, a
		/// different type, a failure code or an exception all give defaultReturn.
		/// </summary>
		private bool OnDriverRequestBoolean(QueryIds qiItem, bool defaultReturn)
		{
			DriverRequestEventHandler driverRequest = DriverRequest;
			if (driverRequest == null)
				return defaultReturn;
			try
			{
				IRCDriverRequest[] reqs = null;
				string request = ((int)qiItem).ToString();
				driverRequest(new string[] { request }, ref reqs);
				if (Utility.IsNullOrEmpty(reqs) || reqs[0] == null)
					return defaultReturn;
				IRCDriverRequestBoolean theDriverRequest = reqs[0] as IRCDriverRequestBoolean;
				if (theDriverRequest == null)
					return defaultReturn;
				if (theDriverRequest.ReturnValue != EDriverRequestReturnValue.eSuccess)
					return defaultReturn;
				return theDriverRequest.RequestValue;
			}
			catch (Exception) { }
			return defaultReturn;
		}
		private void OnDriverRequest(QueryIds qiItem)
		{
			// Unlike the boolean query, this overload sends the enum member name rather than its
			// number.
			OnDriverRequest(Enum.GetName(typeof(QueryIds), qiItem));
		}
		/// <summary>
		/// The answers are collected and then discarded.
		/// </summary>
		private void OnDriverRequest(string idItem)
		{
			IRCDriverRequest[] requests = null;
			OnDriverRequest(idItem, ref requests);
		}
		/// <summary>
		/// requests is reset to null first, so the caller gets null when nobody is subscribed.
		/// </summary>
		private void OnDriverRequest(string qiItem, ref IRCDriverRequest[] requests)
		{
			tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
				"OnDriverRequest called with item {{{0}}}.", qiItem);
			requests = null;
			try
			{
				DriverRequestEventHandler eventHandler = DriverRequest;
				if (eventHandler == null)
					tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId,
						"OnDriverRequest event has no subscribers.");
				else
					eventHandler(new string[] { qiItem }, ref requests);
			}
			finally
			{
				tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
					"OnDriverRequest() exiting.");
			}
		}

		/// <summary>
		/// Helper function that send an expected trace yield event.
		/// </summary>
		/// <param name="nTraceNumber">int denoting the traceNumber.</param>
		/// <param name="dTime">Times in the trace to send back.</param>
		/// <param name="dData">Data in the trace to send back.</param>
		private void UpdateExpectedTraceHelper(int nTraceNumber, double[] dTime, double[] dData)
		{
			tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
				"UpdateExpectedTraceHelper called for trace {{{0}}}.", nTraceNumber);
			try
			{
				// Copied to a local before the null check, as in the other helpers.
				UpdateExpectedTraceEventHandler updateHandler = UpdateExpectedTrace;
				if (updateHandler == null)
					tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId,
						"UpdateExpectedTrace event has no subscribers.");
				else
					updateHandler(nTraceNumber, dTime, dData);
			}
			finally
			{
				tsGC.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
					"UpdateExpectedTraceHelper() exiting.");
			}
		}

		private bool IsOnlineInstance()
		{
			return OnDriverRequestBoolean(QueryIds.QIOnlineInstance);
		}

		/// <summary>
		/// Checks the device first; because of &amp;&amp;, the instance query runs only when the
		/// device is online.
		/// </summary>
		private bool IsInstrumentAvailable()
		{
			return OnDriverRequestBoolean(QueryIds.QIOnlineDevice)
				&& OnDriverRequestBoolean(QueryIds.QIOnlineInstance);
		}

		#endregion //Helpers

		#region Trap/Trace mouse events

		/// <summary>
		/// Drag state: the control being moved, the mouse point where the drag began, and the
		/// control's starting location.
		/// </summary>
		private Control m_movingControl;
		private Point m_mouseStart = Point.Empty;
		private Point m_controlStart = Point.Empty;

		/// <summary>
		/// A drag starts only when Shift alone is held with the left button, and only one control
		/// moves at a time.
		/// </summary>
		void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (m_movingControl != null) return;
			if (ModifierKeys != Keys.Shift || e.Button != MouseButtons.Left) 
				return;
			m_movingControl = (Control)sender;
			m_controlStart = m_movingControl.Location;
			m_mouseStart = e.Location;
			m_movingControl.Cursor = Cursors.SizeAll;
		}

		void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (sender != m_movingControl) return;
			// The control moves by the mouse offset from the drag start. Example: a start at
			// (10,10) and a move to (15,12) give a delta of (-5,-2), so Location minus delta moves
			// the control 5 right and 2 down.
			Size deltaMove = new Size(m_mouseStart) - new Size(e.Location);
			Point newPoint = m_movingControl.Location - deltaMove;
			m_movingControl.Location = newPoint;
			m_movingControl.Refresh();
			m_movingControl.BringToFront();
		}

		void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (m_movingControl != null)
			{
				// Any mouse-up ends the drag and restores the default cursor.
				m_movingControl.Cursor = null;
				m_movingControl = null;
			}
		}

		#endregion
	}
}

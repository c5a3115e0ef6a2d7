using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Agilent.RapidControl.UI.TrayInterfaces;
using Agilent.RapidControl;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.Types;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.Als.SamplingDiagram
{
	public class AgGC7890AlsUI : UserControl, IRCUITrayLegend, IRCUITrayBase
	{
		[NonSerialized]
		protected System.Diagnostics.TraceSource ts;

		private IEzspResourceManager m_resourceManagerStatus = null;
        private string m_currentCommand;

        protected AlsSamplePrepConfig m_alsConfig;

        private System.ComponentModel.IContainer components = null;
        protected AlsSamplingUI alsSamplingUI;

        /// <summary>
        /// Read once from the web service binding on GCDevice so that serialized XML uses the same
        /// namespace as the service types. Indexing [0] throws during type initialization if that
        /// attribute is absent.
        /// </summary>
        public static readonly string GC7890WSNamespace = ((System.Web.Services.WebServiceBindingAttribute)(typeof(GCDevice).GetCustomAttributes(typeof(System.Web.Services.WebServiceBindingAttribute), false)[0])).Namespace;

		public AgGC7890AlsUI()
		{
			ts = new System.Diagnostics.TraceSource("AgGC7890AlsUI", System.Diagnostics.SourceLevels.All);
			ts.TraceInformation("Constructor");

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();		
		}

        /// <summary>
        /// A null object serializes to an empty string rather than throwing.
        /// </summary>
        public static string PutToXml(object obj)
        {
            if (obj == null)
                return String.Empty;

            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer xs = new XmlSerializer(obj.GetType(), GC7890WSNamespace);
            xs.Serialize(memoryStream, obj);
            // GetBuffer returns the whole internal buffer, which can be longer than what was
            // written. Limiting the decode to Length keeps trailing unused bytes out of the
            // string.
            return Encoding.UTF8.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        public static T GetFromXml<T>(string xmlObject) where T : new()
        {
            if (String.IsNullOrEmpty(xmlObject))
            {
                // This is non-null only for value types. For a reference type, empty input gives a
                // fresh new T() rather than null. So null passed to PutToXml comes back as an
                // empty object, not null.
                if (default(T) != null)
                    return default(T);
                else
                    return new T();
            }

            UTF8Encoding utfEncoding = new UTF8Encoding();
            byte[] byteBuffer = utfEncoding.GetBytes(xmlObject);

            MemoryStream memoryStream = new MemoryStream(byteBuffer);
            XmlSerializer xr = new XmlSerializer(typeof(T), GC7890WSNamespace);
            return (T)xr.Deserialize(System.Xml.XmlReader.Create(memoryStream));
        }

		public virtual void SetConfigSettings(string xmlConfigSettings)
        {
            // Empty or null XML yields a default-constructed GCContextualMethod, not null.
            GCContextualMethod GCConfig = GetFromXml<GCContextualMethod>(xmlConfigSettings);

            if (GCConfig == null || String.IsNullOrEmpty(xmlConfigSettings))
            {
                MessageBox.Show("Null configuration!");
                return;
            }

            // Index 0 is always the front injector and index 1 the back. Each tower is tagged with
            // the name the diagram uses for it.
            AlsTowerConfig[] alsTowerConfigs = new AlsTowerConfig[2];
            alsTowerConfigs[0] = new AlsTowerConfig(GCConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present, 
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.SyringeVolume, 
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Model,
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.TurretMaxSamples,
                                                   "GC_Front");
            alsTowerConfigs[1] = new AlsTowerConfig(GCConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present,
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.SyringeVolume, 
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Model,
                                                   GCConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.TurretMaxSamples,
                                                   "GC_Back");

            // A Peltier cooler in the variable configuration turns on both heated and chilled
            // support. Variable.ALS and its Tray may be absent, so each level is checked before
            // the next.
            TrayTemperatureSupport heatedChilled = TrayTemperatureSupport.None;
            if (GCConfig.configuration.GCConfiguration.Variable.ALS != null &&
                GCConfig.configuration.GCConfiguration.Variable.ALS.Tray != null &&
                GCConfig.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler != null)
                heatedChilled = TrayTemperatureSupport.Heated | TrayTemperatureSupport.Chilled;

            AlsTrayConfig2 trayConfig2 = new AlsTrayConfig2(GCConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present,
                                                            GCConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Model,
                                                            GCConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Positions, 
                                                            GCConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent,
                                                            heatedChilled);

            // Assigning through the property rebuilds the diagram. It also reapplies the last
            // known resource manager status, which is still null before the first status arrives.
            Config = new AlsSamplePrepConfig(alsTowerConfigs, trayConfig2);
		}

        public AlsSamplePrepConfig Config
        {
            get
            {
                return m_alsConfig;
            }
            set
            {
                // A null value is stored, but the diagram keeps its previous layout.
                m_alsConfig = value;
                if (value != null)
                {
                    alsSamplingUI.InitializeFromConfig(value);
                    alsSamplingUI.UpdateStatus(m_resourceManagerStatus);
                }
            }
        }

        public bool IsEasySamplePrepInstalled
        {
            get
            {
                return EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled;
            }
        }

        /// <summary>
        /// Starts empty, so the first non-empty resource manager status always counts as a change.
        /// </summary>
        private string m_xmlPrevStatus = string.Empty;

		public virtual void SetDeviceStatus(string xmlStatus)
		{
            // Without Easy Sample Prep installed, status updates are ignored entirely.
            if (IsEasySamplePrepInstalled)
            {
                // Any exception from parsing or display is swallowed, so a malformed status leaves
                // the previous display in place.
                try
                {
                    EzspStatusExWrapper ezspStatusWrapper = GetFromXml<EzspStatusExWrapper>(xmlStatus);

                    if (ezspStatusWrapper != null)
                    {
                        // If Ezsp status changed
                        if (string.Compare(m_xmlPrevStatus, ezspStatusWrapper.EzspResourceManagerStatus) != 0)
                        {
                            // The first status creates the manager. Later ones are parsed through
                            // the existing instance, and a null result keeps the old manager.
                            if (m_resourceManagerStatus == null)
                            {
                                m_resourceManagerStatus = Agilent.Analytical.AutomationEngine.SamplePrep.EzspUtility.CreateResourceManager(ezspStatusWrapper.EzspResourceManagerStatus);
                            }
                            else
                            {
                                IEzspResourceManager tempManager = m_resourceManagerStatus.DeserializeXml(ezspStatusWrapper.EzspResourceManagerStatus);
                                if (tempManager != null)
                                    m_resourceManagerStatus = tempManager;
                            }

                            DisplayEZSPStatus();
                            // Recorded only after parsing and display succeed. If they throw, the
                            // same XML is tried again on the next call.
                            m_xmlPrevStatus = ezspStatusWrapper.EzspResourceManagerStatus;
                        }

                        // Null becomes an empty string, so the step display never receives null.
                        m_currentCommand = ezspStatusWrapper.CurrentCommand;
                        if (m_currentCommand == null)
                            m_currentCommand = string.Empty;

                        // Live step and temperatures are shown only once a resource manager
                        // exists. The first ThermalAux channel supplies the heated tray reading,
                        // and setpoints are passed on as the raw strings received.
                        if (IsEasySamplePrepInstalled && m_resourceManagerStatus != null)
                        {
                            alsSamplingUI.UpdateCurrentEzspStep(m_currentCommand);
                            alsSamplingUI.UpdateVialHeaterTemperature((float)ezspStatusWrapper.GcStatusEx.status.ALS.BarcodeHeaterActual,
                                                                        ezspStatusWrapper.LastHeaterSetpoint);
                            alsSamplingUI.UpdateHeatedCooledTrayTemps(ezspStatusWrapper.GcStatusEx.status.ThermalAux[0].Actual,
                                                                      ezspStatusWrapper.LastHeatedTraySetpoint,
                                                                      ezspStatusWrapper.GcStatusEx.status.ALS.TrayChillerActual,
                                                                      ezspStatusWrapper.GcStatusEx.status.ALS.PeltierCoolerActual,
                                                                      ezspStatusWrapper.LastCooledTraySetpoint);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
		}

        private void DisplayEZSPStatus()
        {
            ts.TraceInformation("Calling DisplaySelectedStatus()");
            if (IsEasySamplePrepInstalled && m_resourceManagerStatus != null)
                alsSamplingUI.UpdateStatus(m_resourceManagerStatus);
        }

		[CLSCompliant(false)]
		public void SetVialBlinking(ref IRCVialBlinkingInfo[] vialInfo)
		{
			ts.TraceInformation("SetVialBlinking");
			int num_els = vialInfo.GetLength(0);
			for (int i = 0; i < num_els; i++)
			{
				ts.TraceInformation("SetVialBlinking :: {0} {1}", vialInfo[i].VialName, vialInfo[i].Blinking);
                alsSamplingUI.SetVialBlinking(vialInfo[i].VialName, vialInfo[i].Blinking);
			}
		}
		[CLSCompliant(false)]
		public void SetVialColor(ref IRCVialColorInfo[] vialInfo)
		{
			ts.TraceInformation("SetVialColor");
			int num_els = 0;
			num_els = vialInfo.GetLength(0);
            
            // Only non-null entries become sequence vials. The list is replaced even when the
            // array is empty.
            List<string> listVialNames = new List<string>();
            for (int i = 0; i < num_els; ++i)
            {
                if (vialInfo[i] != null)
                    listVialNames.Add(vialInfo[i].VialName);
            }

            alsSamplingUI.SequenceVials = listVialNames;
			// An empty array leaves existing colours alone. Otherwise all vials are cleared, and
			// sample-prep status is redrawn before the new colours are applied on top.
			if(num_els > 0)
			{
				alsSamplingUI.ClearAllVials();
				DisplayEZSPStatus();
			}
			for (int i = 0; i < num_els; i++)
			{
                if (vialInfo[i] != null)
                {
                    // The colour is fully opaque. Each component must be 0 to 255, or FromArgb
                    // throws.
                    alsSamplingUI.SetVialColor(vialInfo[i].VialName, Color.FromArgb(vialInfo[i].RGBColorRed, vialInfo[i].RGBColorGreen, vialInfo[i].RGBColorBlue));
                    ts.TraceInformation("SetVialColor :: {0} {1}", vialInfo[i].VialName, Color.FromArgb(vialInfo[i].RGBColorRed, vialInfo[i].RGBColorGreen, vialInfo[i].RGBColorBlue));
                }
			}
		}
		[CLSCompliant(false)]
		public void SetVialStatus(ref IRCVialStatusInfo[] vialInfo)
		{
			ts.TraceInformation("SetVialStatus");
			int num_els = 0;
			num_els = vialInfo.GetLength(0);
			for (int i = 0; i < num_els; i++)
			{
                if (vialInfo[i] != null)
                {
                    ts.TraceInformation("SetVialStatus :: {0} {1}", vialInfo[i].VialName, vialInfo[i].VialStatus.ToString());

                    // Statuses other than none, empty and full leave the vial unchanged.
                    switch (vialInfo[i].VialStatus)
                    {
                        case ERCVialStatus.ASVialStatusNormal:
                            alsSamplingUI.SetVialStatus(vialInfo[i].VialName, Color.White);
                            break;
                        case ERCVialStatus.ASVialStatusSuccess:
                            alsSamplingUI.SetVialStatus(vialInfo[i].VialName, Color.Black);
                            break;
                        case ERCVialStatus.ASVialStatusFail:
                            alsSamplingUI.SetVialStatus(vialInfo[i].VialName, Color.Red);
                            break;
                        default:
                            break;
                    }
                }
			}
		}
		public void ShowHelp()
		{
			ts.TraceInformation("ShowHelp");
		}
		[CLSCompliant(false)]
		public event DriverRequestEventHandler DriverRequest;
		[CLSCompliant(false)]
		public event LogEntryEventHandler LogEntry;
		[CLSCompliant(false)]
		public event VialActionEventHandler VialAction;
		private void RaiseDriverRequestEvent(string[] identifiers, ref IRCDriverRequest[] driverRequestList)
		{
			if (DriverRequest != null) DriverRequest(identifiers, ref driverRequestList);
		}
		private void RaiseLogEntryEvent(string strLogMessage, string strEnErrorMessage)
		{
			if (LogEntry != null) LogEntry(strLogMessage, strEnErrorMessage);
		}
		private void RaiseVialActionEvent(string strVial, ERCVialActions Action)
		{
			if (VialAction != null) VialAction(strVial, Action);
		}		
		[CLSCompliant(false)]
		public void SetLegend(IRCLegendElement[] legendInfo)
		{
		}		
		[CLSCompliant(false)]
		public void SetVialSymbol(IRCVialSymbolInfo[] vialInfo)
		{
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgGC7890AlsUI));
            this.alsSamplingUI = new Agilent.Analytical.Als.SamplingDiagram.AlsSamplingUI();
            this.SuspendLayout();
            // 
            // alsSamplingUI
            // 
            this.alsSamplingUI.AutoScroll = true;
            this.alsSamplingUI.BackColor = System.Drawing.SystemColors.Control;
            this.alsSamplingUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsSamplingUI.Location = new System.Drawing.Point(0, 0);
            this.alsSamplingUI.MinimumSize = new System.Drawing.Size(500, 275);
            this.alsSamplingUI.Name = "alsSamplingUI";
            this.alsSamplingUI.Padding = new System.Windows.Forms.Padding(5);
            this.alsSamplingUI.SequenceVials = ((System.Collections.Generic.List<string>)(resources.GetObject("alsSamplingUI.SequenceVials")));
            this.alsSamplingUI.Size = new System.Drawing.Size(700, 400);
            this.alsSamplingUI.TabIndex = 0;
            // 
            // AgGC7890AlsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(700, 400);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.alsSamplingUI);
            this.Name = "AgGC7890AlsUI";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}

    /// <summary>
    /// XML envelope for one status update. The GC status and the resource manager XML are child
    /// elements; the commands and setpoints are attributes kept as strings.
    /// </summary>
    public class EzspStatusExWrapper
    {
        StatusEx statusExField;
        string resourceManagerStatusField;

        string currentCommandField;
        string currentLowLevelCommandField;

        string lastHeaterSetpointField;
        string lastHeatedTraySetpointField;
        string lastCooledTraySetpointField;

        [XmlElement]
        [CLSCompliant(false)]
        public StatusEx GcStatusEx
        {
            get { return statusExField; }
            set { statusExField = value; }
        }

        [XmlElement]
        public string EzspResourceManagerStatus
        {
            get { return resourceManagerStatusField; }
            set { resourceManagerStatusField = value; }
        }

        [XmlAttribute]
        public string CurrentLowLevelCommand
        {
            get { return currentLowLevelCommandField; }
            set { currentLowLevelCommandField = value; }
        }

        [XmlAttribute]
        public string CurrentCommand
        {
            get { return currentCommandField; }
            set { currentCommandField = value; }
        }

        [XmlAttribute]
        public string LastHeaterSetpoint
        {
            get { return lastHeaterSetpointField; }
            set { lastHeaterSetpointField = value; }
        }

        [XmlAttribute]
        public string LastHeatedTraySetpoint
        {
            get { return lastHeatedTraySetpointField; }
            set { lastHeatedTraySetpointField = value; }
        }

        [XmlAttribute]
        public string LastCooledTraySetpoint
        {
            get { return lastCooledTraySetpointField; }
            set { lastCooledTraySetpointField = value; }
        }
        
        /// <summary>
        /// XmlSerializer and the new() constraint in GetFromXml both require this parameterless
        /// constructor.
        /// </summary>
        public EzspStatusExWrapper()
        {
        }

        [CLSCompliant(false)]
        public EzspStatusExWrapper(StatusEx statusEx, string resourceStatus, string currentCommand, string currentLowLevelCommand,
                                    string lastHeaterSetpoint, string lastHeatedTraySetpont, string lastCooledTraySetpoint)
        {
            resourceManagerStatusField = resourceStatus;
            statusExField = statusEx;
            currentCommandField = currentCommand;
            currentLowLevelCommandField = currentLowLevelCommand;
            lastHeaterSetpointField = lastHeaterSetpoint;
            lastHeatedTraySetpointField = lastHeatedTraySetpont;
            lastCooledTraySetpointField = lastCooledTraySetpoint;
        }
    }
}

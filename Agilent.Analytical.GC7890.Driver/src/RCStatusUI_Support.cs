/*
 * Turns the instrument's status into coloured text. SetConfigSettings and SetDeviceStatus marshal
 * onto the UI thread and then parse their XML. A config update builds the GasChromatograph model
 * and header lines and loads the display items saved for this serial number; a config update must
 * come first, because a status update that carries a Config calls Build on that model. Each status
 * update shows the offline, developer or selected view. The selected view calls the Append and
 * Format helpers into one StringBuilder and wraps highlighted spans between pairs of HiLiteMarker
 * characters. UpdateStatusDisplay splits on that marker, colours the spans in turn and swaps the
 * two boxes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.RapidControl;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.UI.StatusInterfaces;
using Agilent.Analytical.Als.SamplingDiagram;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class RCStatusUI : UserControl,
        IRCUIStatusControl,
        IRCUIStatusControlEvents,
        IRCDriverDataEventsIF
    {
        #region Status UI Interface Impl
        /// <summary>
        /// Invoke blocks the calling thread until the update has run on the UI thread, so the
        /// caller sees it finished; exceptions thrown there come back through Invoke.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            if (InvokeRequired)
            {
                MethodInvoker del = delegate() { SafeSetConfigSettings(xmlConfigSettings); };
                Invoke(del);
                return;
            }
            SafeSetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// It is public but touches controls and settings, so it must run on the UI thread. It
        /// parses the configuration, builds the model and header lines, then loads or creates the
        /// saved display items.
        /// </summary>
        public void SafeSetConfigSettings(string xmlConfigSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCStatusUIBase.SetConfigSettings");

            m_gcConfig = Utility.GetFromXml<Agilent.Analytical.WS7890.Client.GCContextualMethod>(xmlConfigSettings);
            // The first call constructs the model; later calls rebuild the same instance, so
            // SafeSetDeviceStatus can always call Build on it afterwards.
            if (m_theGC == null)
            {
                m_theGC = new GasChromatograph(m_gcConfig);
            }
            else
            {
                m_theGC.Build(m_gcConfig);
            }
            // The header lines are built only after parsing, because both read m_gcConfig.
            m_strHeaderLine1 = FormatHeaderLine1();
            m_strHeaderLine2 = FormatHeaderLine2();
            // This is the serial number, or empty when the connection settings or their
            // specification are missing; it selects the per-instrument section of the settings
            // file.
            m_strUniquePath = this.GetUniquePath();

            tsGC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "...SetConfigSettings: UniquePath (SerialNumber)={{{0}}}", m_strUniquePath);

            if (this.Name == "MEStatus")
            {
                m_strSettingsFile = m_METHODSTATUSSETTINGSFILE;
            }
            else
            {
                m_strSettingsFile = m_STATUSSETTINGSFILE;
            }
            // Cleared so that a missing or unreadable setting leaves it null, which sends control
            // to the default creation below.
            m_StatusDisplayItems = null;
            DriverSettings settings = new DriverSettings(m_strSettingsFile, m_strUniquePath);
            try
            {
                string xmlStatusDisplayItems = settings.GetString(m_STATUSSETTINGSKEY, string.Empty);
                if (!string.IsNullOrEmpty(xmlStatusDisplayItems))
                {
                    m_StatusDisplayItems = Utility.GetFromXml<StatusDisplayItems>(xmlStatusDisplayItems);
                    // Settings saved without a colour get the current one, e.g. a missing HIColor
                    // becomes "DarkRed" when that is the configured highlight.
                    if (string.IsNullOrEmpty(m_StatusDisplayItems.BGColor))
                    {
                        m_StatusDisplayItems.BGColor = m_statusBkg.Name;
                    }
                    if (string.IsNullOrEmpty(m_StatusDisplayItems.FGColor))
                    {
                        m_StatusDisplayItems.FGColor = m_statusFrg.Name;
                    }
                    if (string.IsNullOrEmpty(m_StatusDisplayItems.HIColor))
                    {
                        m_StatusDisplayItems.HIColor = m_statusHil.Name;
                    }
                }
            }
            catch (Exception)
            {
                // This operation is not particularly vital so ignore any setting file read errors.
            }
            // Reached when nothing was stored, or when reading or parsing failed. The defaults are
            // saved at once so the next load finds them. A failure while saving is outside the try
            // and reaches the caller.
            if (m_StatusDisplayItems == null)
            {
                m_StatusDisplayItems = StatusDisplayItems.MakeDefault((this.Name == "MEStatus"));
                m_StatusDisplayItems.FGColor = m_statusFrg.Name;
                m_StatusDisplayItems.BGColor = m_statusBkg.Name;
                m_StatusDisplayItems.HIColor = m_statusHil.Name;
                string xmlStatusDisplayItems = Utility.PutToXml(m_StatusDisplayItems);
                settings.SetValue(m_STATUSSETTINGSKEY, xmlStatusDisplayItems);
                settings.SaveSettingsToFile();
            }
        }

        /// <summary>
        /// Same UI-thread marshaling as SetConfigSettings, here for status updates.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            if (InvokeRequired)
            {
                MethodInvoker del = delegate() { SafeSetDeviceStatus(xmlStatus); };
                Invoke(del);
                return;
            }
            SafeSetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// Tracks the previous and current status, keeps the EZSP resources and configuration up to
        /// date, chooses the view and sets the visibility of the two action panels. An exception
        /// anywhere inside the try replaces the display with the exception text plus the raw XML.
        /// </summary>
        public void SafeSetDeviceStatus(string xmlStatus)
        {
            using (new ScopeTracer(tsGC, "SetDeviceStatus"))
            {
                tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCStatusUIBase.SetDeviceStatus");
                try
                {
                    // Null or empty XML means no data, so the offline text is shown and the
                    // previous-status XML is left as it was.
                    if (string.IsNullOrEmpty(xmlStatus))
                    {
                        DisplayOfflineStatus();
                        return;
                    }
                    // The previous status comes from the stored XML, not from m_status, so it
                    // always matches the update that came before this one.
                    EzspStatusExWrapper siwOld = Utility.GetFromXml<EzspStatusExWrapper>(m_xmlPrevStatus); // XML of previous data
                    if (siwOld.GcStatusEx != null)
                    {
                        m_prevStatus = siwOld.GcStatusEx.status;
                    }
                    else
                    {
                        m_prevStatus = null;
                    }

                    // Stored before parsing, so even if this update fails to parse it becomes the
                    // "previous" XML for the next call.
                    m_xmlPrevStatus = xmlStatus;
                    EzspStatusExWrapper siw = Utility.GetFromXml<EzspStatusExWrapper>(xmlStatus); // XML of new data
                    // When the wrapper has no GC status the rest is skipped and the display keeps
                    // its last content.
                    m_statusEx = siw.GcStatusEx;
                    if (m_statusEx != null)
                    {
                        m_status = m_statusEx.status;
                        // Errors in the resource-manager update are swallowed so they cannot block
                        // the status display.
                        try
                        {
                            if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
                            {
                                if (m_resourceMangerStatus == null)
                                {
                                    m_resourceMangerStatus = EzspUtility.CreateResourceManager(siw.EzspResourceManagerStatus);
                                }
                                else
                                {
                                    // A later update replaces the manager only when
                                    // deserialization returns an object, so a null result keeps
                                    // the last one.
                                    IEzspResourceManager resMgr = m_resourceMangerStatus.DeserializeXml(siw.EzspResourceManagerStatus);
                                    if (resMgr != null)
                                    {
                                        m_resourceMangerStatus = resMgr;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // An update that carries configuration replaces m_gcConfig, forces its
                        // pressure units to the units the UI currently uses, and rebuilds the
                        // model and headers so labels match the new hardware.
                        if (m_statusEx.Config != null)
                        {
                            m_gcConfig = m_statusEx.Config;
                            // See if the units have changed and take action in case.
                            m_gcConfig.configuration.GCConfiguration.Variable.PressureUnits = Utility.wsPU(Units.Notifier.CurrentUnits);
                            m_theGC.Build(m_gcConfig);
                            m_strHeaderLine1 = FormatHeaderLine1();
                            m_strHeaderLine2 = FormatHeaderLine2();
                        }
                        // Null commands become empty strings so the formatting code can use them
                        // without checks.
                        m_currentCommand = siw.CurrentCommand;
                        if (m_currentCommand == null)
                        {
                            m_currentCommand = string.Empty;
                        }
                        m_currentLowLevelCommand = siw.CurrentLowLevelCommand;
                        if (m_currentLowLevelCommand == null)
                        {
                            m_currentLowLevelCommand = string.Empty;
                        }

                        // On the first update there is no earlier status, so the current one
                        // stands in for it.
                        if (m_prevStatus == null)
                        {
                            m_prevStatus = m_status;
                        }
                        // The checks run in this order: a disconnected instrument or a missing
                        // status gives the offline view; then the developer flag, or a missing
                        // item list, gives the raw dump; otherwise the user's selection is shown.
                        if (m_statusEx.connectionState == Agilent.Analytical.WS7890.Client.ConnectionState.Disconnected)
                        {
                            DisplayOfflineStatus();
                        }
                        else if (m_status == null)
                        {
                            DisplayOfflineStatus();
                        }
                        else if (m_bDisplayDeveloperStatus || m_StatusDisplayItems == null)
                        {
                            DisplayDeveloperStatus();
                        }
                        else
                        {
                            DisplaySelectedStatus();
                        }
                        // Layout is suspended so the two visibility changes cause a single
                        // relayout.
                        this.SuspendLayout();
                        // The Abort/Skip/Retry panel appears only outside the method editor and
                        // only while the driver reports it is paused.
                        pnlALSActions.Visible = (this.Name != "MEStatus") && m_statusEx.errorInfo.DriverIsPaused;
                        if (pnlALSActions.Visible)
                        {
                            pnlALSActions.SendToBack();
                        }
                        // The vent warning appears outside the method editor when an MSD is
                        // configured but no vent method exists; its button is re-enabled each time
                        // it is shown.
                        pnlVentWarning.Visible = (this.Name != "MEStatus")
                            && (m_statusEx.Config != null)
                            && (m_statusEx.Config.configuration.MSD != null)
                            && (m_statusEx.Config.configuration.MSVentMethod == null);
                        if (pnlVentWarning.Visible)
                        {
                            pnlVentWarning.SendToBack();
                            btnVentMethod.Enabled = true;
                        }
                        this.ResumeLayout(true);
                    }
                }
                catch (Exception ex)
                {
                    // The exception text and the raw XML go into the status box itself, so a
                    // malformed update is visible to the user.
                    StringBuilder sbEx = new StringBuilder(ex.ToString());
                    sbEx.AppendLine(xmlStatus);
                    UpdateStatusDisplay(sbEx);
                }
            }
        }

        /// <summary>
        /// Opens the fixed help topic; the control's HelpRequested handler calls it.
        /// </summary>
        public void ShowHelp()
        {
            tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCStatusUIBase.SetConfigSettings");
            HelpInfo.ShowDriverHelp("tasks/run/task_SetUpActuals.htm");
        }
        #endregion IRCUIStatusControl

        #region IRCStatusControlEvents impl
        /// <summary>
        /// Copied to a local by DirectControlHelper before it is invoked.
        /// </summary>
        private DirectControlEventHandler m_DirectControlEvent = null;
        public event DirectControlEventHandler DirectControl
        {
            add
            {
                m_DirectControlEvent = (DirectControlEventHandler)Delegate.Combine(m_DirectControlEvent, value);
            }
            remove
            {
                m_DirectControlEvent = (DirectControlEventHandler)Delegate.Remove(m_DirectControlEvent, value);
            }
        }

        /// <summary>
        /// Read by RequestResponseHelper for button requests and by mth_RequestResponse for
        /// vent-dialog requests.
        /// </summary>
        private RequestResponseEventHandler m_RequestResponseEvent = null;
        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
                m_RequestResponseEvent = (RequestResponseEventHandler)Delegate.Combine(m_RequestResponseEvent, value);
            }
            remove
            {
                m_RequestResponseEvent = (RequestResponseEventHandler)Delegate.Remove(m_RequestResponseEvent, value);
            }
        }
        #endregion

        #region IRCUIStatusControlEvents impl
        /// <summary>
        /// Replies go to the vent-method dialog host only while it exists; otherwise the reply is
        /// only traced.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            tsRC.TraceEvent(TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCStatusUIControl.ReturnedRequestResponse - Not Implemented");
            if (mth != null) {
                mth.ReturnedRequestResponse(xmlResponse);
            }
        }
        #endregion
        #region Responding to User Actions

        // Format strings pulled from Resources.resx


        private string FormatHeaderLine1()
        {
            // With no configuration or connection settings there is no header, and the offline and
            // selected views show an empty first line.
            if (m_gcConfig == null || m_gcConfig.configuration == null || m_gcConfig.configuration.ConnectionSettings == null)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(m_gcConfig.configuration.ConnectionSettings.ModelName))
            {
                return string.Empty;
            }
            // Only the four listed model prefixes get a header; any other full model number
            // returns empty. The first 12 characters are compared exactly.
            string gcMN = Utility.GetModelNumberFull(m_gcConfig);
            string gcLBL = string.Empty;
            switch (gcMN.Substring(0, 12))
            {
                case "Agilent 7890":
                case "Agilent 7820":
                case "Agilent 7696":
                case "Agilent 5975":
                    gcLBL = string.Format(i18N.ST_7890GCAtIPAddress, Utility.GetModelNumberFull(m_gcConfig));
                    break;
                default:
                    return string.Empty;
            }
            // {0} is the line break, giving two lines: the model label followed by ":  " and the
            // address, then the serial-number label followed by ":  " and the serial.
            return string.Format("{1}:  {2}{0}{3}:  {4}", Environment.NewLine,
                gcLBL,
                FormatIPAddress(), 
                i18N.ST_SerialNumber, 
                m_gcConfig.configuration.ConnectionSettings.SerialNumber);
        }

        /// <summary>
        /// Two lines: the GC application firmware revision, with an "(A+)" mark when it applies,
        /// and the driver's file version.
        /// </summary>
        private string FormatHeaderLine2()
        {
            return string.Format("{1}:  {2}{0}{3}:  {4}", Environment.NewLine,
                i18N.ST_FWRevision,
                FormatGCAppFWRevision(), 
                i18N.ST_DriverVersion, 
                FormatDriverVersion());
        }

        /// <summary>
        /// Returns empty unless the status carries an MSD. The connected time is the instrument's
        /// UTC clock, in seconds since the Unix epoch, minus the MSD's ConnectTime, shown as
        /// days:hours:minutes. States not in the switch return empty.
        /// </summary>
        private string FormatMSDStatus()
        {
            string retVal = string.Empty;
            if (m_statusEx != null && m_statusEx.Config != null && m_statusEx.Config.configuration != null && m_statusEx.Config.configuration.MSD != null)
            {
                string state = GCLists.MSDStatus.Display(m_statusEx.Config.configuration.MSD.Status);
                string msdAddress = m_statusEx.Config.configuration.MSD.Address;
                int msdConnectTime = (int)m_statusEx.Config.configuration.MSD.ConnectTime;
                int cT = 0;
                TimeSpan cST;
                string displayMSDConnectTime = string.Empty;
                
                // The instrument clock is read even for states that do not show a time, so
                // m_statusEx.status must be non-null; the only caller runs after
                // SafeSetDeviceStatus has rejected a null status.
                cT = (int)(m_statusEx.status.InstrumentClock.UTCTime - new DateTime(1970, 1, 1)).TotalSeconds;
                // TimeSpan spreads the seconds over the larger units, e.g. 3660 seconds shows as
                // "0:1:1", without zero padding.
                cST = new TimeSpan(0, 0, cT - msdConnectTime);
                displayMSDConnectTime = string.Format("{0}:{1}:{2}", cST.Days, cST.Hours, cST.Minutes);
                switch (m_statusEx.Config.configuration.MSD.Status )
                {
                    case WS7890.Client.MSD_STATE.MSDOffline:
                    case WS7890.Client.MSD_STATE.Disconnected:
                    case WS7890.Client.MSD_STATE.IgnoreMSD:
                    case WS7890.Client.MSD_STATE.ProtocolError:
                        retVal = string.Format("{0}:  {1}{2}{3}:  {4}",
                            i18N.ST_MassSpecAddress, msdAddress, Environment.NewLine,
                            i18N.ST_MassSpecCommStatus, state);
                        break;
                    case WS7890.Client.MSD_STATE.Connected:
                        retVal = string.Format("{0}:  {1}{2}{3}:  {4} {5}",
                            i18N.ST_MassSpecAddress, msdAddress, Environment.NewLine,
                            i18N.ST_MassSpecCommStatus, state, displayMSDConnectTime);
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds front and back headspace lines in that order; each side adds a line only when it
        /// returns text, and with no headspace configuration the result is empty.
        /// </summary>
        private string FormatHeadspaceStatus()
        {
            string retVal = string.Empty;
            if ((m_statusEx != null)
            && (m_statusEx.Config != null)
            && (m_statusEx.Config.configuration != null)
            && (m_statusEx.Config.configuration.Headspace != null))
            {
                StringBuilder sbHeadspace = new StringBuilder();
                string headspaceState = FormatHeadspaceStatus(m_statusEx.Config.configuration.Headspace.Front, true);
                if (!string.IsNullOrEmpty(headspaceState))
                {
                    sbHeadspace.AppendLine(headspaceState);
                }
                headspaceState = FormatHeadspaceStatus(m_statusEx.Config.configuration.Headspace.Back, false);
                if (!string.IsNullOrEmpty(headspaceState))
                {
                    sbHeadspace.AppendLine(headspaceState);
                }
                retVal = sbHeadspace.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Returns empty for a missing device or one whose type is Missing or None. Otherwise it
        /// uses the same uptime arithmetic as the MSD line, and only error-like and Connected
        /// states produce text.
        /// </summary>
        private string FormatHeadspaceStatus(Agilent.Analytical.WS7890.Client.HeadspaceInformation headspaceInformation, bool front)
        {
            string retVal = string.Empty;
            if (headspaceInformation != null && (headspaceInformation.Type != WS7890.Client.HeadspaceType.Missing && headspaceInformation.Type != WS7890.Client.HeadspaceType.None) )
            {
                string state = GCLists.HeadspaceCommState.Display(headspaceInformation.Status);
                string headspaceAddress = headspaceInformation.Address;
                string headspaceAddressLabel;
                string headspaceCommStatusLabel;
                int headspaceConnectTime = (int)headspaceInformation.ConnectTime;
                int cT = 0;
                TimeSpan cST;
                string displayHSConnectTime = string.Empty;
                if (front)
                {
                    headspaceAddressLabel = i18N.ST_FrontHeadspaceAddress;
                    headspaceCommStatusLabel = i18N.ST_FrontHeadspaceCommStatus;
                }
                else
                {
                    headspaceAddressLabel = i18N.ST_BackHeadspaceAddress;
                    headspaceCommStatusLabel = i18N.ST_BackHeadspaceCommStatus;
                }
                // Seconds since the Unix epoch on the instrument clock, minus the headspace
                // connect time, give its connected duration.
                cT = (int)(m_statusEx.status.InstrumentClock.UTCTime - new DateTime(1970, 1, 1)).TotalSeconds;
                cST = new TimeSpan(0, 0, cT - headspaceConnectTime);
                displayHSConnectTime = string.Format("{0}:{1}:{2}", cST.Days, cST.Hours, cST.Minutes);

                switch (headspaceInformation.Status)
                {
                    case WS7890.Client.HeadspaceCommunicationState.ClientError:
                    case WS7890.Client.HeadspaceCommunicationState.ProtocolError:
                    case WS7890.Client.HeadspaceCommunicationState.Disconnected:
                    case WS7890.Client.HeadspaceCommunicationState.Exception:
                        retVal = string.Format("{0}:  {1}{2}{3}:  {4}",
                            headspaceAddressLabel, headspaceAddress, Environment.NewLine,
                            headspaceCommStatusLabel, state);
                        break;

                    case WS7890.Client.HeadspaceCommunicationState.Connected:
                        retVal = string.Format("{0}:  {1}{2}{3}:  {4} {5}",
                            headspaceAddressLabel, headspaceAddress, Environment.NewLine,
                            headspaceCommStatusLabel, state, displayHSConnectTime);
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Writes a block of lines ending with a blank line. The concentration field divided by
        /// 10000 is shown to one decimal, e.g. 12345 becomes "1.2%". The calibration line appears
        /// only when the date field is positive.
        /// </summary>
        private string FormatHydrogenSensorStatus()
        {
            StringBuilder retVal = new StringBuilder();
            if ((m_status != null) && (m_status.HydrogenSensor != null))
            {
                retVal.AppendLine(u18N.HYDROGEN_SENSOR);    // "Hydrogen Sensor:")
                retVal.AppendLine(string.Format("{0}:  {1}%", i18N.ST_Concentration, (m_status.HydrogenSensor.Concentration / 10000d).ToString("0.0"))); // as a percentage
                retVal.AppendLine(string.Format("{0}:  {1}", i18N.ST_State, GCLists.HydrogenSensorStatus.Display(m_status.HydrogenSensor.SensorState)));
                if (m_status.HydrogenSensor.DateOfLastCalibration > 0)
                {
                    // The calibration date is stored as seconds since the Unix epoch; it is paired
                    // with the instrument's offset in minutes and then shown in PC local time in
                    // "g" short form.
                    DateTime dtCal = new DateTime(1970, 1, 1).AddSeconds(m_status.HydrogenSensor.DateOfLastCalibration);
                    DateTimeOffset dtOffset = new DateTimeOffset(dtCal, new TimeSpan(0, m_status.InstrumentClock.Offset, 0));
                    string cal = dtOffset.LocalDateTime.ToString("g");
                    retVal.AppendLine(string.Format("{0}:  {1}", i18N.ST_CalibrationDate, cal));
                }
                retVal.AppendLine();
            }
            return retVal.ToString();
        }
        #region driver message builders

        /// <summary>
        /// A null revision block gives only the label and a space; otherwise five revision fields
        /// fill the resource format, with a line break as its sixth argument.
        /// </summary>
        private string FormatFullFWRevision(Agilent.Analytical.WS7890.Client.FirmwareRevisionInfo fw)
        {
            string retVal = string.Empty;
            if (fw != null)
            {
                retVal = string.Format(i18N.ST_DevFullFWRev,
                    fw.BootLoader,
                    fw.Font,
                    fw.FPGA,
                    fw.GCApplication,
                    fw.Manufacturing,
                    Environment.NewLine);
            }

            return i18N.ST_GasChromatograph + " " + retVal;
        }

        private string FormatDriverVersion()
        {
            Assembly execAssy = null;
            char[] delimiters = ".".ToCharArray();
            string[] parts;
            int[] iParts = new int[4];

            try
            {
                execAssy = Assembly.GetExecutingAssembly();
            }
            catch(Exception ex)
            {
                tsGC.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetDriverVersion Error Getting Driver Assembly {{0}}}", ex.Message);
                return string.Empty;
            }

            if (execAssy != null)
            {
                string version = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(execAssy, typeof(AssemblyFileVersionAttribute))).Version;
                parts = version.Split(delimiters);
                if (parts.Length == 4)
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        // TryParse leaves 0 in a slot whose text is not numeric, so a part like
                        // "x" shows as 0.
                        int.TryParse(parts[i], out iParts[i]);
                    }
                    return string.Format("{0}.{1:D2} [{2:D3}]", iParts[0], iParts[1], iParts[2], iParts[3]);
                }
                return version;
            }
            
            tsGC.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetDriverVersion Error Getting Driver Version Information");
            return string.Empty;
        }

        /// <summary>
        /// Extracts IP address sans port from URL if connected by IP
        /// </summary>
        /// <returns></returns>
        private string FormatIPAddress()
        {
            // Returns the text before the first colon, e.g. "host:123" gives "host".
            // Specifications without a colon come back whole.
            if (m_gcConfig != null && m_gcConfig.configuration != null && m_gcConfig.configuration.ConnectionSettings != null)
            {
                if (string.IsNullOrEmpty(m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification))
                {
                    return string.Empty;
                }
                string connection = m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification;
                string[] urls = connection.Split(new char[] { ':' });
                return urls[0];
            }
            return string.Empty;
        }

        /// <summary>
        /// FW rev string with (A+) indicator
        /// </summary>
        /// <returns></returns>
        private string FormatGCAppFWRevision()
        {
            // Returns the GC application revision and adds " (A+)" when it starts with 'B' and the
            // serial number passes SerialNumberIsForAnA; an empty or missing revision gives an
            // empty string.
            if (m_gcConfig != null && m_gcConfig.configuration != null 
                && m_gcConfig.configuration.GCConfiguration != null 
                && m_gcConfig.configuration.GCConfiguration.Fixed != null
                && m_gcConfig.configuration.GCConfiguration.Fixed.FWRevision != null)
            {
                if (string.IsNullOrEmpty(m_gcConfig.configuration.GCConfiguration.Fixed.FWRevision.GCApplication))
                {
                    return string.Empty;
                }
                string retVal = m_gcConfig.configuration.GCConfiguration.Fixed.FWRevision.GCApplication;
                if (retVal[0] == 'B' && SerialNumberIsForAnA(m_gcConfig.configuration.ConnectionSettings.SerialNumber))
                {
                    return retVal + " (A+)";
                }
                return retVal;
            }
            return string.Empty;
        }

        /// <summary>
        /// Serial numbers shorter than 10 characters are rejected. Otherwise the result is true
        /// when the fifth character is above '5' or the seventh is '1', e.g. "ABCD7EFGHI" and
        /// "ABCD3E1GHI" both return true.
        /// </summary>
        private bool SerialNumberIsForAnA(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber) || serialNumber.Length < 10)
            {
                return false;
            }
            if (serialNumber[4] > 0x35) // ASCII '5'
            {
                return true;
            }
            if (serialNumber[6] == 0x31) // ASCII '1'
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Without ALS data only the GC run state is shown. With it, the driver's run state is
        /// taken from FailureCode, and the method adds a wait line, the ALS state, the run or
        /// post-run time, ALS and MSS failures, and the MSS state.
        /// </summary>
        private string FormatRunState()
        {
            StringBuilder retVal = new StringBuilder();
            if (m_status.ALS == null)
            {
                retVal.AppendLine(i18N.ST_GCRunState + ":  " + GCLists.GCRunStateIds.Display(m_status.RunState));
            }
            else
            {
                bool anySamplers = (m_status.ALS.FrontInjectorPresent || m_status.ALS.BackInjectorPresent || m_status.ALS.TrayPresent);
                // The status FailureCode field carries the controller's run-state value here,
                // which is why it is cast to GCController.RunState.
                GCController.RunState driverRunState = (GCController.RunState)m_status.FailureCode;
                if (mnuShowDriverState.Checked)
                {
                    // Uptime is in seconds, so 90061 prints as "1.01:01:01".
                    TimeSpan time = new TimeSpan(0, 0, (int)m_status.CumulativeUptime);
                    retVal.AppendLine(string.Format("Cumulative: runs {0};  time {1} (d.hh:mm:ss)", m_status.CumulativeRuns, time));
                    retVal.AppendLine(string.Format("Driver Run State: {0} [debug]", driverRunState.ToString()));
                }
                // The idle-wait line is wrapped in a pair of markers so UpdateStatusDisplay draws
                // it in the highlight colour.
                if (driverRunState == GCController.RunState.InjIdleWait)
                {
                    retVal.Append(HiLiteMarker);
                    retVal.AppendLine(i18N.CTL_WaitingForIdle);
                    retVal.Append(HiLiteMarker);
                }
                retVal.AppendLine(i18N.ST_GCRunState + ":  " + GCLists.GCRunStateIds.Display(m_status.RunState));
                if (anySamplers)
                {
                    retVal.AppendLine(i18N.ST_ALSRunState + ":  " + GCLists.ALSRunStateIds.Display(m_status.ALS.RunState));
                }
                double elapsedTimeInMinutes = 0;
                double startTimeInMinutes = m_status.StartTime.TotalMinutes;
                double stopTimeInMinutes = m_status.StopTime.TotalMinutes;
                double dataTimeInMinutes = m_status.DataTime.TotalMinutes;
                // During a run, elapsed time is data time minus start time when the start is later
                // than the last stop, and stop minus start otherwise. For example start 10, stop 5
                // and data 12.5 give "2.5" minutes. Post-run time is data time minus stop time.
                switch (m_status.RunState)
                {
                    case WS7890.Client.RunStateEnum.Run:
                        if (startTimeInMinutes > stopTimeInMinutes)
                        {
                            elapsedTimeInMinutes = dataTimeInMinutes - startTimeInMinutes;
                        }
                        else
                        {
                            elapsedTimeInMinutes = stopTimeInMinutes - startTimeInMinutes;
                        }
                        retVal.AppendLine(u18N.RUN_TIME + ":  " + elapsedTimeInMinutes.ToString("F1") + "  " + u18N.minute);
                        break;
                    case WS7890.Client.RunStateEnum.PostRun:
                        elapsedTimeInMinutes = dataTimeInMinutes - stopTimeInMinutes;
                        retVal.AppendLine(u18N.POST_RUN + ":  " + elapsedTimeInMinutes.ToString("F1") + "  " + u18N.minute);
                        break;
                }
                // The failure block needs a sampler and a code other than 0 or 105; the failure
                // state and the decoded error are shown highlighted.
                if (anySamplers && m_status.ALS.FailureCode != 0 && m_status.ALS.FailureCode != 105)
                {
                    // except for TerminateRun Error
                    retVal.Append(HiLiteMarker);
                    retVal.AppendLine("     " + i18N.ST_ALSFailureState + ":  " + GCLists.ALSRunStateIds.Display(m_status.ALS.FailureState));
                    retVal.AppendLine(GetALSErrorString(m_status.ALS.FailureCode));
                    retVal.Append(HiLiteMarker);
                }
                if ((m_status.MSS != null) && m_status.MSS.MiniSampleStationPresent)
                {
                    // Every known MSS working state has its own text, and any other value shows as
                    // unknown.
                    switch (m_status.MSS.WorkingState)
                    {
                        case WS7890.Client.MSSRunStateEnum.Idle:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.IDLE);
                            break;
                        case WS7890.Client.MSSRunStateEnum.LeakDetection:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_LeakDetection);
                            break;
                        case WS7890.Client.MSSRunStateEnum.Sampling:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_Sampling);
                            break;
                        case WS7890.Client.MSSRunStateEnum.Purging:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_Purging);
                            break;
                        case WS7890.Client.MSSRunStateEnum.WaitingForDesorb:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_WaitingForDesorb);
                            break;
                        case WS7890.Client.MSSRunStateEnum.Pressurizing:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_Pressurizing);
                            break;
                        case WS7890.Client.MSSRunStateEnum.Desorbing:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_Desorbing);
                            break;
                        case WS7890.Client.MSSRunStateEnum.Cleaning:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.MSS_Cleaning);
                            break;

                        case WS7890.Client.MSSRunStateEnum.Conditioning:
                            retVal.AppendLine(i18N.ST_MSSRunState + ": " + u18N.MSS_Conditioning);
                            break;

                        default:
                            retVal.AppendLine(i18N.ST_MSSRunState + ":  " + u18N.UNKNOWN);
                            break;
                    }
                    // A nonzero MSS failure code is shown highlighted, in hexadecimal, with its
                    // localized text.
                    if (m_status.MSS.FailureCode != 0)
                    {
                        retVal.Append(HiLiteMarker);
                        retVal.AppendLine(GetMSSErrorString((uint)m_status.MSS.FailureCode));
                        retVal.Append(HiLiteMarker);
                    }
                }
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Runs only for 7890A and 7820A models. It keeps warning, shutdown and failure events
        /// whose payload is a WFSType, lists each one indented and highlighted, and also collects
        /// the shutdowns into m_shutdowns.
        /// </summary>
        private string FormatStatusEvents()
        {
            // filter and color the shutdown events red/list them first
            StringBuilder sbShutdowns = new StringBuilder();
            StringBuilder retVal = new StringBuilder();

            if ((Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model_7890A)) 
            || (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model_7820A)))
            {
                if ((m_status.Events != null) && (m_status.Events.Length > 0))
                {
                    foreach (Agilent.Analytical.WS7890.Client.EventUnion evt in m_status.Events)
                    {
                        Agilent.Analytical.WS7890.Client.WFSType e = evt.Item as Agilent.Analytical.WS7890.Client.WFSType;
                        if (e != null)
                        {
                            if ((evt.ItemElementName == WS7890.Client.ItemChoiceType1.EventLogWarning) || 
                                (evt.ItemElementName == WS7890.Client.ItemChoiceType1.EventLogShutdown) ||
                                (evt.ItemElementName == WS7890.Client.ItemChoiceType1.EventLogFailure))
                            {
                                // An event counts when its TimeStamp is later than the payload
                                // Value, which AppendEvents shows as a clear time, and its id is
                                // above MEStart; events cleared at or after their timestamp are
                                // dropped.
                                if ((evt.TimeStamp > Convert.ToUInt32(e.Value)) && (e.Event > Convert.ToInt32(GCLists.EventLogMessages.MEStart)))
                                {
                                    string eventMessage = GCLists.EventLogMessageIds.Display((GCLists.EventLogMessages)e.Event);
                                    if (evt.ItemElementName == WS7890.Client.ItemChoiceType1.EventLogShutdown)
                                    {
                                        sbShutdowns.AppendLine(eventMessage);
                                    }
                                    retVal.Append(HiLiteMarker);
                                    retVal.AppendLine(string.Format("     {0}", eventMessage));
                                    retVal.Append(HiLiteMarker);
                                }
                            }
                        }
                    }
                }
            }
            // Overwritten on every call, so on other models or with no matching shutdowns the
            // yellow shutdown banner disappears.
            m_shutdowns = sbShutdowns.ToString();
            return retVal.ToString();
        }

        /// <summary>
        /// Produces a single line with the oven actual temperature to one decimal, e.g. "… 123.4"
        /// followed by the degree unit.
        /// </summary>
        private string FormatOvenStatus()
        {
            StringBuilder retVal = new StringBuilder();

            const double tolerance = 0.001;
            if (Math.Abs(m_status.Oven.Actual - m_prevStatus.Oven.Actual) <= tolerance)
            { }
            retVal.AppendLine(u18N.OVEN_TEMPERATURE + ":  " + m_status.Oven.Actual.ToString("F1") + " " + u18N.degC);
            return retVal.ToString();
        }

        /// <summary>
        /// A Disabled LTM shows the OFF text, and any other LTM shows its formatted temperature.
        /// Two raw sensor readings are added when the LTM-extras option is checked. The result ends
        /// with a newline, and AppendLTM adds one more.
        /// </summary>
        private string FormatLTMStatus(int pos)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}: {1}", FormatLTMName(pos), (m_status.LTM[pos].State == WS7890.Client.ThermalZoneState.Disabled ? u18N.OFF : m_TemperatureFormatter.FormatDisplay(m_status.LTM[pos].Temperature, true)));
            if (mnuLTMExtras.Checked)
            {
                sb.AppendLine().AppendFormat("  Temp1 = {0};  Temp2 = {1}", m_TemperatureFormatter.FormatDisplay(m_status.LTM[pos].Temp1, true), m_TemperatureFormatter.FormatDisplay(m_status.LTM[pos].Temp2, true));
            }
            return sb.AppendLine().ToString();
        }

        /// <summary>
        /// Numbers positions from 1, e.g. position 1 becomes "&lt;LTM name&gt; - 2". On a 7696A the
        /// first LTM gets the plain name. It is static so ReportNotReadyStatus can use it without
        /// an instance.
        /// </summary>
        private static string FormatLTMName(int pos)
        {
            string ltmName = StatusConfigItem.StatusIdName.Display(StatusId.LTM);
            if (pos != 0 || !Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model_7696A))
            {
                ltmName = ltmName + " - " + Convert.ToString(pos + 1);
            }
            return ltmName;
        }

        /// <summary>
        /// Only positions 0 and 1 with status data produce text. When the inlet's InstallableLimit
        /// is 1, or the model is a 7696A, the heading is just the inlet name; otherwise it is
        /// "Front/Back Inlet (name):". Temperature, pressure and flow follow when their status
        /// blocks exist.
        /// </summary>
        private string FormatInletStatus(int pos)
        {
            if ((pos < 0) || (pos > 1)
            || m_status.Inlet == null || m_status.Inlet.Length <= pos || m_status.Inlet[pos] == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            // See if the inlet position is installable.
            if (((m_theGC != null) && (m_theGC.InletAt(pos) != null) && (m_theGC.InletAt(pos).InstallableLimit == 1))
            || Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Model_7696A))
            { 
                sb.AppendFormat("{0}:{1}", GetInletName(pos), Environment.NewLine); // don't use "Front Inlet (Front Inlet)" on 7696 with 7695 autosampler
            }
            else
            {
                string inletPosition;
                switch (pos)
                {
                    case 0:
                        inletPosition = u18N.FRONT_INLET;
                        break;
                    case 1:
                        inletPosition = u18N.BACK_INLET;
                        break;
                    default:
                        inletPosition = string.Empty;
                        break;
                }
                sb.AppendFormat("{0} ({1}):{2}", inletPosition, GetInletName(pos), Environment.NewLine);
            }
            // Thermal Status
            if (m_status.Inlet[pos].Thermal != null)
            {
                sb.AppendLine("     " + u18N.TEMPERATURE + ":  " + m_status.Inlet[pos].Thermal.Actual.ToString("F1") + " " + u18N.degC);
            }
            // Pneumatic Status
            if (m_status.Inlet[pos].EPC != null)
            {
                // Pressure and flow use automatic precision (-1). The septum purge line uses one
                // decimal and is left out for one backflush inlet type.
                sb.AppendLine("     " + u18N.PRESSURE + ":  " + FormatPressure(m_status.Inlet[pos].EPC.PressureActual, -1));
                sb.AppendLine("     " + u18N.FLOW + ":  " + FormatFlow(m_status.Inlet[pos].EPC.FlowActual, -1));
                if (m_theGC.InletAt(pos) != null && m_theGC.InletAt(pos).TypeId != Agilent.Analytical.WS7890.Client.DeviceTypeID.KHz_GC_SP2319_Heated_Backflush_InletE6M00)
                {
                    sb.AppendLine("     " + u18N.SEPTUM_PURGE_FLOW + ":  " + FormatFlow(m_status.Inlet[pos].EPC.SP_Actual, 1));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Positions 0 to 4 pass the range check but only 0 to 3 have position labels. The detector
        /// needs configuration with at least one signal, whose first entry gives the type. The
        /// signal line is built first and always comes last, including on the early return.
        /// </summary>
        private string FormatDetectorStatus(int pos)
        {
            if ((pos < 0) || (pos > 4)
            || m_status.Detector == null || m_status.Detector.Length <= pos)
            {
                return string.Empty;
            }
            Agilent.Analytical.WS7890.Client.StatusDetector statusDetector = m_status.Detector[pos];
            if (statusDetector == null)
            {
                return string.Empty;
            }
            Agilent.Analytical.WS7890.Client.GC_ConfigurationFixedDetector fixedDetector = m_gcConfig.configuration.GCConfiguration.Fixed.Detector[pos];
            if (fixedDetector == null || Utility.IsNullOrEmpty(fixedDetector.Signal))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            string detectorPosition;
            switch (pos)
            {
                case 0:
                    detectorPosition = u18N.FRONT_DETECTOR;
                    break;
                case 1:
                    detectorPosition = u18N.BACK_DETECTOR;
                    break;
                case 2:
                    detectorPosition = u18N.AUX_DETECTOR_1;
                    break;
                case 3:
                    detectorPosition = u18N.AUX_DETECTOR_2;
                    break;
                default:
                    detectorPosition = string.Empty;
                    break;
            }

            Agilent.Analytical.WS7890.Client.DeviceTypeID detType = fixedDetector.Signal[0].TypeID;
            // Example: an output of 12.34 shows as "12.3" followed by the units
            // Utility.DetectorUnits gives for this type.
            string sSignalLine = string.Format("     {0}:  {1} {2}", i18N.ST_SignalValue, statusDetector.Output.ToString("F1"), Utility.DetectorUnits(detType));
            sb.AppendFormat("{0} ({1}):{2}", detectorPosition, GetDetectorName(pos), Environment.NewLine);

            // thermal status
            if (!Utility.IsNullOrEmpty(fixedDetector.Heater) && fixedDetector.Heater[0].ConfiguredForGC)
            {
                // The temperature lines are added only when the first configured heater is set up
                // for the GC; a second reading is added when the status specifies one.
                sb.AppendLine("     " + u18N.TEMPERATURE + ":  " + m_TemperatureFormatter.FormatDisplay(statusDetector.Thermal.Actual, true));
                if (statusDetector.Thermal.Actual2Specified)
                {
                    string HeaterLabel = (detType == WS7890.Client.DeviceTypeID.KHz_GC_FLAMEIONDETECTORFID ? u18N.FPD_EMISSION_BLOCK : u18N.TEMPERATURE2);
                    sb.AppendLine("     " + HeaterLabel + ":  " + m_TemperatureFormatter.FormatDisplay(statusDetector.Thermal.Actual2, true));
                }
            }

            // pneumatic status
            if (statusDetector.DetectorStateSpecified)
            {
                sb.Append(FormatDetectorState(statusDetector, detType));
            }
            if ((fixedDetector.EPC != null) && (statusDetector.EPC != null))
            {
                // For these three types, when the configuration does not set up the detector EPC,
                // the gas lines are skipped and only the signal line is added.
                if (detType == WS7890.Client.DeviceTypeID._7890_GC_MSDMAIN || detType == WS7890.Client.DeviceTypeID.KHz_GC_FLAMEPHOTOMETRICDETECTORFPD || detType == WS7890.Client.DeviceTypeID.KHz_GC_THERMAL_CONDUCTIVITY_DETECTOR_TCD_WITH_K2_CELL)
                {
                    if (!m_gcConfig.configuration.GCConfiguration.Fixed.Detector[pos].EPC.ConfiguredForGC)
                    { // see that detector EPC is simply not configured - otherwise the values are shown...
                        sb.AppendLine(sSignalLine);
                        return sb.ToString();
                    }
                }
                // ECD and cooled-FPD types have no first-gas line, and cooled FPD has no
                // second-gas line either; every type with EPC data shows makeup flow.
                if (detType != WS7890.Client.DeviceTypeID._7890_GC_ECD && detType != WS7890.Client.DeviceTypeID.KHz_GC_COOLEDFLAMEPHOTOMETRICDETECTOR_FPD)
                {
                    sb.AppendLine("     " + GetGas1Label(pos) + ":  " + FormatFlow(statusDetector.EPC.Fuel_Actual, -1));
                }
                if (detType != WS7890.Client.DeviceTypeID.KHz_GC_COOLEDFLAMEPHOTOMETRICDETECTOR_FPD)
                {
                    sb.AppendLine("     " + GetGas2Label(pos) + ":  " + FormatFlow(statusDetector.EPC.Utility_Actual, -1));
                }
                sb.AppendLine("     " + u18N.MAKEUP_FLOW + ":  " + FormatFlow(statusDetector.EPC.Makeup_Actual, -1));
            }
            sb.AppendLine(sSignalLine);
            return sb.ToString();
        }

        /// <summary>
        /// Picks a state formatter by detector type. Flame-type detectors and the methanizer use
        /// the flame texts, NPD uses the bead texts, and ECD uses FormatTCDetector's filament
        /// texts. MSD, cooled FPD and unlisted types add no state line.
        /// </summary>
        private string FormatDetectorState(Agilent.Analytical.WS7890.Client.StatusDetector statusDetector, Agilent.Analytical.WS7890.Client.DeviceTypeID detType)
        {
            switch (detType)
            {
                case WS7890.Client.DeviceTypeID.KHz_GC_FLAMEIONDETECTORFID:
                case WS7890.Client.DeviceTypeID.KHz_GC_METHANIZER:
                        return FormatFlameDetector(statusDetector);

                case WS7890.Client.DeviceTypeID.KHz_GC_NITROGENPHOSPHORUSDETECTORNPD:
                    return FormatNPDetector(statusDetector);

                case WS7890.Client.DeviceTypeID._7890_GC_ECD:
                    return FormatTCDetector(statusDetector);

                case WS7890.Client.DeviceTypeID._7890_GC_MSDMAIN:
                case WS7890.Client.DeviceTypeID.KHz_GC_COOLEDFLAMEPHOTOMETRICDETECTOR_FPD:
                    return string.Empty;

                case WS7890.Client.DeviceTypeID.KHz_GC_FLAMEIONIZATIONDETECTOR_FPD_PFPD:
                    return FormatFlameDetector(statusDetector);
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps ECD states to filament texts; any state not listed shows the shutdown text.
        /// </summary>
        private string FormatTCDetector(Agilent.Analytical.WS7890.Client.StatusDetector statusDetector)
        {
            StringBuilder sb = new StringBuilder();
            switch (statusDetector.DetectorState)
            {
                case WS7890.Client.DetectorStateType.ECDOn:
                    sb.AppendLine("     " + u18N.FIL_OFF);
                    break;
                case WS7890.Client.DetectorStateType.ECDRun:
                    sb.AppendLine("     " + u18N.FIL_ON);
                    break;
                case WS7890.Client.DetectorStateType.CurrTest:
                    sb.AppendLine("     " + u18N.FIL_WAITING);
                    break;
                case WS7890.Client.DetectorStateType.CurrHold:
                    sb.AppendLine("     " + u18N.FIL_NEED_REF);
                    break;
                default:
                    sb.AppendLine("     " + u18N.FIL_SHUTDOWN);
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes two lines, bead status then adjust status. NPDOff and unlisted states read as
        /// bead off, and the adjust switch has no default, so some states give only one line. For
        /// example FlamePeakFound gives "slewing" and then "adjusting".
        /// </summary>
        private string FormatNPDetector(Agilent.Analytical.WS7890.Client.StatusDetector statusDetector)
        {
            StringBuilder sb = new StringBuilder();
            // First show the bead status
            switch (statusDetector.DetectorState)
            {
                case WS7890.Client.DetectorStateType.NPDOff:
                default:
                    sb.AppendLine("     " + u18N.NPD_BEAD_OFF);
                    break;

                case WS7890.Client.DetectorStateType.Waiting:
                case WS7890.Client.DetectorStateType.WaitingForFlamePeakDetection:
                    sb.AppendLine("     " + u18N.NPD_BEAD_WAITING);
                    break;

                case WS7890.Client.DetectorStateType.NormalPower:
                case WS7890.Client.DetectorStateType.FlamePeakFound:
                case WS7890.Client.DetectorStateType.FlameBleedPeakSought:
                case WS7890.Client.DetectorStateType.FineFlowAdjust:
                    sb.AppendLine("     " + u18N.NPD_BEAD_SLEWING);
                    break;

                case WS7890.Client.DetectorStateType.HighPowerMode:
                case WS7890.Client.DetectorStateType.Complete2:
                case WS7890.Client.DetectorStateType.FindingPeakError:
                    sb.AppendLine("     " + u18N.ON);
                    break;

                case WS7890.Client.DetectorStateType.BeadFailed:
                    sb.AppendLine("     " + u18N.SETBEAD_FAIL);
                    break;

                case WS7890.Client.DetectorStateType.Complete:
                    sb.AppendLine("     " + u18N.NPD_SHUTDOWN);
                    break;

                case WS7890.Client.DetectorStateType.UnusualSwitchover:
                    sb.AppendLine("     " + u18N.NPD_BROKEN);
                    break;
            }

            // Now show the adjust status
            switch (statusDetector.DetectorState)
            {
                case WS7890.Client.DetectorStateType.AdjustRequested:
                case WS7890.Client.DetectorStateType.AdjustAborted:
                case WS7890.Client.DetectorStateType.NPDOff:
                case WS7890.Client.DetectorStateType.Waiting:
                case WS7890.Client.DetectorStateType.NormalPower:
                case WS7890.Client.DetectorStateType.HighPowerMode:
                case WS7890.Client.DetectorStateType.BeadFailed:
                    sb.AppendLine("     " + u18N.NPD_ADJUST_OFF);
                    break;

                case WS7890.Client.DetectorStateType.WaitingForFlamePeakDetection:
                    sb.AppendLine("     " + u18N.NPD_ADJUST_WAITING);
                    break;

                case WS7890.Client.DetectorStateType.FlamePeakFound:
                case WS7890.Client.DetectorStateType.FlameBleedPeakSought:
                case WS7890.Client.DetectorStateType.FineFlowAdjust:
                    sb.AppendLine("     " + u18N.NPD_ADJUSTING);
                    break;

                case WS7890.Client.DetectorStateType.Complete2:
                    sb.AppendLine("     " + u18N.NPD_ADJUST_DONE);
                    break;

                case WS7890.Client.DetectorStateType.FindingPeakError:
                    sb.AppendLine("     " + u18N.NPD_ADJUST_FAIL);
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one flame-state line; states not listed read as flame off.
        /// </summary>
        private string FormatFlameDetector(Agilent.Analytical.WS7890.Client.StatusDetector statusDetector)
        {
            StringBuilder sb = new StringBuilder();
            switch (statusDetector.DetectorState)
            {
                case WS7890.Client.DetectorStateType.FlameOffState:
                case WS7890.Client.DetectorStateType.GasesOnlyNotLit:
                default:
                    sb.AppendLine("     " + u18N.FLAME_OFF);
                    break;

                case WS7890.Client.DetectorStateType.GasesOnNotLit:
                case WS7890.Client.DetectorStateType.GasesOnNotLitDelay:
                    sb.AppendLine("     " + u18N.FLAME_WAIT);
                    break;

                case WS7890.Client.DetectorStateType.ProbeLightBritenessProportioning:
                case WS7890.Client.DetectorStateType.GasesTurnOnOffHysteresis:
                case WS7890.Client.DetectorStateType.AutoIgnition:
                case WS7890.Client.DetectorStateType.FlameCCAdjustment:
                case WS7890.Client.DetectorStateType.PropBrightPreInitialADCCenter:
                    sb.AppendLine("     " + u18N.FLAME_TRANSITION);
                    break;

                case WS7890.Client.DetectorStateType.NormalOperation:
                case WS7890.Client.DetectorStateType.PeakingDelay:
                case WS7890.Client.DetectorStateType.PeakingInfinity:
                    sb.AppendLine("     " + u18N.FLAME_ON);
                    break;

                case WS7890.Client.DetectorStateType.RangeLowLimit:
                case WS7890.Client.DetectorStateType.GasesOnNotLitShutdown:
                    sb.AppendLine("     " + u18N.FLAME_SHUTDOWN);
                    break;

                case WS7890.Client.DetectorStateType.FlameBroke:
                    sb.AppendLine("     " + u18N.FLAME_BROKEN);
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Instance wrapper that supplies the current model to the static formatter.
        /// </summary>
        private string FormatThermalAuxName(int pos)
        {
            return FormatThermalAuxName(pos, m_theGC);
        }

        /// <summary>
        /// Positions 0 to 2 only. It starts from the default heater name. When the model has a
        /// heater at that position, listed heater types show the display name of their position id
        /// and all other types show the model's own name.
        /// </summary>
        private static string FormatThermalAuxName(int pos, GasChromatograph theGC)
        {
            if ((pos < 0) || (pos > 2))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string auxThermalPos = AuxHeater.GetDefaultThermalAuxName(pos);
            if ((theGC != null) && (theGC.AuxAt(pos) != null))
            {   // Possibly not initialized.
                switch (theGC.AuxAt(pos).HeaterType)
                {
                    case WS7890.Client.PositionID._7697A_PRESSURE_MODULE:
                    case WS7890.Client.PositionID._7697A_AUX_BLOCK:
                    case WS7890.Client.PositionID.MSD_TRANSFER_LINE:
                    case WS7890.Client.PositionID.OPTIONAL_COLD_TRAP:
                    case WS7890.Client.PositionID.MULTI_MODE_INLET_MODULE:
                    case WS7890.Client.PositionID.MSC_ACCESSORY_HEATER:
                    case WS7890.Client.PositionID.WAFER_MODULE:
                    case WS7890.Client.PositionID.HYDROGEN_SENSOR:
                    case WS7890.Client.PositionID.HC213_BIOSAMPLER:
                    case WS7890.Client.PositionID.ADDITIONAL_VALVE_OVEN:
                    case WS7890.Client.PositionID.THERMAL_SEPARATION_PROBE:
                    case WS7890.Client.PositionID.GC_FIRMWARE_UPDATE_MGR:
                    case WS7890.Client.PositionID.I_O_FUSION_MODULE:
                    case WS7890.Client.PositionID.FLUX_SENSOR:
                        auxThermalPos = GCLists.PositionIds.Display(theGC.AuxAt(pos).HeaterType);
                        break;
                    default:
                        auxThermalPos = theGC.AuxAt(pos).Name;
                        break;
                }
            }
            return auxThermalPos;
        }

        /// <summary>
        /// Produces one line without a trailing newline, e.g. "&lt;name&gt; Temperature:  123.4"
        /// plus the unit; AppendThermalAuxes adds the line break.
        /// </summary>
        private string FormatThermalAuxStatus(int pos)
        {
            if ((pos < 0) || (pos > 2))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string auxPos = this.FormatThermalAuxName(pos);
            sb.Append(string.Format("{0} {1}:  {2:F1} {3}", auxPos, u18N.TEMPERATURE, m_status.ThermalAux[pos].Actual, u18N.degC));
            return sb.ToString();
        }

        /// <summary>
        /// Writes the APC heading and then three channel lines. Names come from the model, or
        /// without one are numbered across modules as pos*3+i+1, so module 1 gives APC 4, 5 and 6.
        /// </summary>
        private string FormatPressureAuxStatus(int pos)
        {
            if ((pos < 0) || (pos > 2))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string auxPos;
            switch (pos)
            {
                case 0:
                    auxPos = u18N.APC1;
                    break;
                case 1:
                    auxPos = u18N.APC2;
                    break;
                case 2:
                    auxPos = u18N.APC3;
                    break;
                default:
                    auxPos = string.Empty;
                    break;
            }
            sb.AppendFormat("{0}:{1}", auxPos, Environment.NewLine);
            for (int i = 0; i < 3; i++)
            {
                string sName;
                if (m_theGC != null)
                {
                    sName = m_theGC.ApcAt(pos).ChannelName(i);
                }
                else
                {
                    sName = u18N.APC + " " + ((pos * 3) + i + 1).ToString();
                }
                sb.AppendLine("     " + sName + ":  " + FormatPressure(m_status.APC[pos].Channel[i].Actual, -1));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only Disabled, NotInstalled and Depressurizing count as off; every other state,
        /// including any added later to the enum, counts as on.
        /// </summary>
        public static bool IsPneumaticStateOn(Agilent.Analytical.WS7890.Client.PneumaticState state)
        {
            switch (state)
            {
                case Agilent.Analytical.WS7890.Client.PneumaticState.Disabled:
                case Agilent.Analytical.WS7890.Client.PneumaticState.NotInstalled:
                case Agilent.Analytical.WS7890.Client.PneumaticState.Depressurizing:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Each label is left-aligned in a 30-character column so the two flow values line up. A
        /// gas that is off shows the OFF text instead of a flow.
        /// </summary>
        private string FormatQQQ()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(u18N.QQQ_Description);
            // Helium 
            sb.AppendLine(string.Format("  {0,-30}{1}", u18N.QQQ_HeQuenchGas, IsPneumaticStateOn(m_status.QQQ.StateHe) ? FormatFlow(m_status.QQQ.FlowHe, -1) : u18N.OFF));
            // N2Ar
            sb.AppendLine(string.Format("  {0,-30}{1}", u18N.QQQ_N2ArCollisionGas, IsPneumaticStateOn(m_status.QQQ.StateN2Ar) ? FormatFlow(m_status.QQQ.FlowN2Ar, -1) : u18N.OFF));

            return sb.ToString();
        }

        /// <summary>
        /// Position labels come from resources, and model channel names replace them when a model
        /// exists. Channel A shows pressure and flow, and channel B shows the pressure from
        /// APC_Channel_Actual.
        /// </summary>
        private string FormatPCMStatus(int pos)
        {
            if ((pos < 0) || (pos > 2))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string pcmPos, chA, chB;
            switch (pos)
            {
                case 0:
                    pcmPos = u18N.PCM_A;
                    chA = u18N.PCM_A_CHANNEL_A;
                    chB = u18N.PCM_A_CHANNEL_B;
                    break;
                case 1:
                    pcmPos = u18N.PCM_B;
                    chA = u18N.PCM_B_CHANNEL_A;
                    chB = u18N.PCM_B_CHANNEL_B;
                    break;
                case 2:
                    pcmPos = u18N.PCM_C;
                    chA = u18N.PCM_C_CHANNEL_A;
                    chB = u18N.PCM_C_CHANNEL_B;
                    break;
                default:
                    pcmPos = string.Empty;
                    chA = string.Empty;
                    chB = string.Empty;
                    break;
            }
            sb.AppendFormat("{0}:{1}", pcmPos, Environment.NewLine);
            if (m_theGC != null)
            {
                chA = m_theGC.PcmAt(pos).ChannelName(0);
                chB = m_theGC.PcmAt(pos).ChannelName(1);
            }
            sb.AppendLine("     " + chA + ":  " + u18N.PRESSURE + ",  " + FormatPressure(m_status.PCM[pos].PressureActual, -1) + "        " + u18N.FLOW + "  " + FormatFlow(m_status.PCM[pos].FlowActual, -1));
            sb.AppendLine("     " + chB + ":  " + u18N.PRESSURE + "  " + FormatPressure(m_status.PCM[pos].APC_Channel_Actual, -1));
            return sb.ToString();
        }

        /// <summary>
        /// Columns 1 to 7 by position; each line shows the column's measured flow with automatic
        /// precision.
        /// </summary>
        private string FormatColumnStatus(int pos)
        {
            if ((pos < 0) || (pos > 6))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("     " + u18N.COLUMN + " " + (pos + 1).ToString() + ":  " + FormatFlow(m_status.ColumnFlow[pos], -1));
            return sb.ToString();
        }

        /// <summary>
        /// Multi-position valves show the MPVPosition value when the status specifies one. Every
        /// other valve shows On or Off.
        /// </summary>
        private string FormatValveStatus(int pos)
        {
            if ((pos < 0) || (pos > m_status.Valve.Length))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string onOff = ((m_status.Valve[pos] == Agilent.Analytical.WS7890.Client.OnOffState.On) ? u18N.ON : u18N.OFF);
            if (m_gcConfig.configuration.GCConfiguration.Variable.Valve[pos].Type == Agilent.Analytical.WS7890.Client.ValveType.MultiPosition && m_status.MPVPositionSpecified)
            {
                sb.AppendLine("     " + u18N.VALVE + " " + (pos + 1).ToString() + ":  " + m_status.MPVPosition); //showing port numbers and 0 when not actuated (inactive)
            }
            else
            {
                sb.AppendLine("     " + u18N.VALVE + " " + (pos + 1).ToString() + ":  " + onOff);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Prefers the model's inlet name, falls back to the display name of the configured device
        /// type, and returns empty when neither exists.
        /// </summary>
        private string GetInletName(int pos)
        {
            if ((m_theGC != null) && (m_theGC.InletAt(pos) != null))
            {
                return m_theGC.InletAt(pos).Name;
            }
            else if ((m_gcConfig != null) 
                && (m_gcConfig.configuration != null)
                && (m_gcConfig.configuration.GCConfiguration != null)
                && (m_gcConfig.configuration.GCConfiguration.Fixed != null)
                && (m_gcConfig.configuration.GCConfiguration.Fixed.Inlet != null))
            {
                return GCLists.DeviceTypeIds.Display(m_gcConfig.configuration.GCConfiguration.Fixed.Inlet[pos].TypeID);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same fallback as GetInletName, using the type of the detector's first signal.
        /// </summary>
        private string GetDetectorName(int pos)
        {
            if ((m_theGC != null) && (m_theGC.DetectorAt(pos) != null))
            {
                return m_theGC.DetectorAt(pos).Name;
            }
            else if ((m_gcConfig != null) 
                && (m_gcConfig.configuration != null)
                && (m_gcConfig.configuration.GCConfiguration != null)
                && (m_gcConfig.configuration.GCConfiguration.Fixed != null)
                && (m_gcConfig.configuration.GCConfiguration.Fixed.Detector != null))
            {
                return GCLists.DeviceTypeIds.Display(m_gcConfig.configuration.GCConfiguration.Fixed.Detector[pos].Signal[0].TypeID);
            }
            return string.Empty;
        }

        /// <summary>
        /// A detector from the model supplies its own first-gas label; otherwise the generic
        /// fuel-flow label is used. GetGas2Label follows the same rule.
        /// </summary>
        private string GetGas1Label(int pos)
        {
            GCDetector detector = null;
            if (m_theGC != null)
            {
                detector = m_theGC.DetectorAt(pos);
            }
            if (detector != null)
            {
                return detector.LabelGas1;
            }
            return u18N.FUEL_FLOW;
        }

        private string GetGas2Label(int pos)
        {
            GCDetector detector = null;
            if (m_theGC != null)
            {
                detector = m_theGC.DetectorAt(pos);
            }
            if (detector != null)
            {
                return detector.LabelGas2;
            }
            return u18N.UTILITY_FLOW;
        }

        /// <summary>
        /// Shows the ALS failure code in decimal with its localized explanation.
        /// </summary>
        private string GetALSErrorString(int errNumber)
        {
            string sErr = string.Format("     {0} {1}:  {2}", i18N.ST_ALSFailureCode, errNumber, AlsErrors.LocalizedError(errNumber));
            return sErr;
        }

        /// <summary>
        /// Shows the MSS code as four hex digits, e.g. 26 becomes "0x001A", with its localized
        /// text.
        /// </summary>
        private string GetMSSErrorString(uint errNumber)
        {
            string sErr = string.Format("     {0} 0x{1:X4}:  {2}", i18N.ST_MSSFailureCode, errNumber, MiniSampleStation_Errors.LocalizedError(errNumber));
            return sErr;
        }

        /// <summary>
        /// A non-negative precision fixes the number of decimals. With -1 the decimals depend on
        /// size: below 9.999 three, below 99.99 two, otherwise one. For example 5 gives "5.000",
        /// 45.5 gives "45.50" and 150 gives "150.0", each followed by the flow unit.
        /// </summary>
        private string FormatFlow(double d, int iPrecision)
        {
            string retVal;
            if (iPrecision >= 0)
            {
                string sFmt = "{0:F" + iPrecision.ToString() + "} {1}";
                retVal = string.Format(sFmt, d, u18N.ML_PER_MIN);
            }
            else
            {
                if (d < 9.999)
                {
                    retVal = string.Format("{0:F3} {1}", d, u18N.ML_PER_MIN);
                }
                else if (d < 99.99)
                {
                    retVal = string.Format("{0:F2} {1}", d, u18N.ML_PER_MIN);
                }
                else
                {
                    retVal = string.Format("{0:F1} {1}", d, u18N.ML_PER_MIN);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Converts the raw value into the current unit system through Units.RawToFormat and parses
        /// it back; a failed parse leaves 0. Bar uses four decimals, kPa two, and psi two above
        /// 99.999 or three below, e.g. 25.3 psi gives "25.300". A precision below -9 returns the
        /// library's own formatted text instead.
        /// </summary>
        private string FormatPressure(double d, int iPrecision)
        {
            double paToCheck;
            double.TryParse(Units.RawToFormat(d, UnitsTypes.Pressure, false), out paToCheck);
            
            string retVal;
            string units;
            switch (Units.Notifier.CurrentUnits)
            {
                case Units.EPressureUnits.Bar:
                    units = u18N.BAR;
                    retVal = "{0:F4} {1}";
                    break;

                case Units.EPressureUnits.kPa:
                    units = u18N.KPA;
                    retVal = "{0:F2} {1}";
                    break;

                case Units.EPressureUnits.psi:
                default:
                    units = u18N.PSI;
                    if (paToCheck > 99.999)
                        retVal = "{0:F2} {1}";
                    else
                        retVal = "{0:F3} {1}";
                    break;
            }
            if (iPrecision < -9)
            {
                retVal = Units.RawToFormat(d, UnitsTypes.Pressure, true);
            }
            else if (iPrecision >= 0)
            {
                retVal = "{0:F" + iPrecision.ToString() + "} {1}";
                retVal = string.Format(retVal, paToCheck, units);
            }
            else
            {
                retVal = string.Format(retVal, paToCheck, units);
            }
            return retVal;
        }

        /// <summary>
        /// Handler for opening of context menu.  Changes menu status right here and there.
        /// </summary>
        /// <param name="sender">source of opening event, presumably right-clicked mouse over Status panel area</param>
        /// <param name="e">Canceled indicates preventing context menu from opening</param>
        private void OnOpeningContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Equality with Shift|Control means developer mode needs exactly those two modifiers;
            // holding Alt as well leaves the developer items hidden.
            bool isDeveloper = (ModifierKeys == (Keys.Shift | Keys.Control));
            StatusContextMenu.ShowCheckMargin = isDeveloper;
            mnuCopyStatusToClipboard.Visible = true;
            mnuShowCompleteStatus.Visible = isDeveloper;
            mnuShowUserStatus.Visible = isDeveloper;
            mnuExtendEZSP.Visible = isDeveloper;
            mnuShowDriverState.Visible = isDeveloper;
            mnuLTMExtras.Visible = isDeveloper;
            mnuListEvents.Visible = isDeveloper;
            mnuTestSettings.Visible = false;
        }

        /// <summary>
        /// The toggled checks are read only while the next status text is built, so a change shows
        /// up on the next update, not at once.
        /// </summary>
        private void mnuOptionClickHandler(object sender, EventArgs e)
        {
            // Handler for all the menu items that are trivial.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                item.Checked = !item.Checked;
            }
        }

        /// <summary>
        /// Checks the license before opening the item dialog. The dialog edits m_StatusDisplayItems
        /// by ref, and on OK the result is saved to the same file and serial-number section it was
        /// loaded from. Any exception is shown in a message box.
        /// </summary>
        private void mnuSetupActuals_Click(object sender, EventArgs e)
        {
            try
            {
                bool easySamplePrepLicenseFound = false;

                if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
                {
                    string ezspLicense = ReadEasySamplePrepLicenseKey();
                    if (!string.IsNullOrEmpty(ezspLicense) && EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(ezspLicense))
                    {
                        easySamplePrepLicenseFound = true;
                    }
                }
                if (dlgStatusDisplay.SelectStatusItems(m_gcConfig, ref m_StatusDisplayItems, easySamplePrepLicenseFound) == DialogResult.OK)
                {
                    string xmlStatusDisplayItems = Utility.PutToXml(m_StatusDisplayItems);
                    DriverSettings settings = new DriverSettings(m_strSettingsFile, m_strUniquePath);
                    settings.SetValue(m_STATUSSETTINGSKEY, xmlStatusDisplayItems);
                    settings.SaveSettingsToFile();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "StatusUI Error - Setup Actuals!");
            }
        }

        /// <summary>
        /// Switches to the plain text box and the raw dump; the box is filled at the next status
        /// update.
        /// </summary>
        private void mnuShowCompleteStatus_Click(object sender, EventArgs e)
        {
            txtStatusInfo.Visible = true;
            rtbStatusInfo1.Visible = false;
            rtbStatusInfo2.Visible = false;
            m_bDisplayDeveloperStatus = true;
        }

        /// <summary>
        /// Returns to the rich text view and asks the next update to start at the top.
        /// </summary>
        private void mnuShowUserStatus_Click(object sender, EventArgs e)
        {
            txtStatusInfo.Visible = false;
            rtbStatusInfo1.Visible = true;
            rtbStatusInfo2.Visible = false;
            m_bDisplayDeveloperStatus = false;
            m_bStartDisplayAtTop = true;
        }

        /// <summary>
        /// Copies whichever box is visible; empty text is not copied.
        /// </summary>
        private void mnuCopyStatusToClipboard_Click(object sender, EventArgs e)
        {
            string strToCopy;
            if (txtStatusInfo.Visible)
            {
                strToCopy = txtStatusInfo.Text;
            }
            else
            {
                strToCopy = (rtbStatusInfo1.Visible ? rtbStatusInfo1 : rtbStatusInfo2).Text;
            }
            if (!string.IsNullOrEmpty(strToCopy))
            {
                Clipboard.SetText(strToCopy);
            }
        }

        private void mnuTestSettings_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes a fixed set of sample values to a settings object, traces the resulting settings
        /// text, saves it and closes it; any exception is shown in a message box.
        /// </summary>
        private void mnuSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                double value1 = 2.345;
                int value2 = -678;
                string value3 = "<xml><Setting=Top Value=12.34/>";
                double value4 = -0.432;
                int value5 = 12345;

                DriverSettings settings = new DriverSettings("/dcsStatus.xml", "/US12345678/");
                settings.SetValue("Double", value1);
                settings.SetValue("Int", value2);
                settings.SetValue("String", value3);
                settings.SetValue("Double", value4);
                settings.SetValue("Int1", value5);
                string info = settings.GetSettings();
                tsGC.TraceInformation(info);
                settings.SaveSettingsToFile("dcsStatus.xml", "US12345678");
                settings.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Oz Driver Tester Error - Save Settings!");
            }
        }
        #endregion
        #endregion

        #region Local methods for implementation
        /// <summary>
        /// Returns the serial number, but only when a connection specification is present;
        /// otherwise the settings fall under the empty path.
        /// </summary>
        private string GetUniquePath()
        {
            if ((m_gcConfig == null) || (m_gcConfig.configuration == null) 
            || (m_gcConfig.configuration.ConnectionSettings == null) 
            || (m_gcConfig.configuration.ConnectionSettings.ConnectionSpecification == null))
            {
                return string.Empty;
            }
            string sn = m_gcConfig.configuration.ConnectionSettings.SerialNumber;
            return sn;
        }

        /// <summary>
        /// Writes a highlighted offline line, the PC time and the firmware/driver header. The
        /// closing marker is followed by a newline, so the time starts in the normal colour.
        /// </summary>
        private void DisplayOfflineStatus()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HiLiteMarker);
            sb.AppendLine(i18N.ST_GCisOffline);
            sb.AppendLine(HiLiteMarker);
            sb.AppendLine(DateTime.Now.ToLongTimeString());
            sb.AppendLine(m_strHeaderLine2);
            UpdateStatusDisplay(sb);
        }

        /// <summary>
        /// Reloads the colours from the saved items on each update. The license is checked every
        /// time, and any error leaves it treated as absent. Items are written in the order of
        /// StatusConfigItems, skipping unselected ones, and the event list and display refresh come
        /// last.
        /// </summary>
        private void DisplaySelectedStatus()
        {
            m_statusFrg = Color.FromName(m_StatusDisplayItems.FGColor);
            m_statusBkg = Color.FromName(m_StatusDisplayItems.BGColor);
            m_statusHil = Color.FromName(m_StatusDisplayItems.HIColor);
            bool easySamplePrepLicenseFound = false;
            try
            {
                easySamplePrepLicenseFound = EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled;
                if (easySamplePrepLicenseFound)
                {
                    string ezspLicense = ReadEasySamplePrepLicenseKey();
                    easySamplePrepLicenseFound = !string.IsNullOrEmpty(ezspLicense) && EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(ezspLicense);
                }
            }
            catch (Exception)
            {
            }
            StringBuilder sb = new StringBuilder();
            bool runInfoShown = false;
            foreach (StatusConfigItem item in m_StatusDisplayItems.StatusConfigItems)
            {
                if (!item.ItemSelected)
                {
                    continue;
                }
                switch (item.Id)
                {
                    case StatusId.GCInformation:
                        AppendGCInfo(sb);
                        break;
                    case StatusId.RunInformation:
                        AppendRunInfo(sb);
                        runInfoShown = true;
                        break;
                    case StatusId.ALS:
                        AppendALS(sb);
                        break;
                    case StatusId.FrontInlet:
                        AppendInlet(sb, 0);
                        break;
                    case StatusId.BackInlet:
                        AppendInlet(sb, 1);
                        break;
                    case StatusId.Oven:
                        AppendOven(sb);
                        break;
                    case StatusId.LTM:
                        AppendLTM(sb);
                        break;
                    case StatusId.FrontDetector:
                        AppendDetector(sb, 0);
                        break;
                    case StatusId.BackDetector:
                        AppendDetector(sb, 1);
                        break;
                    case StatusId.AuxDetector1:
                        AppendDetector(sb, 2);
                        break;
                    case StatusId.AuxDetector2:
                        AppendDetector(sb, 3);
                        break;
                    case StatusId.ThermalAux:
                        AppendThermalAuxes(sb);
                        break;
                    case StatusId.PressureAux:
                        AppendPressureAuxes(sb);
                        break;
                    case StatusId.PCM:
                        AppendPCMs(sb);
                        break;
                    case StatusId.QQQ:
                        AppendQQQ(sb);
                        break;
                    case StatusId.Columns:
                        AppendColumns(sb);
                        break;
                    case StatusId.Valves:
                        AppendValves(sb);
                        break;
                    case StatusId.EasySamplePrepProgram:
                        if (easySamplePrepLicenseFound)
                        {
                            AppendEZSPProgram(sb);
                        }
                        break;
                    case StatusId.EasySamplePrepResources:
                        if (easySamplePrepLicenseFound)
                        {
                            AppendEZSPResources(sb);
                        }
                        break;
                    case StatusId.MiniSampleStation:
                        AppendMSS(sb);
                        break;
                    case StatusId.HydrogenSensor:
                        sb.Append(FormatHydrogenSensorStatus());
                        break;
                }
            }
            // AppendRunInfo already calls FormatStatusEvents; without it the shutdown list would
            // keep stale text.
            if (!runInfoShown)
            {
                // keeps the shutdown list current even when run information is hidden
                FormatStatusEvents();
            }
            AppendEvents(sb);
            UpdateStatusDisplay(sb);
        }

        /// <summary>
        /// Writes the developer dump: timing fields, connection state, oven and firmware, then
        /// object dumps for each configured heater, inlet, APC, PCM and detector. Before replacing
        /// the text it remembers the visible line and then scrolls back to it.
        /// </summary>
        private void DisplayDeveloperStatus()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(DateTime.Now.ToLongTimeString());
            sb.AppendLine(i18N.ST_Readiness + ":  " + m_status.Readiness.ToString());
            sb.AppendLine(" " + i18N.ST_RunState + ":  " + m_status.RunState.ToString());
            sb.AppendLine(i18N.ST_DevStartTime + ":  " + m_status.StartTime.TotalMinutes.ToString());
            sb.AppendLine(" " + i18N.ST_DevStopTime + ":  " + m_status.StopTime.TotalMinutes.ToString());
            if (m_status.DataTime != null)
            {
                sb.AppendLine(" " + i18N.ST_DataTime + ":  " + m_status.DataTime.TotalMinutes.ToString());
            }
            sb.AppendLine();
            sb.AppendLine(i18N.ST_GCConnectionState + ":  " + m_statusEx.connectionState.ToString());
            sb.AppendLine();
            if (m_status.Oven != null)
            {
                sb.AppendLine(u18N.OVEN + ":  " + m_status.Oven.State.ToString() + " " + m_status.Oven.Actual.ToString());
            }
            if (m_gcConfig != null && m_gcConfig.configuration != null && m_gcConfig.configuration.GCConfiguration != null)
            {
                sb.AppendLine(FormatFullFWRevision(m_gcConfig.configuration.GCConfiguration.Fixed.FWRevision));
            }
            sb.AppendFormat(i18N.ST_DevALS, Utility.ShowObject(m_status.ALS), Environment.NewLine);
            sb.AppendFormat(i18N.ST_DevOven, Utility.ShowObject(m_status.Oven), Environment.NewLine);
            // Each loop runs over the status array but reads the configuration array at the same
            // index, so both must be the same length.
            for (int i = 0; i < m_status.ThermalAux.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.AuxHeater[i].ConfiguredForGC)
                {
                    sb.AppendFormat(i18N.ST_DevAuxH, i, Utility.ShowObject(m_status.ThermalAux[i]), Environment.NewLine);
                }
            }
            for (int i = 0; i < m_status.Inlet.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.Inlet[i].ConfiguredForGC)
                {
                    sb.AppendFormat(i18N.ST_DevInlet, i, Utility.ShowObject(m_status.Inlet[i]), Environment.NewLine);
                }
            }
            for (int i = 0; i < m_status.APC.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.APC[i].ConfiguredForGC)
                {
                    sb.AppendFormat(i18N.ST_DevAPC, i, Utility.ShowObject(m_status.APC[i]), Environment.NewLine);
                }
            }
            for (int i = 0; i < m_status.PCM.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.PCM[i].EPC.ConfiguredForGC)
                {
                    sb.AppendFormat(i18N.ST_DevPCM, i, Utility.ShowObject(m_status.PCM[i]), Environment.NewLine);
                }
            }
            for (int i = 0; i < m_status.Detector.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.Detector[i].Signal[0].ConfiguredForGC)
                {
                    sb.AppendFormat(i18N.ST_DevDetector, i, Utility.ShowObject(m_status.Detector[i]), Environment.NewLine);
                }
            }
            sb.AppendFormat(i18N.ST_DevValves, Utility.ShowObject(m_status.Valve), Environment.NewLine);
            sb.AppendFormat(i18N.ST_ColumnFlows, Utility.ShowObject(m_status.ColumnFlow), Environment.NewLine);
            sb.AppendFormat("{1}{2}: {0}", Utility.ShowObject(m_status.LTM), Environment.NewLine, i18N.LTM);

            if (txtStatusInfo.Visible)
            {
                int idx = txtStatusInfo.GetCharIndexFromPosition(txtStatusInfo.Location);
                int iStartLine = txtStatusInfo.GetLineFromCharIndex(idx);
                txtStatusInfo.SuspendLayout();
                txtStatusInfo.Text = sb.ToString();
                idx = txtStatusInfo.GetFirstCharIndexFromLine(iStartLine);
                // Scrolling to the end first and then back to the saved index puts that line at
                // the top of the view instead of the bottom.
                txtStatusInfo.Select(txtStatusInfo.Text.Length, 0);
                txtStatusInfo.ScrollToCaret();
                txtStatusInfo.Select(idx, 0);
                txtStatusInfo.ScrollToCaret();
                txtStatusInfo.ResumeLayout();
            }
            else
            {
                int idx = rtbStatusInfo1.GetCharIndexFromPosition(rtbStatusInfo1.Location);
                int iStartLine = rtbStatusInfo1.GetLineFromCharIndex(idx);
                rtbStatusInfo1.SuspendLayout();
                rtbStatusInfo1.Text = sb.ToString();
                idx = rtbStatusInfo1.GetFirstCharIndexFromLine(iStartLine);
                rtbStatusInfo1.Select(rtbStatusInfo1.Text.Length, 0);
                rtbStatusInfo1.ScrollToCaret();
                rtbStatusInfo1.Select(idx, 0);
                rtbStatusInfo1.ScrollToCaret();
                rtbStatusInfo1.ResumeLayout();
            }
        }

        /// <summary>
        /// Keeps one tripped EMF per Device_ID. A stored warning is never replaced, and any other
        /// stored entry is replaced by a later one. For example a failure followed by a warning for
        /// one device keeps the warning. Each warning adds a line; failures only add the general
        /// message when no warning was shown. The caller ignores the returned text.
        /// </summary>
        private string AppendEMFEvents(StringBuilder sb) {
            if (m_status.TrippedEMFs != null) {
                Dictionary<string, Agilent.Analytical.WS7890.Client.TrippedEMF> trippedEMFDictionary = new Dictionary<string, Agilent.Analytical.WS7890.Client.TrippedEMF>();
                foreach (Agilent.Analytical.WS7890.Client.TrippedEMF trippedEmfCurrent in m_status.TrippedEMFs) {
                    if (trippedEMFDictionary.ContainsKey(trippedEmfCurrent.EMF.Device_ID)) {
                        Agilent.Analytical.WS7890.Client.TrippedEMF perhapsFailureEntry = trippedEMFDictionary[trippedEmfCurrent.EMF.Device_ID];
                        if (perhapsFailureEntry != null) {
                            if (perhapsFailureEntry.ThresholdType != Agilent.Analytical.WS7890.Client._ThresholdType.WarningThreshold) {
                                trippedEMFDictionary[trippedEmfCurrent.EMF.Device_ID] = trippedEmfCurrent;
                            }
                        } else {
                            // A null value already stored for this device makes later entries for
                            // it be skipped.
                            continue;
                        }
                    } else {
                        trippedEMFDictionary[trippedEmfCurrent.EMF.Device_ID] = trippedEmfCurrent;
                    }
                }
                bool hasWarning = false;
                bool hasFailure = false;
                foreach (string deviceIDInTrippedEmfDictionaryCurrent in trippedEMFDictionary.Keys) {
                    Agilent.Analytical.WS7890.Client.TrippedEMF safeToReadTrippedEMFCurrent = null;
                    try {
                        safeToReadTrippedEMFCurrent = trippedEMFDictionary[deviceIDInTrippedEmfDictionaryCurrent];
                    } catch(System.Collections.Generic.KeyNotFoundException) {
                    }
                    if (safeToReadTrippedEMFCurrent != null) {
                        EMFUtilityClass.getDeviceName(safeToReadTrippedEMFCurrent.EMF.Device_ID, safeToReadTrippedEMFCurrent.EMF.Device_ID_Label);
                        switch (safeToReadTrippedEMFCurrent.ThresholdType) {
                            case Agilent.Analytical.WS7890.Client._ThresholdType.WarningThreshold:
                                hasWarning = true;
                                sb.AppendLine(string.Format(i18N.EMF_StatusWarning, EMFUtilityClass.getDeviceName(safeToReadTrippedEMFCurrent.EMF.Device_ID, safeToReadTrippedEMFCurrent.EMF.Device_ID_Label)));
                                break;

                            case Agilent.Analytical.WS7890.Client._ThresholdType.FailureThreshold:
                                hasFailure = true;
                                break;
                        }
                    }
                }
                // Example: one device with only a failure and none with a warning gives just the
                // general message line.
                if (!hasWarning && hasFailure) {
                    // only show this message if there is no warning message.
                    sb.AppendLine(i18N.EMF_StatusMessageforWarningDue);
                }

            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends MSS display status into the status string builder
        /// </summary>
        /// <param name="sb"></param>
        private void AppendMSS(StringBuilder sb)
        {
            // Shows three temperatures to one decimal. The carrier flow is added only for the
            // enhanced one-stage model. Flow and elapsed-time lines depend on the working state;
            // Idle and unlisted states add nothing more.
            if ((m_status.MSS != null) && m_status.MSS.MiniSampleStationPresent)
            {
                sb.AppendLine(u18N.MiniSampleStation + ":");
                sb.AppendLine("    " + u18N.MSS_XferLineTemp + ": " + m_status.MSS.XferLineTemp.ToString("F1") + " " + u18N.degC);
                sb.AppendLine("    " + u18N.MSS_ValveBoxTemp + ": " + m_status.MSS.ValveBoxTemp.ToString("F1") + " " + u18N.degC);
                sb.AppendLine("    " + u18N.MSS_TubeTemp + ": " + m_status.MSS.TubeTemp.ToString("F1") + " " + u18N.degC);
                if (m_gcConfig != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    sb.AppendLine("    " + u18N.MSS_CarrierGasFlow + ": " + m_status.MSS.CarrierFlow.ToString("F1") + " " + u18N.ML_PER_MIN);
                }

                switch (m_status.MSS.WorkingState)
                {
                    case WS7890.Client.MSSRunStateEnum.Sampling:
                        sb.AppendLine("    " + u18N.MSS_SamplingFlow + ": " + m_status.MSS.SamplingFlow.ToString("F1") + " " + u18N.ML_PER_MIN);
                        sb.AppendLine("    " + u18N.MSS_SamplingElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;

                    case WS7890.Client.MSSRunStateEnum.Purging:
                        sb.AppendLine("    " + u18N.MSS_PurgingFlow + ": " + m_status.MSS.PurgingFlow.ToString("F1") + " " + u18N.ML_PER_MIN);
                        sb.AppendLine("    " + u18N.MSS_PurgingElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;

                    case WS7890.Client.MSSRunStateEnum.Pressurizing:
                        sb.AppendLine("    " + u18N.MSS_PressurizingElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;

                    case WS7890.Client.MSSRunStateEnum.Desorbing:
                        sb.AppendLine("    " + u18N.MSS_DesorbingElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;

                    case WS7890.Client.MSSRunStateEnum.Cleaning:
                        // The cleaning and conditioning lines show the PurgingFlow reading.
                        sb.AppendLine("    " + u18N.MSS_CleaningFlow + ": " + m_status.MSS.PurgingFlow.ToString("F1") + " " + u18N.ML_PER_MIN);
                        sb.AppendLine("    " + u18N.MSS_CleaningElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;

                    case WS7890.Client.MSSRunStateEnum.Conditioning:
                        sb.AppendLine("    " + u18N.MSS_ConditioningFlow + ": " + m_status.MSS.PurgingFlow.ToString("F1") + " " + u18N.ML_PER_MIN);
                        sb.AppendLine("    " + u18N.MSS_ConditioningElapsedTime + ": " + m_status.MSS.ElapsedTime.ToString("F1") + " " + u18N.minute);
                        break;
                }
            }
        }


        /// <summary>
        /// Writes the two header lines, then the MSS firmware, MSD and headspace lines when
        /// present, and ends with a blank line.
        /// </summary>
        private void AppendGCInfo(StringBuilder sb)
        {
            sb.AppendLine(m_strHeaderLine1);
            sb.AppendLine(m_strHeaderLine2);
            // For a possible AFS manager to find MSS firmware revision
            if ((m_status.MSS != null) && m_status.MSS.MiniSampleStationPresent && m_gcConfig != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS != null)
            {
                sb.AppendLine(string.Format("{0} {1}:  {2}", u18N.MiniSampleStation, i18N.ST_FWRevision, m_gcConfig.configuration.GCConfiguration.Fixed.MSS.FirmwareRev));
            }
            string sMSD = FormatMSDStatus();
            if (!string.IsNullOrEmpty(sMSD))
            {
                sb.AppendLine(sMSD);
            }
            string sHS = FormatHeadspaceStatus();
            if (!string.IsNullOrEmpty(sHS))
            {
                sb.AppendLine(sHS);
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Shows the PC and instrument clocks and the connection state, then the run, mode and
        /// readiness blocks, the MSS readiness, EMF notices and the filtered event log.
        /// </summary>
        private void AppendRunInfo(StringBuilder sb)
        {
            DateTime pcNow = DateTime.Now;
            sb.AppendLine(i18N.ST_PCClock + ": " + pcNow.ToShortDateString() + " " + pcNow.ToLongTimeString());
            if (m_status.InstrumentClock != null)
            {
                // Instrument local time is its UTC clock plus the offset in minutes. A gap of more
                // than 60 seconds from the PC clock, e.g. 10:02:30 against 10:01:00 (90 s),
                // highlights the line.
                DateTime instTime = m_status.InstrumentClock.UTCTime + new TimeSpan(0, m_status.InstrumentClock.Offset, 0);
                TimeSpan dT = instTime - DateTime.Now;
                TimeSpan cT = dT.Duration();
                if (cT.TotalSeconds > 60d)
                {
                    sb.Append(HiLiteMarker);
                }
                sb.AppendLine(i18N.ST_InstrumentClock + ": " + instTime.ToShortDateString() + " " + instTime.ToShortTimeString());
                if (cT.TotalSeconds > 60d)
                {
                    sb.Append(HiLiteMarker);
                }
            }
            sb.AppendLine(i18N.ST_GCConnectionState + ":  " + GCLists.ConnectionStateIds.Display(m_statusEx.connectionState));
            sb.AppendLine();
            sb.AppendLine(FormatRunState());
            if (m_status.InstrumentMode != null)
            {
                sb.Append(i18N.ST_GCMode + ": " + GCLists.InstrumentModes.Display(m_status.InstrumentMode.InstrumentMode));
                if (m_status.InstrumentMode.InstrumentMode == WS7890.Client.InstrumentModeType.Sleep && m_status.InstrumentMode.SleepHold == false)
                {
                    // While asleep without hold, the deferred time in seconds is shown after the
                    // mode, e.g. 5400 becomes "(01:30:00)".
                    sb.Append("(" + new TimeSpan(0, 0, m_status.InstrumentMode.SleepDeferredTime).ToString() + ")");
                }
                sb.AppendLine();
            }
            if (m_status.Readiness != Agilent.Analytical.WS7890.Client.Readiness.Ready)
            {
                sb.Append(HiLiteMarker);
            }
            sb.AppendLine(i18N.ST_GCReadyState + ":  " + GCLists.ReadinessIds.Display(m_status.Readiness));
            if (m_status.Readiness != Agilent.Analytical.WS7890.Client.Readiness.Ready)
            {
                sb.Append(HiLiteMarker);
            }
            // Adds an empty line when the GC is ready, or the highlighted list of not-ready
            // subsystems otherwise.
            sb.AppendLine(this.ReportNotReadyStatus());

            if ((m_status.MSS != null) && m_status.MSS.MiniSampleStationPresent)
            {
                // The MSS is ready only when all three thermal zones are Steady, and on the
                // enhanced model its carrier gas too. The detail lines name only zones that are
                // Rising, so a zone in another non-steady state adds no detail.
                bool mssReady = (m_status.MSS.TubeThermalState == WS7890.Client.ThermalZoneState.Steady
                              && m_status.MSS.ValveBoxThermalState == WS7890.Client.ThermalZoneState.Steady
                              && m_status.MSS.XferLineThermalState == WS7890.Client.ThermalZoneState.Steady);
                if (m_gcConfig != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    mssReady &= (m_status.MSS.CarrierGasPneuState == WS7890.Client.PneumaticState.Steady);
                }
                if (!mssReady)
                {
                    sb.Append(HiLiteMarker);
                }
                sb.AppendLine(i18N.ST_MSSReadyState + ":  " + (mssReady ? u18N.READY : u18N.NOT_READY));
                if (!mssReady)
                {
                    sb.Append(HiLiteMarker);
                }
                // The detail lines form a second highlighted span, after the span that closed
                // around the readiness line.
                if (!mssReady)
                {
                    sb.Append(HiLiteMarker);
                    if (m_status.MSS.TubeThermalState == WS7890.Client.ThermalZoneState.Rising)
                    {
                        sb.AppendLine(string.Format("     {0}:  {1} {2}", u18N.MSS_Tube, u18N.TEMPERATURE, u18N.NOT_READY));
                    }
                    if (m_status.MSS.XferLineThermalState == WS7890.Client.ThermalZoneState.Rising)
                    {
                        sb.AppendLine(string.Format("     {0}:  {1} {2}", u18N.MSS_XferLine, u18N.TEMPERATURE, u18N.NOT_READY));
                    }
                    if (m_status.MSS.ValveBoxThermalState == WS7890.Client.ThermalZoneState.Rising)
                    {
                        sb.AppendLine(string.Format("     {0}:  {1} {2}", u18N.MSS_ValveBox, u18N.TEMPERATURE, u18N.NOT_READY));
                    }
                    if (m_gcConfig != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS != null && m_gcConfig.configuration.GCConfiguration.Fixed.MSS.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD)
                        && m_status.MSS.CarrierGasPneuState != WS7890.Client.PneumaticState.Steady)
                    {
                        sb.AppendLine(string.Format("     {0}:  {1} {2}", u18N.MSS_CarrierGas, u18N.FLOW, u18N.NOT_READY));
                    }
                    sb.Append(HiLiteMarker);
                }
                else
                {
                    sb.AppendLine();
                }
            }

            // The EMF text written into sb sits between two markers, so all of it is highlighted.
            sb.Append(HiLiteMarker);
            AppendEMFEvents(sb);
            sb.Append(HiLiteMarker);
            // FormatStatusEvents also refreshes m_shutdowns; the event lines are added only when
            // it returns any text.
            string sEvents = FormatStatusEvents();
            if (!string.IsNullOrEmpty(sEvents))
            {
                sb.AppendLine(FormatStatusEvents());
            }
        }

        private void AppendOven(StringBuilder sb)
        {
            if (m_status.Oven != null)
            {
                sb.Append(FormatOvenStatus());
                sb.AppendLine();
            }
        }

        /// <summary>
        /// The ALS block appears only when a barcode-heater or tray-chiller reading is specified; a
        /// Peltier reading alone does not trigger it.
        /// </summary>
        private void AppendALS(StringBuilder sb)
        {
            if ((m_status.ALS != null) && (m_status.ALS.BarcodeHeaterActualSpecified || m_status.ALS.TrayChillerActualSpecified))
            {
                sb.Append(FormatALSStatus());
            }
        }

        /// <summary>
        /// Each specified reading adds one line. Tray-chiller readings of 200 or more are dropped.
        /// The barcode debug line shows "MT" for a null barcode. A trailing blank line is added
        /// only if some text was written.
        /// </summary>
        private string FormatALSStatus()
        {
            StringBuilder sb = new StringBuilder();
            if (m_status.ALS.BarcodeHeaterActualSpecified)
            {
                sb.AppendFormat("{0}: {1} {2}", u18N.BCR_HEATER_TEMP, m_status.ALS.BarcodeHeaterActual, u18N.degC).AppendLine();
            }
            if (m_status.ALS.TrayChillerActualSpecified && m_status.ALS.TrayChillerActual < 200)   // check for junk
            {
                sb.AppendFormat("{0}: {1} {2}", u18N.TRAY_CHILLER_HEATER, m_status.ALS.TrayChillerActual, u18N.degC).AppendLine();
            }
            if (m_status.ALS.PeltierCoolerActualSpecified)
            {
                sb.AppendFormat("{0}: {1} {2}", u18N.ALS_PELTIER_COOLER, m_status.ALS.PeltierCoolerActual, u18N.degC).AppendLine();
            }
            if (mnuShowDriverState.Checked && m_status.ALS.BCRPresent)
            {
                sb.AppendFormat("[Debug]BCR: {0} '{1}'", m_status.ALS.BarcodeStatus.ToString(), m_status.ALS.Barcode ?? "MT").AppendLine();
            }
            if (sb.Length > 0)
            {
                sb.AppendLine();
            }
            return sb.ToString();
        }

        private void AppendQQQ(StringBuilder sb)
        {
            if (m_status.QQQ != null)
            {
                sb.AppendLine(FormatQQQ());
            }
        }

        /// <summary>
        /// Skips positions whose state is NotInstalled or NotPresent; each shown LTM is followed by
        /// a blank line.
        /// </summary>
        private void AppendLTM(StringBuilder sb)
        {
            if (m_status.LTM == null)
                return;

            for (int i = 0; i < m_status.LTM.Length; i++)
            {
                if (m_status.LTM[i].State != WS7890.Client.ThermalZoneState.NotInstalled && m_status.LTM[i].State != WS7890.Client.ThermalZoneState.NotPresent)
                {
                    sb.Append(FormatLTMStatus(i)).AppendLine();
                }
            }
            
        }
        /// <summary>
        /// Every selected inlet adds a blank line, even when FormatInletStatus returns nothing for
        /// that position.
        /// </summary>
        private void AppendInlet(StringBuilder sb, int pos)
        {
            sb.Append(FormatInletStatus(pos));
            sb.AppendLine();
        }

        private void AppendDetector(StringBuilder sb, int pos)
        {
            sb.Append(FormatDetectorStatus(pos));
            sb.AppendLine();
        }

        /// <summary>
        /// Uses the shorter of the status and configuration arrays, e.g. 3 status entries and 2
        /// configured heaters give 2, so neither is indexed past its end.
        /// </summary>
        private void AppendThermalAuxes(StringBuilder sb)
        {
            int num = Math.Min(m_status.ThermalAux.Length, m_gcConfig.configuration.GCConfiguration.Fixed.AuxHeater.Length);
            for (int i = 0; i < num; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.AuxHeater[i].ConfiguredForGC)
                {
                    sb.AppendLine(FormatThermalAuxStatus(i));
                }
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Runs over the status array and reads the configured APC at the same index.
        /// </summary>
        private void AppendPressureAuxes(StringBuilder sb)
        {
            for (int i = 0; i < m_status.APC.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.APC[i].ConfiguredForGC)
                {
                    sb.AppendLine(FormatPressureAuxStatus(i));
                }
            }
        }

        private void AppendPCMs(StringBuilder sb)
        {
            for (int i = 0; i < m_status.PCM.Length; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.PCM[i].EPC.ConfiguredForGC)
                {
                    sb.AppendLine(FormatPCMStatus(i));
                }
            }
        }

        private void AppendColumns(StringBuilder sb)
        {
            // The resource format gets empty strings for {0} and {1}, and the appended {2} adds
            // the line break.
            sb.AppendFormat(i18N.ST_ColumnFlows + "{2}", string.Empty, string.Empty, Environment.NewLine);
            for (int i = 0; i < m_status.ColumnFlow.Length; i++)
            {
                // Only columns that GCColumn.IsColumnDefined accepts get a flow line.
                if (GCColumn.IsColumnDefined(m_gcConfig.configuration.GCConfiguration.Variable.Column[i]))
                {
                    sb.Append(FormatColumnStatus(i));
                }
            }
            sb.AppendLine();
        }

        private void AppendValves(StringBuilder sb)
        {
            sb.AppendFormat(u18N.VALVES + ":{0}", Environment.NewLine);
            // The valve-box temperature is shown when the box and at least one of its two heaters
            // are configured; the second reading is added when specified.
            if (m_gcConfig.configuration.GCConfiguration.Fixed.ValveBox != null && m_gcConfig.configuration.GCConfiguration.Fixed.ValveBox.ConfiguredForGC)
            {
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ValveBox.Heater[0].ConfiguredForGC || m_gcConfig.configuration.GCConfiguration.Fixed.ValveBox.Heater[1].ConfiguredForGC)
                {
                    string fmt = "     {0} {1}:  {2:F1} {3}";
                    sb.AppendLine(string.Format(fmt, u18N.VALVE_BOX, u18N.TEMPERATURE, m_status.ValveBox.Actual, u18N.degC));
                    if (m_status.ValveBox.Actual2Specified)
                    {
                        sb.AppendLine(string.Format(fmt, u18N.VALVE_BOX2, u18N.TEMPERATURE, m_status.ValveBox.Actual2, u18N.degC));
                    }
                }
            }
            // The shorter of the two valve arrays bounds the loop, and column-selection valves are
            // left out.
            int num = Math.Min(m_status.Valve.Length, m_gcConfig.configuration.GCConfiguration.Variable.Valve.Length);
            for (int i = 0; i < num; i++)
            {
                if (m_gcConfig.configuration.GCConfiguration.Variable.Valve[i].Type != WS7890.Client.ValveType.ColumnSelection)
                {
                    sb.Append(FormatValveStatus(i));
                }
            }
            sb.AppendLine();
        }

        private void AppendEZSPProgram(StringBuilder sb)
        {
            // An empty current command shows the Idle text; the low-level activity line appears
            // only with the extended EZSP option.
            sb.AppendLine(string.Format(i18NEzsp.Fmt_EasySamplePrepStatus, string.IsNullOrEmpty(m_currentCommand) ? u18N.IDLE : m_currentCommand));
            if (mnuExtendEZSP.Checked)
            {
                sb.AppendLine(string.Format("  Current Sampler Activity: {0}", string.IsNullOrEmpty(m_currentLowLevelCommand) ? "None" : m_currentLowLevelCommand));
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Runs only when "list events" is checked. It writes events newest first, each with its
        /// epoch timestamp converted to local time. Warning, failure and shutdown events show their
        /// message and a clear time. Barcode events are formatted by the first letter of their item
        /// type, and the rest are dumped as objects.
        /// </summary>
        private void AppendEvents(StringBuilder sb)
        {
            if (!mnuListEvents.Checked)
                return;

            sb.AppendLine("Events");

            foreach (WS7890.Client.EventUnion evt in new StatusEvents(m_status.Events).ReverseOrder)
            {
                DateTime utcOf1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime fmtTime = utcOf1970.AddSeconds(Convert.ToDouble(evt.TimeStamp));
                DateTime evtTime = fmtTime.ToLocalTime();
                string evtName = evt.Event.ToString();
                sb.AppendFormat("*--* {0} [{1}]:", evtTime.ToString("M/d/yyyy @ HH.mm.ss.f"), evtName).AppendLine();

                switch (evt.Event)
                {
                    case Agilent.Analytical.WS7890.Client.EventNotificationEnum.EventLogWarning:
                    case Agilent.Analytical.WS7890.Client.EventNotificationEnum.EventLogFailure:
                    case Agilent.Analytical.WS7890.Client.EventNotificationEnum.EventLogShutdown:
                        // A payload of another type makes this cast throw; SafeSetDeviceStatus
                        // catches that and shows the exception instead.
                        Agilent.Analytical.WS7890.Client.WFSType errorEvent = (Agilent.Analytical.WS7890.Client.WFSType)evt.Item;
                        String eventName = Agilent.Analytical.GC7890.GCLists.EventLogMessageIds.Display((GCLists.EventLogMessages)errorEvent.Event);
                        sb.AppendLine(eventName);
                        // Only values above 10 are treated as a clear time and printed in local
                        // time.
                        if (errorEvent.Value > 10)
                        {

                            DateTime utcOf1970B = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            DateTime fmtTimeB = utcOf1970B.AddSeconds(Convert.ToDouble(errorEvent.Value));
                            DateTime evtTimeB = fmtTimeB.ToLocalTime();
                            sb.AppendFormat("    [cleared {0}]:", evtTimeB.ToString("M/d/yyyy @ HH.mm.ss.f")).AppendLine();
                        }
                        break;

                    case WS7890.Client.EventNotificationEnum.BarCodeNotification:
                        WS7890.Client.EventUnionBarCodeNotification barCodeData = (WS7890.Client.EventUnionBarCodeNotification)evt.Item;
                        if (barCodeData == null)
                        {
                            sb.AppendLine(Utility.ShowObject(evt.Item));
                        }
                        else
                        {
                            // An empty item type gives '?', which falls to the generic dump; only
                            // C, L and S items use the short format.
                            char cType = (string.IsNullOrEmpty(barCodeData.ItemType)) ? '?' : char.ToUpper(barCodeData.ItemType[0]);
                            switch (cType)
                            {
                                case 'C':
                                case 'L':
                                case 'S':
                                    eventName = string.Format("{0} #{1}: {2}<>{3}", barCodeData.ItemType, barCodeData.ItemLocation, barCodeData.ModelNumber, barCodeData.SerialNumber);
                                    sb.AppendLine(eventName);
                                    if (barCodeData.value > 10)
                                    {
                                        DateTime expireTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToDouble(barCodeData.value)).ToLocalTime();
                                        sb.AppendFormat("    [cleared {0}]:", expireTime.ToString("M/d/yyyy @ HH.mm.ss.f")).AppendLine();
                                    }
                                    break;

                                default:
                                    sb.AppendLine(Utility.ShowObject(barCodeData));
                                    break;
                            }
                        }
                        break;

                    case WS7890.Client.EventNotificationEnum.MSSExtraDataA:
                    case WS7890.Client.EventNotificationEnum.MSSRunDataA:
                    default:
                        eventName = Utility.ShowObject(evt.Item);
                        sb.AppendLine(eventName);
                        break;
                }
            }

            sb.AppendLine();
        }

        #region ResourcesInformation
        /// <summary>
        /// Unlisted resource types fall back to their enum name.
        /// </summary>
        private string LocalizedResourceType(EzspResourceTypeEnum resourceType) {
            switch (resourceType) {
                case EzspResourceTypeEnum.ChemicalResource:
                    return i18NEzsp.ChemicalResource;
                case EzspResourceTypeEnum.EmptyContainer:
                    return i18NEzsp.EmptyContainer;
                case EzspResourceTypeEnum.TrayLocation:
                    return i18NEzsp.TrayLocation;
                case EzspResourceTypeEnum.TurretLocation:
                    return i18NEzsp.TurretLocation;
            }
            return resourceType.ToString();
        }

        /// <summary>
        /// Writes one block per vial allocation: by-use resources show remaining uses, others show
        /// remaining volume. The extended EZSP option adds the counters, e.g. 10 reserved and 4
        /// current uses give 6 unused reservations.
        /// </summary>
        private void AppendEZSPResources(StringBuilder sb)
        {
            for (int i = 0; i < m_resourceMangerStatus.IVialAllocations.Count; i++)
            {
                IEzspVialAllocation va = m_resourceMangerStatus.IVialAllocations[i];
                if (va.EzspLayout.ByUse)
                {
                    sb.AppendLine(string.Format(i18NEzsp.Fmt_ResourceName, va.EzspLayout.DisplayName));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceType, LocalizedResourceType(va.EzspLayout.ResourceType), i18NEzsp.ByUse));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceVialRange, va.EzspLayout.VialRangeSpec));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceRemainingUses, va.RemainingUses));
                    if (mnuExtendEZSP.Checked)
                    {
                        sb.AppendLine(string.Format("\tUses/Vial: {0}", va.EzspLayout.PermittedUsesPerVial));
                        sb.AppendLine(string.Format("\tTotal Uses: {0}", va.MaximumUses));
                        sb.AppendLine(string.Format("\tCurrent Vial: {0}", va.CurrentVialLocation.Name));
                        sb.AppendLine(string.Format("\tCurrent Vial Remaining Uses: {0}", va.CurrentVialRemainingUses));
                        sb.AppendLine(string.Format("\tCurrent Uses: {0}", va.CurrentUses));
                        sb.AppendLine(string.Format("\tReserved Uses: {0}", va.ReservedUses));

                        sb.AppendLine(string.Format("\tRemaining Uses: {0}", va.RemainingUses));
                        sb.AppendLine(string.Format("\tRemaining Unreserved Uses: {0}", va.RemainingUnreservedUses));
                        sb.AppendLine(string.Format("\tRemaining Unused Reservations: {0}", va.ReservedUses - va.CurrentUses));
                    }
                    sb.AppendLine(string.Empty);
                }
                else
                {
                    sb.AppendLine(string.Format(i18NEzsp.Fmt_ResourceName, va.EzspLayout.DisplayName));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceType, LocalizedResourceType(va.EzspLayout.ResourceType), i18NEzsp.ByVolume));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceVialRange, va.EzspLayout.VialRangeSpec));
                    sb.AppendLine(string.Format("\t" + i18NEzsp.Fmt_ResourceRemainingVolume, va.RemainingVolume));
                    if (mnuExtendEZSP.Checked)
                    {
                        sb.AppendLine(string.Format("\tVolume/Vial: {0} µL", va.EzspLayout.PermittedVolumeUsePerVial));
                        sb.AppendLine(string.Format("\tTotal Volume: {0} µL", va.MaximumVolume));
                        sb.AppendLine(string.Format("\tCurrent Vial: {0}", va.CurrentVialLocation.Name));
                        sb.AppendLine(string.Format("\tCurrent Vial Remaining Volume: {0} µL", va.CurrentVialRemainingVolume));
                        sb.AppendLine(string.Format("\tCurrent Used Volume: {0} µL", va.UsedVolume));
                        sb.AppendLine(string.Format("\tReserved Volume: {0} µL", va.ReservedVolume));
                        sb.AppendLine(string.Format("\tRemaining Volume: {0} µL", va.RemainingVolume));
                        sb.AppendLine(string.Format("\tRemaining Unreserved Volume: {0} µL", va.RemainingUnreservedVolume));
                        sb.AppendLine(string.Format("\tRemaining Unused Reserved Volume: {0} µL", va.ReservedVolume - va.UsedVolume));
                    }
                    sb.AppendLine(string.Empty);
                }
            }
        }
        #endregion
        /// <summary>
        /// Convenience Wrapper for external callers.
        /// </summary>
        /// <returns></returns>
        private string ReportNotReadyStatus()
        {
            return ReportNotReadyStatus(m_status, m_gcConfig, HiLiteMarker, m_theGC);
        }

        /// <summary>
        /// Returns empty unless the GC is not ready or the host is not ready. Host, external and
        /// tray-parked lines are written in either case, but subsystem checks run only for
        /// NotReady. The result starts and ends with hiLiteMarker; the empty default suits callers
        /// that want plain text.
        /// </summary>
        internal static string ReportNotReadyStatus(Agilent.Analytical.WS7890.Client.Status status, Agilent.Analytical.WS7890.Client.GCContextualMethod config, string hiLiteMarker = "", GasChromatograph gc = null)
        {
            if (status.Readiness != Agilent.Analytical.WS7890.Client.Readiness.NotReady && status.HostReady)
            {
                return string.Empty;
            }
            StringBuilder retVal = new StringBuilder(hiLiteMarker);
            StringBuilder s = new StringBuilder();
            if (!status.HostReady)
            {
                retVal.AppendLine("     " + GCLists.ExceptionSystemIds.Display(GCLists.ExceptionSubsystem.Main) + ":  " + u18N.NOT_READY);
            }
            if (!status.ExternalReady)
            {
                retVal.AppendLine("     " + GCLists.ExceptionSystemIds.Display(GCLists.ExceptionSubsystem.External) + ":  " + u18N.NOT_READY);
            }
            if (status.ALS != null && status.ALS.TrayParkedSpecified && status.ALS.TrayParked)
            {
                retVal.AppendLine("     " + u18N.TRAY_PARKED);
            }
            if (status.Readiness == Agilent.Analytical.WS7890.Client.Readiness.NotReady)
            {
                // The oven counts as not ready while its temperature is Rising and also when it is
                // NotPresent or Disabled.
                if (status.Oven.State == WS7890.Client.ThermalZoneState.Rising
                ||
                status.Oven.State == WS7890.Client.ThermalZoneState.NotPresent
                ||
                status.Oven.State == WS7890.Client.ThermalZoneState.Disabled)
                {
                    retVal.AppendLine("     " + u18N.OVEN + ":  " + u18N.TEMPERATURE + " " + u18N.NOT_READY);
                }
                if (status.LTM != null)
                {
                    for (int i = 0; i < status.LTM.Length; i++)
                    {
                        if (status.LTM[i].State == WS7890.Client.ThermalZoneState.Rising)
                        {
                            retVal.AppendFormat("     {0}: {1} {2}", FormatLTMName(i), u18N.TEMPERATURE, u18N.NOT_READY).AppendLine();
                        }
                    }
                }
                if (status.QQQ != null)
                {
                    // Each gas state maps to one QQQ line: Ready adds the general not-ready line,
                    // Rising adds the pressure line and Settling adds the flow line. Both gases
                    // share each line.
                    if (status.QQQ.StateHe == WS7890.Client.PneumaticState.Ready
                    || status.QQQ.StateN2Ar == WS7890.Client.PneumaticState.Ready
                    )
                    {
                        retVal.AppendLine("QQQ " + u18N.NOT_READY);
                    }
                    if (status.QQQ.StateHe == WS7890.Client.PneumaticState.Rising
                    || status.QQQ.StateN2Ar == WS7890.Client.PneumaticState.Rising
                    )
                    {
                        retVal.AppendLine("QQQ " + u18N.PRESSURE + " " + u18N.NOT_READY);
                    }
                    if (status.QQQ.StateHe == WS7890.Client.PneumaticState.Settling
                    || status.QQQ.StateN2Ar == WS7890.Client.PneumaticState.Settling
                    )
                    {
                        retVal.AppendLine("QQQ " + u18N.FLOW + " " + u18N.NOT_READY);
                    }
                }
                // Counts only when the chiller reading is plausible (below 200) and the chiller is
                // enabled. For example target 4, band 1 and actual 5.5 give 1.5, which exceeds the
                // band and adds the line.
                if (status.ALS != null && status.ALS.TrayChillerActualSpecified && status.ALS.TrayChillerActual < 200 && config.configuration.GCConfiguration.Variable.ALS != null && config.configuration.GCConfiguration.Variable.ALS.Tray != null && config.configuration.GCConfiguration.Variable.ALS.Tray.TrayChiller != null && config.configuration.GCConfiguration.Variable.ALS.Tray.TrayChiller.Enable == WS7890.Client.OnOffState.On)
                {
                    if (Math.Abs(status.ALS.TrayChillerActual - config.configuration.GCConfiguration.Variable.ALS.Tray.TrayChiller.TargetTemp) > config.configuration.GCConfiguration.Variable.ALS.Tray.TrayChiller.ErrorBand)
                    {
                        retVal.AppendLine(u18N.TRAY_CHILLER_HEATER + " " + u18N.NOT_READY);
                    }
                }
                for (int i = 0; i <= 1; i++) // for Front Inlet and Back Inlet
                {
                    s.Length = 0;
                    switch (i)
                    {
                        case 0:
                            s.Append("     " + u18N.FRONT_INLET + ":  ");
                            break;
                        case 1:
                            s.Append("     " + u18N.BACK_INLET + ":  ");
                            break;
                    }
                    // Unconfigured inlets are skipped. A rising thermal state adds a temperature
                    // line, a rising pressure or septum-purge state adds a pressure line, and
                    // settling adds a flow line.
                    if (config.configuration.GCConfiguration.Fixed.Inlet[i].ConfiguredForGC)
                    {
                        if (status.Inlet[i].Thermal.State == Agilent.Analytical.WS7890.Client.ThermalZoneState.Rising)
                        {
                            retVal.AppendLine(s.ToString() + u18N.TEMPERATURE + " " + u18N.NOT_READY);
                        }
                        if (status.Inlet[i].EPC.State == Agilent.Analytical.WS7890.Client.PneumaticState.Rising || status.Inlet[i].EPC.SP_State == Agilent.Analytical.WS7890.Client.PneumaticState.Rising)
                        {
                            retVal.AppendLine(s.ToString() + u18N.PRESSURE + " " + u18N.NOT_READY);
                        }
                        if (status.Inlet[i].EPC.State == Agilent.Analytical.WS7890.Client.PneumaticState.Settling || status.Inlet[i].EPC.SP_State == Agilent.Analytical.WS7890.Client.PneumaticState.Settling)
                        {
                            retVal.AppendLine(s.ToString() + u18N.FLOW + " " + u18N.NOT_READY);
                        }
                    }
                }
                if (config.configuration.GCConfiguration.Fixed.Detector != null)
                {
                    // At most four detectors are checked, limited by the configuration length; the
                    // status array is indexed with the same positions.
                    int num = Math.Min(config.configuration.GCConfiguration.Fixed.Detector.Length, 4);
                    for (int i = 0; i < num; i++)
                    {
                        var detector = status.Detector[i];
                        s.Length = 0;
                        switch (i)
                        {
                            case 0:
                                s.Append("     " + u18N.FRONT_DETECTOR + ":  ");
                                break;
                            case 1:
                                s.Append("     " + u18N.BACK_DETECTOR + ":  ");
                                break;
                            case 2:
                                s.Append("     " + u18N.AUX_DETECTOR_1 + ":  ");
                                break;
                            case 3:
                                s.Append("     " + u18N.AUX_DETECTOR_2 + ":  ");
                                break;
                        }

                        if (detector.Thermal.State == WS7890.Client.ThermalZoneState.Rising)
                        {
                            retVal.AppendLine(s.ToString() + u18N.TEMPERATURE + " " + u18N.NOT_READY);
                        }
                        if (detector.Thermal.State2Specified && detector.Thermal.State2 == WS7890.Client.ThermalZoneState.Rising)
                        {
                            string HeaterLabel = (config.configuration.GCConfiguration.Fixed.Detector[i].Signal[0].TypeID == WS7890.Client.DeviceTypeID.KHz_GC_FLAMEIONDETECTORFID ? u18N.FPD_EMISSION_BLOCK : u18N.TEMPERATURE2);
                            retVal.AppendLine(s.ToString() + HeaterLabel + " " + u18N.NOT_READY);
                        }

                        if (config.configuration.GCConfiguration.Fixed.Detector[i].EPC.ConfiguredForGC)
                        {
                            // Detector gases follow the same mapping as the QQQ: Ready adds the
                            // general line, Rising the pressure line, Settling the flow line.
                            if (detector.EPC.Fuel == WS7890.Client.PneumaticState.Ready || 
                                detector.EPC.Makeup == WS7890.Client.PneumaticState.Ready || 
                                detector.EPC.Utility == WS7890.Client.PneumaticState.Ready)
                            {
                                retVal.AppendLine(s.ToString() + u18N.NOT_READY);
                            }
                            if ((detector.EPC.Fuel == WS7890.Client.PneumaticState.Rising || 
                                detector.EPC.Makeup == WS7890.Client.PneumaticState.Rising || 
                                detector.EPC.Utility == WS7890.Client.PneumaticState.Rising))
                            {
                                retVal.AppendLine(s.ToString() + u18N.PRESSURE + " " + u18N.NOT_READY);
                            }
                            if ((detector.EPC.Fuel == WS7890.Client.PneumaticState.Settling || 
                                detector.EPC.Makeup == WS7890.Client.PneumaticState.Settling || 
                                detector.EPC.Utility == WS7890.Client.PneumaticState.Settling))
                            {
                                retVal.AppendLine(s.ToString() + u18N.FLOW + " " + u18N.NOT_READY);
                            }
                        }
                    }
                }
                string auxName = string.Empty;
                for (int i = 0; i < config.configuration.GCConfiguration.Fixed.AuxHeater.Length; i++)
                {
                    s.Length = 0;
                    if (config.configuration.GCConfiguration.Fixed.AuxHeater[i].ConfiguredForGC && (status.ThermalAux[i].State == WS7890.Client.ThermalZoneState.Rising))
                    {
                        // The model is built at most once, on the first rising heater, and then
                        // reused for later heaters in this call.
                        if (gc == null)
                        {   // for callers that have no prior initialized Gas Chromatograph instance.
                            gc = new GasChromatograph(config);
                        }
                        auxName = FormatThermalAuxName(i, gc);
                        s.Append("     " + auxName + ":  ");
                        retVal.AppendLine(s.ToString() + u18N.TEMPERATURE + " " + u18N.NOT_READY);
                    }
                }
                if (status.ValveBox != null)
                {
                    if (status.ValveBox.State == Agilent.Analytical.WS7890.Client.ThermalZoneState.Rising)
                    {
                        retVal.AppendLine(string.Format("     {0}:  {1} {2}", u18N.VALVE_BOX, u18N.TEMPERATURE, u18N.NOT_READY));
                    }
                    if (status.ValveBox.State2Specified && status.ValveBox.State2 == Agilent.Analytical.WS7890.Client.ThermalZoneState.Rising)
                    {
                        retVal.AppendLine(string.Format("     {0}:  {1} {2}", u18N.VALVE_BOX2, u18N.TEMPERATURE, u18N.NOT_READY));
                    }
                }
                // Each extra reason that FormatNotReadyReason can translate adds a line; unknown
                // reasons are skipped.
                if (status.WhyNotReady != null)
                {
                    foreach (Agilent.Analytical.WS7890.Client.NotReadyReason reason in status.WhyNotReady)
                    {
                        string reasonTxt = FormatNotReadyReason(reason);
                        if (!string.IsNullOrEmpty(reasonTxt))
                        {
                            retVal.AppendLine(reasonTxt);
                        }
                    }
                }
            }
            retVal.Append(hiLiteMarker);
            return retVal.ToString();
        }

        /// <summary>
        /// Maps subsystem and exception id pairs to text. The tray-chiller, gas-sample-valve and
        /// multi-position-valve entries are indented, the valve ones include the device id, and any
        /// pair not listed returns empty.
        /// </summary>
        private static string FormatNotReadyReason(Agilent.Analytical.WS7890.Client.NotReadyReason reason)
        {
            string retStr = string.Empty;
            if (reason != null)
            {
                switch (reason.SubsystemID)
                {
                    case (uint)GCLists.GCSubsystemIds.FrontInlet:
                        switch (reason.ExceptionID)
                        {
                            case (uint)GCLists.FrontInlet.ADIAssemblyNotPesent:
                                retStr = i18N.FrontInjectorNotMounted;
                                break;
                            case (uint)GCLists.FrontInlet.ADIAssemblyOpen:
                                retStr = i18N.FrontInjectorDoorOpen;
                                break;
                        }
                        break;
                    case (uint)GCLists.GCSubsystemIds.BackInlet:
                        switch (reason.ExceptionID)
                        {
                            case (uint)GCLists.BackInlet.ADIAssemblyNotPesent:
                                retStr = i18N.BackInjectorNotMounted;
                                break;
                            case (uint)GCLists.BackInlet.ADIAssemblyOpen:
                                retStr = i18N.BackInjectorDoorOpen;
                                break;
                        }
                        break;
                    case (uint)GCLists.GCSubsystemIds.SubsystemTrayChiller:
                        switch (reason.ExceptionID)
                        {
                            case (uint)GCLists.SubsystemTrayChiller.TemperaturetooslowtoreachTargetwithinTimeout:
                                retStr = "     " + u18N.TRAY_CHILLER_HEATER + ":  " + u18N.TEMPERATURE + " " + u18N.NOT_READY;
                                break;
                        }
                        break;
                    case (uint)GCLists.GCSubsystemIds.SubsystemGasSampleValve:
                        switch (reason.ExceptionID)
                        {
                            case (uint)GCLists.SubsystemGasSampleValve.GasSampleValveNotReady:
                                retStr = "     " + u18N.GAS_SAMP_VALVE + " " + reason.DeviceID.ToString() + ":  " + u18N.NOT_READY;
                                break;
                        }
                        break;
                    case (uint)GCLists.GCSubsystemIds.SubsystemMultiPositionValve:
                        switch (reason.ExceptionID)
                        {
                            case (uint)GCLists.SubsystemMultiPositionValve.MultiPositionValveNotReady:
                                retStr = "     " + u18N.SUBSYSTEM_MULTIPOSITION_VALVE_DVC + " " + reason.DeviceID.ToString() + ":  " + u18N.NOT_READY;
                                break;
                        }
                        break;
                }
            }
            return retStr;
        }
        #endregion

        #region Local data

        /// <summary>
        /// A control character used only as a delimiter: text between each pair of markers is drawn
        /// in the highlight colour.
        /// </summary>
        private static char cHiLiteMarker = (char)0x01;
        private static string HiLiteMarker = cHiLiteMarker.ToString();

        #region TraceSources

        /// <summary>
        /// Both trace sources start at level Off, so tracing stays silent unless application
        /// configuration sets a level for them.
        /// </summary>
        static TraceSource tsRC = new TraceSource("RC7890:", SourceLevels.Off);
        static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);
        #endregion
        #endregion

        #region SleepMethodHost for VentMethod - support
        /// <summary>
        /// Draws into the hidden box and then swaps it in, so the user never sees a half-built
        /// text. It keeps the scroll position by finding the character at the top of the current
        /// box. Shutdown text goes first in bold 14-point highlight on yellow. The context menu
        /// moves with the visible box.
        /// </summary>
        private void UpdateStatusDisplay(StringBuilder sb)
        {
            RichTextBox curr;
            RichTextBox next;
            if (rtbStatusInfo1.Visible)
            {
                curr = rtbStatusInfo1;
                next = rtbStatusInfo2;
            }
            else
            {
                curr = rtbStatusInfo2;
                next = rtbStatusInfo1;
            }
            int idx;
            int iStartLine;
            // The first render after switching to the user view ignores the old position and
            // starts at character 0.
            if (m_bStartDisplayAtTop)
            {
                idx = 0;
                iStartLine = 0;
                m_bStartDisplayAtTop = false;
            }
            else
            {
                // The character near the top-left of the current box marks where the user has
                // scrolled to; a negative result is clamped to 0.
                idx = curr.GetCharIndexFromPosition(new Point(curr.Left, 5));
                if (idx < 0)
                    idx = 0;
                iStartLine = curr.GetLineFromCharIndex(idx);
                if (iStartLine < 0)
                    iStartLine = 0;
            }
            next.SuspendLayout();
            next.Clear();
            // The normal background is restored on each render, so the yellow appears only while
            // shutdowns exist.
            next.BackColor = m_statusBkg;

            if (!string.IsNullOrEmpty(m_shutdowns))
            {
                next.BackColor = Color.Yellow;
                next.Text = m_shutdowns;
                next.Select(0, next.Text.Length);
                next.SelectionColor = m_statusHil;
                next.SelectionFont = new Font(next.SelectionFont.FontFamily, 14.0f, FontStyle.Bold);
            }

            // Splitting on the marker makes even-numbered pieces normal text and odd-numbered
            // pieces highlighted, e.g. "a·b·c" with two markers gives a normal, b highlighted and
            // c normal.
            string[] s = sb.ToString().Split(cHiLiteMarker);
            for (int i = 0; i < s.Length; i++)
            {
                // Each piece is appended and then selected by its start and length so that only
                // that range is coloured.
                int j = next.Text.Length;
                next.AppendText(s[i]);
                next.Select(j, s[i].Length);
                next.SelectionColor = ((i % 2 == 0) ? m_statusFrg : m_statusHil);
            }
            next.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            // Scrolling to the end first and then to the saved index puts the saved position at
            // the top of the view.
            next.Select(next.Text.Length, 0);
            next.ScrollToCaret();
            next.Select(idx, 0);
            next.ScrollToCaret();
            next.ResumeLayout();
            curr.ContextMenuStrip = null;
            next.ContextMenuStrip = this.StatusContextMenu;
            next.Visible = true;
            curr.Visible = false;
            // Hiding the scroll bars of the box that is no longer shown leaves only the visible
            // box with scroll bars.
            curr.ScrollBars = RichTextBoxScrollBars.None;
        }
        #endregion
    }
}

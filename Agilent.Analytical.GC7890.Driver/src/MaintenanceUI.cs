/*
 * Hosts the instrument maintenance screen. It embeds an EMF item control, fetches and lists the
 * maintenance log, and offers actions: clock sync, MS vent method, NPD offset adjust, and hydrogen
 * sensor setup, calibration and report. Outgoing requests are serialized ControlRequestItems
 * raised either through RequestResponse or, with a '!' prefix, through DirectControl; the locked
 * paths share one lock object. Replies come back through ReturnedRequestResponse, which dispatches
 * on the response type to the EMF link, the log grid, the backup display or the open vent-method
 * host. Work done on background threads reaches controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Agilent.RapidControl;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.Types;

using Agilent.Analytical.GC7890.Driver.EMFNameSpace;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.Als.SamplingDiagram;


namespace Agilent.Analytical.GC7890.Driver
{
    public partial class MaintenanceUI : UserControl, IRCIFBase, IRCGenericIFCommonControlEvents
    {
        /// <summary>
        /// Embedded EMF item UI, created in CreateNewControl; every EMF-type reply and each status
        /// reply is forwarded to it, so CreateNewControl must run before such replies arrive.
        /// </summary>
        private EMFGenericItemUI m_EMFCtrlLink;
        /// <summary>
        /// Its decimal string is the parameter of each GetLog request.
        /// </summary>
        private uint m_CurrentLogTime;
        /// <summary>
        /// Last ownership flag reported by an EMFGetOwnership reply.
        /// </summary>
        private bool m_bHasOwnership;

        /// <summary>
        /// Raw configuration XML kept from the last non-empty SetConfigSettings call.
        /// </summary>
        private string m_xmlConfigSettings;
        /// <summary>
        /// Parsed configuration; null until SetConfigSettings receives non-empty XML, and read by
        /// the NPD, hydrogen and vent-method code.
        /// </summary>
        private GCContextualMethod m_gcConfig = null;

        /// <summary>
        /// Vent-method dialog host; it is non-null only while btnVentMethod_Click has the dialog
        /// open, and during that time unmatched replies are routed to it.
        /// </summary>
        private SleepMethodHost mth;

        /// <summary>
        /// Backup display built from a GetBackupValues reply; once it exists, btnEMFBackup is
        /// enabled.
        /// </summary>
        private FormattedEMFDisplay m_frmtedDisplay;

        /// <summary>
        /// Whole XML of the latest GetEMF_Status reply; the backup button shows a message instead
        /// of the dialog while this is empty.
        /// </summary>
        private string m_LastEMFStatusResponse;


        /// <summary>
        /// Settings store that keeps the control's last location and size between sessions.
        /// </summary>
        private DriverSettings m_GenericEMFSettings;

        /// <summary>
        /// Last GetLog payload, replayed into the grid when an EMFGetImportValue reply arrives.
        /// </summary>
        string m_GetLogResponse;


        /// <summary>
        /// Shared by OnRequestResponse and OnDirectControl so only one request is raised at a time.
        /// </summary>
        private  object m_OneRequest_at_a_time = new object();
        /// <summary>
        /// Set once the window handle is destroyed; the request and reply entry points return early
        /// after that.
        /// </summary>
        private bool m_IamDestroyed;

        public MaintenanceUI()
        {
            m_IamDestroyed = false;
            InitializeComponent();

            m_GenericEMFSettings = new DriverSettings("GenericEMFSettings", "EMFSettings");

            // Initialize the last GetLog response string
            m_GetLogResponse = string.Empty;

            // Stays disabled until a GetBackupValues reply carries a status that builds
            // m_frmtedDisplay.
            btnEMFBackup.Enabled = false;
            // Replies can still arrive briefly after the handle goes away, so destruction is
            // recorded in a flag that the entry points check.
            this.HandleDestroyed += new EventHandler(MaintenanceUI_HandleDestroyed);

        }


        private void MaintenanceUI_HandleDestroyed(object sender, EventArgs e)
        {
            m_IamDestroyed = true;
        }
        #region IRCIFBase Members

        /// <summary>
        /// Must run before replies come in: it creates m_EMFCtrlLink, subscribes to its requests
        /// before creating its control so nothing it sends is lost, then starts the log fetch and
        /// restores the saved placement.
        /// </summary>
        public void CreateNewControl()
        {
            m_EMFCtrlLink = new EMFGenericItemUI();
            m_EMFCtrlLink.RequestResponse += new Agilent.RapidControl.Types.RequestResponseEventHandler(OnRequestResponse);
            UserControl uc = (UserControl)m_EMFCtrlLink.CreateControl();
            // Asks right away for the backed-up values; the reply is handled in the
            // GetBackupValues case, which may enable the backup button.
            OnRequestResponse(Utility.PutToXml(GCController.MakeRequestItem(ControlRequestItemType.GetBackupValues)));
            if (uc != null && EMF_TabPage != null)
            {
                EMF_TabPage.Controls.Add(uc);
            }

            // Defaults to 30 s. With LogFrequency "60" the interval becomes 60000 ms; a missing,
            // empty or non-numeric value keeps 30 s, i.e. 30000 ms.
            int logUpdateFreq = 30; //sec

            String sLogFreq = ConfigurationManager.AppSettings["LogFrequency"];
            if (!String.IsNullOrEmpty(sLogFreq))
            {
                if (!int.TryParse(sLogFreq, out logUpdateFreq))
                {
                    logUpdateFreq = 30; // Some how the key was ok but its value was wrong - Set Default value
                }
            }

            // Timer interval is in milliseconds
            MaintLogUpdateTimer.Interval = logUpdateFreq * 1000; 

            // The first log fetch runs on its own thread because OnRequestResponse may wait on the
            // request lock and must not hold up the caller.
            Thread OnANewThread = new Thread(GenerateandSendLogRequestOnAThread);
            OnANewThread.Start();
            MaintLogUpdateTimer.Start();
            this.Dock = DockStyle.Fill; 
            // Load the last settings
            string xmlPoint = Utility.PutToXml(new Point(100, 100));
            // Falls back to (100, 100) and then 800 x 450 when no placement has been saved.
            Point savedLocation = Utility.GetFromXml<Point>(m_GenericEMFSettings.GetString("LastKnownLocation", xmlPoint));
            this.Location = savedLocation;

            string xmlSize = Utility.PutToXml(new Size(800, 450));
            Size savedSize = Utility.GetFromXml<Size>(m_GenericEMFSettings.GetString("LastKnownSize", xmlSize));
            this.Size = savedSize;

            this.Show();
        }
        /// <summary>
        /// Entry point for every reply; the response type picks the consumer. Replies may come from
        /// any thread, so UI updates here go through the Invoke-based helpers.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            if (m_IamDestroyed) return; //this function can be called after this is destroyed, briefly

            ControlResponseItem respItem = Utility.GetFromXml<ControlResponseItem>(xmlResponse);

            switch (respItem.Type)
            {
                // These EMF reply types belong to the embedded EMF control and are handed to it
                // unchanged.
                case ControlResponseItemType.EMFCreateLink:
                case ControlResponseItemType.EMFGetValue:
                case ControlResponseItemType.EMFReleaseLink:
                case ControlResponseItemType.EMFDestroyLink:
                case ControlResponseItemType.EMFReleaseOwnership:
                case ControlResponseItemType.EMFSetImport:
                case ControlResponseItemType.EMFSetImportExport:
                case ControlResponseItemType.EMFSetImportExportEx:
                case ControlResponseItemType.EMFUpdate:
                case ControlResponseItemType.EMFGetImportValue:
                    m_EMFCtrlLink.ReturnedRequestResponse(xmlResponse);
                    // An EMFGetImportValue reply re-displays the cached log, so the grid is
                    // refilled from the last GetLog payload.
                    if ((respItem.Type == ControlResponseItemType.EMFGetImportValue) && (!string.IsNullOrEmpty(m_GetLogResponse)))
                    {
                        // If there are previous log response cached, display them
                        int timeOffset = EMFUtilityClass.TimeZoneOffset;
                        UpdateLogUI(m_GetLogResponse);
                    }
                     break;

                case ControlResponseItemType.EMFGetOwnership:
                    // The ownership flag is read before the reply is forwarded, so it is up to
                    // date when the EMF control handles it.
                    m_bHasOwnership = Utility.GetFromXml<Boolean>(respItem.Response);
                    m_EMFCtrlLink.ReturnedRequestResponse(xmlResponse);
                    break;

                case ControlResponseItemType.GetLog:
                    // The payload is shown first and then cached for later replays.
                    UpdateLogUI(respItem.Response);
                    int offset = EMFUtilityClass.TimeZoneOffset;
                    m_GetLogResponse = respItem.Response;
                    break;


                // Each status reply is kept for the backup button, pushed into an open backup
                // display, forwarded to the EMF control, and then the current location and size
                // are written to the settings file.
                case ControlResponseItemType.GetEMF_Status:
                    // Update the formatted EMF instance if it exists
                    m_LastEMFStatusResponse = xmlResponse;
                    if (m_frmtedDisplay != null)
                    {
                        EMFCommandResponse resp = Utility.GetFromXml<EMFCommandResponse>(respItem.Response);
                        if (resp != null)
                            if (resp.Response != null)
                                m_frmtedDisplay.CurrentEMFStatus = new TimeStampedEMFStatus(resp.Response);
                    }

                    m_EMFCtrlLink.ReturnedRequestResponse(xmlResponse);
                    m_GenericEMFSettings.SetValue("LastKnownLocation", Utility.PutToXml(Location));
                    m_GenericEMFSettings.SetValue("LastKnownSize", Utility.PutToXml(Size));
                    m_GenericEMFSettings.SaveSettingsToFile();

                    break;

                // The list carries the serialized status reply first and its serialized read time
                // second. A payload that does not deserialize leaves respHolder null, so nothing
                // is built.
                case ControlResponseItemType.GetBackupValues:
                    // a model other than 7890B answers an empty string's XML: no backed-up values
                    ListHolder<string> respHolder = null;
                    try { respHolder = Utility.GetFromXml<ListHolder<string>>(respItem.Response); } catch (InvalidOperationException) { }
                    if (respHolder != null && respHolder.List.Length > 0)
                    {
                        string serializedEMFStatus = respHolder.List[0];
                        DateTime readTime = Utility.GetFromXml<DateTime>(respHolder.List[1]);
                        m_frmtedDisplay = null;

                        ControlResponseItem statusResp = Utility.GetFromXml<ControlResponseItem>(serializedEMFStatus);
                        // Only a status-type inner reply builds the display; any other type leaves
                        // m_frmtedDisplay null and the button disabled.
                        if (statusResp.Type == ControlResponseItemType.GetEMF_Status)
                        {
                            EMFCommandResponse resp = Utility.GetFromXml<EMFCommandResponse>(statusResp.Response);
                            // With no status payload, the display starts from an empty status
                            // stamped with the current time.
                            if (resp != null && resp.Response != null)
                                m_frmtedDisplay = new FormattedEMFDisplay(resp.Response, readTime);
                            else
                                m_frmtedDisplay = new FormattedEMFDisplay(String.Empty, DateTime.Now);

                            // Requests raised by the display are sent out on a new thread through
                            // OnImportExportRequest.
                            m_frmtedDisplay.RequestDriverResponse += new DriverRequest(OnImportExportRequest);
  
                            btnEMFBackup.Enabled = true;
                        }
                    }
                    break;

                case ControlResponseItemType.SetNPDAdjust:
                    // Appends one line per reply, e.g. "<now> - <response>" followed by a newline,
                    // so earlier results stay visible.
                    txtNPDResponse.AppendText(string.Format("{1} - {2}{0}", Environment.NewLine, DateTime.Now, respItem.Response));
                    break;

                // The report's status text comes from the latest device status (empty if none has
                // arrived), the sensor fields are refreshed whenever sensor info is present, and a
                // report is printed only when sensor, calibration and config data are all present,
                // using the name chosen in btnPrintReport_Click.
                case ControlResponseItemType.HydrogenRequestData:
                    H2ReportInfoForRequestResponse info = Utility.GetFromXml<H2ReportInfoForRequestResponse>(respItem.Response);
                    string status = string.Empty;
                    if (m_status != null && m_status.GcStatusEx != null && m_status.GcStatusEx.status != null && m_status.GcStatusEx.status.HydrogenSensor != null)
                        status = GCLists.HydrogenSensorStatus.Display(m_status.GcStatusEx.status.HydrogenSensor.SensorState);

                    if (info.SensorInfo != null)
                        SetH2SensorUI(info.SensorInfo);

                    if (info.CalibrationInfo != null && info.Config != null && info.SensorInfo != null)
                    {
                        H2Report report = new H2Report(info.SensorInfo, info.CalibrationInfo, info.Config, m_reportName, info.ManufacturingDate, status);
                        report.PrintReport();
                    }

                    break;

                case ControlResponseItemType.HydrogenSetup:      // the controller answers the sensor-info request as HydrogenSetup
                    HydrogenSensorInfo newh2 = Utility.GetFromXml<HydrogenSensorInfo>(respItem.Response);
                    SetH2SensorUI(newh2);
                    break;

                // These replies are acknowledgements with nothing to show.
                case ControlResponseItemType.EMFLogTime:
                case ControlResponseItemType.EMFSave:
                case ControlResponseItemType.EMFSetValue:
                    break;

                // Remaining replies go to the vent-method host while its dialog is open, and are
                // dropped otherwise.
                default:
                    if (mth != null)
                        mth.ReturnedRequestResponse(xmlResponse);
                    break;
            }

        }
        /// <summary>
        /// Marshals to the UI thread; Invoke blocks the calling thread until the fields are
        /// written.
        /// </summary>
        private void SetH2SensorUI(HydrogenSensorInfo info)
        {
            MethodInvoker invoke = null;

            if (this.InvokeRequired)
            {
                if (invoke == null)
                {
                    invoke = new MethodInvoker(() =>
                    {
                        SafeSetH2SensorUI(info);
                    });
                }

                Invoke(invoke);
            }
            else
            {
                SafeSetH2SensorUI(info);
            }
        }
        /// <summary>
        /// Touches controls directly, so it must run on the UI thread.
        /// </summary>
        private void SafeSetH2SensorUI(HydrogenSensorInfo info)
        {
            txtBottleExpDate.Text = info.BottleExpirationDate;
            txtBottleLotNumber.Text = info.BottleLotNumber;
            chkAutoCalibration.Checked = info.AutoCalibration;
        }

        /// <summary>
        /// Raised with '!'-prefixed requests by OnDirectControl and OnDirectControlNoLock.
        /// </summary>
        [CLSCompliant(false)]
        public event Agilent.RapidControl.Types.DirectControlEventHandler DirectControl;




        /// <summary>
        /// Raised by OnRequestResponse for each outgoing request, including those from the embedded
        /// EMF control and the vent-method host.
        /// </summary>
        [CLSCompliant(false)]
        public event Agilent.RapidControl.Types.RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// Starts a separate thread so the backup display's caller does not wait on the request
        /// lock.
        /// </summary>
        public void OnImportExportRequest(string xmlRequest)
        {
            Thread ConfirmMaintActionWindow = new Thread(PlaceHolderForThreadStart);
            ConfirmMaintActionWindow.Start(xmlRequest);

        }

        // Call the Mainentance OnRequestResponse on the Dialog's Thread.
        // When ever there is a public call back referred by the EMF, call back to the client UI 
        // hoping through a thread safe route
        public void PlaceHolderForThreadStart(object xmlRequest)
        {
            OnRequestResponse((string)xmlRequest);
        }
        /// <summary>
        /// Drops requests after destruction; the lock serializes raising the event with
        /// OnDirectControl.
        /// </summary>
        public void OnRequestResponse(string xmlRequest)
        {
            if (m_IamDestroyed) return;

            lock (m_OneRequest_at_a_time) //should be done in the control already
        {
            if (RequestResponse != null)
                RequestResponse(xmlRequest);
        }
        }




        #endregion

        /// <summary>
        /// Raises DirectControl without the lock, on the caller's thread; used by the clock-sync
        /// button.
        /// </summary>
        public void OnDirectControlNoLock(string xmlRequest)
        {
            if (DirectControl != null)
                this.DirectControl(xmlRequest); //the disadvantage of doing this is if something goes wrong and never returns, this entire driver is locked
        }

        /// <summary>
        /// Holds the shared lock for the whole handler call, so the calling thread blocks until
        /// DirectControl returns.
        /// </summary>
        public void OnDirectControl(string xmlRequest)
        {
            lock (m_OneRequest_at_a_time) //this cannot be done on the client thread, only on a miscellaneous thread so client is not locked
            {
                if (DirectControl != null)
                    this.DirectControl(xmlRequest); //the disadvantage of doing this is if something goes wrong and never returns, this entire driver is locked
            }
        }




        /// <summary>
        /// Marshals to the UI thread when needed; on the UI thread it skips the update if no handle
        /// exists yet.
        /// </summary>
        private void UpdateLogUI(string xmlsResponse)
        {
            MethodInvoker invoke = null;

            if (LogListGrid.InvokeRequired)
            {
                if (invoke == null)
                {
                    invoke = new MethodInvoker(() =>
                    {
                        UpdateLogUIOnThread(xmlsResponse);
                    });
                }
                Invoke(invoke);
                return;
            }

            if (IsHandleCreated)
                UpdateLogUIOnThread(xmlsResponse);
        }
        /// <summary>
        /// Rebuilds the grid from scratch on each call: clears all rows, adds one row per usable
        /// entry, then sorts newest first.
        /// </summary>
        private void UpdateLogUIOnThread(string xmlResponse)
        {
            if (m_IamDestroyed) return; 

            ListHolder<LogEntry> entryList = Utility.GetFromXml<ListHolder<LogEntry>>(xmlResponse);

            if (entryList != null)
                if (entryList.List != null)
                {
                    LogListGrid.Rows.Clear();
                    foreach (LogEntry entry in entryList.List)
                    {
                        MaintenanceLogEntriesEnum code;
                        try
                        {
                            // A code whose name does not parse becomes NoChange, and such entries
                            // are skipped below.
                            code = (MaintenanceLogEntriesEnum)Enum.Parse(typeof(MaintenanceLogEntriesEnum), entry.Code.ToString());
                        }
                        catch (ArgumentNullException)
                        {
                            code = MaintenanceLogEntriesEnum.NoChange;
                        }
                        catch (ArgumentException)
                        {
                            code = MaintenanceLogEntriesEnum.NoChange;
                        }

                        // Entries without a time are skipped as well.
                        if (code != MaintenanceLogEntriesEnum.NoChange && entry != null && entry.TimeSpecified)
                        {
                            uint data = (uint)entry.Time;
                            // Time is seconds since 1970-01-01: 86400 gives 1970-01-02 00:00; an
                            // offset of -300 minutes then gives 1970-01-01 19:00.
                            DateTime time = new DateTime(1970, 1, 1) + new TimeSpan(0, 0, (int)data);
                            //Add time Zone offset
                            time = time + new TimeSpan(0, EMFUtilityClass.TimeZoneOffset, 0);
                            try
                            {
                                // The two NPD adjust codes show Status and Value in the message,
                                // e.g. Status 480 and Value 1500 give 2.0 and 1.5; every other
                                // code shows its lookup text.
                                if (code == MaintenanceLogEntriesEnum.NP_Adjust_Front)
                                {
                                    // Slightly more complicated - show value/status ratio
                                    string str1 = string.Format(i18N.MaintenanceLog_NP_Adjust_MessageFront, entry.Status / 240.0, entry.Value / 1000.0);
                                    
                                    LogListGrid.Rows.Add(
                                        new object[] {
                                    time.ToString(),
                                    str1});
                                }
                                else if (code == MaintenanceLogEntriesEnum.NP_Adjust_Back)
                                {
                                    // Slightly more complicated - show value/status ratio
                                    string str1 = string.Format(i18N.MaintenanceLog_NP_Adjust_MessageBack, entry.Status / 240.0, entry.Value / 1000.0);
                                    LogListGrid.Rows.Add(
                                        new object[] {
                                    time.ToString(),
                                    str1});
                                }
                                else
                                {
                                    LogListGrid.Rows.Add(
                                        new object[] {
                                    time.ToString(),
                                    MaintenanceLogLookup.Display(code)});
                                }

                            }
                            catch (InvalidOperationException)
                            {
                                // A row that the grid rejects is left out and the loop goes on to
                                // the next entry.
                                continue;
                            }
                        }
                    }
                    // Column 0 holds time strings; the SortCompare handler compares them as dates,
                    // so "10/1" sorts after "9/30" although it is smaller as a string.
                    LogListGrid.Sort(LogListGrid.Columns[0], System.ComponentModel.ListSortDirection.Descending);
                }
        }

        /// <summary>
        /// Sends SyncClocks with no parameters as a '!'-prefixed direct control, without taking the
        /// request lock.
        /// </summary>
        private void btnSyncClocks_Click(object sender, EventArgs e)
        {
            ControlRequestItem rqItem = new ControlRequestItem();
            rqItem.Type = ControlRequestItemType.SyncClocks;
            rqItem.ParamsXml = null;

            string xmlRequest = '!' + Utility.PutToXml(rqItem);

            this.OnDirectControlNoLock(xmlRequest);
        }

        /// <summary>
        /// Refreshes the backup display with the latest live status, then shows it modally.
        /// </summary>
        private void btnEMFBackup_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_LastEMFStatusResponse))
            {
                ControlResponseItem rspItem = Utility.GetFromXml<ControlResponseItem>(m_LastEMFStatusResponse);
                EMFCommandResponse resp = Utility.GetFromXml<EMFCommandResponse>(rspItem.Response);
                if (resp != null)
                    if (resp.Response != null)
                        m_frmtedDisplay.CurrentEMFStatus = new TimeStampedEMFStatus(resp.Response);

                m_frmtedDisplay.ShowDialog();
            }
            else { MessageBox.Show(i18N.Maintenance_VisitAgainMessage); }
        }


        /// <summary>
        /// Sends EMFLogTime before GetLog, in that order; any exception ends the thread quietly.
        /// </summary>
        private void GenerateandSendLogRequestOnAThread()
        {
            try
            {
                // Send request to obtain max log time
                ControlRequestItem rItem = new ControlRequestItem();
                rItem.Type = ControlRequestItemType.EMFLogTime;
                rItem.ParamsXml = string.Empty;
                this.OnRequestResponse(Utility.PutToXml(rItem));

                // Send request to obtain log entries
                ControlRequestItem r1Item = new ControlRequestItem();
                r1Item.Type = ControlRequestItemType.GetLog;
                r1Item.ParamsXml = Convert.ToString(m_CurrentLogTime);
                this.OnRequestResponse(Utility.PutToXml(r1Item));
            }
            catch
            {
                // not important
            }
        }

        /// <summary>
        /// Click handler; each click starts a new thread so the UI thread is not held while the
        /// requests go out.
        /// </summary>
        private void GenerateandSendLogRequest(object sender, EventArgs e)
        {
            Thread OnANewThread = new Thread(GenerateandSendLogRequestOnAThread);
            OnANewThread.Start();
        }

             
        /// <summary>
        /// Cell values are strings from DateTime.ToString in the current culture, so DateTime.Parse
        /// reads them back as the same dates; Handled stops the grid's own string compare.
        /// </summary>
        private void LogListGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            DateTime val1 = DateTime.Parse((string)e.CellValue1);
            DateTime val2 = DateTime.Parse((string)e.CellValue2);
            
            e.SortResult = DateTime.Compare(val1, val2);

            e.Handled = true;
        }

        /// <summary>
        /// Detector 0 drives the front button and detector 1 the back; each is shown, enabled and
        /// wired only when that detector's first signal has TypeID Item11. A NullReferenceException
        /// from a missing configuration part reaches the caller.
        /// </summary>
        private void SetupNPDAdjustButtons()
        {
            try
            {
                GC_ConfigurationFixedDetector[] detectors = m_gcConfig.configuration.GCConfiguration.Fixed.Detector;
                btnFrontNPDOffset.Visible = btnFrontNPDOffset.Enabled = (detectors[0].Signal[0].TypeID == DeviceTypeID.Item11);
                if (btnFrontNPDOffset.Enabled)
                {
                    btnFrontNPDOffset.Click += new EventHandler(btnNPDOffset_Click);
                }

                btnBackNPDOffset.Visible = btnBackNPDOffset.Enabled = (detectors[1].Signal[0].TypeID == DeviceTypeID.Item11);
                if (btnBackNPDOffset.Enabled)
                {
                    btnBackNPDOffset.Click += new EventHandler(btnNPDOffset_Click);
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
        }
        /// <summary>
        /// Index 0 is front and 1 is back, matching clickedInstance below.
        /// </summary>
        string[] positionName = new string[2] { u18N.FRONT, u18N.BACK };
        /// <summary>
        /// Maps the sender to 0 (front) or 1 (back), asks for confirmation, then sends SetNPDAdjust
        /// with that index as its parameter; the reply is appended to txtNPDResponse.
        /// </summary>
        private void btnNPDOffset_Click(object sender, EventArgs e)
        {
            int clickedInstance =
                sender == btnFrontNPDOffset ? 0 :
                sender == btnBackNPDOffset ? 1 : -1;

            if (clickedInstance >= 0)
                if (DialogResult.Yes == MessageBox.Show(string.Format(i18N.FMT_AskNPDAdjust, Environment.NewLine, positionName[clickedInstance]), i18N.FMT_AskNPDAdjustTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                { // Send control to adjust offset
                    ControlRequestItem rqItem = new ControlRequestItem();
                    rqItem.ParamsXml = Convert.ToString(clickedInstance);
                    rqItem.Type = ControlRequestItemType.SetNPDAdjust;
                    this.OnRequestResponse(Utility.PutToXml(rqItem));
                }
        }

        /// <summary>
        /// Empty XML is ignored. Otherwise the vent button is enabled only when an MSD is
        /// configured, the hydrogen group shows only when HydrogenSensorPresent is both specified
        /// and true (filling the fields from stored sensor info when present), and the NPD buttons
        /// are set up last.
        /// </summary>
        internal void SetConfigSettings(string xmlConfigSettings)
        {
            if (String.IsNullOrEmpty(xmlConfigSettings))
                return;

            m_xmlConfigSettings = xmlConfigSettings;
            m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
            btnVentMethod.Enabled = false;
            if (m_gcConfig.configuration != null)
                if (m_gcConfig.configuration.MSD != null)
                {
                    btnVentMethod.Enabled = true;
                }

            if (m_gcConfig.configuration.GCConfiguration.Fixed.HydrogenSensorPresentSpecified
                && m_gcConfig.configuration.GCConfiguration.Fixed.HydrogenSensorPresent)
            {
                grpHyrdogenSensor.Visible = true;
                if (m_gcConfig.configuration.H2SensorInfo != null)
                    SetH2SensorUI(m_gcConfig.configuration.H2SensorInfo);
            }
            else
            {
                grpHyrdogenSensor.Visible = false;
            }
            SetupNPDAdjustButtons();
        }

        /// <summary>
        /// The host runs in MSVENT mode with the current configuration as both config and method.
        /// OK or Yes copies the edited vent method into m_gcConfig and sends SetMSVentMethod as a
        /// locked '!' direct control; any other result sends nothing.
        /// </summary>
        private void btnVentMethod_Click(object sender, EventArgs e)
        {
            mth = new SleepMethodHost();
            mth.RequestResponse += new RequestResponseEventHandler(mth_RequestResponse);
            mth.SetMode(SleepMethodHost.HostMode.MSVENT);
            mth.SetConfigSettings(Utility.PutToXml(m_gcConfig));
            mth.SetMethodSettings(Utility.PutToXml(m_gcConfig));

            Method mt = null;
            DialogResult dr = mth.ShowDialog();
            // Makes sure MSVentMethod exists before its Method is assigned.
            if (m_gcConfig.configuration.MSVentMethod == null)
                m_gcConfig.configuration.MSVentMethod = new MethodPlusType();
            if ((dr == DialogResult.OK) || (dr == DialogResult.Yes))
            {
                mt = mth.GetMethod().configuration.MSVentMethod.Method;
                m_gcConfig.configuration.MSVentMethod.Method = mt;
            }

            if (mt != null)
            {
                ControlRequestItem rItem = new ControlRequestItem();
                rItem.Type = ControlRequestItemType.SetMSVentMethod;
                rItem.ParamsXml = Utility.PutToXml(mt);
                OnDirectControl('!' + Utility.PutToXml(rItem));
            }

            // After unsubscribing and disposing, mth is cleared so later unmatched replies are no
            // longer routed to it.
            mth.RequestResponse -= new RequestResponseEventHandler(mth_RequestResponse);
            mth.Dispose();
            mth = null;
        }

        /// <summary>
        /// Forwards the vent-method host's requests through the locked request path.
        /// </summary>
        void mth_RequestResponse(string xmlData)
        {
            OnRequestResponse(xmlData);
        }

        private void MaintenanceUI_Load(object sender, System.EventArgs e)
        {
            EMFUISettings.FixControl(tabControl1);
        }

        private void MaintenanceUtilityTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpInfo.ShowDriverHelp(@"EMF/Maintenance_Log.htm");
        }

        /// <summary>
        /// F1 opens the help page that matches the selected tab.
        /// </summary>
        private void tabControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            if (tabControl1.SelectedTab == MaintenanceUtilityTabPage)
            {
                HelpInfo.ShowDriverHelp(@"EMF/Maintenance_Log.htm");
            }
            else if (tabControl1.SelectedTab == EMF_TabPage)
            {
                HelpInfo.ShowDriverHelp(@"EMF/EMF.htm");
            }
            else if (tabControl1.SelectedTab == MaintenanceActionsTabPage)
            {
                HelpInfo.ShowDriverHelp(@"EMF/Maintenance.htm");
            }

        }
        /// <summary>
        /// Latest parsed device status; the HydrogenRequestData case reads the sensor state from
        /// it, and it stays null until SetDeviceStatus runs.
        /// </summary>
        EzspStatusExWrapper m_status;
        /// <summary>
        /// Marshals to the UI thread; on the UI thread it does nothing before the handle exists.
        /// </summary>
        internal void SetDeviceStatus(string xmlStatus)
        {
            MethodInvoker invoke = null;

            if (this.InvokeRequired)
            {
                if (invoke == null)
                {
                    invoke = new MethodInvoker(() =>
                    {
                        SafeSetDeviceStatus(xmlStatus);
                    });
                }

                Invoke(invoke);
            }
            else
            {
                if (IsHandleCreated)
                    SafeSetDeviceStatus(xmlStatus);
            }

        }
        private void SafeSetDeviceStatus(string xmlStatus)
        {
            m_status = Utility.GetFromXml<EzspStatusExWrapper>(xmlStatus);
            
            if (m_status != null && m_status.GcStatusEx != null && m_status.GcStatusEx.status != null && m_status.GcStatusEx.status.InstrumentClock != null)
            {
                // Instrument time is UTC plus Offset minutes, e.g. 12:00 UTC with Offset 120 shows
                // 14:00; the PC clock below also shows seconds.
                DateTime devTime = m_status.GcStatusEx.status.InstrumentClock.UTCTime + new TimeSpan(0, m_status.GcStatusEx.status.InstrumentClock.Offset, 0);
                lblGCClock.Text = i18N.ST_InstrumentClock + ": " + devTime.ToShortDateString() + " " + devTime.ToShortTimeString();
            }

            DateTime pcTime = DateTime.Now;
            lblPCClock.Text = i18N.ST_PCClock + ": " + pcTime.ToShortDateString() + " " + pcTime.ToLongTimeString();

        }

        /// <summary>
        /// Asks for a report name, stores it for the reply, and sends HydrogenRequestData carrying
        /// the current field values; printing happens when the reply arrives. The dialog is
        /// disposed whether or not OK was chosen.
        /// </summary>
        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            H2ReportNameEntry dlg = new H2ReportNameEntry();
            DialogResult result =dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                m_reportName = dlg.Name;
                ControlRequestItem rItem = new ControlRequestItem();
                rItem.Type = ControlRequestItemType.HydrogenRequestData;
                HydrogenSensorInfo info = new HydrogenSensorInfo();
                info.AutoCalibration = chkAutoCalibration.Checked;
                info.BottleExpirationDate = txtBottleExpDate.Text;
                info.BottleLotNumber = txtBottleLotNumber.Text;
                rItem.ParamsXml = Utility.PutToXml(info);
                string xml = Utility.PutToXml(rItem);
                OnRequestResponse(xml);
            }
            dlg.Dispose();
        }
        /// <summary>
        /// Report name from the last confirmed print dialog, read when the HydrogenRequestData
        /// reply arrives.
        /// </summary>
        string m_reportName;

        /// <summary>
        /// Sends the edited sensor fields through the locked request path; the HydrogenSetup reply
        /// writes the controller's values back into the fields.
        /// </summary>
        private void btnSetHydrogenSensorInfo_Click(object sender, EventArgs e)
        {
            ControlRequestItem rItem = new ControlRequestItem();
            rItem.Type = ControlRequestItemType.HydrogenSetup;   // the controller's name for the new sensor info
            HydrogenSensorInfo info = new HydrogenSensorInfo();
            info.AutoCalibration = chkAutoCalibration.Checked;
            info.BottleExpirationDate = txtBottleExpDate.Text;
            info.BottleLotNumber = txtBottleLotNumber.Text;
            rItem.ParamsXml = Utility.PutToXml(info);
            string xml = Utility.PutToXml(rItem);
            OnRequestResponse(xml);
        }

        /// <summary>
        /// Sends the calibration request with no parameters as a '!'-prefixed direct control under
        /// the request lock.
        /// </summary>
        private void btnCalibrateHydrogenSensor_Click(object sender, EventArgs e)
        {
            ControlRequestItem rItem = new ControlRequestItem();
            rItem.Type = ControlRequestItemType.CalibrateHydrogenSensor;   // the name DoDirectControl handles
            string xml = Utility.PutToXml(rItem);
            OnDirectControl('!' + xml);
        }
    }
}

/*
 * Sends sleep, wake, MSD vent/shutdown and sleep-hold commands to the instrument, reads
 * manufacturing and hydrogen sensor data, and writes column calibration and column, liner and
 * syringe barcode data. Each instrument call is wrapped in a GCAccessor built from an m_gc service
 * method, the m_gc client and an exception handler (OnAccessorException or
 * OnNonFatalAccessorException), then run through AccessGC, which reports success in an out flag.
 * The barcode and calibration writers parse XML into a data object and pass it through
 * TestRequestOK, which checks configuration, firmware revision, driver and run states and GC
 * ownership in that order, before calling the service. On a successful barcode write they log an
 * install message and queue a DataUpdate notification. The install-message builders accept either
 * barcode data or a barcode notification, and return a fixed error text when a needed field is
 * missing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ResourceInterfaces;
using static Agilent.Analytical.UIShared.Units;
using Agilent.Analytical.UIShared;


using GCUtil = Agilent.Analytical.GC7890.Utility;

namespace Agilent.Analytical.GC7890.Driver {
    public partial class GCController :
        IRCResourcesProvider,
        IRCResources,
        IRCControlRun,
        IRCControlBasicRunStatesEvents,
        IRCControlChromTraces,
        IRCControlDeviceControl,
        IRCControlDeviceStatus,
        IRCControlGetConfig,
        IRCControlHardwareItem,
        IRCControlMonitorTrace,
        IRCControlMethodUpload,
        IRCControlReadSampleIdentifier,
        IRCControlPreSequencePhase,
        IRCControlPostSequencePhase,
        IRCControlExtendRun,
        IDisposable,
        IEzspTrackedChangeEventHandler,
        IEzspControllerCallback,
        IRCDriverDataEventsIF,
        IRCControlAutosampler,
        IRCControlFullSequenceResources,
        IRCSilentAutoConfig,
        IRCAutoConfigControlIF,
        IRCAutoConfigControlIFBaseEvents,
        IRCControlAnalyticalResults,
        IRCControlInjectionInfo, 
        IRCControlBasicStates, 
        IRCControlBasicStateInfoEvents,
        IRCControlPretreatUpload,
        IRCControlIFBase,
        IRCControlIFBaseEvents,
        IRCIFBase,
        IRCControlDeviceActivityState,
        IRCControlIFRecoverableErrors,
        IRCControlIFExtendedLogInformation {

        #region Internal Methods


        /// <summary>
        /// Returns the manufacturing date as a short date string in the current culture, or an
        /// empty string when the accessor reports failure; the raw uint value is turned into a
        /// DateTime by H2Report.GetDateTimeFromUint.
        /// </summary>
        private string GetManufacturingDate()
        {
            string date = string.Empty;
            bool result;

            GCAccessor<object, ManufacturingResponseArgs> gcManufacturing = new GCAccessor<object, ManufacturingResponseArgs>(m_gc.GetManufacturingDate, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnNonFatalAccessorException));
            // The WSDL version date is passed as the request argument, matching the accessor's
            // object input type; the returned args are only read when result is true.
            ManufacturingResponseArgs requestStatus = gcManufacturing.AccessGC(m_wviWsdl.VersionDate, "GetManufacturingDate", out result);

            if (result)
            {
                date = H2Report.GetDateTimeFromUint(requestStatus.ManufacturingDate).ToShortDateString();
            }

            return date;
        }

        /// <summary>
        /// Returns null only when the contextual method does not flag a hydrogen sensor as present;
        /// a null anywhere in the configuration chain, or an unspecified or false presence flag,
        /// counts as absent. When a sensor is present but the WSDL version lacks this operation or
        /// the call fails, a HydrogenSensorInfo filled with fixed values is returned instead, so
        /// callers get a non-null object whenever a sensor is flagged.
        /// </summary>
        private HydrogenSensorInfo GetHydrogenSensorInformation(GCContextualMethod config)
        {
            bool call_worked = false;
            HydrogenSensorInfo bottle_info = null;
            if ((config == null) || (config.configuration == null) || (config.configuration.GCConfiguration == null) || (config.configuration.GCConfiguration.Fixed == null) || (!config.configuration.GCConfiguration.Fixed.HydrogenSensorPresentSpecified) || (!config.configuration.GCConfiguration.Fixed.HydrogenSensorPresent))
            {
                return bottle_info;
            }

            // Compares the connected interface's version date against the minimum version for this
            // operation; on an older interface the call is skipped, call_worked stays false, and
            // the fallback object below is built.
            if (Utility.IsWSDLFeatureSupported("GetHydrogenSensorInfo", "2013-10-01", this.m_wviWsdl.VersionDate))
            {
                GCAccessor<object, HydrogenSensorInfo> accessor = new GCAccessor<object, HydrogenSensorInfo>(m_gc.GetHydrogenSensorInfo, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnNonFatalAccessorException));
                bottle_info = accessor.AccessGC(this.m_wviWsdl.VersionDate, "GetHydrogenSensorInfo", out call_worked);
            }
            if (!call_worked)
            {
                bottle_info = new HydrogenSensorInfo();
                bottle_info.BottleExpirationDate = "12Jul2016";
                bottle_info.BottleLotNumber = "191PLU3SPC10L";
                // ManufacturingDate holds whole seconds since the Unix epoch, computed from local
                // DateTime.Now; for example, a time exactly one day after the epoch gives 86400.
                bottle_info.ManufacturingDate = (uint)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
                bottle_info.ManufacturingID = "SENSOR";
                bottle_info.ManufacturingResistance = ConnectRetryInterval;
            }

            return bottle_info;
        }

        /// <summary>
        /// Writes sensor data under the same presence test as GetHydrogenSensorInformation, and
        /// returns without sending anything if no sensor is flagged or the WSDL version lacks
        /// SetHydrogenSensorInfo.
        /// </summary>
        private void SetHydrogenSensorInformation(GCContextualMethod config, HydrogenSensorInfo info)
        {
            bool call_worked = false;
            if ((config == null) || (config.configuration == null) || (config.configuration.GCConfiguration == null) || (config.configuration.GCConfiguration.Fixed == null) || (!config.configuration.GCConfiguration.Fixed.HydrogenSensorPresentSpecified) || (!config.configuration.GCConfiguration.Fixed.HydrogenSensorPresent))
            {
                return;
            }
            // Accessor exceptions here go to OnNonFatalAccessorException.
            if (Utility.IsWSDLFeatureSupported("SetHydrogenSensorInfo", "2013-10-01", this.m_wviWsdl.VersionDate))
            {
                GCAccessor<HydrogenSensorInfo, object> accessor = new GCAccessor<HydrogenSensorInfo, object>(m_gc.SetHydrogenSensorInfo, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnNonFatalAccessorException));
                accessor.AccessGC(info, "SetHydrogenSensorInfo", out call_worked);
            }
        }

        /// <summary>
        /// Reads sensor calibration only when m_method is a 7890B-type method with a hydrogen
        /// sensor flagged present; otherwise it returns null. When the call is made, whatever
        /// AccessGC returns is passed back regardless of call_worked.
        /// </summary>
        private HydrogenSensorCalibrationInfo GetHydrogenSensorCalibration()
        {
            bool call_worked = false;
            HydrogenSensorCalibrationInfo calibrationInfo = null;
            if (GCUtil.Is7890B(m_method) && this.m_method.configuration.GCConfiguration.Fixed.HydrogenSensorPresentSpecified && this.m_method.configuration.GCConfiguration.Fixed.HydrogenSensorPresent)
            {
                GCAccessor<object, HydrogenSensorCalibrationInfo> accessor = new GCAccessor<object, HydrogenSensorCalibrationInfo>(m_gc.GetHydrogenSensorCalibrationInfo, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnNonFatalAccessorException));
                calibrationInfo = accessor.AccessGC(this.m_wviWsdl.VersionDate, "GetHydrogenSensorCalibrationInfo", out call_worked);
            }
            return calibrationInfo;
        }

        /// <summary>
        /// Clears m_recoverableErrorPaused before logging, so the paused state ends. It then logs
        /// an informational ALS_ERROR entry with no interaction information, using the skip text.
        /// </summary>
        private void SkipRunBecauseOfAlsError()
        {
            m_recoverableErrorPaused = false;
            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, string.Format(i18N.AlsErrorSkipLogString, string.Empty), "ALS_ERROR", new RecoverableErrorInformation
                {
                    ID = "ALS_ERROR",
                    ErrorInteractionInformation = null
                }, 0, false);
        }

        /// <summary>
        /// Logs the same informational ALS_ERROR entry with the abort text. Unlike
        /// SkipRunBecauseOfAlsError, it leaves m_recoverableErrorPaused as it is.
        /// </summary>
        private void AbortRunBecauseOfAlsError()
        {
            Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, string.Format(i18N.AlsErrorAbortLogString, string.Empty), "ALS_ERROR", new RecoverableErrorInformation
            {
                ID = "ALS_ERROR",
                ErrorInteractionInformation = null
            }, 0, false);
        }

        /// <summary>
        /// Send a sleep EOP.  If the instrument support delayed conditioning and
        /// one or more modules are sleeping, this instrument will go into the 
        /// sleep_after state and will be asleep when the current run is done.
        /// If the instrument and ALS support parked flow and there are no modules
        /// currently conditioning, the instrument will transition into one of the 
        /// two notification related "hold" states before transitioning into the
        /// sleeping state.  In addition, the instrument will not promote to ready
        /// when it is sleeping and will remain at ready (deferred conditioning) or 
        /// jet_cool (parked flow) indefinitely until a wake-up EOP is sent.
        /// </summary>
        public void Sleep()
        {
            // On models that are not 7890B nothing is sent; ReportProgrammingError is called
            // instead of throwing.
            if (GCUtil.Is7890B(m_method))
            {
                // Uses OnAccessorException rather than the non-fatal handler used by the read
                // helpers and SetSleepHold.
                GCAccessor<object, object> accessor = new GCAccessor<object, object>(m_gc.Sleep, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                bool success;
                accessor.AccessGC(m_wviWsdl.VersionDate, "Sleep", out success);
            }
            else
            {
                ReportProgrammingError(string.Format(i18N.AttemptingBFeatureOnAnA, "Sleep"));
            }
        }

        /// <summary>
        /// Sends the vent flag on 7890B models. On other models it throws an RCControlException
        /// carrying the LogAndAbortSequence action, unlike Sleep, MSDShutdown and WakeUp, which
        /// only report a programming error.
        /// </summary>
        public void MSDVent(bool vent)
        {
            if (GCUtil.Is7890B(m_method))
            {
                GCAccessor<MSDVentArgs, object> accessor = new GCAccessor<MSDVentArgs, object>(m_gc.MSDVent, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                bool success;
                MSDVentArgs args = new MSDVentArgs();
                args.Vent = vent;
                accessor.AccessGC(args, "MSDVent", out success);
            }
            else
            {
                throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence, string.Format(i18N.AttemptingBFeatureOnAnA, "MSDVent"));
            }
        }


        /// <summary>
        /// Wraps the shutdown flag in MSDShutdownArgs and sends it on 7890B models; on other models
        /// ReportProgrammingError is called.
        /// </summary>
        public void MSDShutdown(bool shutdown)
        {
            if (GCUtil.Is7890B(m_method))
            {
                GCAccessor<MSDShutdownArgs, object> accessor = new GCAccessor<MSDShutdownArgs, object>(m_gc.MSDShutdown, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                bool success;
                MSDShutdownArgs args = new MSDShutdownArgs();
                args.Shutdown = shutdown;
                accessor.AccessGC(args, "MSDShutdown", out success);
            }
            else
            {
                ReportProgrammingError(string.Format(i18N.AttemptingBFeatureOnAnA, "MSDShutdown"));
            }
        }



        /// <summary>
        /// Sends the hold flag only on 7890B models. On other models it does nothing and reports
        /// nothing, and accessor failures go to the non-fatal handler.
        /// </summary>
        public void SetSleepHold(bool hold)
        {
            if (GCUtil.Is7890B(m_method))
            {
                GCAccessor<bool, object> accessor = new GCAccessor<bool, object>(m_gc.SetSleepHold, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnNonFatalAccessorException));
                bool success;
                accessor.AccessGC(hold, "SetSleepHold", out success);
            }
        }

        internal void AdjustNPD()
        {
            if (!GCUtil.Is7890B(m_method))
            {
                return;
            }
        }

        /// <summary>
        /// Builds WakeupParameters with RunConditioning false and WakeToActive copied from the
        /// first WakeUp entry in the instrument schedule; with no such entry WakeToActive keeps its
        /// default. It then reads the current status and decides whether to abort a run and whether
        /// to send the wakeup.
        /// </summary>
        public void WakeUp(bool cancelSleepDeferred = true)
        {
            if (GCUtil.Is7890B(m_method))
            {
                GCAccessor<WakeupParameters, object> accessor = new GCAccessor<WakeupParameters, object>(m_gc.Wakeup, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                bool success;
                WakeupParameters args = new WakeupParameters();
                args.RunConditioning = false;
                if (m_method.configuration.InstrumentSchedule != null)
                {
                    // Only the first WakeUp entry counts; the break stops at it, so later WakeUp
                    // entries are ignored.
                    foreach (InstrumentScheduleEntryType entry in m_method.configuration.InstrumentSchedule)
                    {
                        if (entry.Action == InstrumentScheduleOperationType.WakeUp)
                        {
                            args.WakeToActive = entry.WakeToActive;
                            break;
                        }
                    }
                }
                // If the status read returns null, neither the run abort nor the wakeup command is
                // sent.
                WS7890.Client.Status status = GetSupportedStatus(out success);
                if (status != null)
                {
                    //A manual wakeup aborts a sleeping_after
                    if (status.InstrumentMode != null && 
                        status.InstrumentMode.InstrumentMode == InstrumentModeType.SleepingAfter &&
                        status.RunState == RunStateEnum.InjectionStarted)
                    {
                        // The run is aborted only when the instrument is in SleepingAfter mode and
                        // an injection has started; m_bExternalStop is cleared before AbortRunAtGC
                        // is called.
                        m_bExternalStop = false;
                        AbortRunAtGC();
                    }
                    // The wakeup is skipped only when the mode is Sleeping and cancelSleepDeferred
                    // is false. For example, a Sleeping mode with cancelSleepDeferred=false sends
                    // nothing, while a null mode or any other mode sends the wakeup whatever the
                    // flag.
                    if (status.InstrumentMode == null || status.InstrumentMode.InstrumentMode != InstrumentModeType.Sleeping || cancelSleepDeferred)
                    {
                        // cancelSleepDeferred is by default true.
                        accessor.AccessGC(args, "WakeUp", out success);
                    }
                }
            }
            else
            {
                ReportProgrammingError(string.Format(i18N.AttemptingBFeatureOnAnA, "WakeUp"));
            }
        }

        /// <summary>
        /// Returns null when a hardware write may proceed. Otherwise it returns the first failing
        /// reason, followed by ": " and the refused text, and also writes that text to the event
        /// log. The checks run in a fixed order, so an earlier failure hides later ones.
        /// </summary>
        private string TestRequestOK(object info, bool FWOK, string refused)
        {
            using (ScopeTracer tracer = new ScopeTracer(GCController.tracer, "TestRequestOK"))
            {
                String mess = null;
                // Defaults apply when m_status is null: ALS Idle but GC PreRun, which is not Idle,
                // so a missing status is reported as GCBusy once the earlier checks pass.
                ALSStatusRunState ALSRunState = ALSStatusRunState.Idle;
                RunStateEnum GCRunState = RunStateEnum.PreRun;
                // Both run states are copied under m_objLock so they come from the same status
                // snapshot.
                lock (m_objLock)
                {
                    if (m_status != null)
                    {
                        ALSRunState = m_status.ALS.RunState;
                        GCRunState = m_status.RunState;
                    }
                }
                // Because the configuration check comes first, a null m_configLive gives
                // UnknownConfig even though the caller's firmware test also evaluates to false in
                // that case.
                if ((m_configLive == null) || (m_configLive.Fixed == null))
                    mess = i18N.UnknownConfig;
                else if (!FWOK)
                    mess = i18N.FWDoesntSupportThis;
                else if (m_stateDriverContained == null)
                    mess = i18N.DriverNotInititalized;
                else if (m_stateDriverContained.RunState == RunState.InjUnknown)
                    mess = i18N.NotConnected;
                else if ((m_stateDriverContained.RunState != RunState.InjIdle) ||
                    (ALSRunState != ALSStatusRunState.Idle) ||
                    (GCRunState != RunStateEnum.Idle))
                    mess = i18N.GCBusy;
                else if (!RequestGCOwnership() || !m_bHasGCOwnership)
                    mess = i18N.CantOwnGC;               
                else if (info == null)
                    mess = ("Invalid (null) Request Parameter (Program Error)!");
                if (!string.IsNullOrEmpty(mess))
                {
                    // For example, a NotConnected reason with CCalReqRefused as refused yields the
                    // NotConnected text, then ": ", then the CCalReqRefused text.
                    mess = mess + ": " + refused;
                    MakeEventLogEntry(GCController.tracer, EventLogEntryType.Error, mess);
                    return mess;
                }
            }
            return null;
        }

        /// <summary>
        /// Parses the XML into CalibrationInfo and sends it once TestRequestOK passes. It returns
        /// null on success, or a reason string when the request is refused, a SoapException is
        /// raised, or the accessor reports failure; other exception types are not caught here.
        /// </summary>
        private string DoColumnCalibration(String xmlCalibrationInfo)
        {
            String mess = null;
            using (ScopeTracer tracer = new ScopeTracer(GCController.tracer, "DoColumnCalibration: " + xmlCalibrationInfo))
            {
                bool rc = false;
                CalibrationInfo info = Utility.GetFromXml<CalibrationInfo>(xmlCalibrationInfo);
                // Requires GC application firmware at revision 1.13 or later; any null
                // configuration link makes the firmware flag false through short-circuit
                // evaluation.
                mess = TestRequestOK(info, (this.m_configLive != null) && (this.m_configLive.Fixed != null) && GCModel.GasChromatograph.IsFwAtLeastRev(this.m_configLive.Fixed.FWRevision.GCApplication, 1, 13), i18N.CCalReqRefused);
                if (!String.IsNullOrEmpty(mess))
                    return mess;
                GCAccessor<CalibrationInfo, object> colCalib =
                        new GCAccessor<CalibrationInfo, object>(m_gc.SetColumnCalibration,
                            m_gc,
                            new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
                try
                {
                    colCalib.AccessGC(info, "SetColumnCalibration", out rc);
                }
                catch (System.Web.Services.Protocols.SoapException exSoap)
                {
                    mess = "SetColumnCalibration command error:\n" + exSoap.ToString();
                    MakeEventLogEntry(GCController.tracer, EventLogEntryType.Error, mess);
                    return mess;
                }
                // The accessor can report failure without throwing; that case produces the generic
                // failure text rather than a SOAP error.
                if (!rc)
                {
                    mess = "SetColumnCalibration failed!";
                }
            }
            return mess;
        }


        /// <summary>
        /// Parses column barcode XML, requires firmware revision 2.0 or later, and sends it. On
        /// success it reloads the contextual method and queues a DataUpdate notification, returning
        /// null. Otherwise it returns the refusal, SOAP or failure text.
        /// </summary>
        private string DoSetColumnInfo(String xmlColumnBarcodeData)
        {
            String mess = null;
            using (ScopeTracer tracer = new ScopeTracer(GCController.tracer, "DoSetColumnInfo: " + xmlColumnBarcodeData))
            {
                bool rc = false;

                ColumnBarcodeData data = Utility.GetFromXml<ColumnBarcodeData>(xmlColumnBarcodeData);

                // The install message is built from the parsed data before the gate, so it
                // reflects the request itself rather than the instrument's reply.
                String theEntry = CreateColumnInstallMessage(data);

                mess = TestRequestOK(data, (this.m_configLive != null) && (this.m_configLive.Fixed != null) && GCModel.GasChromatograph.IsFwAtLeastRev(this.m_configLive.Fixed.FWRevision.GCApplication, 2, 0), i18N.ColumnLockReqRefused);
                if (!String.IsNullOrEmpty(mess))
                    return mess;
                GCAccessor<ColumnBarcodeData, object> colBarcode =
                        new GCAccessor<ColumnBarcodeData, object>(m_gc.SetColumnInfo,
                            m_gc,
                            new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));
                try
                {
                    colBarcode.AccessGC(data, "SetColumnInfo", out rc);
                    // The install entry is logged as soon as AccessGC returns, before rc is
                    // checked. The liner and syringe writers log only when rc is true.
                    Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, theEntry);
                }
                catch (System.Web.Services.Protocols.SoapException exSoap)
                {
                    mess = "SetColumnInfo command error:\n" + exSoap.ToString();
                    MakeEventLogEntry(GCController.tracer, EventLogEntryType.Error, mess);
                    return mess;
                }
                if (rc)
                {
                    // Reloads the contextual method so cached configuration matches the new column
                    // before listeners are told of the update.
                    GetContextualMethod(); //so everything else is accurate in sync.
                    m_notifier.AddItem(this, EDeviceNotification.DataUpdate);
                }
                else
                {
                    mess = "SetColumnInfo failed!";
                }
            }
            return mess;
        }

        /// <summary>
        /// Same flow as DoSetColumnInfo with liner data and a 2.0 firmware minimum. On success it
        /// updates local liner data through UpdateLinerData instead of reloading the whole
        /// contextual method.
        /// </summary>
        private string DoSetLinerInfo(String xmlLinerBarcodeData)
        {
            String mess = null;
            using (ScopeTracer tracer = new ScopeTracer(GCController.tracer, "DoSetLinerInfo: " + xmlLinerBarcodeData))
            {
                bool rc = false;

                LinerBarcodeData data = Utility.GetFromXml<LinerBarcodeData>(xmlLinerBarcodeData);

                String theEntry = CreateLinerInstallMessage(data);

                mess = TestRequestOK(data, (this.m_configLive != null) && (this.m_configLive.Fixed != null) && GCModel.GasChromatograph.IsFwAtLeastRev(this.m_configLive.Fixed.FWRevision.GCApplication, 2, 0), i18N.SetLinerReqRefused);
                if (!String.IsNullOrEmpty(mess))
                    return mess;
                GCAccessor<LinerBarcodeData, object> linerBarcode =
                        new GCAccessor<LinerBarcodeData, object>(m_gc.SetLinerInfo,
                            m_gc,
                            new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));
                try
                {
                    linerBarcode.AccessGC(data, "SetLinerInfo", out rc);
                    // Logging, the local update and the notification happen only when rc is true,
                    // and in that order, so listeners see the updated liner data.
                    if (rc)
                    {
                        Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, theEntry);
                        UpdateLinerData(data);
                        m_notifier.AddItem(this, EDeviceNotification.DataUpdate);
                    }
                }
                catch (System.Web.Services.Protocols.SoapException exSoap)
                {
                    mess = "SetLinerInfo command error:\n" + exSoap.ToString();
                    MakeEventLogEntry(GCController.tracer, EventLogEntryType.Error, mess);
                    return mess;
                }
                if (!rc)
                {
                    mess = "SetLinerInfo failed!";
                }
            }
            return mess;
        }

        /// <summary>
        /// Same flow as DoSetLinerInfo for syringe data, with a 2.0 firmware minimum; on success
        /// local data is updated through UpdateSyringeData before DataUpdate is queued.
        /// </summary>
        private string DoSetSyringeInfo(String xmlSyringeBarcodeData)
        {
            String mess = null;
            using (ScopeTracer tracer = new ScopeTracer(GCController.tracer, "DoSetSyringeInfo: " + xmlSyringeBarcodeData))
            {
                bool rc = false;

                SyringeBarcodeData data = Utility.GetFromXml<SyringeBarcodeData>(xmlSyringeBarcodeData);

                String theEntry = CreateSyringeInstallMessage(data);

                mess = TestRequestOK(data, (this.m_configLive != null) && (this.m_configLive.Fixed != null) && GCModel.GasChromatograph.IsFwAtLeastRev(this.m_configLive.Fixed.FWRevision.GCApplication, 2, 0), i18N.SetSyringeReqRefused);
                if (!String.IsNullOrEmpty(mess))
                    return mess;
                GCAccessor<SyringeBarcodeData, object> syringeBarcode =
                        new GCAccessor<SyringeBarcodeData, object>(m_gc.SetSyringeInfo,
                            m_gc,
                            new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));
                try
                {
                    syringeBarcode.AccessGC(data, "SetSyringeInfo", out rc);
                    if (rc)
                    {
                        Fire_LogError( Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, theEntry);
                        UpdateSyringeData(data);
                        m_notifier.AddItem(this, EDeviceNotification.DataUpdate);
                    }
                }
                catch (System.Web.Services.Protocols.SoapException exSoap)
                {
                    mess = "SetSyringeInfo command error:\n" + exSoap.ToString();
                    MakeEventLogEntry(GCController.tracer, EventLogEntryType.Error, mess);
                    return mess;
                }
                if (!rc)
                {
                    mess = "SetSyringeInfo failed!";
                }
            }
            return mess;
        }

        //These are here because messages are called for from 3 divergant paths.
        private string CreateColumnInstallMessage(ColumnBarcodeData data, EventUnionBarCodeNotification bcn = null)
        {
            // Either the barcode data or the notification must be supplied. When data or its
            // ColumnDefinition is null, the model number comes from bcn and the name is empty.
            Debug.Assert((data != null) || (bcn != null));
            try
            {
                String name;
                String modelNumber;
                if ((data == null) || (data.ColumnDefinition == null))
                {
                    name = string.Empty;
                    modelNumber = bcn.ModelNumber;
                }
                else
                {
                    // SplitName divides the stored definition name into name and model-number
                    // parts; only the model number is used below.
                    ColumnDB.ColumnDescription.SplitName(data.ColumnDefinition.Name, out name, out modelNumber);
                }
                // The position shown is the notification's ItemLocation when data is null, and the
                // data's ColumnId otherwise.
                string itemPos = string.Format(i18N.BC_ColumnInstall, (data == null) ? bcn.ItemLocation : data.ColumnId);
                // The status switch reads data.StatusCode. A NullReferenceException from any field
                // access is caught below, and the call then returns BC_ColumnError, as it does for
                // any status other than LookupFailure or Normal.
                switch ((eBarcodeStatusCode)data.StatusCode)
                {
                    case eBarcodeStatusCode.LookupFailure:
                        return string.Format(i18N.BC_LookupFailed, itemPos, modelNumber);
                    case eBarcodeStatusCode.Normal:
                        // Under Normal status an empty model number is reported with the
                        // data-cleared text instead of a column description.
                        if (!string.IsNullOrEmpty(modelNumber))
                        {
                            string sn = data.ColumnDefinition.SerialNumber;
                            // A missing serial number adds nothing; a present one is wrapped in
                            // BC_ColumnAddSN.
                            if (string.IsNullOrEmpty(sn))
                            {
                                sn = string.Empty;
                            }
                            else
                            {
                                sn = string.Format(i18N.BC_ColumnAddSN, sn);
                            }
                            string colDims = string.Empty;
                            // Dimensions are shown only when both length and diameter are
                            // positive. For example, a length of 30 with a diameter of 0 is
                            // reported as PACKED.
                            if ((data.ColumnDefinition.NominalLength > 0) && (data.ColumnDefinition.NominalDiameter > 0))
                            {
                                colDims = string.Format(
                                    i18N.BC_ColumnDims,
                                    Agilent.Analytical.UIShared.Units.LongLengthUnits.FormatDisplay(data.ColumnDefinition.NominalLength, true),
                                    Agilent.Analytical.UIShared.Units.ShortLengthUnits.FormatDisplay(data.ColumnDefinition.NominalDiameter, true),
                                    Agilent.Analytical.UIShared.Units.ShortLengthUnits.FormatDisplay(data.ColumnDefinition.FilmThickness, true)
                                    );
                            }
                            else
                            {
                                colDims = u18N.PACKED;
                            }

                            // The lock state text comes from ColumnDefinition.Locked.
                            string locked = data.ColumnDefinition.Locked ? u18N.LOCKED : u18N.UNLOCKED;
                            return string.Format(i18N.BC_ColumnLog, itemPos, locked, modelNumber, sn, colDims);
                        }
                        else
                        {
                            return string.Format(i18N.BC_DataCleared, itemPos);
                        }
                    default:
                        break;
                }
            }
            catch (NullReferenceException) { }
            return i18N.BC_ColumnError;
        }

        private string CreateLinerInstallMessage(LinerBarcodeData data, EventUnionBarCodeNotification bcn = null)
        {
            // Either data or bcn must be supplied. The model is the notification's ModelNumber
            // when data or LinerInfo is null, and the LinerInfo part number otherwise.
            Debug.Assert((data != null) || (bcn != null));
            try
            {
                string model = ((data == null) || (data.LinerInfo == null)) ? bcn.ModelNumber : data.LinerInfo.PartNumber;
                string itemPos = FormatItemPosition(u18N.LINER, (data == null) ? bcn.ItemLocation : data.Position);
                // Any NullReferenceException, including one from reading StatusCode on null data,
                // falls through the catch to BC_LinerError, as does any status other than
                // LookupFailure or Normal.
                switch ((eBarcodeStatusCode)data.StatusCode)
                {
                    case eBarcodeStatusCode.LookupFailure:
                        return string.Format(i18N.BC_LookupFailed, itemPos, model);
                    case eBarcodeStatusCode.Normal:
                        if (!string.IsNullOrEmpty(model))
                        {
                            // An empty lot number adds nothing to the message; a present one is
                            // wrapped in BC_AddLN.
                            string lot = data.LinerInfo.LotNumber;
                            if (string.IsNullOrEmpty(lot))
                            {
                                lot = string.Empty;
                            }
                            else
                            {
                                lot = string.Format(i18N.BC_AddLN, lot);
                            }
                            // The volume is formatted through VolumeUnits with its unit shown.
                            return string.Format(i18N.BC_ItemLog,
                                itemPos,
                                model,
                                lot,
                                Agilent.Analytical.UIShared.Units.VolumeUnits.FormatDisplay(data.LinerInfo.Volume, true)
                            );
                        }
                        else
                        {
                            return string.Format(i18N.BC_DataCleared, itemPos);
                        }
                    default:
                        break;
                }
            }
            catch (NullReferenceException) { }
            return i18N.BC_LinerError;
        }

        private string CreateSyringeInstallMessage(SyringeBarcodeData data, EventUnionBarCodeNotification bcn = null)
        {
            // Mirrors CreateLinerInstallMessage for syringes: the model comes from bcn when data
            // or SyringeInfo is null, and from the syringe part number otherwise.
            Debug.Assert((data != null) || (bcn != null));
            try
            {
                string model = ((data == null) || (data.SyringeInfo == null)) ? bcn.ModelNumber : data.SyringeInfo.PartNumber;
                String itemPos = FormatItemPosition(u18N.SYRINGE, (data == null) ? bcn.ItemLocation : data.Position);
                // Any NullReferenceException, or a status other than LookupFailure or Normal, ends
                // in BC_SyringeError.
                switch ((eBarcodeStatusCode)data.StatusCode)
                {
                    case eBarcodeStatusCode.LookupFailure:
                        return string.Format(i18N.BC_LookupFailed, itemPos, model);
                    case eBarcodeStatusCode.Normal:
                        if (!string.IsNullOrEmpty(model))
                        {
                            // An empty lot number adds nothing to the message; a present one is
                            // wrapped in BC_AddLN.
                            string lot = data.SyringeInfo.LotNumber;
                            if (string.IsNullOrEmpty(lot))
                            {
                                lot = string.Empty;
                            }
                            else
                            {
                                lot = string.Format(i18N.BC_AddLN, lot);
                            }
                            return string.Format(i18N.BC_ItemLog,
                                itemPos,
                                model,
                                lot,
                                Agilent.Analytical.UIShared.Units.VolumeUnits.FormatDisplay(data.SyringeInfo.Volume, true)
                            );
                        }
                        else
                        {
                            return string.Format(i18N.BC_DataCleared, itemPos);
                        }
                    default:
                        break;
                }
            }
            catch (NullReferenceException) { }
            return i18N.BC_SyringeError;
        }

        private String FormatItemPosition(String itemName, int position)
        {
            // Position 0 maps to the FRONT text and any other value to BACK, and the side is
            // placed before the item name; for example, (LINER, 1) gives the BACK text, a space,
            // and the LINER text.
            return string.Format("{1} {0}", itemName, ((position == 0) ? u18N.FRONT : u18N.BACK));
        }
        #endregion
    }
}

namespace Agilent.Analytical.GC7890.Driver
{
    using Agilent.Analytical.AutomationEngine.SamplePrep;
    using Agilent.Analytical.WS7890.Client;
    using Agilent.RapidControl.AnalyticalResults;
    using Agilent.RapidControl.AutoConfigControlInterfaces;
    using Agilent.RapidControl.ControlInterfaces;
    using Agilent.RapidControl.DriverStorageInterfaces;
    using Agilent.RapidControl.ResourceInterfaces;
    using Agilent.RapidControl.SequenceInterfaces;
    using Agilent.RapidControl.Types;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// This class represents a single instance of a driver running in the context of Rapid Control.
    /// It is considered a driver class.
    /// </summary>
    public partial class GCController : 
        IRCResourcesProvider, IRCControlRun, IRCControlBasicRunStatesEvents,
        IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus,
        IRCControlGetConfig, IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload,
        IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, IRCControlPostSequencePhase,
        IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler, 
        IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCControlAnalyticalResults, IRCControlInjectionInfo,
        IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlIFBase, IRCControlIFBaseEvents,
        IRCControlDeviceActivityState, IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
    {
        #region private methods

        /// <summary>
        /// Write the given lines to the GC's display.
        /// </summary>
        /// <param name="lines">The lines to write, with each line delimited by vertical bar characters, '|'.
        /// If no lines are given, when the GC7890 display returns to the system menu if it isn't there already.
        /// If lines contains no vertical bar characters, then the GC7890 shows the given lines while returning to the system menu.
        /// If 4 lines are provided, they are written to the appropriate lines of the display and the display stays.
        /// If 8 lines are provided, they are written to the appropriate lines of the display and the display stays.</param>
        /// <returns>False if the operation could not be attempted; true if the operation was attempted.</returns>
        private bool WriteGCDisplay(string lines)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "WriteGCDisplay()"))
            {
                WriteDisplayRequest WDR = new WriteDisplayRequest();

                // A null input yields an empty array rather than one empty line, so a null request
                // takes the default branch and returns the display to the system menu.
                WDR.Line = (lines == null) ? new string[] { } : lines.Split('|');

                // Only exactly 4 or 8 pieces select a held display mode. Any other count,
                // including 1 piece when there is no bar, returns to the system menu. For example,
                // "a|b|c" splits into 3 pieces and is sent with ReturnToSystemMenu.
                switch (WDR.Line.Length)
                {
                    case 4:
                        WDR.Mode = DisplayModeEnum.FourLine;
                        break;

                    case 8:
                        WDR.Mode = DisplayModeEnum.EightLine;
                        break;

                    default:
                        WDR.Mode = DisplayModeEnum.ReturnToSystemMenu;
                        break;
                }

                GCAccessor<WriteDisplayRequest, object> GCA = new GCAccessor<WriteDisplayRequest, object>(
                    m_gc.WriteDisplay, m_gc, OnAccessorException
                    );
                bool bResult;
                // The result only says whether the call to the GC was attempted. Exceptions are
                // passed to OnAccessorException instead of propagating.
                GCA.AccessGC(WDR, "WriteDisplay", out bResult);

                return bResult;
            }
        }

        /// <summary>
        /// Read the GC's display.
        /// </summary>
        /// <returns>A string with two sides of the display in lines separated by vertical bar characters.</returns>
        private string ReadGCDisplay()
        {
            string sReturn;
            using (ScopeTracer st = new ScopeTracer(tracer, "ReadGCDisplay()"))
            {
                bool bSuccess;
                GCAccessor<object, ReadDisplayResponse> GCA = new GCAccessor<object, ReadDisplayResponse>(
                    m_gc.ReadDisplay, m_gc, OnAccessorException
                    );
                // The ReadDisplay call takes the WSDL version date as its request argument, not a
                // display-specific request.
                ReadDisplayResponse RDR = GCA.AccessGC(m_wviWsdl.VersionDate, "ReadDisplay", out bSuccess);

                // The result stays empty when the call fails or the response is null, so callers
                // cannot tell a failed read from a blank display.
                sReturn = string.Empty;
                if (bSuccess && RDR != null)
                {
                    // Both buffers are joined with the same '|' used between lines, so the
                    // boundary between the two sides is not marked. For example, buffers {"A","B"}
                    // and {"C"} give "A|B|C".
                    sReturn = ToLines(RDR.Buffer1) + "|" + ToLines(RDR.Buffer2);
                }
            }
            return sReturn;
        }

        /// <summary>
        /// Joins the buffer entries with '|', with no leading or trailing bar. An empty array gives
        /// an empty string. A null buffer throws in the foreach.
        /// </summary>
        private string ToLines(string[] buffer)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in buffer)
            {
                if (sb.Length > 0) sb.Append('|');
                sb.Append(s);
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Throws a standard RC mandated error if the client is not in an appropriate state to allow HW Item manipulation.
        /// </summary>
        private void ThrowOnHWInaccessible(string id)
        {
            // Every hardware item get and set calls this first, so nothing reaches the GC or the
            // process interface while the driver is offline.
            if (!IsStateValidForAction(ValidityTest.GCConnected)) 
            {
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "HardwareItemAccess ERROR: m_gc and config must be non-null");
                // error code 0x88980004 aka -1979707388
                RCControlException rcex = new RCControlException(
                    unchecked((RCControlException.RCActions)0x88980004), id + " Hardware item access not allowed unless driver is online."
                    );
                throw rcex;
            }
        }

        #endregion private methods

        #region IRCControlHardwareItem Members

        /// <summary>
        /// Obtains a string value corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name.</param>
        /// <param name="HardwareItem">Returned value of the hardware item.</param>
        /// <example>
        ///   The last GC value used can be obtained using the <Space>lastused identifier. The value returned will be a string containing the lastused parameter file contents in the form .s where G is the GC number, C is the column position and s is the sample number in the multiple sample vial.
        /// </example>
        /// <example>
        ///   An <space>ForceGetAcquiredChromTraces identifier can be used to command a trace update for a return.
        /// </example>
        public void GetHardwareItem(string Identifier, out string HardwareItem)
        {
            // The out value is set before any throw so that the out parameter is always assigned.
            // After an exception it stays empty.
            HardwareItem = string.Empty;
            using (ScopeTracer st = new ScopeTracer(tracer, "GetHardwareItem({0})", Identifier))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItem.GetHardwareItem() - stub implementation.");
                ThrowOnHWInaccessible(Identifier);
                // "test_oh" returns a fixed value without touching the instrument. It is still
                // subject to the online check above.
                if (Identifier == "test_oh") 
                {
                    HardwareItem = "ho-tset(HW)";
                }
                else 
                {
                    // Identifiers handled directly by HWItem take precedence. Only unhandled ones
                    // fall through to the process interface, with a '$' prefix.
                    if (HWItem(Identifier, out HardwareItem)) 
                    {
                    }
                    else 
                    {
                        // The value HWItem left behind is kept as a fallback in case the process
                        // interface returns null or empty.
                        string sSpecialResult = HardwareItem;
                        RCProcessIF ri = InitializeProcessIF();
                        ri.GetDriverItem("$" + Identifier, out HardwareItem);
                        // An empty driver item does not overwrite the fallback, so a blank result
                        // from the process interface never hides a value HWItem produced.
                        if (string.IsNullOrEmpty(HardwareItem)) {
                            HardwareItem = sSpecialResult;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtains a double value corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name.</param>
        /// <param name="HardwareItem">Returned value of the hardware item.</param>
        public void GetHardwareItemDouble(string Identifier, out double HardwareItem)
        {
            // double.MinValue marks "no value" if neither lookup assigns the item. It is replaced
            // as soon as either lookup writes the out value.
            HardwareItem = double.MinValue;
            using (ScopeTracer st = new ScopeTracer(tracer, "GetHardwareItemDouble({0})", Identifier))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItem.GetHardwareItemDouble() - stub implementation.");
                ThrowOnHWInaccessible(Identifier);
                if (Identifier == "test_oh")
                {
                    HardwareItem = 654.321;
                }
                else if (!HWItem(Identifier, out HardwareItem))
                {
                    // Unlike the string getter, there is no fallback here. Whatever the process
                    // interface writes replaces what HWItem produced.
                    RCProcessIF ri = InitializeProcessIF();
                    ri.GetDriverItemDouble("$" + Identifier, out HardwareItem);
                }
            }
        }

        /// <summary>
        /// Obtains a int value corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name.</param>
        /// <param name="HardwareItem">Returned value of the hardware item.</param>
        public void GetHardwareItemInt(string Identifier, out int HardwareItem)
        {
            // Zero is the value returned when neither lookup assigns the item, so a real zero
            // cannot be told apart from a missing item.
            HardwareItem = 0;
            using (ScopeTracer st = new ScopeTracer(tracer, "GetHardwareItemInt({0})", Identifier))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItem.GetHardwareItemInt() - stub implementation.");
                ThrowOnHWInaccessible(Identifier);
                if (Identifier == "test_oh")
                {
                    HardwareItem = 321;
                }
                else if (!HWItem(Identifier, out HardwareItem))
                {
                    RCProcessIF ri = InitializeProcessIF();
                    ri.GetDriverItemInt("$" + Identifier, out HardwareItem);
                }
            }
        }

        /// <summary>
        /// Sets a string value of a hardware item corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name that is to be set.</param>
        /// <param name="HardwareItem">The value to which the hardware item is to be set.</param>
        public void SetHardwareItem(string Identifier, string HardwareItem)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "SetHardwareItem(\"{0}\", \"{1}\")", Identifier, HardwareItem))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItem.SetHardwareItem()");
                ThrowOnHWInaccessible(Identifier);
                // Items SetHWItem handles are applied directly. Only the rest are written to the
                // process interface and then pushed.
                if (!SetHWItem(Identifier, HardwareItem))
                {
                    RCProcessIF ri = InitializeProcessIF();
                    // Writing the driver item alone does not reach the instrument. The method
                    // download that follows is what applies it. This applies equally to the double
                    // and int setters.
                    ri.SetDriverItem("$" + Identifier, HardwareItem);
                    // update the method to push changes
                    DownloadProcessMethod(ri);
                }
            }
        }

        /// <summary>
        /// Sets a double value of a hardware item corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name that is to be set.</param>
        /// <param name="HardwareItem">The value to which the hardware item is to be set.</param>
        public void SetHardwareItemDouble(string Identifier, double HardwareItem)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "SetHardwareItemDouble(\"{0}\", {1:G})", Identifier, HardwareItem))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItemDouble.SetHardwareItemDouble()");
                ThrowOnHWInaccessible(Identifier);
                if (!SetHWItem(Identifier, HardwareItem))
                {
                    RCProcessIF ri = InitializeProcessIF();
                    ri.SetDriverItemDouble("$" + Identifier, HardwareItem);
                    // update the method to push changes
                    DownloadProcessMethod(ri);
                }
            }
        }

        /// <summary>
        /// Sets an int value of a hardware item corresponding to the specified hardware item identifier.
        /// </summary>
        /// <param name="Identifier">Defines the hardware item name that is to be set.</param>
        /// <param name="HardwareItem">The value to which the hardware item is to be set.</param>
        public void SetHardwareItemInt(string Identifier, int HardwareItem)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "SetHardwareItemInt(\"{0}\", {1})", Identifier, HardwareItem))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlHardwareItem.SetHardwareItemInt()");
                ThrowOnHWInaccessible(Identifier);
                if (!SetHWItem(Identifier, HardwareItem))
                {
                    RCProcessIF ri = InitializeProcessIF();
                    ri.SetDriverItemInt("$" + Identifier, HardwareItem);
                    // update the method to push changes
                    DownloadProcessMethod(ri);
                }
            }
        }

        #endregion IRCControlHardwareItem Members

        #region IRCControlGetConfig Members

        /// <summary>
        /// Populates passed XML document with complete instrument configuration
        /// </summary>
        /// <param name="xmlConfig">XML document which is then populated with full instrument configuration.</param>
        public void GetConfigSettings(out string xmlConfig)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "GetConfigSettings()"))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlGetConfig.GetConfigSettings()");
                // The contextual method is refreshed from the GC first. Failure is fatal, so stale
                // configuration is never exported.
                bool bSuccess = GetContextualMethod();
                if (!bSuccess)
                {
                    throw new RCFatalException(i18N.MethodUploadFailed);
                }
                GCContextualMethod cm;
                // Only the reference is read under the lock. The object itself is modified and
                // serialized afterwards, outside the lock.
                lock (m_objLock)
                {
                    cm = m_method;
                }
                if (cm == null)
                {
                    ReportProgrammingError("GCController.m_method is null in GetConfigSettings()");
                    // A default method is substituted so that the export still produces XML after
                    // the programming error has been reported.
                    cm = new GCContextualMethod();
                }
                // Liners and syringes are kept separately from the uploaded method and are
                // injected into its configuration before serialization.
                cm.configuration.Liners = m_liners;
                cm.configuration.Syringes = m_syringes;
                xmlConfig = Utility.PutToXml(cm);
            }
        }

        #endregion IRCControlGetConfig Members

        #region IRCControlReadSampleIdentifier Members

        /// <summary>
        /// Obtains the value of the sample identifier, typically the barcode.
        /// </summary>
        /// <remarks>
        /// It is anticipated that this gets called exactly once per sample, at the time of injection.
        /// </remarks>
        /// <param name="SampleIdentifier">Returns the value of the sample identifier if access to the
        /// instrument's device was possible, else returns the empty string.</param>
        /// <example>
        /// Refer to the programmers guide for more information.
        /// </example>
        public void ReadSampleIdentifier(out string SampleIdentifier)
        {
            using (ScopeTracer st = new ScopeTracer(tracer, "ReadSampleIdentifier()"))
            {
                ReadBarcodeRequest brIn = new ReadBarcodeRequest();
                // The request is non-blocking. Completion is detected by polling status through
                // the timer below.
                brIn.Blocking = false;  // method must always supply barcode decode values
                brIn.ModeFlags = new ALSBarcodeReaderInfo();
                bool bExists = false;
                lock (m_objLock)
                {
                    // Any missing link in the live configuration chain selects fixed defaults.
                    // With those defaults only Code 3 of 9 is enabled, checksum is off and 1-D
                    // symbology is used.
                    if (m_configLive == null || m_configLive.Variable == null || m_configLive.Variable.ALS == null || m_configLive.Variable.ALS.Tray == null)
                    {
                        brIn.ModeFlags.Enable3Of9 = OnOffState.On;
                        brIn.ModeFlags.Enable2Of5 = OnOffState.Off;
                        brIn.ModeFlags.EnableChecksum = OnOffState.Off;
                        brIn.ModeFlags.EnableUPC = OnOffState.Off;
                        brIn.ModeFlags.BCRSymbol = ALSBarcodeSymEnum.OneDimensional;
                    }
                    else
                    {
                        ALSBarcodeReaderInfo i = m_configLive.Variable.ALS.Tray.BarcodeReader;
                        brIn.ModeFlags.Enable2Of5 = i.Enable2Of5;
                        brIn.ModeFlags.Enable3Of9 = i.Enable3Of9;
                        brIn.ModeFlags.EnableChecksum = i.EnableChecksum;
                        brIn.ModeFlags.EnableUPC = i.EnableUPC;
                        brIn.ModeFlags.BCRSymbol = i.BCRSymbol;
                        // Only the configured branch copies BCRSymbolSpecified, so the default
                        // branch's symbol may not be marked as specified.
                        brIn.ModeFlags.BCRSymbolSpecified = i.BCRSymbolSpecified;
                        bExists = true;
                    }
                }
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Barcode settings:  Enable2Of5: {0}, Enable3Of9: {1}, EnableUPC: {2}, EnableChecksum: {3}",
                    brIn.ModeFlags.Enable2Of5,
                    brIn.ModeFlags.Enable3Of9,
                    brIn.ModeFlags.EnableUPC,
                    brIn.ModeFlags.EnableChecksum
                    );
                if (!bExists)
                {
                    MakeEventLogEntry(tracer, EventLogEntryType.Warning, "ReadSampleIdentifier using default barcode reader settings.");
                }
                GCAccessor<ReadBarcodeRequest, string> GCA = new GCAccessor<ReadBarcodeRequest, string>(
                    m_gc.ReadBarcode, m_gc, OnAccessorException
                    );
                bool bSuccess;
                GCA.AccessGC(brIn, "ReadBarcode", out bSuccess);
                // check for respbarcode failure
                if (!bSuccess)
                {
                    MakeEventLogEntry(tracer, EventLogEntryType.Error, "ReadSampleIdentifier ERROR:  ReadBarcode command to GC failed");
                    throw new RCFatalException(i18N.CTL_SendCommandFailed);     // global RC error
                }
                // The callback signals this event once reading is judged complete. The timer is
                // stored in the info object so the callback can reschedule or dispose it.
                ManualResetEvent evtRead = new ManualResetEvent(false);
                ReadBCRTimerInfo bcrTimer = new ReadBCRTimerInfo();
                bcrTimer.ReadingHasStarted = false;
                bcrTimer.ReadCompleteEvent = evtRead;
                // Periodic checking is 1.1 seconds rather than 2.1 because polling status.xml changes to on the
                //      second tick after barcode number changes from (3 items -> 4 items). the electronic fw is showing non-flicking behavior. the driver gets confused 
                //      because the 11 second doesnot get beep going bad to good scenario.
                System.Threading.Timer t = new System.Threading.Timer(new TimerCallback(ReadSampleIdentifierCallback), bcrTimer, 1100, Timeout.Infinite);
                bcrTimer.TimerUsed = t;
                // The wait is capped at 120 s. A timeout is reported as the same "cannot read"
                // error as a bad read.
                if (evtRead.WaitOne(120000, false)) {
                    BarcodeStatusEnum ReadState = BarcodeStatusEnum.Idle;
                    string ReadCode = null;
                    lock (m_objLock)
                    {
                        // Status is copied under the lock. With no status or ALS section, the
                        // state stays Idle and the call throws below.
                        if (m_status != null && m_status.ALS != null)
                        {
                            ReadState = m_status.ALS.BarcodeStatus;
                            ReadCode = m_status.ALS.Barcode;
                        }
                    }
                    // Only GoodRead yields an identifier. Every other final state throws, so the
                    // out value is never returned empty on this path.
                    if (ReadState == BarcodeStatusEnum.GoodRead) {
                        SampleIdentifier = ReadCode;
                    } else {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to read barcode; status is {0}", ReadState);
                        throw new RCControlException(unchecked((RCControlException.RCActions)0x88980004), i18N.BarcodeCannotRead);
                    }
                } else
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to read barcode; timed out.");
                    throw new RCControlException(unchecked((RCControlException.RCActions)0x88980004), i18N.BarcodeCannotRead);
                }
            }
        }

        /// <summary>
        /// Get sample identifier at specified position
        /// This method is primarily used by Lab Advisor and is not documented publicly
        /// </summary>
        /// <param name="SampleLocation">zero-based tray position as string</param>
        /// <param name="SampleIdentifier">value that is read at the specified location; if a read error occurs it is "?&lt;explanation&gt;"</param>
        public void ReadSampleIdentifierAt(string SampleLocation, out string SampleIdentifier)
        {
            // SampleLocation is substituted with the text "null" so that the trace formatting
            // never receives a null argument.
            tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "ReadSampleIdentifierAt({0})", SampleLocation==null ? "null" : SampleLocation);
            // The "?" prefix marks a failed read. Early returns leave exactly "?".
            SampleIdentifier = "?";

            int iTrayPositions = 0;
            lock (m_objLock)
            {
                if (m_configLive != null && m_configLive.Fixed != null && m_configLive.Fixed.ALS != null && m_configLive.Fixed.ALS.Tray != null)
                {
                    iTrayPositions = m_configLive.Fixed.ALS.Tray.Positions;
                }
            }
            int SampleNumber;
            // The TryParse result is ignored. Unparsable input leaves 0, which the range check
            // below then rejects.
            int.TryParse(SampleLocation, out SampleNumber);
            // The check accepts 1 through Positions, so position 0 is rejected even though the doc
            // calls the location zero-based. With no tray configured, Positions is 0 and every
            // location is rejected.
            if (SampleNumber <= 0 || SampleNumber > iTrayPositions)
            {
                // ignoring this error on purpose (vial doesn't exist); ok to return silently
                return;
            }

            // initial result
            SampleIdentifier += BarcodeStatusEnum.Idle;

            // send command to read barcode
            BarcodeVialRequest br = new BarcodeVialRequest();
            br.VialNumber = SampleNumber;
            br.ModeFlags = new ALSBarcodeReaderInfo();
            br.ModeFlags.BCRSymbolSpecified = true;
            br.ModeFlags.BCRSymbol = ALSBarcodeSymEnum.OneDimensional;
                        
            GCAccessor<BarcodeVialRequest, object> GCA = new GCAccessor<BarcodeVialRequest, object>(
                m_gc.BarcodeVial, m_gc, OnAccessorException
                );
            bool bSuccess;
            // If the command cannot be sent, the method returns the "?Idle" placeholder instead of
            // throwing.
            GCA.AccessGC(br, "BarcodeVial", out bSuccess);
            if (!bSuccess)
            {
                return;
            }

            // wait for barcode operation to finish
            ManualResetEvent evtBCComplete = new ManualResetEvent(false);
            // This is a periodic poll every 1100 ms. It sets the event once the barcode status
            // leaves InProgress.
            System.Threading.Timer t = new System.Threading.Timer(delegate(object state)
            {
                ManualResetEvent evtComplete = state as ManualResetEvent;
                if (evtComplete == null) return;
                BarcodeStatusEnum eBCState = BarcodeStatusEnum.InProgress;
                lock (m_objLock)
                {
                    // A null status or ALS section counts as Idle and so ends the wait.
                    eBCState = (m_status == null || m_status.ALS == null) ? BarcodeStatusEnum.Idle : m_status.ALS.BarcodeStatus;
                }
                if (eBCState != BarcodeStatusEnum.InProgress)
                {
                    evtBCComplete.Set();
                }
                return;
            }, evtBCComplete, 1100, 1100);
            // Waits at most 120 s. The timer is disposed on both outcomes so the poll stops.
            bool bComplete = evtBCComplete.WaitOne(120000);
            t.Dispose();
            t = null;

            // read barcode data
            if (bComplete)
            {
                lock (m_objLock)
                {
                    if (m_status != null && m_status.ALS != null)
                    {
                        // A non-good final state is returned as "?" followed by the state name,
                        // for example "?NoRead" style text.
                        SampleIdentifier = m_status.ALS.BarcodeStatus == BarcodeStatusEnum.GoodRead ? m_status.ALS.Barcode : "?" + m_status.ALS.BarcodeStatus;
                    }
                }
            }
            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "ReadSampleIdentifierAt() returning /{0}/", SampleIdentifier);
        }
        
        /// <summary>
        /// Obtains the value of the runtime sample identifier for a particular injector, including information about the
        /// read state of the identifier.  This identifier has already been declared to the instrument driver via the
        /// RCControlReadSampleIdentifier.ReadSampleIdentifier method.
        /// </summary>
        /// <remarks>
        /// It is intended that, when using a multi-tower multi-valve, multi-syringe sampler in a sequence, each
        /// tower should be tagged by a unique identifier.  The following terms are defined as synonyms for this
        /// parameter: "tower ID", "injector ID", and "toolfront".  From Control.xml, one can see that the following
        /// strings are reserved to indicate actions that should be done the sampler (which are arguably private API):
        /// "aspirate", "aspirate2sta", "preparevalvepath", and "executevalvepath".
        /// </remarks>
        /// <param name="InjectorID">Tagging the various barcodes in the GCAutosamplerRun for a GC, the first will be
        /// "Front inlet" and the second "Back inlet".</param>
        /// <param name="SampleIdentifier">Returns the value of the sample identifier if assignment for the supplied
        /// InjectorID was possible, otherwise the empty string is returned on no barcode read to compare against
        /// because the RCControlReadSampleIdentifier.ReadSampleIdentifier method was not previously called to do this
        /// identifier assignment or the supplied value, where: mode != sequence, given tag, and no barcode available
        /// </param>
        /// <param name="eCompareState">Returns whether the sample identification was done and, if so, whether the sample
        /// identifier matched some predefined string</param>
        public void GetRuntimeSampleIdentifier(string InjectorID, out string SampleIdentifier, out ESampleIdentifierCompareStates eCompareState)
        {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlReadSampleIdentifier.GetRuntimeSampleIdentifier");
            using (ScopeTracer st = InjectorID == null ? new ScopeTracer(tracer, "GetRuntimeSampleIdentifier(null)") :
                new ScopeTracer(tracer, "GetRuntimeSampleIdentifier(\"{0}\")", InjectorID))
            {
                // Null and empty IDs are rejected before taking the lock, because the IDs are used
                // as dictionary keys.
                if (InjectorID == null) {
                    throw new ArgumentNullException(SupStorageInjectorID);
                }
                if (InjectorID.Length == 0) {
                    throw new ArgumentException("In GCController.GetRuntimeSampleIdentifier(), InjectorID must have non-zero length");
                }
                bool bEarlyError = false;
                bool bCannot = false;
                bool bEmptyContainer = false;
                bool bUnknownKey = false;
                bool bNoCurrentBarcode = false;
                // The outcome is only recorded under the lock. Tracing and error reporting happen
                // after the lock is released, to keep the critical section short.
                lock (m_objLock) {
                    if (m_dictBarcodeGroups == null)
                    {
                        // we shouldn't get here due to earlier error reporting
                        bCannot = true;
                        // Every failure branch returns an empty identifier with IC_READ_NONE, so
                        // callers get the same result whatever the cause.
                        SampleIdentifier = string.Empty;
                        eCompareState = ESampleIdentifierCompareStates.IC_READ_NONE;
                    }
                    else if (m_dictBarcodeGroups.Count == 0)
                    {
                        // we shouldn't get here either due to earlier error reporting
                        bEmptyContainer = true;
                        SampleIdentifier = string.Empty;
                        eCompareState = ESampleIdentifierCompareStates.IC_READ_NONE;
                    }
                    else if (!m_dictBarcodeGroups.ContainsKey(InjectorID))
                    {
                        bUnknownKey = true;
                        SampleIdentifier = string.Empty;
                        eCompareState = ESampleIdentifierCompareStates.IC_READ_NONE;
                    }
                    else if (m_dictBarcodeGroups[InjectorID].CurrentBarcodeResult == null) {
                        bNoCurrentBarcode = true;
                        SampleIdentifier = string.Empty;
                        eCompareState = ESampleIdentifierCompareStates.IC_READ_NONE;
                    }
                    else
                    {
                        // everything's fine
                        BarcodeResult br = m_dictBarcodeGroups[InjectorID].CurrentBarcodeResult;
                        SampleIdentifier = br.ActualBarcode;
                        eCompareState = br.CompareState;
                    }
                }
                
                if (bCannot) {
                    ReportProgrammingError("In GetRuntimeSampleIdentifier(), there is no storage for barcodes which were read.");
                } else if (bEmptyContainer)
                {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "In GetRuntimeSampleIdentifier(), there are no stored barcodes.");
                } else if (bUnknownKey) {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "In GetRuntimeSampleIdentifier(), the key \"{0}\" was not found in barcode storage.", InjectorID);
                } else if (bNoCurrentBarcode) {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "In GetRuntimeSampleIdentifier(), key \"{0}\" has no CurrentBarcodeResult.", InjectorID);
                } else {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Barcode \"{0}\" found for \"{1}\", state {2}", SampleIdentifier, InjectorID, eCompareState);
                }
            }
        }

        #endregion IRCControlReadSampleIdentifier Members

        #region IRCControlPreSequencePhase Members

        /// <summary>
        /// Performs the necessary sampler prep for starting the pre-sequence phase for a sequence.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "InitializeDeviceForPreSequencePhase()"))
            {
                RunState eRunState = RunState.InjUnknown;
                lock (m_objLock) {
                    // The run state is copied under the lock and compared outside it.
                    eRunState = m_stateDriverContained.RunState;
                }
                // A non-idle state is logged as a warning only, and the phase is not refused.
                if (RunState.InjIdle != eRunState) {
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, i18N.PreSequenceStateError);
                }
            }
        }

        /// <summary>
        /// Checks if the sampler is idle and ready for operation.
        /// </summary>
        /// <returns>True if the device is initialized and ready for operation.</returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "IsDeviceInitializedForPreSequencePhase()"))
            {
                return true;
            }
        }

        /// <summary>
        /// Checks if initializing the sampler for a sequence is complete.
        /// </summary>
        /// <returns>True when initialization for the pre-sequence phase is complete.</returns>
        public bool IsPreSequencePhaseComplete()
        {
            bool bResult;
            using (new ScopeTracer(tracePretreat, "IsPreSequencePhaseComplete()"))
            {
                lock (m_objLock) {
                    // The phase counts as complete only once the sequence flag is set and the
                    // injector state has returned to idle.
                    bResult = m_bInASequence && (m_stateDriverContained.RunState == GCController.RunState.InjIdle);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Start a transition to a state appropriate for the beginning of the sequence, if
        /// this driver ("autosampler") has not already begun transitioning to such a state.
        /// </summary>
        public void PerformPreSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "PerformPreSequencePhase()"))
            {
                lock (m_objLock) {
                    // The sequence flag and the sleep hold are changed together under one lock, so
                    // the completion checks never see one without the other.
                    m_bInASequence = true;
                    SetSleepHold(true);
                }
            }
        }
        #endregion IRCControlPreSequencePhase Members

        #region IRCControlPostSequencePhase Members
        
        private void DoReturnAll()
        {
            using (new ScopeTracer(tracePretreat, "DoReturnAll()"))
            {
                MakeStateTransition(RunState.PreSequence);
            }
        }
        
        /// <summary>
        /// Performs any sampler cleanup that needed after injections complete.
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "InitializeDeviceForPostSequencePhase()"))
            {
            }
        }

        /// <summary>
        /// Checks if the sampler is ready to accept idle commands.
        /// </summary>
        /// <returns>True if the sampler is in the READY state.</returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "IsDeviceInitializedForPostSequencePhase()"))
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true when post-sequence cleanup activities are complete.
        /// </summary>
        /// <returns>True when post-sequence cleanup activities are complete.</returns>
        public bool IsPostSequencePhaseComplete()
        {
            bool bResult;
            using (new ScopeTracer(tracePretreat, "IsPostSequencePhaseComplete()"))
            {
                lock (m_objLock) {
                    // Post-sequence completion depends only on the flag cleared by
                    // PerformPostSequencePhase.
                    bResult = !m_bInASequence;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Start a transition to prepare for post sequence phase.
        /// </summary>
        public void PerformPostSequencePhase()
        {
            using (new ScopeTracer(tracePretreat, "PerformPostSequencePhase()"))
            {
                lock (m_objLock)
                {
                    m_bInASequence = false;
                    SetSleepHold(false);
                }
            }
        }
        
        #endregion IRCControlPostSequencePhase Members

        #region IRCControlExtendRun Members

        public void ExtendRun(double extendTime)
        {
            // The incoming time is divided by 60 before being passed on. For example, 90 becomes
            // 1.5.
            ExtendCurrentRun(extendTime / 60.0);
        }

        #endregion IRCControlExtendRun Members

        #region IEzspTrackedChangeEventHandler Members

        /// <summary>
        /// Event object used to track Gerstel objects between driver modes.
        /// </summary>
        public event EventHandler<EzspTrackedObjectChangeEventArgs> TrackedObjectChangeEvent
        {
            // The handler is combined lock-free with a compare-exchange retry loop. The loop
            // repeats if another thread replaced the delegate between the read and the swap.
            add
            {
                // no chance for locking for null event handlers
            	EventHandler<EzspTrackedObjectChangeEventArgs> oldEvent;
                EventHandler<EzspTrackedObjectChangeEventArgs> newEvent;
                do {
                    oldEvent = m_evtTrackedObjectChange;
                    newEvent = (EventHandler<EzspTrackedObjectChangeEventArgs>)Delegate.Combine(oldEvent, value);
                } while (oldEvent != Interlocked.CompareExchange<EventHandler<EzspTrackedObjectChangeEventArgs>>(ref m_evtTrackedObjectChange, newEvent, oldEvent));
            }
            // Removal uses the same retry loop. Removing a handler that was never added leaves the
            // delegate unchanged.
            remove
            {
                // no chance for locking for null event handlers
                EventHandler<EzspTrackedObjectChangeEventArgs> oldEvent;
                EventHandler<EzspTrackedObjectChangeEventArgs> newEvent;
                do
                {
                    oldEvent = m_evtTrackedObjectChange;
                    newEvent = (EventHandler<EzspTrackedObjectChangeEventArgs>)Delegate.Remove(oldEvent, value);
                } while (oldEvent != Interlocked.CompareExchange<EventHandler<EzspTrackedObjectChangeEventArgs>>(ref m_evtTrackedObjectChange, newEvent, oldEvent));
            }
        }

        private void OnTrackedObjectChangeEvent(object sender, EzspTrackedObjectChangeEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a concurrent removal between the null
            // check and the call cannot cause a null invocation.
            EventHandler<EzspTrackedObjectChangeEventArgs> handler = m_evtTrackedObjectChange;
            if (handler != null)
            {
                handler(sender, eventArgs);
            }
        }

        #endregion
    }
}

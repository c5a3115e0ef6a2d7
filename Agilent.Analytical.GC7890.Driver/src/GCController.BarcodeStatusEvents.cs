/*
 * Handles status snapshots from the GC: it forces or releases a held readiness value, walks the
 * events each snapshot brings, and turns barcode notifications into column, liner or syringe data
 * written back to the GC. HandleStatusEvents takes the array that m_sevtEvents returns as the new
 * events. When that array is empty, it builds one barcode event from the pipe-separated
 * m_fauxBarcode string instead. Most event kinds are only traced, but barcode events are queued to
 * the thread pool, where the Get*BarcodeData and Make*Info methods look up database records and
 * fill GC structures sent through a GCAccessor. RunEnded events with the stop key pressed set stop
 * flags according to the driver's run state, and the static Make* converters map syringe and liner
 * records both ways.
 */
using System;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider, Agilent.RapidControl.ResourceInterfaces.IRCResources, Agilent.RapidControl.ControlInterfaces.IRCControlRun, Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents, Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus, Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig, Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem, Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace, Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload, Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier, Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun, System.IDisposable, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler, Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources, Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents, Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload, Agilent.RapidControl.ControlInterfaces.IRCControlIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents, Agilent.RapidControl.IRCIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState, Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors, Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
    {
        // Overwrites the readiness in the cached status with rdyNew, marks it as held, and raises
        // a status change in which only readiness differs. Run states and ALS states are passed as
        // both the old and new values, and the mode goes from GC to GC, so listeners see nothing
        // but the readiness switch. The hold flag and m_rdyForceNextState stay set until
        // ReleaseGCReadinessState clears the flag.
        private void ForceGCReadinessState(Agilent.Analytical.WS7890.Client.Readiness rdyNew)
        {
            using (ScopeTracer scopeTracer = new ScopeTracer(GCController.tracer, "ForceGCReadinessState({0})", new object[] { rdyNew }))
            {
                Agilent.Analytical.WS7890.Client.Readiness readiness;
                Agilent.Analytical.WS7890.Client.RunStateEnum runStateEnum;
                Agilent.Analytical.WS7890.Client.ALSStatusRunState aLSStatusRunState;
                GCController.RunState state;
                // The reads of m_status and the driver state and the writes of the hold fields all
                // happen under m_objLock, so they form one consistent snapshot. The notification
                // itself is raised after the lock is released, so listeners run without m_objLock
                // held by this call.
                lock (m_objLock)
                {
                    // With no cached status, the previous readiness and both run states count as
                    // NotReady and nothing is overwritten, though the hold is still recorded
                    // below. Example: forcing NotReady while m_status is null makes readiness
                    // equal rdyNew, so no change is raised.
                    if (m_status == null)
                    {
                        readiness = Agilent.Analytical.WS7890.Client.Readiness.NotReady;
                        runStateEnum = Agilent.Analytical.WS7890.Client.RunStateEnum.NotReady;
                        aLSStatusRunState = Agilent.Analytical.WS7890.Client.ALSStatusRunState.NotReady;
                    }
                    else
                    {
                        // The old readiness is captured before the overwrite so the comparison
                        // after the lock can tell whether anything actually changed.
                        readiness = m_status.Readiness;
                        m_status.Readiness = rdyNew;
                        runStateEnum = m_status.RunState;

                        // A status without ALS data reports the ALS run state as NotReady.
                        if (m_status.ALS == null)
                            aLSStatusRunState = Agilent.Analytical.WS7890.Client.ALSStatusRunState.NotReady;
                        else
                            aLSStatusRunState = m_status.ALS.RunState;
                    }
                    // The hold flag and the target readiness are set whether or not a status was
                    // cached.
                    state = m_stateDriverContained.RunState;
                    m_bHoldForcedReadinessState = true;
                    m_rdyForceNextState = rdyNew;
                }

                // Forcing the readiness the status already had raises no notification, but the
                // hold set above remains in effect.
                if (readiness != rdyNew)
                {
                    HandleGCStatusChange(this, new StatusChangeInfo(
                        runStateEnum,
                        runStateEnum,
                        aLSStatusRunState,
                        aLSStatusRunState,
                        state,
                        readiness,
                        rdyNew,
                        Agilent.Analytical.WS7890.Client.InstrumentModeType.GC,
                        Agilent.Analytical.WS7890.Client.InstrumentModeType.GC));
                }
            }
        }
        // Clears only the hold flag. The readiness written into m_status and the value in
        // m_rdyForceNextState are left as they are. Taking m_objLock orders this write with the
        // one in ForceGCReadinessState.
        private void ReleaseGCReadinessState()
        {
            using (ScopeTracer scopeTracer = new ScopeTracer(GCController.tracer, "ReleaseGCReadinessState()"))
            {
                lock (m_objLock)
                    m_bHoldForcedReadinessState = false;
            }
        }
        // Processes one status snapshot from the GC. It returns without work when the driver is
        // terminating, when the status is null, when there are neither events nor a pending faux
        // barcode, or when the GC is null or not connected. The only follow-up work for barcode
        // events is queued to the thread pool, so this method does not wait on the GC call for
        // them. A RunEnded event with the stop key pressed sets its flags and fires its log entry
        // on the calling thread.
        private void HandleStatusEvents(Agilent.Analytical.WS7890.Client.Status statusNew)
        {
            using (ScopeTracer scopeTracer = new ScopeTracer(GCController.tracer, "HandleStatusEvents()"))
            {
                // m_isTerminating is an object that serves both as the lock and as a boxed bool,
                // so the flag is read under its own monitor.
                lock (m_isTerminating)
                {
                    if ((bool)m_isTerminating)
                        return;
                }

                if (statusNew == null)
                {
                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "HandleStatusEvents: status passed in is null.");
                    return;
                }

                // A status with no Events element is still processed when a faux barcode is
                // pending, because that string alone can produce an event below.
                if (statusNew.Events == null && string.IsNullOrEmpty(m_fauxBarcode))
                {
                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "HandleStatusEvents: status passed in has no Events element.");
                    return;
                }

                // The two flags are combined, so the GC must be both non-null and connected for
                // events to be handled.
                if (!IsStateValidForAction(GCController.ValidityTest.NonNullGC | GCController.ValidityTest.GCConnected))
                {
                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "HandleStatusEvents: GC state not valid for handling events.");
                    return;
                }

                // The returned array is taken as the events not handled before, and only those are
                // processed. Its length is the count of new events, while statusNew.Events.Length
                // is the total in the snapshot.
                Agilent.Analytical.WS7890.Client.EventUnion[] originals = m_sevtEvents.SetEvents(statusNew.Events);
                int nNumNewEvents = originals.Length;

                // The count check keeps a trace line from being written for every status that
                // brings nothing new.
                if (GCController.tracer.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Verbose) && nNumNewEvents != 0)
                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "There are {0} new events in the {1} events in status.", new object[] { nNumNewEvents, statusNew.Events.Length });

                // The faux barcode is used only when the status brings no new events. When a batch
                // of real events arrives, the string is left in place and stays pending for a
                // later status.
                if (nNumNewEvents <= 0 && !string.IsNullOrEmpty(m_fauxBarcode))
                {
                    string[] barcodeelements;

                    lock (m_fauxBarcode)      // guards against someone else updating it while we're reading it
                    {
                        // The string is split on '|' and cleared in the same locked step, so it is
                        // consumed once even if a later check rejects it. The expected form is a
                        // name ending in one digit, then the model, then the serial, with optional
                        // extra fields.
                        barcodeelements = m_fauxBarcode.Split(new char[] { '|' });
                        m_fauxBarcode = string.Empty;
                    }

                    // With fewer than three fields the string is simply dropped, because it was
                    // already cleared above.
                    if (barcodeelements.Length < 3)
                        return;     // not enough elements to continue

                    // A single synthetic BarCode event replaces the empty array, filled the same
                    // way as a barcode notification from the GC.
                    originals = new Agilent.Analytical.WS7890.Client.EventUnion[1];
                    originals[0] = new Agilent.Analytical.WS7890.Client.EventUnion();
                    // The timestamp is whole seconds since the Unix epoch in UTC, converted to an
                    // unsigned 32-bit value.
                    originals[0].TimeStamp = Convert.ToUInt32((DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
                    originals[0].ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType1.BarCodeNotification;
                    originals[0].Event = Agilent.Analytical.WS7890.Client.EventNotificationEnum.BarCode;

                    Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn = new Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification();
                    originals[0].Item = bcn;

                    int position;
                    // The first field needs at least two characters and must end in a digit, which
                    // becomes the location, so only locations 0 to 9 can be expressed. Example:
                    // "Liner1|M|S" gives location 1, type "Liner", model "M" and serial "S". A
                    // failed parse returns without processing anything, and the string is already
                    // gone.
                    if (barcodeelements[0].Length < 2 || !int.TryParse(barcodeelements[0].Substring(barcodeelements[0].Length - 1), out position))
                        return;

                    bcn.ItemLocation = position;
                    // The item type is the first field without its trailing digit ("Column3" gives
                    // "Column"), the BarcodeType name that Enum.Parse reads below.
                    bcn.ItemType = barcodeelements[0].Substring(0, barcodeelements[0].Length - 1);
                    bcn.ModelNumber = barcodeelements[1];
                    bcn.SerialNumber = barcodeelements[2];
                    // value is 0 for exactly three fields and -1 when more fields follow. Both are
                    // at or below the cutoff of 10 checked in the loop, so the synthetic event is
                    // always processed.
                    bcn.value = ((barcodeelements.Length == 3) ? 0 : -1);

                    // The loop below then runs once, over the synthetic event.
                    nNumNewEvents = 1;
                }

                for (int i = 0; i < nNumNewEvents; ++i)
                {
                    // Event processing should be off-thread if it might cause us to do a GC access.
                    System.Threading.WaitCallback eventprocessor = null;
                    // Each iteration declares its own evtThisNew, so every queued barcode callback
                    // captures its own event and not the last one in the array.
                    Agilent.Analytical.WS7890.Client.EventUnion evtThisNew = originals[i];
                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "New event #{0}:  Time: {1}, Event: {2}, Name: {3}, Item: {4}", new object[] { i, evtThisNew.TimeStamp, evtThisNew.Event, evtThisNew.ItemElementName, evtThisNew.Item });

                    // Events are handled by kind. Most kinds are traced only. Barcode events
                    // trigger work on a pool thread, RunEnded may set stop flags, and unknown
                    // kinds log a warning.
                    switch (evtThisNew.ItemElementName)
                    {
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.SelectedMethodsCompletedNotification:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.SelectedMethodsStartedNotification:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.ALSPrepStateTransition:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.MethodTransition:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.RunModeChange:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.RunStateChange:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.SampleStartedNotification:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.SampleTransitionNotification:
                            // info printed out above, no handling needed
                            break;
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.SampleCompletedNotification:
                            // info printed out above, no handling needed
                            break;
                        // The item is cast to EventUnionBarCodeNotification for the cutoff test. A
                        // value of 10 still passes, while 11 and above skip the event.
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.BarCodeNotification:
                            // Barcode events will be ignored if they are sent after the instrument has processed many of them already.
                            if (((Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item).value > 10)
                                break;

                            // A new delegate is built for each barcode event, and
                            // QueueUserWorkItem runs it later on a thread-pool thread.
                            if (eventprocessor == null)
                                eventprocessor = new System.Threading.WaitCallback(delegate(object state)
                                {
                                    new ScopeTracer(GCController.tracer, "Asynchronous processing of barcode event.");

                                    if (GCController.tracer.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Verbose))
                                    {
                                        GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "New BarCode event:  Time: {0}, EventCode: {1}, Name: {2}, Item: (ItemType: {3}, ItemLocation: {4}, ModelNumber: {5}, SerialNumber: {6})",
                                            new object[] { evtThisNew.TimeStamp, evtThisNew.Event, evtThisNew.ItemElementName, ((Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item).ItemType, ((Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item).ItemLocation, ((Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item).ModelNumber, ((Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item).SerialNumber }
                                            );
                                    }

                                    // Everything below runs on the pool thread. Exceptions are
                                    // caught and traced so none escapes the callback.
                                    Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn = (Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification)evtThisNew.Item;

                                    bool bSent;
                                    try
                                    {
                                        // Both checks throw ArgumentNullException on purpose so
                                        // the first catch can log which piece of the barcode was
                                        // missing.
                                        if (bcn == null)
                                            throw new ArgumentNullException("Item", "Barcode evtThisNew is null.");

                                        if (string.IsNullOrEmpty(bcn.ItemType))
                                            throw new ArgumentNullException("Barcode item type", "Barcode evtThisNew item type is null.");

                                        // Enum.Parse matches the item type against the BarcodeType
                                        // names without regard to case. Example: "column" selects
                                        // Column. A name matching no member throws
                                        // ArgumentException, which the general catch traces as a
                                        // barcode error.
                                        switch ((Agilent.Analytical.JaldeZa.BarcodeType)Enum.Parse(typeof(Agilent.Analytical.JaldeZa.BarcodeType), bcn.ItemType, true))
                                        {
                                            case Agilent.Analytical.JaldeZa.BarcodeType.Column:
                                                // Each branch builds the GC structure inside the
                                                // accessor delegate, so the database lookup and, for
                                                // columns, the configuration read in MakeColumInfo
                                                // run inside that delegate. OnAccessorException is
                                                // passed as the accessor's exception handler, and
                                                // the string argument names the operation.
                                                new GCController.GCAccessor<object, object>(new GCController.GCAccessor<object, object>.AccessorDelegate(delegate
                                                {
                                                    m_gc.SetColumnInfo(GetColumnBarcodeData(bcn));
                                                    return null;
                                                }), m_gc, new System.EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException)).AccessGC(m_wviWsdl.VersionDate, "SendBarcodeColumn", out bSent);
                                                break;
                                            // Liner data uses a position of 0 or 1, unlike the
                                            // 1-to-6 column position.
                                            case Agilent.Analytical.JaldeZa.BarcodeType.Liner:
                                                new GCController.GCAccessor<object, object>(new GCController.GCAccessor<object, object>.AccessorDelegate(delegate
                                                {
                                                    m_gc.SetLinerInfo(GetLinerBarcodeData(bcn));
                                                    return null;
                                                }), m_gc, new System.EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException)).AccessGC(m_wviWsdl.VersionDate, "SendBarcodeInletLiner", out bSent);
                                                break;
                                            case Agilent.Analytical.JaldeZa.BarcodeType.Syringe:
                                                new GCController.GCAccessor<object, object>(new GCController.GCAccessor<object, object>.AccessorDelegate(delegate
                                                {
                                                    m_gc.SetSyringeInfo(GetSyringeBarcodeData(bcn));
                                                    return null;
                                                }), m_gc, new System.EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException)).AccessGC(m_wviWsdl.VersionDate, "SendBarcodeSyringe", out bSent);
                                                break;
                                            // Any parsed BarcodeType other than Column, Liner or
                                            // Syringe is rejected with an ArgumentException that
                                            // the general catch traces.
                                            default:
                                                throw new ArgumentException(String.Format("Invalid barcode type {0}", bcn.ItemType), "Barcode Type");
                                        }
                                    }
                                    catch (ArgumentNullException ex)
                                    {
                                        // The format puts the parameter name first and the
                                        // exception text after it. This catch for the derived type
                                        // must come before the general one for C# to accept it.
                                        GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "A barcode related argument is null:  {1}{0}", new object[] { ex.ToString(), ex.ParamName });
                                    }
                                    catch (Exception ex)
                                    {
                                        GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "A barcode error has occurred:  {0}", new object[] { ex.ToString() });
                                    }
                                });

                            System.Threading.ThreadPool.QueueUserWorkItem(eventprocessor);
                            break;
                        // Readiness changes are only traced here. The cached status readiness is
                        // not touched.
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.ReadinessChangeNotification:
                            Agilent.Analytical.WS7890.Client.EventUnionReadinessChange bcrdy = evtThisNew.Item as Agilent.Analytical.WS7890.Client.EventUnionReadinessChange;
                            if (bcrdy == null)
                                break;
                            GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "ReadinessChange event: the GC is now {0}", new object[] { (bcrdy.Ready) ? "Ready" : "NotReady" });
                            break;
                        // RunEnded is acted on only when the stop key was pressed and the event is
                        // later than the latest recorded run start.
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.RunEndedNotification:
                            Agilent.Analytical.WS7890.Client.EventUnionRunEnded revt = evtThisNew.Item as Agilent.Analytical.WS7890.Client.EventUnionRunEnded;
                            if (revt == null)
                                break;
                            GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "The RunEnded event has StopTime {0:F6} seconds, and StopKeyPressed is {1}", new object[] { revt.TotalSeconds, revt.StopKeyPressed });

                            if (revt.StopKeyPressed == false)
                                break;

                            // Interlocked.Read gives an untorn read of the 64-bit run start, even
                            // in a 32-bit process.
                            long RunStartUsec = System.Threading.Interlocked.Read(ref m_nLatestRunStartMicroseconds);

                            GCController.RunState stateNow;
                            // A missing driver state counts as InjIdle, which only traces.
                            lock (m_objLock)
                                stateNow = (m_stateDriverContained != null) ? m_stateDriverContained.RunState : GCController.RunState.InjIdle;

                            // A stop timed at or before the latest run start is dropped. Example:
                            // with a run start of 5,000,000 µs, an event at 4,999,000 µs is
                            // ignored, and one at 5,000,001 µs goes on to the state switch.
                            if (revt.TotalMicroseconds <= RunStartUsec)
                                break;

                            // The reaction depends on the driver's phase. During preparation,
                            // injection and running, the stop is flagged as external and logged.
                            // During active pretreatment, both pretreatment stop flags are set.
                            // After pretreatment it is only logged, and idle states only trace.
                            switch (stateNow)
                            {
                                case GCController.RunState.Preparing:
                                case GCController.RunState.Armed:
                                case GCController.RunState.PrepWaitBlank:
                                case GCController.RunState.PrepWaitValve:
                                case GCController.RunState.Moving:
                                case GCController.RunState.PrepSamp:
                                case GCController.RunState.WaitCont:
                                case GCController.RunState.PreInject:
                                case GCController.RunState.Running:
                                case GCController.RunState.NextInjWaiting:
                                case GCController.RunState.OLInjWait:
                                case GCController.RunState.OLInitInjPos:
                                case GCController.RunState.OLPrepSamp:
                                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "Firing LogError because stop button press detected.");
                                    m_bExternalStop = true;
                                    Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, Agilent.Analytical.GC7890.Driver.i18N.UserStop);
                                    break;
                                case GCController.RunState.PretreatWait:
                                case GCController.RunState.PretreatInit:
                                case GCController.RunState.PretreatInitOpCounterWait:
                                case GCController.RunState.PretreatInitBusyWait:
                                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "Stop button press detected, finalizing pretreatment.");
                                    Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, Agilent.Analytical.GC7890.Driver.i18N.UserStop);
                                    // Both pretreatment flags are set together under m_objLock, so
                                    // a reader holding that lock sees both or neither.
                                    lock (m_objLock)
                                    {
                                        m_PretreatUserStop = true;
                                        m_PretreatAbortRun = true;
                                    }
                                    break;
                                // Pretreatment that has finished or failed only gets the user-stop
                                // log entry, and no flag is set.
                                case GCController.RunState.PretreatInitFail:
                                case GCController.RunState.PretreatDone:
                                case GCController.RunState.PretreatDoneOpCounterWait:
                                case GCController.RunState.PretreatDoneBusyWait:
                                case GCController.RunState.PretreatDoneFail:
                                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "Stop button press detected, finalizing pretreatment.");
                                    Fire_LogError(Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory.Information, Agilent.RapidControl.Types.ExtendedLogEventArg.Action.None, Agilent.Analytical.GC7890.Driver.i18N.UserStop);
                                    break;
                                case GCController.RunState.InjUnknown:
                                case GCController.RunState.InjIdleWait:
                                case GCController.RunState.InjIdle:
                                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "Detected user stop; not reacting at this time.");
                                    break;
                                // A state not listed is traced as a warning, with no other action.
                                default:
                                    GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "Detected user stop; current state ({0}) is not handled!", new object[] { stateNow });
                                    break;
                            }

                            break;
                        // RunStarted is only traced. m_nLatestRunStartMicroseconds, used for
                        // RunEnded filtering, is not written here.
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.RunStartedNotification:
                            Agilent.Analytical.WS7890.Client.RunningTime rtp = evtThisNew.Item as Agilent.Analytical.WS7890.Client.RunningTime;
                            if (rtp == null)
                                break;
                            GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "The RunStarted event has StartTime {0:F6} seconds", new object[] { rtp.TotalSeconds });
                            break;
                        // Run state transitions are traced with their previous and new states and
                        // are otherwise ignored.
                        case Agilent.Analytical.WS7890.Client.ItemChoiceType1.RunStateTransition:
                            Agilent.Analytical.WS7890.Client.EventUnionRunStateTransition tranevt = evtThisNew.Item as Agilent.Analytical.WS7890.Client.EventUnionRunStateTransition;
                            if (tranevt == null)
                                break;
                            GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "The RunStateTransition event changed from {0} to {1}", new object[] { tranevt.PreviousState, tranevt.State });
                            break;
                        // Event kinds without a case produce a warning and are otherwise skipped.
                        default:
                            GCController.tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "An unhandled type of transition ({0}) occurred.", new object[] { evtThisNew.ItemElementName });
                            break;
                    }
                }
            }
        }
        // Builds the column data for a barcode at column position ItemLocation, which must be 1 to
        // 6. Out of range, it sets StatusCode -1 and fills nothing else, so locations 0 and 7 both
        // give -1. With neither model nor serial, it sends an empty, unlocked definition. With
        // only a model, the column is looked up by model. With both, the lookup uses model,
        // serial, instrument serial and position. A null from the lookup or from MakeColumInfo
        // sets StatusCode -2.
        private Agilent.Analytical.WS7890.Client.ColumnBarcodeData GetColumnBarcodeData(Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            Agilent.Analytical.WS7890.Client.ColumnBarcodeData columnBarcodeData = new Agilent.Analytical.WS7890.Client.ColumnBarcodeData();
            columnBarcodeData.ColumnId = bcn.ItemLocation;
            
            if (bcn.ItemLocation <= 0 || bcn.ItemLocation > 6)
            {
                columnBarcodeData.StatusCode = -1;
                return columnBarcodeData;
            }
            
            if (string.IsNullOrEmpty(bcn.ModelNumber) && string.IsNullOrEmpty(bcn.SerialNumber))
            {
                // LockedSpecified must be true for the false Locked value to be serialized and
                // sent.
                columnBarcodeData.ColumnDefinition = new Agilent.Analytical.WS7890.Client.GC_ColumnInfo();
                columnBarcodeData.ColumnDefinition.LockedSpecified = true;
                columnBarcodeData.ColumnDefinition.Locked = false;
            }
            else if (string.IsNullOrEmpty(bcn.SerialNumber))
            {
                columnBarcodeData.ColumnDefinition = MakeColumInfo(Agilent.Analytical.JaldeZa.Column.RetrieveColumn(bcn.ModelNumber), bcn);
            }
            else
            {
                columnBarcodeData.ColumnDefinition = MakeColumInfo(Agilent.Analytical.JaldeZa.Column.RetrieveColumn(bcn.ModelNumber, bcn.SerialNumber, m_idInstrument.SN, bcn.ItemLocation), bcn);
            }

            // On success StatusCode is left as the new object had it.
            if (columnBarcodeData.ColumnDefinition == null)
                columnBarcodeData.StatusCode = -2;

            return columnBarcodeData;
        }
        // Syringe positions are 0 or 1, and anything else sets StatusCode -1. With neither model
        // nor serial, an empty SyringeInfo is sent. Otherwise both values go to the lookup even if
        // one of them is empty. A null from the lookup or conversion sets StatusCode -2.
        private Agilent.Analytical.WS7890.Client.SyringeBarcodeData GetSyringeBarcodeData(Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            Agilent.Analytical.WS7890.Client.SyringeBarcodeData syringeBarcodeData = new Agilent.Analytical.WS7890.Client.SyringeBarcodeData();
            syringeBarcodeData.Position = bcn.ItemLocation;
            if (bcn.ItemLocation < 0 || bcn.ItemLocation > 1)
            {
                syringeBarcodeData.StatusCode = -1;
                return syringeBarcodeData;
            }
            if (string.IsNullOrEmpty(bcn.ModelNumber) && string.IsNullOrEmpty(bcn.SerialNumber))
            {
                syringeBarcodeData.SyringeInfo = new Agilent.Analytical.WS7890.Client.SyringeInfo();
            }
            else{
                // The database lookup receives ItemLocation + 1, so position 0 is looked up as 1
                // and position 1 as 2.
                syringeBarcodeData.SyringeInfo = MakeSyringeInfo(Agilent.Analytical.JaldeZa.Syringe.RetrieveSyringe(bcn.ModelNumber, bcn.SerialNumber, m_idInstrument.SN, (bcn.ItemLocation + 1)), bcn);
            }
            if (syringeBarcodeData.SyringeInfo == null)
                syringeBarcodeData.StatusCode = -2;

            return syringeBarcodeData;
        }
        // Applies the same rules as the syringe case: position 0 or 1, StatusCode -1 when out of
        // range, an empty LinerInfo when model and serial are both empty, and -2 when lookup or
        // conversion yields null.
        private Agilent.Analytical.WS7890.Client.LinerBarcodeData GetLinerBarcodeData(Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            Agilent.Analytical.WS7890.Client.LinerBarcodeData linerBarcodeData = new Agilent.Analytical.WS7890.Client.LinerBarcodeData();
            linerBarcodeData.Position = bcn.ItemLocation;
            if (bcn.ItemLocation < 0 || bcn.ItemLocation > 1)
            {
                linerBarcodeData.StatusCode = -1;
                return linerBarcodeData;
            }
            if (string.IsNullOrEmpty(bcn.ModelNumber) && string.IsNullOrEmpty(bcn.SerialNumber))
            {
                linerBarcodeData.LinerInfo = new Agilent.Analytical.WS7890.Client.LinerInfo();
            }
            else
            {
                // As for syringes, the lookup receives the position plus one.
                linerBarcodeData.LinerInfo = MakeLinerInfo(Agilent.Analytical.JaldeZa.Liner.RetrieveLiner(bcn.ModelNumber, bcn.SerialNumber, m_idInstrument.SN, (bcn.ItemLocation + 1)), bcn);
            }
            if (linerBarcodeData.LinerInfo == null)
                linerBarcodeData.StatusCode = -2;

            return linerBarcodeData;
        }
        
        // Starts from the GC's current user configuration and changes the entry at ItemLocation -
        // 1, so positions 1 to 6 map to indices 0 to 5. Fields not set here keep the values the GC
        // reported. Returns null when the database record is null or the configuration read fails,
        // which the caller turns into StatusCode -2. The location must already be validated, as
        // GetColumnBarcodeData does.
        private Agilent.Analytical.WS7890.Client.GC_ColumnInfo MakeColumInfo(Agilent.Analytical.JaldeZa.Column column, Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            if (column == null)
                return null;

            bool bAccessGCSucceeded = false;
            GCController.GCAccessor<object,Agilent.Analytical.WS7890.Client.VariableConfiguration> gCAccessor = new GCController.GCAccessor<object,Agilent.Analytical.WS7890.Client.VariableConfiguration>(new GCController.GCAccessor<object,Agilent.Analytical.WS7890.Client.VariableConfiguration>.AccessorDelegate(m_gc.GetUserConfiguration), m_gc, new System.EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
            // This reads the configuration through its own GCAccessor and, when called from a
            // barcode callback, runs inside that callback's accessor delegate.
            Agilent.Analytical.WS7890.Client.VariableConfiguration config = gCAccessor.AccessGC(m_wviWsdl.VersionDate, "GetUserConfiguration", out bAccessGCSucceeded);

            if (!bAccessGCSucceeded)
                return null;

            // The descriptor is the entry from the fetched configuration, modified in place and
            // returned; no new GC_ColumnInfo is created.
            Agilent.Analytical.WS7890.Client.GC_ColumnInfo columnDescriptor = config.Column[bcn.ItemLocation - 1];

            columnDescriptor.Present = true;
            columnDescriptor.UserDatabaseIDSpecified = true;
            columnDescriptor.UserDatabaseID = column.Id;
            // The chained assignment sets both Locked and LockedSpecified to true.
            columnDescriptor.Locked = columnDescriptor.LockedSpecified = true;
            columnDescriptor.Name = Agilent.Analytical.ColumnDB.ColumnDescription.FormCombinedName(column.Manufacturer, column.PartNumber);
            columnDescriptor.Type = column.Description;
            columnDescriptor.SerialNumber = column.SerialNumber;
            columnDescriptor.NominalDiameter = column.NominalDiameter;
            columnDescriptor.NominalLength = column.NominalLength;
            columnDescriptor.FilmThickness = column.FilmThickness;
            columnDescriptor.CalculatedDiameter = column.ActualDiameter;
            columnDescriptor.CalculatedLength = column.ActualLength;
            columnDescriptor.CalibrationDateTime = column.CalibrationDateTime;
            // The cast keeps the numeric value, so the two calibration enums must use the same
            // numbering.
            columnDescriptor.CalibrationMode = (Agilent.Analytical.WS7890.Client.CalibrationModeID)column.CalibrationMode;
            columnDescriptor.ColumnMaxTemp = column.MaxTemp;
            columnDescriptor.ProgramMaxTemp = column.ProgMaxTemp;
            columnDescriptor.ProgramMaxTempSpecified = true;
            columnDescriptor.ColumnMinTemp = column.MinTemp;
            columnDescriptor.ColumnMinTempSpecified = true;
            // EMF data is stored as XML text of an EMF list. When it is empty, the configuration's
            // EMFs are kept, and the same holds when parsing throws InvalidOperationException.
            if (!string.IsNullOrEmpty(column.EMFData))
            {
                try
                {
                    System.Collections.Generic.List<Agilent.Analytical.WS7890.Client.EMF> emfList = Utility.GetFromXml<System.Collections.Generic.List<Agilent.Analytical.WS7890.Client.EMF>>(column.EMFData);
                    columnDescriptor.EMFs = emfList.ToArray();
                }
                catch (System.InvalidOperationException)
                {
                }
            }
            return columnDescriptor;
        }
        // Combines the database record with the scanned barcode. Lot number and part number come
        // from the barcode's serial and model, and the rest comes from the record. A null record
        // gives null, which the caller turns into StatusCode -2.
        private Agilent.Analytical.WS7890.Client.SyringeInfo MakeSyringeInfo(Agilent.Analytical.JaldeZa.Syringe syringe, Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            if (syringe == null)
                return null;

            Agilent.Analytical.WS7890.Client.SyringeInfo syringeInfo = new Agilent.Analytical.WS7890.Client.SyringeInfo();
            syringeInfo.Volume = syringe.Volume;
            syringeInfo.Description = syringe.Description;
            syringeInfo.LotNumber = bcn.SerialNumber;
            syringeInfo.Manufacturer = syringe.Manufacturer;
            syringeInfo.PartNumber = bcn.ModelNumber;
            syringeInfo.UserDatabaseID = syringe.Id;
            return syringeInfo;
        }
        // Fills LinerInfo the same way as MakeSyringeInfo: lot and part number from the barcode,
        // the rest from the record, and null when there is no record.
        private Agilent.Analytical.WS7890.Client.LinerInfo MakeLinerInfo(Agilent.Analytical.JaldeZa.Liner liner, Agilent.Analytical.WS7890.Client.EventUnionBarCodeNotification bcn)
        {
            if (liner == null)
                return null;

            Agilent.Analytical.WS7890.Client.LinerInfo linerInfo = new Agilent.Analytical.WS7890.Client.LinerInfo();
            linerInfo.Volume = liner.Volume;
            linerInfo.Description = liner.Description;
            linerInfo.LotNumber = bcn.SerialNumber;
            linerInfo.Manufacturer = liner.Manufacturer;
            linerInfo.PartNumber = bcn.ModelNumber;
            linerInfo.UserDatabaseID = liner.Id;
            return linerInfo;
        }
        // Converts the GC's syringe description back to a database record field by field,
        // returning null for null input. Its fields match those MakeSyringeWS writes, so a record
        // survives the round trip through both.
        internal static Agilent.Analytical.JaldeZa.Syringe MakeSyringe(Agilent.Analytical.WS7890.Client.SyringeInfo info)
        {
            if (info == null)
                return null;

            return new Agilent.Analytical.JaldeZa.Syringe
            {
                Volume = info.Volume,
                Description = info.Description,
                LotNumber = info.LotNumber,
                Manufacturer = info.Manufacturer,
                PartNumber = info.PartNumber,
                Id = info.UserDatabaseID
            };
        }
        // Unwraps barcode data and returns null for a null wrapper or a null SyringeInfo. Position
        // and StatusCode are not carried over.
        internal static Agilent.Analytical.JaldeZa.Syringe MakeSyringe(Agilent.Analytical.WS7890.Client.SyringeBarcodeData info)
        {
            if (info == null)
                return null;

            return MakeSyringe(info.SyringeInfo);
        }
        // Wraps a database syringe for the GC. Only SyringeInfo is filled, so Position and
        // StatusCode keep the defaults of a new object.
        internal static Agilent.Analytical.WS7890.Client.SyringeBarcodeData MakeSyringeWS(Agilent.Analytical.JaldeZa.Syringe info)
        {
            if (info == null)
                return null;

            return new Agilent.Analytical.WS7890.Client.SyringeBarcodeData
            {
                SyringeInfo = new Agilent.Analytical.WS7890.Client.SyringeInfo
                {
                    Volume = info.Volume,
                    Description = info.Description,
                    LotNumber = info.LotNumber,
                    Manufacturer = info.Manufacturer,
                    PartNumber = info.PartNumber,
                    UserDatabaseID = info.Id
                }
            };
        }
        // Wraps a database liner for the GC. Only LinerInfo is set, and Position and StatusCode
        // keep the defaults of a new object.
        internal static Agilent.Analytical.WS7890.Client.LinerBarcodeData MakeLinerWS(Agilent.Analytical.JaldeZa.Liner info)
        {
            if (info == null)
                return null;

            return new Agilent.Analytical.WS7890.Client.LinerBarcodeData
            {
                LinerInfo = new Agilent.Analytical.WS7890.Client.LinerInfo
                {
                    Volume = info.Volume,
                    Description = info.Description,
                    LotNumber = info.LotNumber,
                    Manufacturer = info.Manufacturer,
                    PartNumber = info.PartNumber,
                    UserDatabaseID = info.Id
                }
            };
        }
        // Converts the GC's liner description back to a database record field by field, the
        // reverse of what MakeLinerWS builds. Null input gives null.
        internal static Agilent.Analytical.JaldeZa.Liner MakeLiner(Agilent.Analytical.WS7890.Client.LinerInfo info)
        {
            if (info == null)
                return null;

            return new Agilent.Analytical.JaldeZa.Liner
            {
                Volume = info.Volume,
                Description = info.Description,
                LotNumber = info.LotNumber,
                Manufacturer = info.Manufacturer,
                PartNumber = info.PartNumber,
                Id = info.UserDatabaseID
            };
        }
        // Unwraps barcode data and returns null for a null wrapper or a null LinerInfo. Position
        // and StatusCode are dropped.
        internal static Agilent.Analytical.JaldeZa.Liner MakeLiner(Agilent.Analytical.WS7890.Client.LinerBarcodeData info)
        {
            if (info == null)
                return null;

            return MakeLiner(info.LinerInfo);
        }
    }
}

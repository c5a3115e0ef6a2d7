/*
 * Queues device state changes and GC event messages from controller threads and delivers them to
 * their GCController on one dedicated worker thread, so callers of AddItem never wait on the
 * client callbacks. AddItem stores an entry in a 256-slot circular buffer under a lock on this
 * object and sets a wake event. WorkerProc wakes on that event, drains the buffer through Count
 * and GetItem, and dispatches each entry by the runtime type of its payload to a helper on the
 * entry's controller. Start must run before anything is delivered, and it clears whatever was
 * buffered earlier; Stop raises a second event and joins the worker. The buffer, both events and
 * the stopwatch are shared between the calling threads and the worker.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;

    using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
    using Agilent.Analytical.GC7890.GCLists;
    using Agilent.RapidControl.Types;
    using Agilent.RapidControl.ControlInterfaces;

    #endregion Using Directives

    //*********************************************************************

    /// <summary>
    /// Posts state-notification events to a worker thread, which then
    /// submits them to the client.
    /// </summary>
    internal class StateNotifier
    {
        //*********************************************************************

        #region Constants

        /// <summary>
        /// How long to wait when trying to join the worker thread, in
        /// milliseconds.
        /// </summary>
        public const int THREAD_JOIN_TIMEOUT = 10000;

        #endregion Constants

        //*********************************************************************

        #region Fields

        public static TraceSource tracer = new TraceSource("GC7890StateNotifier", SourceLevels.Off);

        /// <summary>
        /// Holds the state notifications that are waiting to be processed.
        /// </summary>
        private CircularBuffer<EventNotificationEntry> m_bufEvents = new CircularBuffer<EventNotificationEntry>(256);

        /// <summary>
        /// Set when an item has been added to m_bufEvents.
        /// </summary>
        private ManualResetEvent m_evtAddedEvent = new ManualResetEvent(false);

        /// <summary>
        /// Set to stop the worker thread.
        /// </summary>
        private ManualResetEvent m_evtStop = new ManualResetEvent(false);

        /// <summary>
        /// Counts elapsed time for various tasks.
        /// </summary>
        private Stopwatch m_watchElapsed = new Stopwatch();

        /// <summary>
        /// The worker thread that processes the notification events.
        /// </summary>
        private Thread m_thrdWorker;

        #endregion Fields

        //*********************************************************************

        #region Methods

        /// <summary>
        /// Start a thread that sends events to the client.
        /// </summary>
        public void Start()
        {
            using (new ScopeTracer(tracer, "Start()"))
            {
                bool bRetVal;

                // Clearing the stop signal first matters when Start follows an earlier Stop: the
                // event is manual-reset, so it would still be set, and the new worker's WaitAny
                // would return index 0 at once and exit.
                bRetVal = this.m_evtStop.Reset();
                if (!bRetVal)
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "m_evtStop.Reset() failed.");

                // Entries queued before Start, or left from a previous run, are dropped here, so
                // only notifications added after this point reach the client.
                this.m_bufEvents.ClearAll();

                // start my worker thread
                this.m_thrdWorker = new Thread(this.WorkerProc);
                // The name makes the worker easy to identify in a debugger. IsBackground keeps its
                // default of false, so a running worker keeps the process alive until Stop ends
                // it.
                this.m_thrdWorker.Name = "StateNotifier";
                // From here WorkerProc runs concurrently with AddItem callers. An item added
                // before the worker reaches its first WaitAny is not missed, because the
                // manual-reset wake event stays set until the worker resets it.
                this.m_thrdWorker.Start();
            }
        }

        //*********************************************************************

        /// <summary>
        /// Called by the GCController when it's time to stop the worker
        /// thread.  Blocks until thread dies, for a maximum of a few seconds.
        /// </summary>
        public void Stop()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StateNotifier.Stop() called.");
            try
            {
                // A null worker means Start was never called or an earlier Stop already finished,
                // so that path only logs.
                if (this.m_thrdWorker != null)
                {
                    // signal thread to exit
                    if (!m_evtStop.Set())
                    {
                        // When the stop signal cannot be raised, the method gives up on the
                        // thread: it clears the reference without joining and returns.
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to set m_evtStop!");
                        m_thrdWorker = null;
                        return;
                    }

                    // wait until thread dies or dies violently
                    m_watchElapsed.Reset();
                    // The stopwatch times only the join so the trace below reports how long
                    // shutdown took; the worker restarts the same stopwatch for its own
                    // notification timings.
                    m_watchElapsed.Start();
                    // Waits up to 15000 ms for WorkerProc to see index 0 from WaitAny. A worker in
                    // the middle of draining only notices the stop after the drain loop ends,
                    // since that inner loop never checks the stop event.
                    bool bExited = this.m_thrdWorker.Join(15000);
                    if (!bExited)
                    {
                        // On .NET Framework, Abort raises ThreadAbortException in the worker, so
                        // WorkerProc's finally block still traces its exit.
                        this.m_thrdWorker.Abort();
                    }
                    m_watchElapsed.Stop();

                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Event notifier thread joined in {0:F6} seconds.", m_watchElapsed.Elapsed.TotalSeconds);

                    // Clearing the reference sends a later Stop down the no-thread path and lets
                    // Start create a fresh worker.
                    m_thrdWorker = null;
                }
                else
                {
                    // nothing started yet
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "No thread was found to stop.");
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StateNotifier.Stop() exiting.");
            }
        }

        //*********************************************************************

        /// <summary>
        /// Adds a new event notification to the list.  If no worker thread is
        /// currently running a passthrough notification is attempted, and no
        /// event is actually queued for later callback.
        /// </summary>
        /// <param name="ctrlSender">The device controller requesting
        /// notification.</param>
        /// <param name="objEvent">The state that has changed, or error, or
        /// notification.</param>
        public void AddItem(GCController ctrlSender, Object objEvent)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StateNotifier.AddItem() called.");
            // A null sender or event is rejected with an error trace only: nothing is queued and
            // no exception reaches the caller.
            if (ctrlSender == null)
            {
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ERROR:  ctrlSender parameter is null.");
                return;
            }

            if (objEvent == null)
            {
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ERROR:  objEvent parameter is null.");
                return;
            }

            // The try has no catch and only guarantees the exit trace, so an exception from the
            // buffer or the event still propagates to the caller.
            try
            {
                // create an entry for the event list
                EventNotificationEntry entEvent = new EventNotificationEntry(ctrlSender, objEvent);

                // add it to the list
                lock (this)
                {
                    // The lock on this object is shared with Count, HasOverflowed and GetItem, so
                    // the caller and the worker never touch the buffer at the same moment. What a
                    // full 256-entry buffer does with the new entry is left to CircularBuffer,
                    // which exposes the overflow through ResetOverflowStatus.
                    m_bufEvents.AddItem(entEvent);
                }

                // sleeping notifier thread will pick this up and start processing notifications
                bool bSucceeded = m_evtAddedEvent.Set();
                // The wake event is set outside the lock. Because it is manual-reset, it stays set
                // until the worker resets it, so an entry added while the worker is busy is still
                // seen on its next WaitAny.
                if (!bSucceeded)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to set m_evtAddedEvent");
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StateNotifier.AddItem() exiting.");
            }
        }

        //*********************************************************************

        /// <summary>
        /// Return the number of notifications waiting to be handled.
        /// </summary>
        public int Count
        {
            get
            {
                int iCount;
                // The count is only a snapshot once the lock is released. WorkerProc pairs it with
                // GetItem, which takes the lock again and returns null if the buffer emptied in
                // between.
                lock (this)
                {
                    iCount = m_bufEvents.Size();
                }
                return iCount;
            }
        }

        //*********************************************************************

        /// <summary>
        /// Returns true if the state notification buffer has overflowed, false
        /// otherwise.  Resets the overflow status so subsequent calls to this
        /// property will return false.
        /// </summary>
        public bool HasOverflowed
        {
            get
            {
                bool bOverflow;
                lock (this)
                {
                    // Reading and clearing the flag happen under the same lock as AddItem, so an
                    // add on another thread cannot overflow the buffer between the read and the
                    // reset.
                    bOverflow = m_bufEvents.ResetOverflowStatus();
                }

                // Only a positive result is traced, at Warning level; the caller gets the flag
                // either way.
                if (bOverflow)
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "m_bufEvents overflowed!");

                return bOverflow;
            }
        }

        //*********************************************************************

        /// <summary>
        /// Grab the top item off the list and return it.
        /// </summary>
        /// <returns></returns>
        private EventNotificationEntry GetItem()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetItem() called");
            EventNotificationEntry objNotificationEntry = null;
            try
            {
                lock (this)
                {
                    // The size check under the same lock makes GetItem return null on an empty
                    // buffer instead of calling GetNextItem on it.
                    if (m_bufEvents.Size() > 0)
                    {
                        objNotificationEntry = m_bufEvents.GetNextItem();
                    }
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetItem() exiting");
            }
            // Null here means the buffer was empty when the lock was taken.
            return objNotificationEntry;
        }

        //*********************************************************************////

        /// <summary>
        /// This function represents the thread.  All notifications are handled
        /// here.
        /// </summary>
        private void WorkerProc()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "WorkerProc() starting");
            try
            {
                // wait until we get an event added event, or a we get an event
                // notifying us that it's time to exit
                WaitHandle[] whxEvents = new WaitHandle[] { m_evtStop, m_evtAddedEvent };

                // WaitAny blocks until either event is set and returns the index of a signaled
                // handle, the lowest when several are set. With m_evtStop at index 0, a stop wins
                // over pending additions, and entries still buffered at that moment are not
                // delivered.
                while (WaitHandle.WaitAny(whxEvents) != 0)      // 0 for the exit work event
                {
                    // reset the event so we don't immediately come back here
                    bool bReset = m_evtAddedEvent.Reset();
                    // The reset happens before draining, not after, so no wake-up is lost: an
                    // AddItem that lands during the drain sets the event again, WaitAny returns at
                    // once, and the drain repeats.
                    if (!bReset)
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to reset m_evtAddedEvent in WorkerProc");

                    // process all the notifications
                    while (Count > 0)
                    {
                        // Each pass takes one entry under the lock and releases it before the
                        // callback, so AddItem is never blocked for the length of a client
                        // notification.
                        EventNotificationEntry objNotifyEntry = this.GetItem();
                        if (objNotifyEntry == null)
                        {
                            // A null entry after a positive Count is only traced; continue goes
                            // back to the Count check.
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "The number of events in the buffer is > 0, but GetItem() returned null!");
                            continue;
                        }

                        // ts is how long the entry sat in the queue, measured from its TimeEntered
                        // to now; an entry stored 0.25 s earlier is traced as "after 0.250
                        // seconds".
                        TimeSpan ts = DateTime.Now - objNotifyEntry.TimeEntered;

                        // The type checks are tried in order and the first match wins. A payload
                        // of any other type is dequeued and dropped without a trace.
                        if (objNotifyEntry.EventToNotify is EDeviceConnectionStates)
                        {
                            EDeviceConnectionStates ePrevState = (EDeviceConnectionStates)objNotifyEntry.EventToNotify;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sending connection state {0} after {1:F3} seconds.", ePrevState, ts.TotalSeconds);
                            // Each branch restarts the shared stopwatch around the callback alone,
                            // so the trace after it reports only the time spent inside the
                            // controller helper.
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            // The helper runs on this worker thread; a slow or blocking helper
                            // delays every later entry in the buffer.
                            objNotifyEntry.StateOwner.ConnectionStateHelper(ePrevState);
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                        else if (objNotifyEntry.EventToNotify is EDeviceReadyStates)
                        {
                            EDeviceReadyStates ePrevState = (EDeviceReadyStates)objNotifyEntry.EventToNotify;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sending ready state {0} after {1:F3} seconds", ePrevState, ts.TotalSeconds);
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            objNotifyEntry.StateOwner.ReadyStateHelper(ePrevState);
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                        else if (objNotifyEntry.EventToNotify is EDeviceRunStates)
                        {
                            EDeviceRunStates ePrevState = (EDeviceRunStates)objNotifyEntry.EventToNotify;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sending run state {0} after {1:F3} seconds", ePrevState, ts.TotalSeconds);
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            objNotifyEntry.StateOwner.RunStateHelper(ePrevState);
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                        else if (objNotifyEntry.EventToNotify is EDeviceErrorStates)
                        {
                            EDeviceErrorStates eNewState = (EDeviceErrorStates)objNotifyEntry.EventToNotify;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sending error state {0} after {1:F3} seconds", eNewState, ts.TotalSeconds);
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            objNotifyEntry.StateOwner.ErrorStateHelper(eNewState);
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                        else if (objNotifyEntry.EventToNotify is EDeviceNotification)
                        {
                            EDeviceNotification eNotification = (EDeviceNotification)objNotifyEntry.EventToNotify;

                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sending config change notification {0} after {1:F3} seconds", eNotification, ts.TotalSeconds);
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            // Configuration XML is only fetched for DeviceNotificationConfigurationChanged; every
                            // other notification is sent with an empty data string.
                            string xData = String.Empty;
                            if (eNotification == EDeviceNotification.DeviceNotificationConfigurationChanged)
                                if (objNotifyEntry.StateOwner != null)
                                    objNotifyEntry.StateOwner.GetConfigSettings(out xData);
                            objNotifyEntry.StateOwner.Fire_DeviceNotification(eNotification, xData);
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                        else if (objNotifyEntry.EventToNotify is OnEvent)
                        {
                            m_watchElapsed.Reset(); m_watchElapsed.Start();
                            // GC event-log messages go through HandleGCEvent, which turns each one
                            // into a Fire_LogError call on the entry's owner.
                            HandleGCEvent((OnEvent)objNotifyEntry.EventToNotify, objNotifyEntry.StateOwner);
                            String xStr = ((OnEvent)objNotifyEntry.EventToNotify).ToString();
                            m_watchElapsed.Stop();
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Took {0:F6} seconds to send notification.", m_watchElapsed.Elapsed.TotalSeconds);
                        }
                    }
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "WorkerProc() exiting");
            }
        }

        //*********************************************************************

        internal void HandleGCEvent(OnEvent ev, GCController owner)
        {
            // The raw event number is cast directly to EventLogMessages, so it must match that
            // enum's values; a value with no case of its own goes to the default branch.
            EventLogMessages msg = (EventLogMessages)ev.EventSimpleNotification.Event;
            switch (msg)
            {
                // The sleep, wake, conditioning and MS vent messages each log a fixed localized
                // text at Information level.
                case EventLogMessages.GCInSleep:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.SleepEvent);
                    break;
                case EventLogMessages.GCInWake:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.WakeEvent);
                    break;
                case EventLogMessages.GCInDeferSleep:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.SleepDeferredEvent);
                    break;
                case EventLogMessages.GCInAbortSleep:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.SleepCanceledEvent);
                    break;
                case EventLogMessages.GCPreSleepConditioningRunEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.LoadConditioningMethod);
                    break;
                case EventLogMessages.GCConditioningRunStartedEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.ConditioningRunStarted);
                    break;
                case EventLogMessages.GCInMSVentEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.MSVentEvent);
                    break;
                case EventLogMessages.GCInAbortMSVentEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.MSVentCanceledEvent);
                    break;
                // Among the fixed messages, only an MS shutdown is logged at Error level.
                case EventLogMessages.GCInMSShutdownEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None, i18N.MSShutdownEvent);
                    break;
                case EventLogMessages.GCInAbortMSShutdownEvent:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.MSShutdownCanceledEvent);
                    break;
                case EventLogMessages.GCServiceDueCrossedEvent:
                    {
                        // Parm1 gives the device name, and Parm1 with Parm2 selects the EMF name.
                        // The two names are joined with one space and inserted into the localized
                        // format; the warning-crossed and reset cases build the text the same way.
                        int mid = ev.EventSimpleNotification.Parm1;
                        string deviceID = EMFUtilityClass.getDeviceName(mid.ToString(), string.Empty) + " " + EMFUtilityClass.getEMFName(ev.EventSimpleNotification.Parm1.ToString(), ev.EventSimpleNotification.Parm2.ToString(), string.Empty);
                        string sMsg = string.Format(i18N.EMF_ServiceDueCrossedLogMessage, deviceID);
                        owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, sMsg);
                        break;
                    }
                case EventLogMessages.GCWarningCrossedEvent:
                    {
                        int mid = ev.EventSimpleNotification.Parm1;
                        string deviceID = EMFUtilityClass.getDeviceName(mid.ToString(), string.Empty) + " " + EMFUtilityClass.getEMFName(ev.EventSimpleNotification.Parm1.ToString(), ev.EventSimpleNotification.Parm2.ToString(), string.Empty);
                        string sMsg = string.Format(i18N.EMF_WarningCrossedLogMessage, deviceID);
                        owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, sMsg);
                        break;
                    }
                case EventLogMessages.GCResetEvent:
                    {
                        int mid = ev.EventSimpleNotification.Parm1;
                        string deviceID = EMFUtilityClass.getDeviceName(mid.ToString(), string.Empty) + " " + EMFUtilityClass.getEMFName(ev.EventSimpleNotification.Parm1.ToString(), ev.EventSimpleNotification.Parm2.ToString(), string.Empty);
                        string sMsg = string.Format(i18N.EMF_ResetLogMessage, deviceID);
                        owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, sMsg);
                        break;
                    }
                // The hydrogen sensor messages log at Information, except that a failed
                // calibration or a failed test logs at Warning.
                case EventLogMessages.DetectorH2SensorCalStart:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorCalibrationStarted);
                    break;
                case EventLogMessages.DetectorH2SensorCalComplete:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorCalibrationComplete);
                    break;
                case EventLogMessages.DetectorH2SensorCalAborted:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorCalibrationAborted);
                    break;
                case EventLogMessages.DetectorH2SensorCalFailed:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorCalibrationFailed);
                    break;
                case EventLogMessages.DetectorH2SensorTestStart:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorTestStarted);
                    break;
                case EventLogMessages.DetectorH2SensorTestStop:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorTestStopped);
                    break;
                case EventLogMessages.DetectorH2SensorTestFailed:
                    owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, i18N.HydrogenSensorTestFailed);
                    break;
                default:
                    // Any other message is logged only when its enum name ends in "SD", at
                    // Warning, or when GCController.s_eventing equals 2, at Information, with text
                    // from EventLogMessageIds.Display. Otherwise it is dropped without a trace.
                    if (msg.ToString().EndsWith("SD"))                                                                                                              // alerts from the EMF service end with "SD" and are shown as errors
                        owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, EventLogMessageIds.Display(msg));
                    else if (GCController.s_eventing == 2)                                                                                                          // extended checkpoint log only
                        owner.Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, EventLogMessageIds.Display(msg));
                    break;
            }
        }

        //*********************************************************************////

        #region Constructors

        //*********************************************************************
        /// <summary>
        /// Default constructor.
        /// </summary>
        public StateNotifier()
        {
            // nothing to do
        }

        #endregion Constructors

        #endregion Methods
    }
}

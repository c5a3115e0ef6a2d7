/*
 * Builds the state snapshots and state texts that the controller reports, maps connection states
 * to display strings and switches the device between active and idle. It also holds the nested
 * helper types for run tracking: a bounded, thread-safe queue of state change triggers with an
 * item-added signal, per-injector sample forecasts, sandwich injection step lists parsed from
 * semicolon-separated vial strings, per-run records and barcode comparison results. The
 * connection, error, ready and run states, together with the status and method objects, are read
 * under m_objLock so that each read is consistent. GetBasicStateInfos calls GetBasicStates first
 * and then takes the lock again to build the not-ready text, so the two reads are separate lock
 * sections. GCEventHost passes device events into the controller's notifier through one static
 * controller reference, filtered by the current eventing mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider, Agilent.RapidControl.ResourceInterfaces.IRCResources, Agilent.RapidControl.ControlInterfaces.IRCControlRun, Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents, Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus, Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig, Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem, Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace, Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload, Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier, Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun, IDisposable, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler, Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources, Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents, Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload, Agilent.RapidControl.ControlInterfaces.IRCControlIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents, Agilent.RapidControl.IRCIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState, Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors, Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
    {
        #region "IRCControlIFBaseEvents Members"

        // RapidControl 3.1 added IRCControlIFBaseEvents interface to move event pairs out of main interface(s)
        // This moves some to this new interface while still leaving those things on the base interface for now for
        // backward compatibility (old clients looking via reflection for particular events).

        public event Agilent.RapidControl.ControlInterfaces.StateInfoChangedEventHandler StateInfoChanged
        {
            // Subscriptions go to the m_evtStateInfoChanged backing delegate; adding and removing
            // the same handler pairs up as with any multicast delegate.
            add { m_evtStateInfoChanged += value; }
            remove { m_evtStateInfoChanged -= value; }
        }

        #endregion
        
        // Turns the raw state enums from GetBasicStates into three string arrays: error text,
        // not-ready reasons split into lines, and a localized connection text.
        public Agilent.RapidControl.DataInterfaces.IRCBasicStateInfos GetBasicStateInfos()
        {
            // The snapshot lock is released before the NotReady branch locks again, so the status
            // text can reflect a slightly later device state than stateOld.ReadyState.
            var stateOld = GetBasicStates();
            // Any ready state other than Ready or NotReady keeps this UNKNOWN text.
            var strNotReady = Agilent.Analytical.GC7890.u18N.UNKNOWN;
            switch(stateOld.ReadyState)
            {
                case Agilent.RapidControl.Types.EDeviceReadyStates.Ready:
                    strNotReady = Agilent.Analytical.GC7890.u18N.READY;
                    break;

                case Agilent.RapidControl.Types.EDeviceReadyStates.NotReady:
                    // The null checks and the call use m_status and m_method together, so both are
                    // read under the lock to keep another thread from replacing either one in
                    // between.
                    lock (m_objLock)
                    {
                        // If no status or method is loaded yet, the not-ready text stays UNKNOWN
                        // and NotReadyInfo gets that single entry.
                        if (m_status != null && m_method != null)
                        {
                            strNotReady = RCStatusUI.ReportNotReadyStatus(m_status,
                                m_method, "", null);
                        }
                    }
                    break;

                default:
                    break;
            }

            // ErrorInfo always has exactly one element, which is an empty string when there is no
            // error. NotReadyInfo drops blank lines: for example, "Oven" + NewLine + NewLine +
            // "Inlet" becomes two entries, "Oven" and "Inlet". OfflineInfo always has exactly one
            // element.
            Agilent.RapidControl.DataInterfaces.IRCBasicStateInfos biReturn = new RCBasicStateInfos
                         {
                             ErrorInfo =
                             new[]
                                 {
                                     (stateOld.ErrorState == Agilent.RapidControl.Types.EDeviceErrorStates.Error)
                                         ? "Error"
                                         : string.Empty
                                 },
                             NotReadyInfo =
                                 strNotReady.Split(new[] { Environment.NewLine },
                                     StringSplitOptions.RemoveEmptyEntries),
                             OfflineInfo =
                                 new[] { LocalizeConnectionState(stateOld.ConnectionState) }
                         };

            return biReturn;
        }

        // Each of the four known connection states maps to its own display string. Any other
        // value, including values added to the enum later, falls to UNKNOWN rather than throwing.
        public string LocalizeConnectionState(Agilent.RapidControl.Types.EDeviceConnectionStates connectState)
        {
            switch (connectState)
            {
                case RapidControl.Types.EDeviceConnectionStates.Monitor:
                    return i18N.ST_OnlineMonitor;
                
                case RapidControl.Types.EDeviceConnectionStates.NotInitialized:
                    return i18N.DriverNotInititalized;
                
                case RapidControl.Types.EDeviceConnectionStates.Offline:
                    return Agilent.Analytical.GC7890.u18N.OFFLINE;

                case RapidControl.Types.EDeviceConnectionStates.Online:
                    return i18N.ST_OnlineOwner;
                
                default:
                    return Agilent.Analytical.GC7890.u18N.UNKNOWN;
            }
        }
        // Wraps a RunState value in a reference object, so every holder of the same container sees
        // a new value assigned to RunState. The parameterless constructor starts at InjUnknown.
        public class RunStateContainer
        {
            private RunState m_stateBoxed;

            public RunState RunState
            {
                get { return m_stateBoxed; }
                set { m_stateBoxed = value; }
            }

            public RunStateContainer()
            {
                m_stateBoxed = RunState.InjUnknown;
            }

            public RunStateContainer(RunState state)
            {
                m_stateBoxed = state;
            }
        }

        // Copies the four state fields into a new RCBasicStates under m_objLock, so the caller
        // gets one consistent snapshot. Because the enums are copied by value, later state changes
        // do not alter the returned object.
        public Agilent.RapidControl.DataInterfaces.IRCBasicStates GetBasicStates()
        {
            RCBasicStates state = new RCBasicStates();
            lock (m_objLock)
            {
                state.ConnectionState = m_eConnectionState; 
                state.ErrorState = m_eErrorState;
                state.ReadyState = m_eReadyState;
                state.RunState = m_eRunState;
            }
            return state;
        }

        #region IRCControlIFBase Advanced members

        // Gives back null when there are no sampler commands, whether the list is null or empty.
        // Otherwise it returns the serialized text produced by m_samplePrepDriverUtilities.
        public void UploadPretreatSettings(out string xmlPretreat)
        {
            // An out parameter must be assigned on every path, and null is the "nothing to upload"
            // result.
            xmlPretreat = null;
            if (m_alsSamplerCommands == null || m_alsSamplerCommands.Count == 0)
            {
                return;
            }
            xmlPretreat = m_samplePrepDriverUtilities.Serialize(m_alsSamplerCommands);
        }

        private void OnStateInfoChanged()
        {
            Agilent.RapidControl.ControlInterfaces.StateInfoChangedEventHandler stateInfoChanged = m_evtStateInfoChanged;
        }

        #region IRCDriverAdvanced2

        // Active calls WakeUp(true) and Idle calls Sleep(); any other activity state value is
        // ignored without an error.
        public void SetDeviceActivityState(Agilent.RapidControl.Types.ERCDeviceActivityState eState)
        {
            switch (eState)
            {
                    case Agilent.RapidControl.Types.ERCDeviceActivityState.Active:
                    WakeUp(true);
                    break;

                    case Agilent.RapidControl.Types.ERCDeviceActivityState.Idle:
                    Sleep();
                    break;
            }
        }

        // The array reference is stored as passed, not copied, so later changes the caller makes
        // to its elements are seen here.
        public void SetRecoverableErrorsBehavior(Agilent.RapidControl.Types.IRCRecoverableErrorBehavior[] behavior)
        {
            m_recoverableErrorBehavior = behavior;
        }

        #endregion

        #endregion
        #region IRCControlIFBaseEvents Members

        // RapidControl 3.1 added IRCControlIFBaseEvents interface to move event pairs out of main interface(s)
        // This moves some to this new interface while still leaving those things on the base interface for now for
        // backward compatability (old clients looking via reflection for particular events).

        public event Agilent.RapidControl.Types.ControlLogError2EventHandler LogError2
        {
            // Handlers are kept in m_evtLogError2.
            add { m_evtLogError2 += value; }
            remove { m_evtLogError2 -= value; }
        }

        #endregion

        #region IRCControlIFAutoConfigIFModelVariant Advanced members

        public void DownloadSampleContainers(string[] definitions)
        {
            System.Windows.Forms.MessageBox.Show("DownloadSampleContainers");
        }
        #endregion

        #region IRCControlIFAutoConfigIFModelVariant2 Members

        // RapidControl 4.0 added IRCControlIFAutoConfigIFModelVariant2 interface to move event pairs out of main interface(s)
        // This moves some to this new interface while still leaving those things on the base interface for now for
        // backward compatability (old clients looking via reflection for particular events).

        public event Agilent.RapidControl.Types.SampleContainerDeviceChangedHandler SampleContainerDeviceChanged
        {
            // Handlers are kept in m_evtSampleContainerDeviceChanged.
            add { m_evtSampleContainerDeviceChanged += value; }
            remove { m_evtSampleContainerDeviceChanged -= value; }
        }

        #endregion

        #region IRCControlIFAdvancedCC Advanced members

        public void SetSampleContainer(string containerLocationAddress, Agilent.RapidControl.Types.IRCSampleContainerDesciption container)
        {
            System.Windows.Forms.MessageBox.Show(string.Format("SetSampleContainer for location {0}, container ID = {1}", containerLocationAddress, container.ContainerID));
        }

        // Chooses a sample container device descriptor from the live configuration's tray position
        // count. The nested ifs guard each level of the m_configLive path against null before
        // Positions is read.
        public string UploadSampleContainerDevice()
        {
            if (m_configLive != null) if (m_configLive.Fixed != null) if (m_configLive.Fixed.ALS != null) if (m_configLive.Fixed.ALS.Tray != null)
            {
                // Worked case: a tray reporting 150 positions returns the 3x50 descriptor, and one
                // reporting 100 returns the 100-position descriptor.
                if (m_configLive.Fixed.ALS.Tray.Positions == 150)
                {
                    return SampleContainers.RCSampleContainerDevice_7693_3x50;
                }
                if (m_configLive.Fixed.ALS.Tray.Positions == 100)
                {
                    return SampleContainers.RCSampleContainerDevice_7683_100;
                }
            }

            if (m_configLive != null) if (m_configLive.Fixed != null) if (m_configLive.Fixed.ALS != null)
            {
                if (m_configLive.Fixed.ALS.FrontInjector != null) if (m_configLive.Fixed.ALS.FrontInjector.Present)
                {
                    if (m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples == 150)
                    {
                    }
                }

                if (m_configLive.Fixed.ALS.BackInjector != null) if (m_configLive.Fixed.ALS.BackInjector.Present)
                {
                    if (m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples == 150)
                    {
                    }
                }
            }

            // Any other tray size, or a missing configuration object at any level, ends here with
            // the same descriptor as the 150-position case.
            return SampleContainers.RCSampleContainerDevice_7693_3x50;
        }

        public string UploadSampleContainer(string containerId)
        {
            System.Windows.Forms.MessageBox.Show("UploadSampleContainer");

            // The container IDs are matched exactly and case-sensitively. A null or unknown ID
            // matches no case and gives NoTray.
            switch (containerId)
            {
                case "100GCVials-r7": return SampleContainers.RCSampleContainer_7683_100;
                case "150GCVials-r30": return SampleContainers.RCSampleContainer_7693_150;
                case "50GCVials-r3": return SampleContainers.RCSampleContainer_7693_50;
                case "**111HSVials**": return SampleContainers._7697111Tray;
            }
            return SampleContainers.NoTray;
        }
        #endregion

        /// <summary>
        /// Expected pretreat vial status
        /// </summary>
        public class ExpectedPretreatStatusInfo
        {
            /// <summary>
            /// Expected operation counts for the front, back and tray locations; a new instance
            /// starts all three at zero.
            /// </summary>
            private uint m_ExpectedFrontOpCount;
            private uint m_ExpectedBackOpCount;
            private uint m_ExpectedTrayOpCount;

            public uint ExpectedFrontOpCount
            {
                get { return m_ExpectedFrontOpCount; }
                set { m_ExpectedFrontOpCount = value; }
            }

            public uint ExpectedBackOpCount
            {
                get { return m_ExpectedBackOpCount; }
                set { m_ExpectedBackOpCount = value; }
            }
            
            public uint ExpectedTrayOpCount
            {
                get { return m_ExpectedTrayOpCount; }
                set { m_ExpectedTrayOpCount = value; }
            }
        }

        /// <summary>
        /// Container for a state change trigger and corresponding object containing additional information
        /// </summary>
        public class StateChangeTriggerInfo
        {
            private StateChangeTrigger m_trig;
            /// <summary>
            /// Typed as object, so the type of the payload depends on what the producer stored with
            /// this trigger.
            /// </summary>
            private object m_objMoreInfo;

            public StateChangeTriggerInfo(StateChangeTrigger trigger, object objMoreInfo)
            {
                m_trig = trigger;
                m_objMoreInfo = objMoreInfo;
            }

            public StateChangeTrigger Trigger
            {
                get { return m_trig; }
                set { m_trig = value; }
            }

            public object MoreInfo
            {
                get { return m_objMoreInfo; }
                set { m_objMoreInfo = value; }
            }
        }
        
        /// <summary>
        /// Container for a queue of state change triggers and corresponding data
        /// </summary>
        public class StateChangeTriggerQueue
        {
            /// <summary>
            /// The initial capacity equals the hard limit that AddItem enforces, so the underlying
            /// queue never has to grow.
            /// </summary>
            private Queue<StateChangeTriggerInfo> m_queue = new Queue<StateChangeTriggerInfo>(MaximumCapacity);
            /// <summary>
            /// An AutoResetEvent wakes one waiter per Set and then resets itself. Several AddItem
            /// calls before a wait collapse into one signal, so a consumer has to call GetItem
            /// until it returns null instead of taking one item per wake-up.
            /// </summary>
            private AutoResetEvent m_evtItemAdded = new AutoResetEvent(false);
            /// <summary>
            /// Set when an item is rejected because the queue is full, and cleared by reading
            /// HasOverflowed.
            /// </summary>
            private bool m_bHasOverflowed;

            /// <summary>
            /// Reading this clears the flag under the lock, so each overflow is reported to only
            /// one reader. For example, two rejected adds followed by two reads give true and then
            /// false.
            /// </summary>
            public bool HasOverflowed
            {
                get
                {
                    bool b;
                    lock (this)
                    {
                        b = m_bHasOverflowed;
                        m_bHasOverflowed = false;
                    }
                    return b;
                }
            }

            public const int MaximumCapacity = 20;

            /// <summary>
            /// The count is read under the lock, but it may change as soon as the lock is released.
            /// </summary>
            public int Count
            {
                get
                {
                    int c;
                    lock (this)
                    {
                        c = m_queue.Count;
                    }
                    return c;
                }
            }

            /// <summary>
            /// The item-added event is exposed as a WaitHandle so consumers can block on it with
            /// WaitOne or WaitAny alongside other handles.
            /// </summary>
            public WaitHandle WaitHandle
            {
                get { return m_evtItemAdded; }
            }

            /// <summary>
            /// Enqueues one trigger and signals waiters. It throws ArgumentNullException for null
            /// and InvalidOperationException when 20 items are already pending.
            /// </summary>
            public void AddItem(StateChangeTriggerInfo item)
            {
                if (item == null)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StateChangeTriggerQueue.AddItem() was called with null item");
                    throw new System.ArgumentNullException("item");
                }

                int nCount;
                // The capacity check and the enqueue share one lock section, so two producers
                // cannot both pass the check when one slot is left. With 20 items pending, the
                // 21st add is refused.
                lock (this)
                {
                    nCount = m_queue.Count;
                    if (nCount != MaximumCapacity)
                    {
                        m_queue.Enqueue(item);
                    }
                }

                // nCount was taken inside the lock. Equality here means this item was not
                // enqueued, so the overflow is recorded, the event is not set and the caller gets
                // an exception.
                if (nCount == MaximumCapacity)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StateChangeTriggerQueue.AddItem() called with a {0} trigger, but the queue is full", item.Trigger);
                    m_bHasOverflowed = true;
                    throw new InvalidOperationException("Attempted to add state change trigger item to queue, which is full");
                }

                // Set returns false only if signalling fails. That case is only traced, and the
                // item stays queued for the next GetItem.
                bool bPulsed = m_evtItemAdded.Set();
                if (!bPulsed)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StateChangeTrigger.AddItem() tried to set its event, but failed.");
                }
            }

            /// <summary>
            /// Never blocks: it returns the oldest pending trigger, or null when the queue is
            /// empty, so consumers pair it with WaitHandle.
            /// </summary>
            public StateChangeTriggerInfo GetItem()
            {
                int c;
                StateChangeTriggerInfo item = null;
                lock (this)
                {
                    c = m_queue.Count;
                    if (c != 0)
                    {
                        item = m_queue.Dequeue();
                    }
                }
                return item;
            }

            /// <summary>
            /// Drops every pending trigger but leaves the event and the overflow flag as they were.
            /// A waiter already signalled can therefore wake up and get null from GetItem.
            /// </summary>
            public void ClearAll()
            {
                lock (this)
                {
                    m_queue.Clear();
                }
            }
        }

        // Holds one log entry's reaction, category and message; all three stay at their defaults
        // until assigned.
        public class LogErrorInfo
        {
            private Agilent.RapidControl.Types.ExtendedLogEventArg.Action m_react;
            private Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory m_category;
            private string m_strMessage;

            public Agilent.RapidControl.Types.ExtendedLogEventArg.Action Reaction
            {
                get { return m_react; }
                set { m_react = value; }
            }

            public Agilent.RapidControl.Types.ExtendedLogEventArg.LogCategory Category
            {
                get { return m_category; }
                set { m_category = value; }
            }

            public string Message
            {
                get { return m_strMessage; }
                set { m_strMessage = value; }
            }
        }

        #region GCEventHost Nested Type

        private class GCEventHost : Agilent.Analytical.GC7890.Driver.IGCEvent
        {
            /// <summary>
            /// Static, so every GCEventHost instance forwards to the same controller; while it is
            /// null, incoming events are dropped.
            /// </summary>
            internal static GCController controller;

            /// <summary>
            /// Called for each device event. The result depends on s_eventing: disabled drops
            /// everything, notifyPastProgress drops only the heating started and heating done
            /// messages, and notifyAll forwards everything.
            /// </summary>
            public void OnEvent( Agilent.Analytical.GC7890.Driver.OnEvent request )
            {
                // prevent badly timed access of freed object
                if (controller == null || controller.m_notifier == null)
                {
                    return;
                }

                switch (s_eventing)
                {
                    case Eventing.disabled:
                        return; 

                    case Eventing.notifyPastProgress:
                    {
                        // The numeric event code in the simple notification is cast to the event
                        // log message enum so it can be compared by name.
                        Agilent.Analytical.GC7890.GCLists.EventLogMessages emEvent =
                            (Agilent.Analytical.GC7890.GCLists.EventLogMessages)
                                request.EventSimpleNotification.Event;
                        switch (emEvent)
                        {
                            case Agilent.Analytical.GC7890.GCLists.EventLogMessages.ePH_HeatingStarted:
                            case Agilent.Analytical.GC7890.GCLists.EventLogMessages.ePH_HeatingDone:
                                return;
                        }
                    }
                    // Every other event code in notifyPastProgress mode falls through to
                    // forwarding.
                    break;
                    
                    case Eventing.notifyAll:
                        break;
                }
  
                // Any eventing value not named above also reaches this line. The controller is
                // passed as the source together with the unchanged request.
                controller.m_notifier.AddItem(controller, request);
            }
        }

        #endregion

        #region Pretreat exchange object model on the driver

        // Describes one sample to inject: its vial, volume percentage, barcode expectation and
        // whether to inject when the barcode does not match.
        private class SampleSpecification
        {
            private bool m_bInjectOnMismatch;
            private bool m_bUseBarcode;
            /// <summary>
            /// A new instance reports a volume of 0, while Clear sets null, which ToString prints
            /// as &lt;unspec&gt;.
            /// </summary>
            private int? m_nVolumePercent = 0;
            private string m_strVial = string.Empty;
            private string m_strExpectedBarcode;

            public bool InjectOnMismatch
            {
                get { return m_bInjectOnMismatch; }
                set { m_bInjectOnMismatch = value; }
            }

            public bool UseBarcode
            {
                get { return m_bUseBarcode; }
                set { m_bUseBarcode = value; }
            }

            public int? VolumePercent
            {
                get { return m_nVolumePercent; }
                set { m_nVolumePercent = value; }
            }

            public string ExpectedBarcode
            {
                get { return m_strExpectedBarcode; }
                set { m_strExpectedBarcode = value; }
            }

            /// <summary>
            /// The setter turns null into an empty string, so Vial never returns null.
            /// </summary>
            public string Vial
            {
                get { return m_strVial; }
                set 
                { 
                    if (value == null) 
                    {
                        m_strVial = string.Empty;
                    }
                    else
                    {
                        m_strVial = value;
                    } 
                }
            }
            
            /// <summary>
            /// Resets every field. Volume and barcode become null rather than their constructor
            /// values, and the vial becomes an empty string.
            /// </summary>
            public void Clear()
            {
                m_bInjectOnMismatch = false;
                m_bUseBarcode = false;
                m_nVolumePercent = null;
                m_strExpectedBarcode = null;
                m_strVial = string.Empty;
            }

            /// <summary>
            /// Worked example: vial "5", volume 80, UseBarcode true, no barcode and
            /// InjectOnMismatch false print as Vial "5": Volume = 80%, UseBarcode = True, Barcode =
            /// "&lt;no barcode&gt;", InjectOnMismatch = False.
            /// </summary>
            public override string ToString()
            {
                return string.Format("Vial \"{0}\": Volume = {1}%, UseBarcode = {2}, Barcode = \"{3}\", InjectOnMismatch = {4}", m_strVial, (!m_nVolumePercent.HasValue) ? "<unspec>" : m_nVolumePercent.Value.ToString(), m_bUseBarcode, m_strExpectedBarcode == null ? "<no barcode>" : m_strExpectedBarcode, m_bInjectOnMismatch);
            }

        }

        /// <summary>
        /// Forecast data, per configured injector
        /// </summary>
        private class InjectorUseForecast
        {
            /// <summary>
            /// ThisSample is created eagerly and the ID starts empty; NextSample stays null until
            /// it is assigned.
            /// </summary>
            private string m_strInjectorID = string.Empty;
            private SampleSpecification m_ssThisSpec = new SampleSpecification();
            private SampleSpecification m_ssNextSpec; 

            public InjectorUseForecast()
            {
            }

            /// <summary>
            /// Chains to the parameterless constructor so ThisSample exists before the ID is
            /// checked.
            /// </summary>
            public InjectorUseForecast(string strInjectorID) : this()
            {
                SetInjectorID(strInjectorID);
            }

            public string InjectorID
            {
                get { return m_strInjectorID; }
            }

            public SampleSpecification ThisSample
            {
                get { return m_ssThisSpec; }
                set { m_ssThisSpec = value; }
            }

            public SampleSpecification NextSample
            {
                get { return m_ssNextSpec; }
                set { m_ssNextSpec = value; }
            }

            public void SetInjectorID(string strInjectorID)
            {
                if (strInjectorID == null)
                {
                    throw new ArgumentNullException(strInjectorID);
                }
                // Only GC_Front, GC_Back and MiniSampleStation are accepted, compared exactly and
                // case-sensitively. Any other ID throws ArgumentException and leaves the previous
                // ID in place.
                if ((strInjectorID != "GC_Front") && (strInjectorID != "GC_Back")
                    && (strInjectorID != "MiniSampleStation"))
                {
                    throw new ArgumentException(string.Format(@"strInjectorID must be either ""{0}"" or ""{1}"" or ""{2}"" (""{3}"" was passed in)", "GC_Front", "GC_Back", "MiniSampleStation", strInjectorID));
                }
                m_strInjectorID = strInjectorID;
            }
        }
        #endregion

        // Turns sandwich injection vial strings into ordered MOVE steps for the current injection
        // and for the overlapped next injection. NextVial and Finished step through the current
        // list, and StartOverlap switches to the overlap list.
        internal class SandwichInfo
        {
            private List<string> Vials;
            private List<string> OverlapVials;
            private bool _isOverlapSandwich;
            private int _currentVial;
            private bool _isSandwich;
            private bool _overlapped;
            private string _mostRecentVial = string.Empty;

            private SandwichInfo()
            { 
                // Nothing, need the rinfo structure
            }

            /// <summary>
            /// Worked example: a GC_Front injection vial of "12;3;4" is rewritten to "12", and
            /// Vials gets "MOVE 3, FR 2" and "MOVE 4, FR 3". A vial with no semicolon adds nothing
            /// and leaves IsSandwich false.
            /// </summary>
            public SandwichInfo(Agilent.RapidControl.DataInterfaces.IRCInjectionInfo info)
            {
                Vials = new List<string>();
                // {0} is the extra vial, {1} the injector abbreviation and {2} the step number,
                // which is 2 or 3.
                string verbTemplate = "MOVE {0}, {1} {2}";
                string injectorAbbr = string.Empty;
                
                if(info != null)
                {
                
                    foreach (var injectionInfo in info.Injectors)
                    {
                        // Injectors without injection data are skipped without affecting the
                        // sandwich state.
                        if (null == injectionInfo || null == injectionInfo.Injection)
                            continue;

                        // Only the front and back GC injectors have an abbreviation; any other
                        // injector type gets an empty string.
                        switch (injectionInfo.InjectorTypeID)
                        {
                            case "GC_Front":
                                injectorAbbr = "FR";
                                break;
                            case "GC_Back":
                                injectorAbbr = "BK";
                                break;
                            default:
                                injectorAbbr = string.Empty;
                                break;
                        }

                        string[] paramList = injectionInfo.Injection.InjectionVial.Split(new char[]{';'});

                        if (paramList.Length >= 2)
                        {
                            // The caller's injection info is changed in place, so later readers
                            // see only the plain vial.
                            injectionInfo.Injection.InjectionVial = paramList[0];
                            _isSandwich = true;
                            
                            // An injector without an abbreviation returns from the whole
                            // constructor: the sandwich flag stays set, but no step is added and
                            // later injectors are not examined.
                            if (string.IsNullOrEmpty(injectorAbbr))
                            {
                                return;
                            }

                            Vials.Add(string.Format(verbTemplate, paramList[1], injectorAbbr, 2));
                            // Only the first three fields are used; any fields after the third are
                            // ignored.
                            if (paramList.Length > 2)
                            {
                                Vials.Add(string.Format(verbTemplate, paramList[2], injectorAbbr, 3));
                            }
                        }

                       // The next injection's vial is parsed the same way into OverlapVials and
                       // rewritten in place to its first field.
                       if (null!=injectionInfo.NextInjection && !String.IsNullOrEmpty(injectionInfo.NextInjection.InjectionVial))
                            {
                                paramList = injectionInfo.NextInjection.InjectionVial.Split(new char[] { ';' });

                                if (2 <= paramList.Length)
                                {
                                    // A new list is created for each injector whose next vial has
                                    // parts, so only the last such injector's overlap steps
                                    // remain, whereas Vials collects steps across injectors.
                                    OverlapVials = new List<string>();
                                    
                                    injectionInfo.NextInjection.InjectionVial = paramList[0];
                                    _isOverlapSandwich = true;

                                    if (string.IsNullOrEmpty(injectorAbbr))
                                    {
                                        return;
                                    }

                                    OverlapVials.Add(string.Format(verbTemplate, paramList[1], injectorAbbr, 2));
               
                                    if (2 < paramList.Length)
                                    {
                                        OverlapVials.Add(string.Format(verbTemplate, paramList[2], injectorAbbr, 3));
                                    }

                                }

                            }
                    }
                }
                
                return;
            }

            /// <summary>
            /// Returns the step last handed out by NextVial without advancing, or an empty string
            /// if none has been handed out yet.
            /// </summary>
            public string Reprocess()
            { 
                return _mostRecentVial;
            }

            /// <summary>
            /// Returns the step at the cursor and advances it. With the two steps from the
            /// constructor example, the first call returns "MOVE 3, FR 2", the second "MOVE 4, FR
            /// 3", and Finished then becomes true. A call past the end throws, so Finished tells
            /// whether a step remains.
            /// </summary>
            public string NextVial()
            {
               
                _mostRecentVial = Vials[_currentVial];
                _currentVial++;
                return _mostRecentVial;

            }

            public bool IsSandwich
            {
                get
                {
                    return _isSandwich;

                }
            }

            /// <summary>
            /// True when there is no list at all, for example after StartOverlap copied a null
            /// OverlapVials, or when the cursor has reached the list's count.
            /// </summary>
            public bool Finished
            {
                get
                {
                    if (null == Vials)
                        return true;

                    return (Vials.Count <= _currentVial);
                }
            }

            /// <summary>
            /// Switches to the overlap steps and resets the cursor. IsSandwich now reflects the
            /// next injection, and _overlapped marks this instance for OverlapUpdate.
            /// </summary>
            internal void StartOverlap()
            {
                _currentVial = 0;
                _isSandwich = _isOverlapSandwich;
                Vials = OverlapVials;
                _overlapped = true;
            }

            /// <summary>
            /// Copies the cursor and the last step from another instance only if that instance has
            /// started its overlap. With a null or non-overlapped argument, this instance is left
            /// unchanged.
            /// </summary>
            internal void OverlapUpdate(Driver.GCController.SandwichInfo tmpSandwich)
            {
                if ((null != tmpSandwich) && (tmpSandwich._overlapped))
                {
                    _mostRecentVial = tmpSandwich._mostRecentVial;
                    _currentVial = tmpSandwich._currentVial;
                }
            }
        }

        #region Driver Sample Tracking
        // Groups what is tracked for one run: its category, the start requests for this run and
        // the next one, the per-injector forecasts and the sandwich steps.
        private class RunInformation
        {
            private RunCategory m_cat;
            private Agilent.Analytical.WS7890.Client.StartRequest m_sr;
            private Agilent.Analytical.WS7890.Client.StartRequest m_srNext;
            private SandwichInfo m_sandwich;

            /// <summary>
            /// Starts as an empty list, so readers can iterate before any forecast is added,
            /// although the setter can replace it with null.
            /// </summary>
            private List<InjectorUseForecast> m_lstInjectorUseForecasts = new List<InjectorUseForecast>();

            public RunCategory Category
            {
                get { return m_cat; }
                set { m_cat = value; }
            }

            public List<InjectorUseForecast> InjectorUseForecasts
            {
                get { return m_lstInjectorUseForecasts; }
                set { m_lstInjectorUseForecasts = value; }
            }

            public Agilent.Analytical.WS7890.Client.StartRequest RequestForGC
            {
                get { return m_sr;}
                set { m_sr = value;}
            }

            public Agilent.Analytical.WS7890.Client.StartRequest NextRequestForGC
            {
                get { return m_srNext; }
                set { m_srNext = value; }
            }

            public SandwichInfo Sandwich
            {
                get { return m_sandwich; }
                set { m_sandwich = value; }
            }
        }

        #endregion Driver Sample Tracking

        #region Barcode Validating

        private class BarcodeResult
        {
            /// <summary>
            /// Holds the enum's default value until SetActualReading runs.
            /// </summary>
            private Agilent.RapidControl.Types.ESampleIdentifierCompareStates m_sics;

            public Agilent.RapidControl.Types.ESampleIdentifierCompareStates CompareState
            {
                get { return m_sics; }
            }

            public string ActualBarcode
            {
                get { return m_strActualBarcode; }
            }

            public string ExpectedBarcode
            {
                get { return m_strExpectedBarcode; }
            }

            private string m_strExpectedBarcode = string.Empty;
            private string m_strActualBarcode = string.Empty;

            /// <summary>
            /// A null expected barcode is stored as an empty string, so comparisons never see null.
            /// </summary>
            public BarcodeResult(string strExpectedBarcode)
            {
                if (strExpectedBarcode == null)
                {
                    this.m_strExpectedBarcode = string.Empty;
                }
                else
                {
                    this.m_strExpectedBarcode = strExpectedBarcode;
                }
            }

            /// <summary>
            /// Stores the reading and compares it with the expected barcode using exact,
            /// case-sensitive string equality. For example, "ABC" against "abc" gives Error, while
            /// null against a null expectation becomes "" against "" and gives Ok.
            /// </summary>
            public void SetActualReading(string strActualBarcode)
            {
                if (strActualBarcode == null)
                {
                    this.m_strActualBarcode = string.Empty;
                }
                else
                {
                    this.m_strActualBarcode = strActualBarcode;
                }

                if (this.m_strActualBarcode == this.m_strExpectedBarcode)
                {
                    this.m_sics = Agilent.RapidControl.Types.ESampleIdentifierCompareStates.Ok;
                }
                else
                {
                    this.m_sics = Agilent.RapidControl.Types.ESampleIdentifierCompareStates.Error; 
                }
            }
        }

        // Pairs the barcode results for the current run and the next run; both stay null until
        // they are assigned.
        private class BarcodeGroup
        {
            private BarcodeResult m_bcrThisRun;
            private BarcodeResult m_bcrNextRun;

            public BarcodeResult CurrentBarcodeResult
            {
                get { return m_bcrThisRun; }
                set { m_bcrThisRun = value; }
            }

            public BarcodeResult NextBarcodeResult
            {
                get { return m_bcrNextRun; }
                set { m_bcrNextRun = value; }
            }
        }

        #endregion Barcode Validating
        public partial class GCAccessor<TRequest, TResponse>
        {
            private const int MaxRetries = 2;
            
            /// <summary>
            /// The device reference and the accessor delegate both start null and are set only
            /// through GCForLock and AccessorFunc.
            /// </summary>
            private Agilent.Analytical.WS7890.Client.GCDevice m_gcForLock;
            private AccessorDelegate m_delAccessor;
            private EventHandler<GCAccessorExceptionEventArgs> m_evtAccessorExceptionOccurred;

            /// <summary>
            /// Handlers are kept in m_evtAccessorExceptionOccurred.
            /// </summary>
            public event EventHandler<GCAccessorExceptionEventArgs> AccessorExceptionOccurred
            {
                add { m_evtAccessorExceptionOccurred += value; }
                remove { m_evtAccessorExceptionOccurred -= value; }

            }
            
            
            public AccessorDelegate AccessorFunc
            {
                get { return m_delAccessor; }
                set { m_delAccessor = value; }
            }

            public Agilent.Analytical.WS7890.Client.GCDevice GCForLock
            {
                get { return m_gcForLock; }
                set { m_gcForLock = value;}
            }

            public GCAccessor()
            {
                m_delAccessor = null;
                m_gcForLock = null;
            }
        }
    }
}

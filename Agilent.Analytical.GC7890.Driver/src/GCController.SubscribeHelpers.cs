using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Net;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890;
using System.Timers;
using System.Threading;
using Agilent.Analytical.AutomationEngine.SamplePrep;
namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Represents the GC's driver implementation.
    /// </summary>
    /// <remarks>
    /// All public methods of this class are thread safe (as guaranteed by the interface
    /// definitions).  To ensure that this is true, we must avoid all race conditions on 
    /// member variables and resources.  Some will be obvious; others will not.
    /// 
    /// In particular, race conditions on Web Service calls must be avoided.  This means
    /// that retrieving the stub information (m_gc), connecting it to the GC, connecting
    /// it to 
    /// files, etc. must be done in a thread-safe manner.
    /// 
    /// Problems that could have occurred if race conditions had happened (and were not accounted for):
    /// * While we are building a call, another thread disconnects from the GC
    /// * Two threads try to access the web service at the same time
    /// * Two calls overlap (although the web service protocol I'm using can handle this)
    /// 
    /// Problems if one thread blocks the others from free access:
    /// * GC Disconnect doesn't disconnect unless the Prepare call has returned
    /// * GC Abort doesn't work until the Prepare call returns, or all 3 threads blocked 
    ///   and abort call allowed to stall everything out (and interrupt the threads)
    /// * Code that accesses web service can't get at GCDevice stub, and doesn't know it
    /// * Race condition where a web service worker thread could use the old stub if Connect()
    ///   was called twice in a row very quickly.  Our current implementation doesn't try
    ///   to open a connection if one exists when its called, but some code can be called
    ///   by other hosts.
    ///   
    /// So... what do we do?
    ///  First, all reasonable driver methods will lock the object.  However, if we don't
    ///  anticipate the 'non-reasonable' calls being made from another thread (GC disconnect
    ///  from UI while connection is being made by driver), any additional mechanisms we put
    ///  in place may cause problems later.  Therefore, we put nonreasonable usage in place
    ///  in a finally block, and in the same order that the regular code would have unrolled
    ///  itself:
    ///    * No separate Abort thread
    ///    * GC Disconnect ensures that the GC thread is shut down first, at a minimum.
    ///  
    /// </remarks>
    public partial class GCController :
        IRCResourcesProvider,
        IRCControlRun,                  // phases 1-4, basic run status events
        IRCControlChromTraces,           // chrom traces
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
        IEzspTrackedChangeEventHandler,
        IEzspControllerCallback,
        IRCDriverDataEventsIF,
        IRCControlAutosampler,
        IRCControlFullSequenceResources,
            // Silent auto-detect
        IRCSilentAutoConfig,            // silent auto detect and initialize support
            // UI auto-config 
        IRCAutoConfigControlIF,         // allows discovery of GC addresses by access code, provides a GC
                                        // solely identified by its access code
        IRCControlAnalyticalResults,
        IRCControlInjectionInfo,
        IRCControlBasicStates,
        IRCControlBasicStateInfoEvents,
        IRCControlPretreatUpload,
        IRCControlIFExtendedLogInformation,
        IRCControlIFRecoverableErrors,
        IRCControlDeviceActivityState,
        IDisposable
    {
        /// <summary>
        /// Ensures process of removing and destroying all 
        /// channels is atomic
        /// </summary>
        /// <param name="arChannels">The array of Data Channels to remove</param>
        /// <returns>The number of DataChannels removed</returns>
        private int RemoveAllChannelsFromArray(DataChannel[] arChannels)
        {
            // Every slot is scanned and cleared under one lock, so no other locked method sees a
            // half-emptied array. The return value counts only the channels actually removed.
            int nRemovals = 0;
            lock (this.m_objLock)
            {
                for (int n = 0; n < arChannels.Length; n++)
                {
                    if (arChannels[n] != null)
                    {
                        if (m_dh == null)
                        {
                            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                                "Have a channel to remove, but no DataHandler");
                            // With no DataHandler the loop stops at the first non-null slot. That
                            // slot and all later ones stay set and are not counted in the result.
                            break;
                        }
                        // Order per slot: detach from the handler, drop the reference this array
                        // held, then clear the slot. A cleared slot therefore never points at a
                        // channel the handler still feeds.
                        m_dh.RemoveDataChannel(arChannels[n]);
                        arChannels[n].ReleaseReference();
                        arChannels[n] = null;
                        nRemovals += 1;
                    }
                }
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "Removed {0} channels", nRemovals);
            }

            return nRemovals;
        }

        #region Subscribe Helper Routines
        /// <summary>
        /// Checks that the sample sources of a start request are supported by the
        /// current configuration and hardware
        /// </summary>
        /// <param name="request">The Subscribe request information specifying the device and time frame</param>
        /// <exception cref="ArgumentNullException">If any of the arguments passed in are null</exception>
        /// <exception cref="RCControlException">
        /// not allowed by configuration => NoRunValveNbrOutOfRange
        /// not allowed by hardware => NoRunValveNotGsv
        /// invalid tray location => NoRunTrayLocNbrOutOfRange
        /// not allowed by lack of tray => NoRunNoTrayPresent
        /// </exception>
        private void ValidateStartRequest(Agilent.Analytical.WS7890.Client.StartRequest request)
        {
            // The request must carry exactly 4 sample sources. Position 0 is the front injector
            // and position 1 the back; the tray and turret checks below allow a location only at
            // those two positions.
            using (new ScopeTracer(tracer, "ValidateStartRequest")) {

                // check all aspects

                // must have 4 start element sources
                if (request.SampleSource == null)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "ValidateStartRequest ERROR: request.SampleSource is null.");
                    throw new ArgumentNullException("request.SampleSource");
                }
                int nCount = request.SampleSource.Length;
                if (nCount != 4)
                {
                    // something chosed that the 4 sources wouldn't be itemized - this routine is
                    // assuming the 4 sources...
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "ValidateStartRequest ERROR: request.SampleSource has {0} elements, not the expected 4.",
                        request.SampleSource.Length);
                    throw new ArgumentException("Start request should have 4 elements!");
                }

                // determine presence of hardware items
                bool frontInjectorPresent = false;
                bool backInjectorPresent = false;
                bool traypresent = false;

                // Valves with no config entry stay false, so naming them fails the GSV check
                // rather than indexing an unknown valve type.
                bool[] areConfigValvesGSV = new bool[12];
                int frontInjectorTurretCount = 0;
                int backInjectorTurretCount = 0;
                int trayLocCount = 0;

                // Hardware presence and counts are copied into locals under the lock, and the
                // per-source checks then run on the copy outside it. If status or config parts are
                // missing, the flags stay false and the counts stay 0, so any tray or turret
                // request is rejected.
                lock (this.m_objLock)
                {
                    if (m_status != null && m_status.ALS != null)
                    {
                        frontInjectorPresent = m_status.ALS.FrontInjectorPresent;
                        backInjectorPresent = m_status.ALS.BackInjectorPresent;
                        traypresent = m_status.ALS.TrayPresent;
                    }

                    // determine vlve types 
                    // if m_configLive is not null, there is no status, but config has been read in
                    if (m_configLive != null && m_configLive.Variable != null && m_configLive.Variable.Valve != null)
                    {
                        // 12 valves - could be smaller, depends on the number of applicability records
                        for (int i = 0, C = m_configLive.Variable.Valve.Length; i < C; ++i)
                        {
                            areConfigValvesGSV[i] = (m_configLive.Variable.Valve[i].Type == 
                                ValveType.STANDALONE_GAS_SAMPLING_VALVE);
                        }
                    }

                    // get counts for vial locations validation
                    if (m_configLive != null && m_configLive.Fixed.ALS != null && m_configLive.Fixed.ALS.Tray != null)
                    {
                        trayLocCount = m_configLive.Fixed.ALS.Tray.Positions;
                    }

                    if (m_configLive != null && m_configLive.Fixed.ALS != null && m_configLive.Fixed.ALS.FrontInjector != null)
                    {
                        frontInjectorTurretCount = m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples;
                    }
               
                    if (m_configLive != null && m_configLive.Fixed.ALS != null && m_configLive.Fixed.ALS.BackInjector != null)
                    {
                        backInjectorTurretCount = m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples;
                    }
                }

                // check
                for (int i = 0; i < nCount; ++i)
                {
                    ItemChoiceType2 itemType = request.SampleSource[i].ItemElementName;
                    object itemValue = request.SampleSource[i].Item;

                    switch (itemType)
                    {

                        case ItemChoiceType2.InternalValve:
                            break;

                        case ItemChoiceType2.External:
                            // if doesn't match one of enumeration, an exception will be thrown instead
                            break;

                        case ItemChoiceType2.Immediate:
                            break;

                        // CreateStartRequest fills the slots no injector claims with the default
                        // location (vial 0): nothing to check.
                        case ItemChoiceType2.ALSDefaultLocation:
                            break;

                        case ItemChoiceType2.GasSamplingValve:
                            if (itemValue is int)
                            {
                                int nObjectValue = (int)itemValue;
                                // Locked valve numbers are 1-based, 1..8. Valve 3 maps to
                                // areConfigValvesGSV[2].
                                if (nObjectValue < 1 || nObjectValue > 8) {
                                    string message = string.Format(
                                        i18N.NoRunValveNbrOutOfRange,
                                        nObjectValue);
                                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
                                    throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
                                }

                                if (!areConfigValvesGSV[nObjectValue - 1]) {
                                    string message = string.Format(
                                        i18N.NoRunValveNotGsv,
                                        nObjectValue);
                                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
                                    throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
                                }
                            }
                            else
                            {
                                // incorrect item object type
                                string errMessage = String.Format(
                                    "ValidateStartRequest ERROR: For injection source {0}, the item number is not an Int32",
                                    i);
                                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, errMessage);
                                throw new InvalidOperationException(errMessage);
                            }
                            break;

						case ItemChoiceType2.TrayLocation:

							if (itemValue is int)
							{
								int nObjectValue = (int)itemValue;
								// Checks run in this order: range, source position, injector
								// present, tray present. With no tray in the config, trayLocCount
								// is 0, so any location fails here with NoRunTrayLocNbrOutOfRange
								// before the tray-present check is reached.
								if (nObjectValue < 1 || nObjectValue > trayLocCount)
								{
									string message = string.Format(
										i18N.NoRunTrayLocNbrOutOfRange,
										nObjectValue,
										trayLocCount);
									tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
									throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
								}

								// A tray location is meaningful only for the front (0) or back (1)
								// injector.
								if (i != 0 && i != 1)
								{
									// incorrect sample source type
									string errMessage = String.Format(
										"ValidateStartRequest ERROR: A tray location was specified in location {0}; only 0 and 1 are valid",
										i);
									tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, errMessage);
									throw new InvalidOperationException(errMessage);
								}

								// injector must be present if the set location is the front/back injector
								if (i == 0 && !frontInjectorPresent)
								{
									string message = string.Format(
										i18N.NoRunNoFrontInjector);
									tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
									throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
								}

								if (i == 1 && !backInjectorPresent)
								{
									string message = string.Format(
										i18N.NoRunNoBackInjector);
									tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
									throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
								}

								// no tray => no run!
								if (!traypresent)
								{
									string message = string.Format(
										i18N.NoRunNoTrayPresent);
									tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: No run made because tray is not present.");
									throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
								}
							}
							else
							{
								// incorrect item object type
								string errMessage = String.Format(
									"ValidateStartRequest ERROR: For injection source {0}, the item number is not an Int32",
									i);
								tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, errMessage);
								throw new InvalidOperationException(errMessage);
							}
							break;

						case ItemChoiceType2.TurretLocation:
							// A turret location of 0 means "not used" and skips every check. At
							// positions other than 0 and 1 the maximum stays 0, so any non-zero
							// value fails the range check. Negative values also fail it.
							int nMaxTurretSamples = 0;

							if (itemValue is int)
							{
								int nObjectValue = (int)itemValue;

								// a zero allows the value to be skipped
								if (nObjectValue != 0)
								{

									// The upper bound comes from the injector at this position.
									// For example, front TurretMaxSamples 10 allows 1..10 at
									// position 0.
									if (i == 0)
									{
										nMaxTurretSamples = frontInjectorTurretCount;
									}

									if (i == 1)
									{
										nMaxTurretSamples = backInjectorTurretCount;
									}

									if (nObjectValue < 0 || nObjectValue > nMaxTurretSamples)
									{
										string message = string.Format(
											i18N.NoRunTurretLocNbrOutOfRange,
											nObjectValue);
										tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
										throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
									}

									if (i != 0 && i != 1)
									{
										// incorrect sample source type
										string errMessage = String.Format(
											"ValidateStartRequest ERROR: A non-zero turret location was specified in location {0}; only 0 and 1 are valid",
											i);
										tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, errMessage);
										throw new InvalidOperationException(errMessage);
									}

									// injector must be present if the set location is the front/back injector
									if (i == 0 && !frontInjectorPresent)
									{
										string message = string.Format(
											i18N.NoRunNoFrontInjector);
										tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
										throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
									}

									if (i == 1 && !backInjectorPresent)
									{
										string message = string.Format(
											i18N.NoRunNoBackInjector);
										tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "ValidateStartRequest: " + message);
										throw new RCControlException((RCControlException.RCActions)MethodUploadControlActions.NoRun, message);
									}
								}
							}
							else
							{
								// incorrect item object type
								string errMessage = String.Format(
									"ValidateStartRequest ERROR: For injection source {0}, the item number is not an Int32",
									i);
								tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, errMessage);
								throw new InvalidOperationException(errMessage);
							}
							break;

                        // Unknown choice values are refused rather than ignored, so a run never
                        // starts with an unvalidated source.
                        default:
                            // once upon a time, there were cases that were not supported, so
                            // it was possible to get here.  Now, all options are supported, so
                            // this shouldn't happen...
                            {
                                string itemType2 = itemType.ToString();
                                string exMessage = string.Format("For location index {0}, unrecognized sample source value {1} was specified."
                                    , i
                                    , itemType2);
                                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, exMessage);
                                throw new InvalidOperationException(exMessage);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Callback invoked by the Chromatic Trace Data Handler of the Device
        /// </summary>
        private void HandleChannelDisconnected(object sender, DataChannelDisconnectedEventArgs e) {
            // Only monitor channels are tracked here. A matching slot is cleared and the reference
            // the monitor array held is released. A channel that is not found is only logged.
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "HandleChannelDisconnected() called");
            try {
                if (e == null) {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "e in HandleChannelDisconnected() must not be null");
                    throw new ArgumentNullException("e");
                }

                if (e.DataChannel == null) {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "e.DataChannel must not be null");
                    throw new ArgumentException("e.DataChannel must not be null");
                }

                // if was on monitor, note that it's disconnected
                bool bMatchFound = false;
                int nChannelIndex = 0;
                int nFoundIndex = -1;
                // Search, clear and release happen together under the lock, so a channel is
                // released at most once even if disconnects race.
                lock (this.m_objLock) {
                    for (int i = 0; i < this.m_arMonitorChannels.Length; i++) {
                        if (Object.ReferenceEquals(m_arMonitorChannels[i], e.DataChannel)) {
                            nFoundIndex = i;
                            bMatchFound = true;
                            break;
                        }
                    }
                    if (bMatchFound) {
                        nChannelIndex = m_arMonitorChannels[nFoundIndex].ChannelIndex;
                        m_arMonitorChannels[nFoundIndex] = null;
                        e.DataChannel.ReleaseReference();
                    }
                }
                if (bMatchFound) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Channel<{0}> was removed from m_arMonitorChannels", nChannelIndex);
                } else {
                    tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "No match found for channel<{0}>", e.DataChannel.ChannelIndex);
                }
            } finally {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "HandleChannelDisconnected() exiting");
            }
        }

        /// <summary>
        /// Invokes NotificationThreadHost, and hooks it's disconnect function...
        /// </summary>
        private bool CreateNotificationThreadHost() {
            // Idempotent: once a host exists, later calls reuse it.
            if (m_nth != null) {
                return true;
            }
            m_nth = new NotificationThreadHost();
            m_dh = m_nth.Start();
            // On a failed start the host field is reset, so the next call tries again instead of
            // reusing a host with no handler.
            if (m_dh == null) {
                m_nth = null;
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Starting the NotificationThreadHandler returned a null DataHandler");
                return false;
            }

            // Data Handler channel disconnect events need to be accounted for
            m_dh.DataChannelDisconnected += new EventHandler<DataChannelDisconnectedEventArgs>(HandleChannelDisconnected);
            return true;
        }

        /// <summary>
        /// If the indexed channel is open, closes it
        /// </summary>
        /// <param name="nSignalIndex">the index of the signal to close</param>
        /// <param name="arChannels">the array of indexed channels</param>
        private void CloseDataChannel(int nSignalIndex, DataChannel[] arChannels) {
            using (new ScopeTracer(tracer, "CloseDataChannel({0})", nSignalIndex)) {
                // atomic check-grab-set-release
                DataChannel dcToClose = null;
                // The slot is taken and cleared under the lock, and the handler call and release
                // happen outside it. Of two callers, only the one that took the channel removes
                // it; the other sees null and does nothing.
                lock (this.m_objLock) {
                    if (arChannels[nSignalIndex] != null) {
                        dcToClose = arChannels[nSignalIndex];
                        arChannels[nSignalIndex] = null;
                    }
                }
                if (dcToClose != null) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Removing channel at index {0}", nSignalIndex);
                    m_dh.RemoveDataChannel(dcToClose);
                    dcToClose.ReleaseReference();
                    dcToClose = null;
                }
            }
        }

        /// <summary>
        /// Creates and tells the GC to send data to the indexed localhost port
        /// </summary>
        /// <param name="nSignalIndex">The index of the channel to utilize</param>
        /// <param name="request">send to device, to control what is sent</param>
        /// <param name="method">the method in contextual format used</param>
        /// <param name="delNewData">the delegate that should be called when new data arrives</param>
        /// <param name="delNewMessage">the delegate that should be called when new messages arrive</param>
        /// <param name="arChannels">the datachannel array to store the new channel into</param>
        /// <returns>true if the subscribe is okay; false if not</returns>
        private bool CreateDataSubscriptionChannel(
            int nSignalIndex,
            SubscribeToDataRequest request,
            GCContextualMethod method,
            NewDataArrivalHandler delNewData,
            NewDataMessageHandler delNewMessage,
            DataChannel[] arChannels) {

            using (new ScopeTracer(tracer, "CreateDataSubscriptionChannel({0})", nSignalIndex)) {
                // Check arguments
                if (request == null) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscription() called with a null request");
                    throw new ArgumentNullException("request");
                }

                // A headspace signal with P2 == 1 needs a front 7697A or 7697E headspace with
                // DCOMM enabled and in Ready state. Otherwise an error is logged and false is
                // returned before any channel is created.
                if (request.SignalSource.P0 == SignalSourceModuleID.HS_FRONT && (int)request.SignalSource.P2 == 1) {
                    if (this.m_method.configuration.Headspace == null || 
                        this.m_method.configuration.Headspace.Front == null ||
                        (this.m_method.configuration.Headspace.Front.Type != HeadspaceType.AGILENT_7697A &&
                        this.m_method.configuration.Headspace.Front.Type != HeadspaceType.AGILENT_7697E) || 
                        this.m_method.configuration.Headspace.Front.DCOMMEnabled == false || 
                        this.m_method.configuration.Headspace.Front.Status != HeadspaceCommunicationState.Ready) {
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error, 
                            ExtendedLogEventArg.Action.None,
                            string.Format(i18N.NoHeadspaceSignalAvailable, 
                                GCLists.SignalModuleIds.Display(SignalSourceModuleID.HS_FRONT)));
                        return false;
                    }
                }

                // Same rule as above for the back headspace.
                if (request.SignalSource.P0 == SignalSourceModuleID.HS_BACK && (int)request.SignalSource.P2 == 1) {
                    if (this.m_method.configuration.Headspace == null || 
                        this.m_method.configuration.Headspace.Back == null ||
                        (this.m_method.configuration.Headspace.Back.Type != HeadspaceType.AGILENT_7697A &&
                        this.m_method.configuration.Headspace.Back.Type != HeadspaceType.AGILENT_7697E) ||
                        this.m_method.configuration.Headspace.Back.DCOMMEnabled == false || 
                        this.m_method.configuration.Headspace.Back.Status != HeadspaceCommunicationState.Ready) {
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Error, 
                            ExtendedLogEventArg.Action.None,
                            string.Format(i18N.NoHeadspaceSignalAvailable, 
                                GCLists.SignalModuleIds.Display(SignalSourceModuleID.HS_BACK)));
                        return false;
                    }
                }

                // Rates above 500 need the "1000 HZ Data" feature in the connected GC's WSDL.
                // Otherwise the request is refused with a logged error and no channel.
                if (request.SignalSource.P3 > 500 && !IsWSDLFeatureSupported("1000 HZ Data", "2013-11-06", m_wviWsdl)) {
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                        ExtendedLogEventArg.Action.None,
                        i18N.No1000HzData);
                    return false;
                }

                // Ensure that there is a valid tcp port
                if (string.IsNullOrEmpty(request.TargetEndPoint)) {
                    // device ep was not specified.  So we do it for the caller
                    // use the data input thread's int port
                    if (m_dh == null) {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) ERROR: There is no DataHandler", nSignalIndex);
                        throw new InvalidOperationException("CreateDataSubscription() called, but there is no data handler");
                    }
                    if (m_dh.TcpListener == null) {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) ERROR: There is a data handler, but the TcpListener property is null", nSignalIndex);
                        throw new InvalidOperationException("CreateDataSubscription() called, but the data handler has no TcpListener");
                    }
                    // get our IP Address, since the GC and the ChromHWAsync are on the same system,
                    // we will use the GC's IP Address in the endpoint uri.
                    IPEndPoint ipeptemp = m_dh.TcpListener.LocalEndpoint as IPEndPoint;
                    if (ipeptemp == null) {
                        tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                            "CreateDataSubscriptionChannel({0}) ERROR: could not get IPEndPoint from the TcpListener",
                            nSignalIndex);
                        throw new InvalidOperationException("CreateDataSubscription() could not get IPEndPoint from the TcpListener");
                    }
                    // This specifies the address for the GC to establish a connection to this process,
                    // so we have to pass these through the Protocol conversion routine.
                    request.TargetEndPoint = "http://" + NetworkUtilities.GetLocalIPAddress(m_endptRemoteGC).ToString()
                        + ":" + ipeptemp.Port.ToString();
                }

                // want to use new channel! so, close any existing ones...
                CloseDataChannel(nSignalIndex, arChannels);

                DataChannel dc = new DataChannel(delNewData, delNewMessage);
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}): new channel has ChannelIndex {1}", nSignalIndex, dc.ChannelIndex);
                dc.SignalSourceSpecification = request.SignalSource;
                dc.AssociatedMethod = method;
                dc.SetEventLogWriter(HandleNoteworthyEvent);

                // Start time for the data taken after this subscribe...
                // The time to use is different based on if there was a run in progress or not
                // except for when the caller specified a RunStartTime
                if (request.RunStartTime == null || request.RunStartTime.TotalMicroseconds == 0) {

                    // There was a run in progress.
                    // The problem described is exactly the order chromatogram taken - it takes the runtime at the time
                    // GC State changes to 5 - when we first start receiving if there was more than 1 run in progress
                    // we need to start receiving data with the same runtime - otherwise, at the user level all is good,
                    // but in post, the data doesn't line up with the peaks listed in the report. 
                    // note: obviously in post we recalculate peaks
                    long nRunStart = 0;
                    nRunStart = Interlocked.Read(ref m_nLatestRunStartMicroseconds);
                    if (nRunStart != 0 && nRunStart > this.m_nTimeOffsetForPlot) {
                        // utilize the value returned from the last notice of State == 4
                        dc.SetRunStartTime(nRunStart, /* useUnrecordedRunningAsOffset */false);
                    } else {
                        // Closing a method uses the elapsed time as of the start 
                        // of the most recent run, not the current thing - just keep
                        // chugging along at the most recent run time figure...
                        dc.SetRunStartTime(this.m_nTimeOffsetForPlot, /* useUnrecordedRunningAsOffset */false);
                    }
                } else {
                    // Caller specified a time - just go with what they did
                    dc.SetRunStartTime(request.RunStartTime.TotalMicroseconds, /* useUnrecordedRunningAsOffset */true);
                }

                // add the ChannelIndex to our array - atomic
                dc.AddReference(); // our reference... we do it *before* access...
                lock (this.m_objLock) {
                    arChannels[nSignalIndex] = dc;
                }

                // Subscribe to the GC - no checking that something is there...
                bool wasSuccessful = true;

                // 1.2830 protocol converters for 2.1.2 ESZ require the source type be base - allow conversion...
                // only if something was requested that we have a data channel for...
                if (request.SignalSource.P0 != SignalSourceModuleID.NONE)
                {
                    m_dh.AddDataChannel(dc);
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) subscribing to data", nSignalIndex);
                    GCAccessor<SubscribeToDataRequest,object> gAcc;

                    // Until one subscribe has succeeded, failures go to the first-subscribe
                    // handler.
                    if (m_subscribeIsOk)
                    {
                        gAcc = new GCAccessor<SubscribeToDataRequest, object>(m_gc.SubscribeToData,
                        m_gc,
                        this.OnAccessorException);
                    }
                    else
                    {
                        // This Error should only trrigger errant dialog displays at the very first logon.
                        // There should be no error dialogs during normal operation.
                        // So do not treat this as a warning.  Pretend that Subscribe is OK afterwards.
                        gAcc = new GCAccessor<SubscribeToDataRequest, object>(m_gc.SubscribeToData,
                        m_gc,
                        this.OnFirstSubscribeAccessorException);
                    }

                    gAcc.AccessGC(request, "SubscribeToData", out wasSuccessful);

                    // |= makes success sticky. After one good subscribe, later failures always use
                    // the normal handler.
                    m_subscribeIsOk |= wasSuccessful;
                }

                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) finished subscribing to data:  " 
                    + "P0 = {1}; P1 = {2}; P2 = {3}; P3 = {4}",
                    nSignalIndex,
                    request.SignalSource.P0, request.SignalSource.P1, 
                    request.SignalSource.P2, request.SignalSource.P3);
                if (request.StartTime == null) {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) requested had no StartTime!", nSignalIndex);
                } else {
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "CreateDataSubscriptionChannel({0}) requested start time: {1:F6} sec", nSignalIndex, request.StartTime.TotalSeconds);
                }

                // now remove our one reference - now the list has the only reference...
                dc.ReleaseReference();

                return wasSuccessful;
            }
        }
        #endregion Subscribe Helper Routines
        #region Fundamental connection functions - Prepare
        /// <summary>
        /// Sends the GC the Prepare command.
        /// </summary>
        /// <returns>True if command sent and no exception detected at this end</returns>
        private bool PrepareGC()
        {
            // Expect all calls to do their own checking,
            // and async calls to get "access denied" errors if there's no
            // connection.

            // Disconnect() wasn't called - connection still there - send "Prepare"
            GCAccessor<object, object> gAcc = new GCAccessor<object, object>(m_gc.Prepare,
                m_gc, this.OnAccessorException);

            bool wasSuccessful;

              // The lock is held for the whole web call, so other locked driver methods wait until
              // Prepare returns. Busy readiness is forced only for that span and then released.
              lock (this.m_objLock) {
                ForceGCReadinessState(Readiness.DISPLAY_BUSY);
                gAcc.AccessGC(m_wviWsdl.VersionDate,
                    "Prepare", out wasSuccessful);
                ReleaseGCReadinessState();
            }

            // A failed Prepare is logged as a server error and reported as false; nothing is
            // thrown.
            if (!wasSuccessful)
            {
                Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                    ExtendedLogEventArg.Action.None,
                    i18N.PrepRunFailed);
                return false;
            }

            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "Sent Prepare command to GC");
            return true;
        }
        #endregion
        private string GetCPLabelsXml()
        {
            List<GetCPFLabelResponse> gcpflResponseList = GetCPLabelList();

            // An empty list gives an empty string, which PersistCPLabels treats as "nothing to
            // save".
            string xmlString = ( gcpflResponseList.Count > 0 )
                                ? Utility.PutToXml(gcpflResponseList)
                                : string.Empty;
            return xmlString;
        }
        private List<GetCPFLabelResponse> GetCPLabelList()
        {

            List<GetCPFLabelResponse>           gcpflResponseList = new List<GetCPFLabelResponse>();

            // Without a connected GC and config, an empty list is returned and no web call is
            // made.
            if (!IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig | ValidityTest.GCConnected))
                return gcpflResponseList;

            GetCPFLabelRequest                  request = new GetCPFLabelRequest ();
            GCAccessor<GetCPFLabelRequest, GetCPFLabelResponse> gAcc = new GCAccessor<GetCPFLabelRequest, GetCPFLabelResponse>
                                                    (m_gc.GetCPFLabel,
                                                    m_gc, 
                                                    this.OnAccessorException);

            // The first request asks for the first label; each following request sets Next to
            // continue.
            request.Next = false;

            GetCPFLabelResponse                 response    = null;
            bool                                wasSuccessful = false;

            try
            {
                // Paging continues until a response has type Invalid, and that closing response is
                // added too. A failed access stops the loop and keeps the labels read so far.
                do
                {
                    response = gAcc.AccessGC(request, "GetCPFLabelRequest", out wasSuccessful);
                    if (!wasSuccessful)
                        break;

                    gcpflResponseList.Add(response);
                    request.Next = response.Type != (int) CPFRequestType.Invalid;
                }   while (request.Next);
            }
            catch (SoapException se)
            {

                response = new GetCPFLabelResponse ();

                response.Type = (int) CPFRequestType.Invalid;
                response.Value = se.ToString();
                gcpflResponseList.Add(response);

            }
            return gcpflResponseList;
        }

        /// <summary>
        /// The storage key is the instrument's serial number, falling back to the connect settings
        /// and then a fixed name. All instruments without a serial number share that one store.
        /// </summary>
        string GetDefaultPersistencePath()
        {
            if (m_idInstrument != null && !string.IsNullOrEmpty(m_idInstrument.SN))
                return m_idInstrument.SN;

            if (m_connectSettings != null && !string.IsNullOrEmpty(m_connectSettings.SerialNumber))
                return m_connectSettings.SerialNumber;
            
            return "NoSerialNumber";
        }
        void PersistCPLabels()
        {
            string                      data = GetCPLabelsXml();
            // Nothing is written when there are no labels, so an earlier saved set is left in
            // place.
            if (data.Length <= 0)
                return;

            // The settings object is disposed right after saving, so its file is not held open
            // between calls.
            using (DriverSettings ds = new DriverSettings(
                                    s_CPLabelStore,
                                    GetDefaultPersistencePath()))
            {
                ds.SetValue(s_CPLabelKey, data);
                ds.SaveSettingsToFile();
            }
        }
    }
}

/*
 * Downloads a GC method to the instrument while the driver's run state machine is active.
 * DownloadSettings checks that the driver and the connection are usable, then picks an action from
 * the driver's current RunState. It makes sure the driver owns the GC, checks the method against a
 * copy of the live configuration, sends the user configuration and the method, and reads the full
 * method back. It merges the driver-side fields into that read-back copy, reopens or closes the
 * monitor data channels, and stores the result in m_method under m_objLock. It ends by enqueuing a
 * DLSettings state-change trigger.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.ServiceModel;
using System.Threading;

using Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver {

    public partial class GCController :
       IRCResourcesProvider
      , IRCResources
      , IRCControlRun
      , IRCControlBasicRunStatesEvents
      , IRCControlChromTraces
      , IRCControlDeviceControl
      , IRCControlDeviceStatus
      , IRCControlGetConfig
      , IRCControlHardwareItem
      , IRCControlMonitorTrace
      , IRCControlMethodUpload
      , IRCControlReadSampleIdentifier
      , IRCControlPreSequencePhase
      , IRCControlPostSequencePhase
      , IRCControlExtendRun
      , IDisposable
      , Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler
      , Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback
      , Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF
      , IRCControlAutosampler
      , IRCControlFullSequenceResources

      , IRCSilentAutoConfig
      , IRCAutoConfigControlIF
      , IRCAutoConfigControlIFBaseEvents
      , Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults
      , IRCControlInjectionInfo
      , IRCControlBasicStates
      , IRCControlBasicStateInfoEvents
      , IRCControlPretreatUpload
      , IRCControlIFBase
      , IRCControlIFBaseEvents
      , Agilent.RapidControl.IRCIFBase
      , IRCControlDeviceActivityState
      , IRCControlIFRecoverableErrors
      , IRCControlIFExtendedLogInformation
    {
        /// <summary>
        /// Validates, downloads and records a method, then enqueues StateChangeTrigger.DLSettings
        /// with downloadInfo. In overlapped or pretreatment states it only enqueues the trigger,
        /// with null info. Failures surface as InvalidOperationException or RCControlException, and
        /// the exception's RCActions value tells the caller whether to abort the sequence now or
        /// after the current run completes. Several paths return early without enqueuing anything:
        /// an empty method string, XML that cannot be deserialized, or a failed read-back.
        /// </summary>
        public void DownloadSettings(string xmlMethod,
                                     IRCDownloadInfo downloadInfo)
        {
            // true if user wants to trigger/enqueue a state change; false if we don't want to  (download the method and unload, for example)
            bool bEnqueue = true;

            // The abort flag is cleared under m_objLock at entry and checked again before each
            // DLSettings trigger is enqueued, so a true value seen at those points stops the
            // trigger.
            lock (m_objLock)
                m_bAbortedWhileDownloadSettings = false;

            // The scope tracer wraps the whole body, so every return and throw below leaves the
            // traced scope through the using block.
            using (var scope = new ScopeTracer(tracer, "DownloadSettings(method, {0} {1})", downloadInfo.DownloadOnly.ToString(), downloadInfo.InjectionLocation))
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlBasicRunStates.DownloadSettings");
                // A null GC object means InitializeDevice() has not run, so this is reported as a
                // programming error with a plain InvalidOperationException rather than an
                // RCControlException.
                if (! IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    this.ReportProgrammingError("DownloadSettings() throwing InvalidOperationException because of invalid state");
                    throw new InvalidOperationException(
                        "DownloadSettings() called without calling InitializeDevice()");
                }

                if (!IsStateValidForAction(ValidityTest.GCConnected))
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DownloadSettings() throwing InvalidOperationException because of invalid state");

                    // With DownloadOnly set, no run follows the download, so the sequence is
                    // aborted at once; otherwise the abort waits until the run completes.
                    if (downloadInfo.DownloadOnly)
                    {
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequence,
                            i18N.DownloadNotConnected);
                    }
                    else
                    {
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                            i18N.DownloadNotConnected);
                    }
                }

                // InjIdle is the fallback, so when the contained state object is null the error is
                // only reported and the download goes on as if the driver were idle.
                RunState rsCurrentState = RunState.InjIdle;
                bool bInvalidState = false;
                lock (m_objLock)
                {
                    if (m_stateDriverContained == null) bInvalidState = true;
                    else
                        rsCurrentState = m_stateDriverContained.RunState;
                }

                if (bInvalidState)
                    ReportProgrammingError("DownloadSettings() found m_stateDriverContained to be null");

                // Every state either returns, throws or falls through. Only InjIdle keeps bEnqueue
                // true, and the run and preparation states clear it. As a result, the code past
                // this switch runs only in InjIdle or in one of those run states.
                switch (rsCurrentState)
                {
                    // These are overlapped-injection states. The method is not sent, and the
                    // trigger is enqueued with null info unless the abort flag has been raised
                    // since entry.
                    case RunState.NextInjWaiting:
                    case RunState.OLInjWait:
                    case RunState.OLInitInjPos:
                    case RunState.OLPrepSamp:
                    case RunState.OLMSSDesorbWait:
                    case RunState.OLMSSPrepSamp:
                    case RunState.OLMSSWaitCont:
                        tracer.TraceEvent(TraceEventType.Verbose,
                                          Thread.CurrentThread.ManagedThreadId,
                                          "DownloadSettings() not actually performed in series of overlapped injections (state = {0})", rsCurrentState);
                        if (!this.m_bAbortedWhileDownloadSettings)
                            EnqueueStateChangeTrigger(
                                StateChangeTrigger.DLSettings, null);
                        return;

                    // Pretreatment states also skip the download, but here the trigger is enqueued
                    // without checking the abort flag.
                    case RunState.PretreatWait:
                    case RunState.PretreatInit:
                    case RunState.PretreatInitOpCounterWait:
                    case RunState.PretreatInitBusyWait:
                    case RunState.PretreatInitFail:
                    case RunState.PretreatDone:
                    case RunState.PretreatDoneOpCounterWait:
                    case RunState.PretreatDoneBusyWait:
                    case RunState.PretreatDoneFail:
                    case RunState.PretreatOverlapWait:
                    case RunState.PretreatOverlapInjWait:
                        tracer.TraceEvent(TraceEventType.Verbose,
                                          Thread.CurrentThread.ManagedThreadId,
                                          "DownloadSettings() not actually performed in series of overlapped injections (state = {0})", rsCurrentState);
                        EnqueueStateChangeTrigger(StateChangeTrigger.DLSettings, null);
                        return;

                    // Unknown or idle-wait states cannot take a download, so the sequence is
                    // aborted after the current run.
                    case RunState.InjUnknown:
                    case RunState.InjIdleWait:
                        tracer.TraceEvent(TraceEventType.Information,
                                          Thread.CurrentThread.ManagedThreadId,
                                          "DownloadSettings() cannot download method now (state = {0})", rsCurrentState);
                        this.ReportProgrammingError(
                            string.Format(
                                "DownloadSettings: download not allowed while driver in {0} state", rsCurrentState));
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                            i18N.DownloadBlocked);

                    // The method is still downloaded in these states. bEnqueue is false, so a
                    // method that is inconsistent but valid is not let through below, and channels
                    // are not reopened for signal events.
                    case RunState.Preparing:
                    case RunState.Armed:
                    case RunState.PrepWaitBlank:
                    case RunState.PrepWaitValve:
                    case RunState.Moving:
                    case RunState.PrepSamp:
                    case RunState.WaitCont:
                    case RunState.PreInject:
                    case RunState.Running:
                    case RunState.MSSPrepSamp:
                    case RunState.MSSPrepWait:
                        bEnqueue = false;
                        break;

                    case RunState.InjIdle:
                        break;

                    // Any RunState not listed above is refused the same way as InjUnknown.
                    default:
                        tracer.TraceEvent(TraceEventType.Information,
                                          Thread.CurrentThread.ManagedThreadId,
                                          "DownloadSettings() cannot download method after encountering unforeseen state (state = {0})", rsCurrentState);
                        this.ReportProgrammingError(
                            string.Format(
                                "DownloadSettings: download not allowed while driver in unhandled state ({0})", rsCurrentState));
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                            i18N.DownloadBlocked);
                }

                // If the driver does not own the GC it asks for ownership, and a refused request
                // also enqueues a Disconnect trigger. The field itself is then checked again, and
                // the download goes ahead only if it now shows ownership.
                if (!m_bHasGCOwnership)
                {
                    if (!this.RequestGCOwnership())
                        EnqueueStateChangeTrigger(
                            StateChangeTrigger.Disconnect, null);
                    if (!m_bHasGCOwnership)
                    {
                        tracer.TraceEvent(TraceEventType.Warning,
                                          Thread.CurrentThread.ManagedThreadId,
                                          "DownloadSettings() could not obtain ownership of GC; throwing RCControlException");
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                            i18N.DownloadNotOwner);
                    }
                }

                String strIsConsistent = string.Empty;
                string sXmlOldLiveConfig;

                // Make a local copy of the m_configLive object so we
                // don't take hold of the lock while we're manipulating
                lock (m_objLock)
                    sXmlOldLiveConfig = Utility.PutToXml(m_configLive);
                // Round-tripping through XML gives an independent GC_Configuration. It can be
                // passed to the consistency check and the shutdown filter while m_objLock is not
                // held.
                GC_Configuration gcConfigurationLive = Utility.GetFromXml<GC_Configuration>(sXmlOldLiveConfig);

                // The non-strict mode of CallIsConsistent is used, and strIsConsistent receives
                // its text through the ref parameter.
                bool bIsConsistentStrict = false;

                var result = CallIsConsistent(xmlMethod, gcConfigurationLive, ref strIsConsistent, bIsConsistentStrict);
                // A Consistent result passes. Any other result is allowed in two cases: a
                // HasValidMethod result while bEnqueue is true, which here means the driver is in
                // InjIdle, or when the AllowInconsistentMethodDownload setting is true. Anything
                // else aborts the sequence.
                switch (result)
                {
                    case GasChromatograph.EInconsistency.Consistent:
                        break;

                    default:
                        if (result == GasChromatograph.EInconsistency.HasValidMethod && bEnqueue)
                        {
                           // allowed inconsistent method to be downloaded only if just downloading
                        }
                        else if (Utility.GetConfigSetting<bool>("AllowInconsistentMethodDownload", false))
                        {
                            // allow inconsistent method to be download
                        }
                        else
                        {
                            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                                "DownloadSettings() prevented download of a method incompatible with the GC configuration.");
                            ReportProgrammingError(string.Format(
                                "DownloadSettings() prevented download of a method incompatible with the GC configuration."));
                            throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence,
                                i18N.DownloadMethodIncompatible);
                        }

                        break;
                }

                // This check comes after the consistency check, so an empty method string is still
                // checked before the method returns without sending anything or enqueuing a
                // trigger.
                if (String.IsNullOrEmpty(xmlMethod))
                {
                    // Not a programming error
                    tracer.TraceEvent(TraceEventType.Information,
                                      Thread.CurrentThread.ManagedThreadId,
                                      "The xmlMethod string is null or empty; returning true without doing anything.");
                    return;
                }

                GCContextualMethod gccmToDownload = null;
                // An InvalidOperationException from XML deserialization ends the call quietly with
                // no trigger. Any other exception type is logged with its message and rethrown
                // unchanged.
                try
                {
                    gccmToDownload = Utility.GetFromXml<GCContextualMethod>(xmlMethod);
                }
                catch (InvalidOperationException)
                {
                    tracer.TraceEvent(
                        TraceEventType.Information, Thread.CurrentThread.ManagedThreadId,
                        "The settings could not be converted to a valid GC_ContextualMethod.");
                    return;
                }
                catch (Exception exInner)
                {
                    tracer.TraceEvent(
                        TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "An unexpected type of exception ({0}) was thrown when trying to convert the settings to a GC_ContextualMethod.",
                        exInner.GetType().ToString());
                    tracer.TraceEvent(
                        TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                        "Exception message:  \"{0}\"", exInner.Message);
                    throw;
                }

                // The method part is sent to the GC; the configuration and supplement parts drive
                // the user-configuration step and the merge further on.
                Method methodToDownload = gccmToDownload.method;

                // Building the oven summary is skipped unless verbose tracing is on. Any missing
                // level of the path leaves the "<not specified>" text in place.
                if (tracer.Switch.ShouldTrace(TraceEventType.Verbose))
                {
                    var strOvenTempSetPoint = "<not specified>";
                    var strOvenTempInitTime = "<not specified>";
                    var strMethodState = "<not specified>";

                    if (
                        methodToDownload != null &&
                        methodToDownload.GC != null &&
                        methodToDownload.GC.Oven != null &&
                        methodToDownload.GC.Oven.Setpoints != null &&
                        methodToDownload.GC.Oven.Setpoints.Temperature != null)
                    {
                        RampControl rampControlOven = methodToDownload.GC.Oven.Setpoints.Temperature;
                        if (rampControlOven != null)
                        {
                            double dValue = rampControlOven.InitialValue;
                            strOvenTempSetPoint = dValue.ToString();

                            dValue = rampControlOven.InitialHoldTime;
                            strOvenTempInitTime = dValue.ToString();

                            strMethodState = rampControlOven.State.ToString();
                        }
                    }

                    tracer.TraceEvent(TraceEventType.Verbose,
                                      Thread.CurrentThread.ManagedThreadId,
                                      "Download settings: oven temp {0}, initial time {1}, on/off: {2}",
                                      strOvenTempSetPoint, strOvenTempInitTime, strMethodState);
                }

                // Verify whether 'SourcesInMethod' configuration setting is true.
                if (!Utility.GetConfigSetting<bool>("SourcesInMethod", false))
                {
                    // Unless SourcesInMethod is true, the injector ID is cleared from the incoming
                    // supplement, so null is what gets merged into the stored method later.
                    if (gccmToDownload != null &&
                        gccmToDownload.supplement != null)
                        gccmToDownload.supplement.InjectorID = null;
                }

                bool bGCPresent = false;
                bool bGcReadyToDownloadSequence = true;

                // The check reads the method stored before this download, not the incoming one, to
                // decide whether to wake the GC.
                if (Utility.Is7890B(this.m_method))
                {
                    this.WakeUp(false);
                }

                // When the first status reads Idle it is read a second time, and that second
                // reading replaces the first. A null status is only traced and leaves
                // bGcReadyToDownloadSequence true.
                Status gcStatus = GetSupportedStatus(out bGCPresent);
                if (gcStatus == null)
                    tsRC.TraceEvent(TraceEventType.Error, 0, "GetSupportedStatus returned null status.");

                if (gcStatus != null && gcStatus.RunState == RunStateEnum.Idle)
                {
                    gcStatus = GetSupportedStatus(out bGCPresent);
                    if (gcStatus == null)
                        tsRC.TraceEvent(TraceEventType.Error, 0, "GetSupportedStatus returned null status.");
                }

                // Any non-Idle GC run state blocks sending the user configuration but still allows
                // the method itself to be sent.
                if ( gcStatus != null )
                {
                    if (gcStatus.RunState != RunStateEnum.Idle)
                        bGcReadyToDownloadSequence = false;
                }

                // Check for active shutdown on target columns    
                List<EventLogMessages> lstShutdowns = getActiveShutDowns();
                // Active shutdowns are filtered against the live configuration. The download
                // proceeds only when the filtered set is null or empty; otherwise the sequence is
                // aborted after the current run.
                IEnumerable<EventLogMessages> erEvents = FilterColumnShutdowns(lstShutdowns, gcConfigurationLive);
                if (erEvents == null || erEvents.Count() == 0)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        Thread.CurrentThread.ManagedThreadId,
                        "Setting GC readiness to InjUnknown until next poll");

                    // The SetMethod accessor is built up front. GC readiness is forced to
                    // InjUnknown before anything is sent and released at the end of this block,
                    // before the failure check.
                    var gcGCForReadiness = new GCAccessor<Method, object>(m_gc.SetMethod, m_gc, OnAccessorException);
                    ForceGCReadinessState(Readiness.InjUnknown);

                    // bGenerateEvents doubles as the success flag. Outside InjIdle, or for a method
                    // without a user configuration, it starts true, and the user configuration step
                    // is skipped.
                    bool bGenerateEvents = rsCurrentState != RunState.InjIdle || gccmToDownload.configuration.GCConfiguration.Variable == null;
                    if (!bGenerateEvents)
                    {
                        // The local variable configuration is updated even when the GC is not idle
                        // and sending it to the GC is skipped.
                        UpdateVariableConfiguration(gccmToDownload.configuration.GCConfiguration.Variable);

                        if (bGcReadyToDownloadSequence)
                        {
                            // AccessGC reports success through its out flag. A false result leaves
                            // bGenerateEvents false, and that blocks SetMethod below.
                            var gcGC2 = new GCAccessor<VariableConfiguration, object>(m_gc.SetUserConfiguration, m_gc, OnAccessorException);

                            gcGC2.AccessGC(gccmToDownload.configuration.GCConfiguration.Variable,
                                           "SetUserConfiguration", out bGenerateEvents);
                            if (bGenerateEvents != true)
                            {
                                tsRC.TraceInformation(
                                    "Attempt to download user configuration failed.");
                                this.ReportProgrammingError(
                                    "Attempt to download user configuration to GC failed.");
                            }
                        }
                        else
                        {
                            tsRC.TraceInformation(
                                "Downloading softConfig skipped. Method Download will now proceed.");
                            if (gcStatus != null)
                                tsRC.TraceInformation("...because GC is in " + gcStatus.RunState + " state.");
                            // Skipping the user configuration counts as success, so the method
                            // download still runs.
                            bGenerateEvents = true;                            
                        }
                    }

                    // The method is passed through CleanMethodForWSDL with m_wviWsdl before it is
                    // given to SetMethod.
                    CleanMethodForWSDL(methodToDownload, m_wviWsdl);

                    // SetMethod is called only when the user-configuration step succeeded or was
                    // skipped. Its out flag then decides between going on and the abort thrown
                    // below.
                    if (bGenerateEvents)
                        gcGCForReadiness.AccessGC(methodToDownload, "SetMethod", out bGenerateEvents);
                    else
                        ReportProgrammingError("DonwloadSettings() :: Error in SetUserConfiguration.");

                    // Readiness is released before the failure check, so the throw below does not
                    // leave the readiness state forced.
                    this.ReleaseGCReadinessState();
                    if (bGenerateEvents != true)
                    {
                        ReportProgrammingError(
                            "Attempt to download method to GC failed.");
                        throw new RCControlException(
                            RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                            i18N.DownloadSettingsFailed);
                    }
                }
                else
                {
                    this.ReportProgrammingError("GC has active shutdown(s). Can not download the method.");
                    throw new RCControlException(RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes,
                        i18N.DownloadSettingsFailed);
                }
                // When transfer storing is on, the raw incoming XML is saved first. The merged
                // method is saved later under the same "DLMethod" name.
                if (s_bStoreTransfers)
                    StoreDebugFile("DLMethod", xmlMethod);

                // The full method is read back from the GC and becomes the base of the stored
                // method. A failed read-back is only reported, and the method returns without
                // updating m_method or enqueuing a trigger, even though the GC already has the new
                // method.
                GCContextualMethod gccmFullFromGC = GetFullMethod(false);
                if (gccmFullFromGC == null || gccmFullFromGC.method == null)
                {
                    this.ReportProgrammingError(
                        "DownloadSettings failed to get current settings from GC");
                    return;
                }

                // The read-back holds only what the GC reports. Connection settings, keyboard-lock
                // and no-prep options are copied from the downloaded method, and so is the
                // variable configuration when the download carried one.
                if (gccmToDownload.configuration != null)
                {
                    if (gccmFullFromGC.configuration == null)
                        gccmFullFromGC.configuration =
                            new GCConnectionConfiguration();

                    gccmFullFromGC.configuration.ConnectionSettings =
                        gccmToDownload.configuration.ConnectionSettings;
                    if (gccmToDownload.configuration.GCConfiguration.Variable != null)
                        gccmFullFromGC.configuration.GCConfiguration.Variable =
                            gccmToDownload.configuration.GCConfiguration.Variable;
                    gccmFullFromGC.configuration.KeyboardLocked =
                        gccmToDownload.configuration.KeyboardLocked;
                    gccmFullFromGC.configuration.KeyboardLockedSpecified =
                        gccmToDownload.configuration.KeyboardLockedSpecified;
                    gccmFullFromGC.configuration.NoPrepOnManual =
                        gccmToDownload.configuration.NoPrepOnManual;
                    gccmFullFromGC.configuration.NoPrepOnManualSpecified =
                        gccmToDownload.configuration.NoPrepOnManualSpecified;

                    gccmFullFromGC.configuration.KeyboardLockedExtended =
                        gccmToDownload.configuration.KeyboardLockedExtended;
                    gccmFullFromGC.configuration.KeyboardLockedExtendedSpecified =
                        gccmToDownload.configuration.KeyboardLockedExtendedSpecified;
                }

                // Supplement fields that only the driver uses are copied onto the read-back copy
                // field by field, so whatever the GC returned for them is replaced.
                if (gccmToDownload.supplement != null)
                {
                    if (gccmFullFromGC.supplement == null)
                        gccmFullFromGC.supplement =
                            new MethodSupplement();
                    gccmFullFromGC.supplement.enableAlsTray =
                        gccmToDownload.supplement.enableAlsTray;
                    gccmFullFromGC.supplement.firstSamplePreferences =
                        gccmToDownload.supplement.firstSamplePreferences;
                    gccmFullFromGC.supplement.overlappedInjectionMode =
                        gccmToDownload.supplement.overlappedInjectionMode;
                    gccmFullFromGC.supplement.overlappedInjectionDelay =
                        gccmToDownload.supplement.overlappedInjectionDelay;
                    gccmFullFromGC.supplement.InjectorID = gccmToDownload.supplement.InjectorID;
                    gccmFullFromGC.supplement.AlsErrorAction = gccmToDownload.supplement.AlsErrorAction;
                    gccmFullFromGC.supplement.PretreatmentCommands = gccmToDownload.supplement.PretreatmentCommands;

                    // Without saved flags in the download, the flags are reset to all true across
                    // NumberChromTraces. For example, with 4 traces and an existing array of
                    // length 2, a new bool[4] is made and every entry is set to true.
                    if (gccmToDownload.supplement.signalIsSaved != null)
                    {
                        gccmFullFromGC.supplement.signalIsSaved = gccmToDownload.supplement.signalIsSaved;
                    }
                    else
                    {
                        if (gccmFullFromGC.supplement.signalIsSaved == null ||
                            gccmFullFromGC.supplement.signalIsSaved.Length != NumberChromTraces)
                        {
                            gccmFullFromGC.supplement.signalIsSaved = new bool[NumberChromTraces];
                        }
                        for (int iIter = 0; iIter < NumberChromTraces; iIter++)
                        {
                            gccmFullFromGC.supplement.signalIsSaved[iIter] = true;
                        }
                    }

                    // When the download carries signals, its signal, zero and time-event arrays
                    // replace the read-back ones. Each monitor channel is then reconciled with its
                    // signal slot.
                    if (gccmToDownload.supplement.signal != null)
                    {
                        var asriSignal = gccmToDownload.supplement.signal;
                        gccmFullFromGC.supplement.signal = asriSignal;
                        var sdrizZeros = gccmToDownload.supplement.signalZero;
                        gccmFullFromGC.supplement.signalZero = sdrizZeros;
                        var asellTimeEvents = gccmToDownload.supplement.signalTimeEvents;
                        gccmFullFromGC.supplement.signalTimeEvents = asellTimeEvents;

                        // Only slots present in both the array and the trace count are examined
                        // here. For example, 2 signals and 4 traces examine slots 0 and 1, and the
                        // loop after this one closes slots 2 and 3.
                        int iNumSignalsToExamine = Math.Min(asriSignal.Length, NumberChromTraces);
                        for (var iSignalIter = 0; iSignalIter < iNumSignalsToExamine; ++iSignalIter)
                        {
                            // The channel reference is read under m_objLock, and the close and
                            // open calls below are then made after the lock is released.
                            DataChannel dcToCloseAndOpen = null;
                            lock (this.m_objLock)
                                dcToCloseAndOpen = this.m_arMonitorChannels[iSignalIter];

                            // A null signal closes any open channel for the slot and resets its
                            // saved flag, zero info and time events. Each reset is guarded by the
                            // array length, because those arrays come from the download and may be
                            // shorter than the slot count.
                            if (asriSignal[iSignalIter] == null)
                            {
                                if (dcToCloseAndOpen != null)
                                    this.CloseDataChannel(iSignalIter, this.m_arMonitorChannels);
                                if (gccmFullFromGC.supplement.signalIsSaved.Length > iSignalIter)
                                    gccmFullFromGC.supplement.signalIsSaved[iSignalIter] = false;
                                if (gccmFullFromGC.supplement.signalZero.Length > iSignalIter)
                                    gccmFullFromGC.supplement.signalZero[iSignalIter] =
                                        new SubscribeToDataRequestZeroInfo();
                                if (gccmFullFromGC.supplement.signalTimeEvents.Length > iSignalIter)
                                    gccmFullFromGC.supplement.signalTimeEvents[iSignalIter] = new SignalEventList();
                            }
                            else
                            {
                                // A signal with source NONE gets the same metadata reset, but
                                // whether its channel is closed depends on the reopen test below.
                                if (asriSignal[iSignalIter].P0 == SignalSourceModuleID.NONE)
                                {
                                    if (gccmFullFromGC.supplement.signalIsSaved.Length > iSignalIter)
                                        gccmFullFromGC.supplement.signalIsSaved[iSignalIter] = false;
                                    if (gccmFullFromGC.supplement.signalZero.Length > iSignalIter)
                                        gccmFullFromGC.supplement.signalZero[iSignalIter] =
                                            new SubscribeToDataRequestZeroInfo();
                                    if (gccmFullFromGC.supplement.signalTimeEvents.Length > iSignalIter)
                                        gccmFullFromGC.supplement.signalTimeEvents[iSignalIter] =
                                            new SignalEventList();
                                }

                                // The channel is rebuilt when there is none, when its source info
                                // differs from the new signal, or when the driver is in InjIdle
                                // with event display on and the channel's current method has
                                // events for this signal.
                                if (dcToCloseAndOpen == null ||
                                    dcToCloseAndOpen.HasSameSignalSourceInfo(asriSignal[iSignalIter]) == false ||
                                    (
                                        bEnqueue &&
                                        s_rtpShowsEvents != 0 &&
                                        SignalHasEvents(dcToCloseAndOpen.AssociatedMethod, iSignalIter)
                                    )
                                   )
                                {
                                    // A NONE source just closes the channel. Any other source
                                    // subscribes again, using signal info copied from the
                                    // downloaded supplement and the merged method as the channel's
                                    // method; the trace shows the slot number starting at 1.
                                    if (asriSignal[iSignalIter].P0 == SignalSourceModuleID.NONE)
                                    {
                                        // If signal source info is empty, simply close the channel
                                        CloseDataChannel(iSignalIter, this.m_arMonitorChannels);
                                    }
                                    else
                                    {
                                        tracer.TraceEvent(TraceEventType.Verbose,
                                            Thread.CurrentThread.ManagedThreadId, 
                                            "DownloadSettings() subscribing to new channel for signal channel {0}",
                                            iSignalIter + 1);
                                        SubscribeToDataRequest sdrSubscribe =
                                            this.CopyMonitorSignalInfo(gccmToDownload.supplement, iSignalIter);

                                        CreateDataSubscriptionChannel(iSignalIter, sdrSubscribe,
                                                                      gccmFullFromGC, null, null, 
                                                                      m_arMonitorChannels); 
                                    }
                                }
                            }
                        }

                        // Trace slots beyond the downloaded signal array always have their channel
                        // closed and their metadata reset.
                        for (var iSignalIter = iNumSignalsToExamine; iSignalIter < NumberChromTraces; ++iSignalIter)
                        {
                            this.CloseDataChannel(iSignalIter, this.m_arMonitorChannels);

                            if (gccmFullFromGC.supplement.signalIsSaved.Length > iSignalIter)
                                gccmFullFromGC.supplement.signalIsSaved[iSignalIter] = false;
                            if (gccmFullFromGC.supplement.signalZero.Length > iSignalIter)
                                gccmFullFromGC.supplement.signalZero[iSignalIter] =
                                    new SubscribeToDataRequestZeroInfo();
                            if (gccmFullFromGC.supplement.signalTimeEvents.Length > iSignalIter)
                                gccmFullFromGC.supplement.signalTimeEvents[iSignalIter] = new SignalEventList();
                        }
                    }
                }

                // The merged supplement is saved before the merged method replaces m_method.
                SaveMethodSupplement(gccmFullFromGC.supplement);

                if (s_bStoreTransfers)
                {
                    var strMethodTotal = Utility.PutToXml(gccmFullFromGC);
                    StoreDebugFile("DLMethod", strMethodTotal);
                }
                // Store the new method at driver level
                lock (this.m_objLock)
                {
                    // The stored method and the live variable configuration are updated together
                    // under m_objLock, so other lock holders see both change at once.
                    m_method = gccmFullFromGC;
                    if(m_configLive != null && gccmFullFromGC != null && gccmFullFromGC.configuration != null && gccmFullFromGC.configuration.GCConfiguration != null)
                        m_configLive.Variable = gccmFullFromGC.configuration.GCConfiguration.Variable;

                    // The tray setpoints are cached as text: either "OFF" or the setpoint. The
                    // heater setpoint is cast to int, so 45.7 becomes "45". The cooled and heated
                    // tray values read "OFF" without the ALS configuration or AuxThermalZone[0].
                    if(m_method != null && m_method.method != null && m_method.method.Sampler != null
                        && m_method.method.Sampler.Tray != null && m_method.method.Sampler.Tray.BCRHeating != null)
                    {
                        if (!m_method.method.Sampler.Tray.BCRHeating.Enable)
                            m_EzspLastHeaterSetpoint = "OFF";
                        else
                            m_EzspLastHeaterSetpoint = ((int) m_method.method.Sampler.Tray.BCRHeating.Setpt).
                                                           ToString();

                        if (m_method.configuration.GCConfiguration.Variable.ALS != null &&
                            m_method.configuration.GCConfiguration.Variable.ALS.Tray != null && 
                            m_method.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler != null && 
                            m_method.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler.Enable)
                            m_EzspLastCooledTraySetpoint = m_method.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler.Setpoint.ToString();
                        else
                            m_EzspLastCooledTraySetpoint = "OFF";

                        if(m_method.method.GC.AuxThermalZone != null && m_method.method.GC.AuxThermalZone.Length > 0 &&
                           m_method.method.GC.AuxThermalZone[0].Temperature != null && m_method.method.GC.AuxThermalZone[0].Temperature.State == OnOffState.On)
                            m_EzspLastHeatedTraySetpoint = m_method.method.GC.AuxThermalZone[0].Temperature.InitialValue.ToString();
                        else
                            m_EzspLastHeatedTraySetpoint = "OFF";
                    }
                    else
                    {
                        m_EzspLastHeaterSetpoint = "OFF";
                        m_EzspLastHeatedTraySetpoint = "OFF";
                        m_EzspLastCooledTraySetpoint = "OFF";
                    }
                }

                // A method let through despite an inconsistency still raises an INSTRUMENTERROR
                // notification after it has been stored.
                if (result != GasChromatograph.EInconsistency.Consistent)
                {
                    // notify that there may be issues with the methods that have been downloaded
                    this.m_notifier.AddItem(this, EDeviceNotification.INSTRUMENTERROR);
                }

                // Unlike the overlapped-state trigger, this one carries downloadInfo. It is
                // enqueued in run states as well as InjIdle, because bEnqueue is not checked here.
                if (!m_bAbortedWhileDownloadSettings)
                    EnqueueStateChangeTrigger(StateChangeTrigger.DLSettings,
                                              downloadInfo);
            } 
        }

        /// <summary>
        /// Returns true when any configured column's inlet connection equals src. Returns false
        /// when the configuration, its variable part or its column list is null, or when no column
        /// matches; for example, an empty column list gives false.
        /// </summary>
        static private bool IsColumnInlet(PneumaticConnectionEnum src, GC_Configuration config)
        {
            if (config == null ||
                config.Variable == null ||
                config.Variable.Column == null)
                return false;

            foreach (var column in config.Variable.Column)
                if (column.InletConnection == src)
                    return true;

            return false;
        }
    }
}

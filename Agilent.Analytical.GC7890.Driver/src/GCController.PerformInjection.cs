using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using System.ServiceModel;

using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.GC7890.GCModel;

using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;      // for the IRC object model interface definitions
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.Types;

using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using DevExpress.XtraEditors;
using Agilent.Analytical.WS7890.Client;


namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Implementation of generic Rapid Control Instrument Driver Interface
    /// </summary>
    public partial class GCController
        : IRCResourcesProvider, 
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
          IEzspControllerCallback
    {
        /// <summary>
        /// Allows for retrieval of monitor trace data.
        /// </summary>
        /// <param name="nTraceNumber">Identifies the trace data requested.  
        /// If nTraceNumber is 99, then a set of test trace data points are 
        /// returned.</param>
        /// <param name="SignalInfo">Information about the signal associated 
        /// with the requested trace.</param>
        /// <param name="dTime">The time for the associated data points in 
        /// dData.</param>
        /// <param name="dData">The requested data points.</param>
        /// <DateBegin>8/21/2010</DateBegin>
        /// <DateReviewed>2/6/2012</DateReviewed>
        public void GetMonitorTraceData( int nTraceNumber, 
                                         out IRCMonitorTraceDataInfo SignalInfo, 
                                         out double[] dTime, out double[] dData )
        {
            SignalInfo = null;

            // With ReportAllSignals on, callers number traces in the automation system's scheme,
            // so the number is mapped back before any lookup or tracing uses it.
            if (Utility.GetMyConfigSetting<bool>("ReportAllSignals", false)) 
            {
                // Convert the ICF GetTime and YValue numbers back to GC Signal numbers.
                nTraceNumber = ConvertICFTraceToGCTrace(nTraceNumber, m_allowedSignals, m_method);
            }

            using (ScopeTracer t = new ScopeTracer(tsSig, "GetMonitorTraceData({0})", nTraceNumber)) 
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlMonitorTrace.GetMonitorTraceData({0})", nTraceNumber);

                // If nTraceNumber == 99, then this is a test request to return a simple plot.
                // Currently, there is special case handling in the eTune environment for 
                // trace(0).
                if (nTraceNumber == 99) 
                {
                    // The generator is created once and kept across calls; later calls reuse it
                    // and the anchor set here.
                    if (m_dummyMonitorTraceGenerator == null) 
                    {
                        tsSig.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Creating new TestPlot trace generator");
                        m_dummyMonitorTraceGenerator = TestSignal.TestPlot();
                        // if monitor trace data is retrieved after m_nTestPlotStartMicroseconds
                        // has been updated, we might report that we are at the beginning of the run.
                        lock (m_objLock) 
                        {
                            if ( (null != m_status) && 
                                 (null != m_status.DataTime) ) 
                            {
                                // Anchor the test plot at the current run time so its elapsed
                                // offset starts near zero when the generator is first created.
                                m_nTestPlotStartMicroseconds = m_status.DataTime.TotalMicroseconds;
                            }
                        }
                    }
                    long now = 0;
                    lock (m_objLock) 
                    {
                        if ( (null != m_status) && 
                             (null != m_status.DataTime) ) 
                        {
                            now = m_status.DataTime.TotalMicroseconds;
                        }
                    }
                    // Elapsed microseconds since the test plot was anchored; stays 0 when status
                    // has no DataTime, which yields no points below.
                    long nRunOffset = now - m_nTestPlotStartMicroseconds;

                    // calculate the time corresponding to the data point at index 0.
                    long timDataOffset = (long) Math.Round(m_dummyMonitorTraceGenerator.Time * 1e6);

                    // how many data points should be delivered?.  Assume 50ms per point, make sure
                    // we deliver at least one.
                    int cPoints =  (int) Math.Round( (nRunOffset - timDataOffset) / 50000.0);


                    // A zero or negative count means the run clock has not moved past the
                    // generator's position since the plot was anchored, so empty arrays are
                    // returned rather than a negative array size.
                    if (cPoints <= 0) 
                    {
                        tsSig.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "GetMonitorTraceData({0}): For a test plot, the number of points to return is {1}", nTraceNumber, cPoints);
                        dData = new double[0];
                        dTime = new double[0];
                        return;
                    }

                    // Seconds of the first returned point: the anchor time plus the generator's
                    // own time offset. For example, an anchor of 5,000,000 µs and a generator time
                    // of 0.4 s gives 5.4.
                    double LocalTimeZero = (double)m_nTestPlotStartMicroseconds / 1.0e6 + m_dummyMonitorTraceGenerator.Time;

                    // build the array of times for the returned data points.
                    dTime = new double[cPoints];
                    for (int i = 0; i < cPoints; ++i) 
                    {
                        // Points are spaced 0.02 s apart here, matching the interval passed to
                        // SignalData, while the count above assumes 50 ms per point. For example,
                        // 1,000,000 µs elapsed with no generator offset gives 20 points covering
                        // only 0.38 s.
                        dTime[i] = LocalTimeZero + 0.02 * i;
                    }

                    // build an array of data points.
                    dData = m_dummyMonitorTraceGenerator.SignalData(cPoints, 0.02);
                    tsSig.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetMonitorTraceData({0}) returning {1} points of test plot, starting at time {2:F3}.", nTraceNumber, cPoints, LocalTimeZero);
                    return;
                }

                // Find the appropriate data channel.
                DataChannel channel = null;
                // Trace numbers are 1-based and the channel array is 0-based; trace 1 reads slot
                // 0. A number outside the array bounds throws rather than taking the
                // missing-channel path.
                int nChannelIndex = nTraceNumber - 1;
                bool foundChannel;
                lock (m_objLock) 
                {
                    foundChannel = null != m_arMonitorChannels[nChannelIndex];
                    if (foundChannel) 
                    {
                        channel = m_arMonitorChannels[nChannelIndex];
                        // The reference is taken under the lock so the channel cannot be released
                        // between lookup and use; it must be balanced by the ReleaseReference call
                        // below.
                        channel.AddReference();
                    }
                }

                // Handle the missing channel use case.
                if (!foundChannel) 
                {
                    dData = new double[0];
                    dTime = new double[0];
                    tsSig.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "GetMonitorTraceData({0}): No channel for requested trace", nTraceNumber);
                    return;
                }

                //If supplement.JustInTHePretreatmentDataAcquisition == false, then DataTime is discarded 
                //from the Status object due to SetStatus() checking if DataAcqActive, which is set false 
                //right after StartSignalPipelines() is called from MakeStateTransition().
                long now2 = -1;
                lock (m_objLock) 
                {
                    if ( (null != m_status) && 
                         (null != m_status.DataTime) ) 
                    {
                        now2 = m_status.DataTime.TotalMicroseconds;
                    }
                }

                bool bGCready = false;
                // Read before GetBufferedData so the no-data flag reflects the channel state as
                // requested, not after buffered data is drained.
                bool bNoData = !channel.HaveRequestedData;
                // Without a current time the buffer cannot be queried, so empty arrays are
                // returned and bGCready stays false.
                if (now2 == -1)
                {
                    dTime = new double[0];
                    dData = new double[0];
                    tsSig.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Unable to get DataTime from status; offline?");
                }
                else
                    channel.GetBufferedData(now2, out dTime, out dData, out bGCready);

                // Released on every path that reached here; an exception from GetBufferedData
                // would skip this release.
                channel.ReleaseReference();

                if (null == dTime || dTime.Length == 0) 
                {
                    tsSig.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetMonitorTraceData({0}) returning 0 points", nTraceNumber);
                } 
                else 
                {
                    tsSig.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GetMonitorTraceData({0}) returning {1} points, starting at time {2:F6}", nTraceNumber, dTime.Length, dTime[0]);
                }

                // Create the signal info object the driver is expected to create, and pass 
                // our data.  We don't supply an XAxisUnit in the TraceInfoHelper, so the 
                // XAxisMult will be ignored by MonitorTraceDataInfoHelper.
                ChromTraceInfoHelper info = new ChromTraceInfoHelper();
                // Signal naming is resolved from the method attached to the channel, not the
                // driver's current method.
                DriverUtilities.GetSignalInfo(nTraceNumber, null, channel.AssociatedMethod, info, null);
                SignalInfo = new MonitorTraceDataInfoHelper(info.SignalID, 
                                                            bGCready, bNoData, 0, 
                                                            info.TraceName, info.YAxisTitle, info.YAxisMult);
            }
        }


        /// <summary>
        /// Within the Iflx-Reg, the Controller implements an
        /// interface giving users the ability to upload settings from the GC
        /// to the automation system.
        /// 
        /// The IRCControlMethodUpload.UploadSettings method was written to provide 
        /// a mechanism through which an automation system could upload GC driver 
        /// settings.
        /// </summary>
        /// <remarks>
        /// This driver provides this mechanism for accessing its settings.
        /// 
        /// If there is no GC connection, it provides the last successfully 
        /// retrieved hardware configuration.  If the no connection has been 
        /// made since the driver loaded, the driver can't retrieve the 
        /// hardware configuration by itself, so no hardware information 
        /// is provided.
        /// 
        /// However, this driver doesn't expect to live in the absence of a GC 
        /// connection ever, so it could alternatively report that it couldn't 
        /// comply with the request.
        /// </remarks>
        /// <DateBegin>1/14/2011</DateBegin>
        /// <DateReviewed>2/3/2012</DateReviewed>
        public void UploadSettings(out string xmlMethod)
        {
            string strMethod = string.Empty;

            // To help us to easily find where we're spending our time when debugging,
            // this function has tracing for its beginning and end.
            using (new ScopeTracer(tracer, "UploadSettings(out method)")) 
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlMethodUpload.UploadSettings");

                try 
                {
                    // An InvalidOperationException is logged and swallowed so the caller receives
                    // an empty string; any other exception is rethrown after logging.
                    strMethod = GetFullMethodXml();
                }
                catch (InvalidOperationException except) 
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InvalidOperationException caught in UploadSettings; \"{0}\"", except.Message);
                }
                catch (Exception e) 
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "UploadSettings caught exception of type {0}; \"{1}\"; rethrowing.", e.GetType().ToString(), e.Message);
                    throw;
                }
            }

            // Assigned outside the tracing scope so xmlMethod is always set when no exception
            // escapes.
            xmlMethod = strMethod;
        }


        /// <summary>
        /// Change driver state to start injection or dial-a-method, depending 
        /// on method supplements.
        /// </summary>
        /// <param name="InjectInfo">Information about the injection</param>
        /// <DateBegin>7/15/2010</DateBegin>
        /// <DateReviewed>8/1/2012</DateReviewed>
        public void PerformInjection(IRCInjectionInfo InjectInfo) 
        {
            using (new ScopeTracer(tracer, "PerformInjection()")) 
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlAutosampler.PerformInjection");
                DoPerformInjection(InjectInfo, false);
            }
        }


        /// <summary>
        /// Called by the exported PerformInjection() and PerformPretreatInjection() functions.
        /// </summary>
        /// <DateBegin>7/15/2010</DateBegin>
        private void DoPerformInjection(IRCInjectionInfo InjectInfo, bool doPretreatment)
        {
            using (new ScopeTracer(tracer, "DoPerformInjection()")) 
            {
                tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "DoPerformInjection");

                bool skipNextRun = false;
                bool pauseNextRun = false;
                bool abortSequenceOnNextRun = false;
                string pauseMessageUser = string.Empty, pauseMessageEn = string.Empty;
                RunState stateDriverRunState;

                // Each one-shot request flag is copied and cleared in the same locked block, so a
                // request raised by another thread is consumed by exactly one injection. The abort
                // flag is copied but not cleared here.
                lock (m_objLock) 
                {
                    // Set some things based on the doPretreatment parameter.
                    m_PretreatUserStop = false;
                    m_PretreatValid = doPretreatment;

                    // Sequence phase state variable.
                    m_receivedPerformInjectionForCurrentAlsRun = true;
                    // Out sequence phases look for our m_receivedInitializeDeviceForNextRun,
                    // not any given ICF driver's, so we test whether we're ready to start.
                    skipNextRun = m_skipNextRun;
                    m_skipNextRun = false;

                    pauseNextRun = m_pauseNextRun;
                    m_pauseNextRun = false;

                    pauseMessageUser = m_pauseMessage;
                    m_pauseMessage = string.Empty;

                    pauseMessageEn = m_pauseMessageEn;
                    m_pauseMessageEn = string.Empty;

                    abortSequenceOnNextRun = m_abortSequenceOnNextRun;

                    // These shouldn't matter because PerformInjection should only be in the armed state.
                    stateDriverRunState = m_stateDriverContained.RunState;
                    // Cleared together with the captured run state so sequence phases see that
                    // this run's initialization has been consumed.
                    m_receivedInitializeDeviceForNextRun = false;
                }

                // If we're doing overlap, we need to be careful about whether we're in the armed state 
                // or in the timer interval state.
                if (null != m_timerOverlap) 
                {
                    switch (stateDriverRunState) 
                    {
                        case RunState.NextInjWaiting:
                        case RunState.OLInitInjPos:
                        case RunState.OLInjWait:
                            // Dispose of the timer.
                            this.DisposeOverlapTimer();

                            // Transition to the Armed state.  There isn't 
                            // much additional in the state might
                            // transition to Initializing when we 
                            // depart the Armed state.
                            this.MakeStateTransition(RunState.Armed);
                            break;
                        default:
                            break;
                    }
                }

                // Deal with first error State
                if (skipNextRun) 
                {
                    SkipRunBecauseOfAlsError();
                    return;
                }

                // Second: pause if needed
                if (pauseNextRun)
                {

                    // Communicate the error to the automation.
                    Fire_LogError(ExtendedLogEventArg.LogCategory.InteractionInformation,
                                  ExtendedLogEventArg.Action.None,
                                  pauseMessageUser,
                                  pauseMessageEn,
                                  new RecoverableErrorInformation() 
                                  {
                                    ID = "ALS_ERROR", 
                                    ErrorInteractionInformation = new ErrorInteractionInformation() 
                                    {
                                        UserMessage=pauseMessageUser, 
                                        UserOptions=new InteractiveErrorReaction[]{default(InteractiveErrorReaction), InteractiveErrorReaction.ClearMessageLogAndContinue, InteractiveErrorReaction.Abort}
                                    }
                                 });
                    return;
                }
                // Third: abort sequence if needed
                else if (abortSequenceOnNextRun)
                {
                    AbortRunBecauseOfAlsError();
                    return;
                }


                // The injectInfo parameter contains the information which we need for this 
                // injection about the injectors and samples.  Each eligible injector is 
                // represented in the array (except of course that there must be at least one 
                // to allow this function to do anything.)
                if (InjectInfo.Injectors.Length == 0) 
                {
                    ReportProgrammingError("DoPerformInjection() called with InjectInfo array empty");
                    throw new ArgumentNullException("InjectInfo");
                }

                // If the state isn't right, we can't do this yet.
                 if ( ! IsStateValidForAction(ValidityTest.NonNullGC | 
                                              ValidityTest.NonNullConfig | 
                                              ValidityTest.GCConnected) ) 
                {
                    ReportProgrammingError("DoPerformInjection() exiting because of invalid state");
                    // The literal is the signed form of the hex action code shown alongside it;
                    // unchecked permits the cast of the negative value to the enum.
                    throw new RCControlException(unchecked((RCControlException.RCActions)(-1979707391)/*0x8b1d0001*/), i18N.StateInvalidForInjection);
                }

                // save the injection information
                m_injectInfo = InjectInfo;

                int i = 0;

                // Debugging aid
                foreach (IRCInjectorType Injector in InjectInfo.Injectors) 
                {
                    if (null != Injector) 
                    {
                        tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "In DoPerformInjection(), injector[{0}].Injection.InjectionVial = {1}", i, null == Injector.Injection ? "no injection" : Injector.Injection.InjectionVial);
                        tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "In DoPerformInjection(), injector[{0}].NextInjection.InjectionVial = {1}", i, null == Injector.NextInjection ? "no next injection" : Injector.NextInjection.InjectionVial);
                    }

                    ++i;
                }

                // more debugging aid
                if ( (null != m_method) && (null != m_method.supplement) ) 
                {
                    tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "In DoPerformInjection(), m_method.supplement.overlappedInjectionMode = {0}", m_method.supplement.overlappedInjectionMode.ToString());
                }


                // The GC driver's asynchronous notification scheme is that we send it a Request, including data for all samples as available by the 
                // end.  Although we have the information now, for JustInTime we won't actually submit the request to the GC until just before 
                // we want to inject.
                RunInformation info = null;
                try 
                {
                    // Create our concept of a run info object.  This object has methods and 
                    // info which make it easier to build a request for the GC driver.
                    info = CreateStartRequest(m_injectInfo);

                    // Use the factory to create the object which must be passed to the GC 
                    // driver structure to start an asynchronous operation.
                    if (tracer.Switch.ShouldTrace(TraceEventType.Verbose) && 
                        null != info && 
                        null != info.InjectorUseForecasts) 
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InjectorUseForecasts in created runInfo:");
                        int n = info.InjectorUseForecasts.Count;
                        if (n == 0) 
                        {
                            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "..There are no InjectorUseForecasts");
                        } 
                        else 
                        {

                            for (int i3 = 0; i3 < n; i3++) 
                            {
                                InjectorUseForecast it = info.InjectorUseForecasts[i3];
                                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InjectorUseForecasts[{0}]: InjectorID is {1}.", i3, it.InjectorID);

                                if (null == it.ThisSample) 
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "No ThisSample contained!");
                                } 
                                else 
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "ThisSample: {0}", it.ThisSample.ToString());
                                }

                                if (null == it.NextSample) 
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "No NextSample in this InjectorUseForecast");
                                } 
                                else 
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "NextSample: {0}", it.NextSample.ToString());
                                }
                            }
                        }
                    }

                    // If CreateStartRequest returned null, info is dereferenced here and throws
                    // NullReferenceException, which the catches below do not handle.
                    tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "In DoPerformInjection(), runInfo.NextRequestForGC is {0}.", null == info.NextRequestForGC ? "null" : info.NextRequestForGC.ToString());
                    lock (m_objLock) 
                    {
                        // Sandwich overlap state is carried over from the previous run info before
                        // it is replaced, so overlapped injections keep continuity.
                        if (null != m_runInfo) 
                        {
                            SandwichInfo oldSandwich = m_runInfo.Sandwich;
                            if (null != info.Sandwich) 
                            {
                                info.Sandwich.OverlapUpdate(oldSandwich);
                            }
                        }

                        // Both fields are set to the same object under one lock so readers never
                        // see one updated without the other.
                        m_runInfo = info;
                        m_PretreatRunInfo = info;
                    }
                } 
                catch (ArgumentNullException e) 
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DoPerformInjection() got ArgumentNullException from CreateStartRequest; \"{0}\"", e.Message);
                    throw;
                } 
                catch (ArgumentException e) 
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DoPerformInjection() got ArgumentException from CreateStartRequest; \"{0}\"", e.Message);
                    throw;
                }

                // The run info object is the local object.  It has a Request object it 
                // can give us.  The Request object is what must be submitted to the GC 
                // driver via the proxy to have actuall injection functionality performed.
                // Likely we'll be doing more complicated things with the run info object,
                // but this doesn't require anything else.
                StartRequest request = info.RequestForGC;

                // verify the request object has all the required elements for the requested 
                // run.  This is called inside the with the driver lock held to prevent 
                // updates during verification.
                ValidateStartRequest(request);


                // Serialization runs only when verbose tracing is enabled, since it costs time on
                // every injection.
                if (tracer.Switch.ShouldTrace(TraceEventType.Verbose)) 
                {
                    // Note: previously these lines of code were compiled only if debug, but is it always beneficial
                    // to incur the expense of serializing just for debug packaging? No.  No need to include 
                    // this in release!
                    //
                    // serialize the message for debugging help
                    string strTmp = Utility.PutToXml(request);

                    // remove newlines to make it look a single line in the trace listener's output.
                    strTmp = Regex.Replace(strTmp, @"\r?\n", string.Empty);

                    // trace the serialized method.
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Request serialized: \"{0}\"", strTmp);
                }

                tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "doPretreatment = {0}", doPretreatment.ToString());
                // The pretreat flag selects which trigger the state machine receives; the request
                // object is the same either way.
                if (doPretreatment) 
                {
                    EnqueueStateChangeTrigger(StateChangeTrigger.PerformPretreat, request);
                } 
                else 
                {
                    EnqueueStateChangeTrigger(StateChangeTrigger.StartRequest, request);
                }
            }
        }


        /// <summary>
        /// Used to enable the ICF sequencer's pre-sequence phases, allowing the 
        /// pretreatment to take place.
        /// </summary>
        /// <param name="InjectInfo">Information about the first sample to be run 
        /// in the sequence.</param>
        /// <DateBegin>2/7/2012</DateBegin>
        public virtual void PerformPretreatInjection(IRCInjectionInfo InjectInfo)
        {
            using (new ScopeTracer(tracePretreat, "PerformPretreatInjection()")) 
            {
                lock (m_objLock) 
                {
                    // Cleared first so a failed validation below leaves pretreatment marked
                    // invalid; DoPerformInjection sets it again from its argument.
                    m_PretreatValid = false;
                }

                // Two paths: a sample-prep program set by DownloadPretreatSettings is checked
                // against the hardware, otherwise the legacy pretreat settings are validated.
                if (null != m_EzspMethod) 
                {
                    if (!m_EzspMethod.ProgramIsValid) 
                    {
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, i18NEzsp.ErrorNoStepsInProgram);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, 
                                      ExtendedLogEventArg.Action.PauseSequenceExecution, 
                                      i18NEzsp.ErrorNoStepsInProgram);
                        MakeStateTransition(RunState.InjIdle);
                        return;
                    }

                    bool frontPresent = false;
                    bool backPresent = false;
                    bool trayPresent = false;

                    // Use and init flags are reset at the start of every pretreat run, and
                    // presence is read under the same lock for a consistent snapshot of the live
                    // configuration.
                    lock (m_objLock) 
                    {
                        // initialize pretreatment provision members
                        m_FrontUsed = false;
                        m_BackUsed = false;
                        m_TrayUsed = false;

                        // Initialize these flags, which indicate if a bucket has 
                        // been initialized since the run begin.
                        m_FrontInit = false;
                        m_BackInit = false;
                        m_TrayInit = false;

                        frontPresent = m_configLive.Fixed.ALS.FrontInjector.Present;
                        backPresent = m_configLive.Fixed.ALS.BackInjector.Present;
                        trayPresent = m_configLive.Fixed.ALS.Tray.Present;
                    }

                    // A tray and at least one tower are required.
                    if (trayPresent && (frontPresent || backPresent)) 
                    {
                        lock (m_objLock) 
                        {
                            m_TrayUsed = true;
                            if (frontPresent) 
                            {
                                m_FrontUsed = true;
                            }
                            if (backPresent) 
                            {
                                m_BackUsed = true;
                            }
                        }
                    } 
                    else 
                    {
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, i18NEzsp.ErrorMissingTrayOrTowers);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, 
                                      ExtendedLogEventArg.Action.PauseSequenceExecution, 
                                      i18NEzsp.ErrorMissingTrayOrTowers);
                        MakeStateTransition(RunState.InjIdle);
                        return;
                    }

                    lock (m_objLock) 
                    {
                        m_PretreatValid = true;
                    }
                } 
                else 
                {

                    try 
                    {
                        ValidatePretreatmentSettings();
                    } 
                    catch (NoPretreatSettingsException e) 
                    {
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, e.Message);
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, 
                                      ExtendedLogEventArg.Action.PauseSequenceExecution, 
                                      e.Message);

                        // There's no point in continuing, so transition out.  No one is subscribed 
                        // to states other than InjectionIdle at this time.
                        MakeStateTransition(RunState.InjIdle);
                        return;
                    } 
                    catch (InconsistentPretreatSettingsException e) 
                    {
                        // Each reason is logged as a device-use error that takes no action; the
                        // single pause-sequence action comes from the summary message after the
                        // loop.
                        if ( (null != e.Reasons) && 0 < e.Reasons.Length) 
                        {
                            // Log reasons.
                            for (int i = 0; i < e.Reasons.Length; i++) 
                            {
                                Fire_LogError(ExtendedLogEventArg.LogCategory.Error, 
                                              ExtendedLogEventArg.Action.None,
                                              e.Reasons[i]);
                                tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, e.Reasons[i]);
                            }
                        }

                        // Log message.
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information, 
                                      ExtendedLogEventArg.Action.PauseSequenceExecution, 
                                      e.Message);
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, e.Message);

                        // There's no point in continuing, so transition out.  No one is subscribed 
                        // to states other than InjectionIdle at this time.
                        MakeStateTransition(RunState.InjIdle);
                        return;
                    } 
                    catch (Exception e) 
                    {
                        Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                                      ExtendedLogEventArg.Action.PauseSequenceExecution,
                                      e.Message);
                        tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, e.Message);
                        MakeStateTransition(RunState.InjIdle);
                        return;
                    }
                }

                // There's nothing else to do specific to pretreatment.
                DoPerformInjection(InjectInfo, true);
            }
        }


        /// <summary>
        /// Accepts a description of pretreatment events to execute before the 
        /// next sample injection.
        /// 
        /// This function is expected by the ICF as part of the sequencer driver 
        /// interface.  This function intends to tell the driver object to configure 
        /// itself to do the specified pretreatment events.  
        /// 
        /// When the sequencer calls PerformInjection(), then PerformPretreatInjection() is 
        /// called.
        /// 
        /// The Pretreatment-xml may contain events, which must be stored and appended 
        /// to the Pretreatment-xml which will be submitted to the GC if pretreatment 
        /// events turn out to be for events beyond the GC pretreat vials.
        /// </summary>
        /// <param name="xmlPretreatSettings">The pretreatment-xml which is to be 
        /// added to the pretreatment that will be done before the next injection.</param>
        /// <DateBegin>2/7/2012</DateBegin>
        public virtual void DownloadPretreatSettings(string xmlPretreatSettings)
        {
            tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlAutosampler.DownloadPretreatSettings");
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "DownloadPretreatSettings() called");

            // If the pretreat is active, ignore the settings download
            // to prevent interference with the definitions.
            bool pretreatActive = false;
            // Downloads are dropped while pretreatment is active, so program and command fields
            // stay fixed for the running pretreat.
            lock (m_objLock) 
            {
                pretreatActive = m_PretreatActive;
            }
            if (pretreatActive) 
            {
                return;
            }

            // At the end, this will be the ALS configuration we pay attention to.
            AlsSamplePrepConfig aspc = null;

            // Build an ALS configuration
            AlsTowerConfig[] statTowers = new AlsTowerConfig[2];
            AlsTrayConfig statTray = null;

            // Configuration is snapshotted under the lock; building and deserializing below run
            // outside it.
            lock (m_objLock) 
            {
                // Index 0 is always the front tower and index 1 the back; the labels given here
                // identify each tower to the sample-prep layer.
                statTowers[0] = new AlsTowerConfig(m_configLive.Fixed.ALS.FrontInjector.Present
                                                 , m_configLive.Fixed.ALS.FrontInjector.SyringeVolume
                                                 , m_configLive.Fixed.ALS.FrontInjector.Model
                                                 , m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples
                                                 , "GC_Front");
                statTowers[1] = new AlsTowerConfig(m_configLive.Fixed.ALS.BackInjector.Present
                                                 , m_configLive.Fixed.ALS.BackInjector.SyringeVolume
                                                 , m_configLive.Fixed.ALS.BackInjector.Model
                                                 , m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples
                                                 , "GC_Back");
                statTray = new AlsTrayConfig(m_configLive.Fixed.ALS.Tray.Present
                                             , m_configLive.Fixed.ALS.Tray.Model
                                             , m_configLive.Fixed.ALS.Tray.Positions
                                             , m_configLive.Fixed.ALS.Tray.BCRPresent);
            }
            aspc = new AlsSamplePrepConfig(statTowers, statTray);
                
            // Process the Pretreatment settings to create an ISamplerCommand-interfaced list.  
            // This list will be used in other functions to dynamically support SampleTransfer
            // configuration and commands.
            List<ISamplerCommand> alsSamplerCommands = new List<ISamplerCommand>();
            alsSamplerCommands.AddRange(m_samplePrepDriverUtilities.Deserialize(xmlPretreatSettings, aspc));

            // An empty command list means the XML is not in the command format, so it is tried as
            // a sample-prep program instead. If that also fails, the exception is traced and
            // m_EzspMethod is cleared.
            if (0 == alsSamplerCommands.Count) 
            {
                // This isn't a list of ISamplerCommand-derived objects.
                // Is it in fact a set of new-paradigm commands?
                try 
                {
                    m_EzspMethod = EzspUtility.CreateEzspMethod(xmlPretreatSettings, this, m_EzspResourceManager, aspc);
                } 
                catch (Exception e) 
                {
                    tracePretreat.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, e.Message);
                    m_EzspMethod = null;
                }
            } 
            else 
            {
                // Command-format settings take precedence; clearing the program makes
                // PerformPretreatInjection use legacy validation.
                m_EzspMethod = null;
            }

            // Replaced on every accepted download, with an empty list when the XML held a program
            // or nothing usable.
            m_alsSamplerCommands = alsSamplerCommands;
        }
    }
}

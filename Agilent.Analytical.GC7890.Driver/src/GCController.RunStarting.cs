namespace Agilent.Analytical.GC7890.Driver
{
  using System;
  using System.Diagnostics;
  using System.Collections.Generic;
  using System.Threading;
  using System.Xml.XPath;
  using System.Xml.Serialization;
  using Agilent.RapidControl;
  using Agilent.RapidControl.ResourceInterfaces;
  using Agilent.RapidControl.SequenceInterfaces;
  using Agilent.RapidControl.ControlInterfaces;
  using Agilent.RapidControl.AnalyticalResults;
  using Agilent.RapidControl.DriverStorageInterfaces;
  using Agilent.RapidControl.AutoConfigControlInterfaces;
  using Agilent.RapidControl.ProcessInterfaces;
  using Agilent.RapidControl.Types;
  using Agilent.Analytical.AutomationEngine;
  using Agilent.Analytical.AutomationEngine.SamplePrep;
  using Agilent.Analytical.WS7890.Client;
  using Agilent.Analytical.GC7890;

  /// <summary>
  /// This striation of GCController starts runs and positioning moves on the GC, prepares
  /// the process interface for the method, stores the method supplement and keeps the
  /// barcode readings between runs.
  /// </summary>
  public partial class GCController : IRCResourcesProvider, IRCResources, IRCControlRun, IRCControlBasicRunStatesEvents, IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, IRCControlPostSequencePhase, IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase, IRCControlDeviceActivityState, IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
  {
    /// <summary>Start an ALS positioning run using information in ri.</summary>
    /// <remarks>
    /// <para>Start an ALS positioning run using information in ri.</para>
    /// <para>This method downloads the ALS parameters in m_method to the instrument, but arranges modifications
    /// of that method according to ri's contents.  It then sends the Start command to the GC using ri.RequestForGC.</para>
    /// <para>The modifications are to set the amount of sample to be injected via the syringe as specified by
    /// ri.InjectorUseForecasts.  For instance if ri says to inject 5% via the front injector, this method's version
    /// of the ALS method will contain 5% sample volume of the front injector.  It will also disable any large-volume
    /// injections on that injector and will disable any variable speed injections.  The barcode reader use is
    /// set as the forecast asks.</para>
    /// <para>This method will return without starting positioning if an error is encountered.</para>
    /// </remarks>
    /// <param name="ri">the RunInformation in use.</param>
    /// <returns>true for success, false for errors</returns>
    private bool StartAlsPositioning(RunInformation ri)
    {
      using (ScopeTracer tracing = new ScopeTracer(tracer, "StartAlsPositioning"))
      {
        if (ri == null)
        {
          ReportProgrammingError("StartAlsPositioning: ri is null");
          throw new ArgumentNullException("StartAlsPositioning: ri is null");
        }
        // get a copy of the blank, in case any modifications need to be done
        GCContextualMethod gcmLocalCopy;
        lock (m_objLock)
        {
          // Only the reference is taken under the lock; the Sampler is deep-copied further down,
          // so the stored method itself is never modified here.
          gcmLocalCopy = m_method;
        }
        if (gcmLocalCopy == null)
        {
          ReportProgrammingError("In StartAlsPositioning, there is no locally-stored method.");
          throw new InvalidOperationException("In StartAlsPositioning, there is no locally-stored method.");
        }
        if (gcmLocalCopy.method == null)
        {
          ReportProgrammingError("In StartAlsPositioning, the locally-stored method has no GCMethod portion");
          throw new InvalidOperationException("In StartAlsPositioning, the locally-stored method has no GCMethod portion");
        }
        if (gcmLocalCopy.method.Sampler == null)
        {
          ReportProgrammingError("In StartAlsPositioning, the locally-stored method has no Sampler component");
          throw new InvalidOperationException("In StartAlsPositioning, the locally-stored method has no Sampler component");
        }

        // ri.RequestForGC should include a Start request with "forecast" data.
        if (ri.RequestForGC == null)
        {
          ReportProgrammingError("StartAlsPositioning: ri.RequestForGC is null");
          throw new ArgumentException("In StartAlsPositioning, ri.RequestForGC is null");
        }

        // ri.InjectorUseForecasts must hold at least one forecast at this point.
        if (ri.InjectorUseForecasts == null || ri.InjectorUseForecasts.Count == 0)
        {
          ReportProgrammingError("StartAlsPositioning: ri.InjectorUseForecasts has no SampleSpecifications");
          throw new ArgumentException("StartAlsPositioning: ri.InjectorUseForecasts has no SampleSpecifications");
        }

        // Make a new ALSControl -- a copy of the Sampler section of the current
        // method -- and modify it before sending it for positioning only.
        Method methodAltered = new Method();
        // The positioning method carries only the Sampler section; Counter and GC are left null so
        // nothing but ALS parameters is downloaded and no counters change for this copy.
        methodAltered.Counter = null; // no counters are updated for local copy
        methodAltered.GC      = null; // no GC component needed for Positioning
        // Make sure none of the for-GC stuff gets in here.
        methodAltered.Sampler = Utility.GetFromXml<ALSControl>(Utility.PutToXml(gcmLocalCopy.method.Sampler));

        // Send the Start request to the instrument, but first, modify the local ALS command copy.
        // Modify the local ALS command as per the InjectorUseForecasts.
        foreach (InjectorUseForecast iuf in ri.InjectorUseForecasts)
        {
          // A null forecast or a forecast without ThisSample is skipped rather than thrown, so the
          // remaining forecasts are still applied.
          if (iuf == null || iuf.ThisSample == null)
          {
            ReportProgrammingError("In StartAlsPositioning, encountered a null SampleSpecification in an InjectorUseForecast!");
            continue; // go to the next forecast!
          }
			    
          // local copy of ThisSample for easy access
          SampleSpecification ss = iuf.ThisSample;

          // the VolumePercent part -- radio button chosen?
          if (ss.VolumePercent.HasValue)
          {
            // Go for the correct injector
            ALSInjectorControl ainjctl;
            string strInjNotSupp;
            // Any InjectorID other than exactly "GC_Front" is treated as the back injector,
            // including unknown IDs.
            if (iuf.InjectorID == @"GC_Front")
            {
              ainjctl = methodAltered.Sampler.FrontInjector;
              strInjNotSupp = i18N.NoRunNoFrontInjector;
            }
            else
            {
              ainjctl = methodAltered.Sampler.BackInjector;
              strInjNotSupp = i18N.NoRunNoBackInjector;
            }
            // A volume forecast for an injector the method lacks stops both the sequence and the
            // run, with the localized message chosen above.
            if (ainjctl == null)
            {
              ReportProgrammingError("In StartAlsPositioning, an injector volume was specified, but the method has no injector parameters.");
              throw new Agilent.RapidControl.Types.RCControlException
                (RCControlException.RCActions.LogAndAbortSequence,
                strInjNotSupp);
            }

            // the VolumePercent member is set, just modify the first ALSSampleControl.Volume in the array...
            if (ainjctl.Sample == null || ainjctl.Sample.Length == 0)
            {
              ReportProgrammingError("In StartAlsPositioning, an injector volume was specified, but the method's injector parameters have no Sample component.");
              throw new Agilent.RapidControl.Types.RCControlException
                (RCControlException.RCActions.LogAndAbortSequence,
                strInjNotSupp);
            }
            // Only the first ALSSampleControl is changed; any further Sample entries keep the
            // method's values. VolumePercent is written straight into Volume, so a forecast of 5
            // gives a Volume of 5.
            ainjctl.Sample[0].Volume = ss.VolumePercent.Value;

            // in case large volume injections are set...
            if (ainjctl.Injection != null)
              ainjctl.Injection.LargeVolumeReps = 1;

            // in case variable speed injections are requested...
            if (ainjctl.injmodeSpecified)
              if (ainjctl.injmode == ALSInjModeEnum.VARSPEED_WITH_INTMIX)
                ainjctl.injmode = ALSInjModeEnum.MANUAL;
          }

          // the UseBarcode setting
          if (ss.UseBarcode == true && methodAltered.Sampler.Tray == null)
          {
            ReportProgrammingError("In StartAlsPositioning, the barcode reader is called for, but the method has no Tray parameters.");
            throw new Agilent.RapidControl.Types.RCControlException(RCControlException.RCActions.LogAndAbortSequence, i18N.NoRunNoTrayPresent);
          }
          // The Tray setting is written for every forecast, so when there are several forecasts
          // the last one with a Tray decides whether the barcode reader is used. A UseBarcode of
          // null is written as null but still flagged as specified.
          if (methodAltered.Sampler.Tray != null)
          {
            methodAltered.Sampler.Tray.UseBarcodeReader = ss.UseBarcode;
            methodAltered.Sampler.Tray.UseBarcodeReaderSpecified = true;
          }
        }


        // Download the local ALS parameters
        GCAccessor<Method, object> gca = new GCAccessor<Method, object>(m_gc.SetMethod, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        bool bSuccess;
        // The altered ALS method must reach the instrument before Start is sent; if the download
        // fails, Start is never sent.
        gca.AccessGC(methodAltered, @"SetMethod", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError("StartAlsPositioning: attempt to download ALS method failed.");
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartAlsPositioning: downloaded ALS method to instrument.");
        if (s_bStoreTransfers == true)
        {
          StoreDebugFile("DLMethod", Utility.PutToXml(methodAltered));
        }


        // Send the Start command, using the ri.RequestForGC we have.
        GCAccessor<StartRequest, object> gcaStart = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        // The request from ri is sent unchanged; only the ALS method downloaded above reflects the
        // forecasts.
        gcaStart.AccessGC(ri.RequestForGC, "Start", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError("StartAlsPositioning: attempt to send Start failed.");
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartAlsPositioning: Sent Start to GC");

        return true;
      }
    }// end StartAlsPositioning


    /// <summary>
    /// Start a GC run without forecast data: a StartRequest is created without run information
    /// and sent with the Start command, then PrepareSamples and ContinueInjection are sent.
    /// Any failure is logged as a failed GC start.
    /// </summary>
    private bool StartBlankGCRun()
    {
      using (new ScopeTracer(tracer, "StartBlankGCRun"))
      {
        // A null argument yields a request without forecast data; the returned RunInformation is
        // used only for its RequestForGC.
        RunInformation riLocalCopy = CreateStartRequest(null);
        GCAccessor<StartRequest, object> gcaStart = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        bool bSuccess;
        gcaStart.AccessGC(riLocalCopy.RequestForGC, "Start", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError("StartBlankGCRun: sending Start failed");
          Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCStartFailed);
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartBlankGCRun: Start sent to GC");

        GCAccessor<Object, object> gcaPrep = new GCAccessor<Object, object>(m_gc.PrepareSamples, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        // PrepareSamples is sent only after Start succeeded, and ContinueInjection only after
        // PrepareSamples succeeded. Any failure ends the sequence and logs the same GC start
        // failure.
        gcaPrep.AccessGC(m_wviWsdl.VersionDate, "PrepareSamples", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError("StartBlankRun: sending PrepareSamples to GC failed.");
          Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCStartFailed);
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartBlankGCRun: PrepareSamples sent to GC");

        GCAccessor<ContinueInjectionRequest, object> gcaContinue = new GCAccessor<ContinueInjectionRequest, object>(m_gc.ContinueInjection, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        gcaContinue.AccessGC(null, "ContinueInjection", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError("StartBlankGCRun: sending ContinueInjection failed");
          Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCStartFailed);
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartBlankGCRun: ContinueInjection sent to GC");

        return true;
        }
    }// end StartBlankGCRun


    /// <summary>
    /// Use the GC to position the MPV.
    /// </summary>
    /// <remarks>
    /// Takes whatever is in m_runInfo.RequestForGC and re-wraps it in a new StartRequest,
    /// in which the valve source carries no event.
    /// </remarks>
    private bool StartMpvPositioning()
    {
      using (new ScopeTracer(tracer, "StartMpvPositioning()"))
      {
        // take a local copy under lock of what's going to the GC
        StartRequest requestRef = null;
        bool bRunInfoNonNull = false;
        // Only the reference to RequestForGC is read under the lock; the copy below is built
        // outside it, so a later change to m_runInfo does not affect this request.
        lock (m_objLock)
        {
          if (m_runInfo != null)
          {
            bRunInfoNonNull = true;
            requestRef = m_runInfo.RequestForGC;
          }
        }
        if (!bRunInfoNonNull)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"In StartMpvPositioning, m_runInfo is null.");
          return false;
        }
        if (requestRef == null)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"In StartMpvPositioning, m_runInfo.RequestForGC is null.");
          return false;
        }

        // make a copy of the StartRequest we have, with the valve source carrying no event
        StartRequest requestLocal = new StartRequest();
        requestLocal.MultipositionValvePosition                   = requestRef.MultipositionValvePosition;
        requestLocal.MultipositionValvePositionSpecified          = requestRef.MultipositionValvePositionSpecified;

        if (requestRef.SampleSource == null)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"Internal error: In StartMpvPositioning, requestRef.SampleSource should not be null!");
          return false;
        }
        int nSources = requestRef.SampleSource.Length;
        // At least three sample sources are required; a request with two or fewer is refused
        // before anything is sent.
        if (nSources <= 2)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"Internal error: in StartMpvPositioning, the length of SampleSource should be at least 3 (was {0})", nSources);
          return false;
        }
        requestLocal.SampleSource = new StartRequestSampleSource[nSources];
        bool bFoundValveSource = false;
        for (int i = 0; i < nSources; i++)
        {
          if (requestRef.SampleSource[i] == null)
          {
            // Null slots are kept at the same index so the copy lines up with the original array.
            requestLocal.SampleSource[i] = null;
          }
          else
          {
            if (requestRef.SampleSource[i].ItemElementName == ItemChoiceType2.GasSamplingValve)
            {
              // it's the Valve source, copy it.
              bFoundValveSource = true;
              requestLocal.SampleSource[i] = new StartRequestSampleSource();
              requestLocal.SampleSource[i].ItemElementName = ItemChoiceType2.GasSamplingValve;
              // The valve source is rebuilt with Item -1 so the start only positions the MPV,
              // while the valve position and every other source are passed on by reference.
              requestLocal.SampleSource[i].Item = -1;
            }
            else
            {
              requestLocal.SampleSource[i] = requestRef.SampleSource[i];
            }
          }
        }
        // Without a valve source there is nothing to position, so nothing is sent; the original
        // request is traced on one line to help find the cause.
        if (!bFoundValveSource)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"Internal error: in StartMpvPositioning, no valve source was found in m_runInfo.RequestForGC");
          if (tracer.Switch.ShouldTrace(TraceEventType.Error))
          {
            string strReqRef    = Utility.PutToXml(requestRef);
            string strNoNewlines = System.Text.RegularExpressions.Regex.Replace(strReqRef, @"\r?\n", @"");
            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "m_runInfo: \"{0}\"", strNoNewlines);
          }
          return false;
        }
        if (tracer.Switch.ShouldTrace(TraceEventType.Verbose))
        {
          string strReqLoc     = Utility.PutToXml(requestLocal);
          string strNoNewlines = System.Text.RegularExpressions.Regex.Replace(strReqLoc, @"\r?\n", @"");
          tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "MPV positioning command to be sent: \"{0}\"", strNoNewlines);
        }

        GCAccessor<StartRequest, object> gca = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        bool bSuccess;
        gca.AccessGC(requestLocal, "Start", out bSuccess);
        if (!bSuccess)
        {
          MakeEventLogEntry(tracer, EventLogEntryType.Error, @"Failed in sending Start to GC to position MPV.");
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Sent Start command to position MPV.");

        return true;
        }
    }// end StartMpvPositioning


    /// <summary>Start a run where valves are used.</summary>
    /// <remarks>
    /// <para>
    /// Take the StartRequest from m_runInfo and send it along to the GC directly.
    /// </para>
    /// </remarks>
    private bool StartValveGCRun()
    {
      using (new ScopeTracer(tracer, "StartValveGCRun"))
      {
        // get the StartRequest from m_runInfo
        StartRequest requestRef = null;
        lock (m_objLock)
        {
          // Returning inside the lock releases it, because lock unwinds on return.
          if (m_runInfo == null)
          {
            ReportProgrammingError(@"StartValveGCRun: m_runInfo is null");
            return false;
          }
          requestRef = m_runInfo.RequestForGC;
        }
        if (requestRef == null)
        {
          ReportProgrammingError(@"StartValveGCRun: m_runInfo.RequestForGC is null");
          return false;
        }

        // send the Start command to the GC
        GCAccessor<StartRequest, object> gcaStart = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        bool bSuccess;
        gcaStart.AccessGC(requestRef, "Start", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError(@"StartValveGCRun: failure occurred when sending Start to GC");
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartValveGCRun: sent Start to GC");

        return true;
      }
    }// end StartValveGCRun


    /// <summary>
    /// Send the StartRequest held in m_runInfo to the GC to start a sample prep run.
    /// </summary>
    private bool StartMSSGCRun()
    {
      using (new ScopeTracer(tracer, "StartMSSGCRun"))
      {
        // get the StartRequest from m_runInfo
        StartRequest requestRef = null;
        lock (m_objLock)
        {
          if (m_runInfo == null)
          {
            ReportProgrammingError(@"StartMSSGCRun: m_runInfo is null");
            return false;
          }
          requestRef = m_runInfo.RequestForGC;
        }
        if (requestRef == null)
        {
          ReportProgrammingError(@"StartMSSGCRun: m_runInfo.RequestForGC is null");
          return false;
        }

        // send the Start command to the GC
        GCAccessor<StartRequest, object> gcaStart = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
        bool bSuccess;
        gcaStart.AccessGC(requestRef, @"Start", out bSuccess);
        if (!bSuccess)
        {
          ReportProgrammingError(@"StartMSSGCRun: failure occurred when sending Start to GC");
          return false;
        }
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartMSSGCRun: sent Start to GC");

        return true;
      }
    }// end StartMSSGCRun


    /// <summary>
    /// Start the run described by ri.  It works differently for each RunCategory:
    /// Blank and ALS runs get Start and ContinueInjection, valved runs get Start, and
    /// hardware-started external runs send nothing to the GC.
    /// </summary>
    /// <param name="ri">the RunInformation to act upon.</param>
    /// <returns>true for no errors preventing the run from starting; false if errors occur.</returns>
    private bool StartGCRun(RunInformation ri)
    {
      using (new ScopeTracer(tracer, "StartGCRun()"))
      {
        if (ri == null)
        {
          tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun called with ri null");
          throw new ArgumentNullException("ri", "StartGCRun() called with ri null");
        }
        if (ri.RequestForGC == null)
        {
          tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun: ri has null RequestForGC");
          throw new ArgumentException("In StartGCRun, ri.RequestForGC is null");
        }
		
        // Blank and ALS runs need ContinueInjection after Start; valved runs need only Start;
        // External runs are started by hardware and send nothing.
        switch (ri.Category)
        {
          case RunCategory.Blank:
          case RunCategory.Als:
            // send the Start with the StartRequest given here
            GCAccessor<StartRequest, object> gca = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
            bool bSuccess;
            gca.AccessGC(ri.RequestForGC, "Start", out bSuccess);
            if (!bSuccess)
            {
              tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun ERROR: sent Start to GC, but it failed.");
              return false;
            }
            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "StartGCRun sent Start to GC for Blank or ALS run.");

            // send the Continue
            GCAccessor<ContinueInjectionRequest, object> gcaCont = new GCAccessor<ContinueInjectionRequest, object>(m_gc.ContinueInjection, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
            // ContinueInjection is sent only when Start succeeded; it carries no request body.
            gcaCont.AccessGC(null, "ContinueInjection", out bSuccess);
            if (!bSuccess)
            {
              tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun ERROR: sent Continue to GC, but it failed.");
              return false;
            }
            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "StartGCRun sent Continue to GC for Blank or ALS run.");
            break;
     
          case RunCategory.External:
            // a hardware-started external run sends nothing to the GC
            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "StartGCRun sending nothing to GC; hardware-started run.");
            break;

          case RunCategory.Valve: // for valved runs, send the Start to the GC
            GCAccessor<StartRequest, object> gcaV = new GCAccessor<StartRequest, object>(m_gc.Start, m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
            bool bSuccessV;
            gcaV.AccessGC(ri.RequestForGC, "Start", out bSuccessV);
            if (!bSuccessV)
            {
              tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun ERROR: sent Start to GC for valved run, but it failed.");
              return false;
            }
            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "StartGCRun sent Start to GC for valved run.");
            break;
		
          // An unhandled category sends nothing to the GC and reports failure.
          default:
            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartGCRun ERROR: no handler for run category {0}.", ri.Category.ToString());
            return false;
        }
      }

      return true;
    }// end StartGCRun()


    /// <summary>
    /// Use the RapidControl Framework to create the ChromatographicProcessInterface
    /// for the RCProcessIF.
    /// </summary>
    private RCProcessIF InitializeProcessIF()
    {
      using (new ScopeTracer(tracer, "InitializeProcessIF()"))
      {
        // Make sure the driver is in a state that allows this.
        if (!this.IsStateValidForAction(ValidityTest.NonNullGC | ValidityTest.NonNullConfig))
          throw new InvalidOperationException(@"InitializeProcessIF() called with driver in invalid state.");

        // Look for reasons not to proceed.
        Stopwatch sw = new Stopwatch();
        string strMethodSettings;
        lock (m_objLock)
        {
          sw.Start();
          if (m_method == null)
          {
            tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeProcessIF() called with a null method.");
            throw new InvalidOperationException(@"GCController.InitializeProcessIF() called with a null method.");
          }
          // The method is serialized under the lock so the XML reflects one consistent m_method;
          // the stopwatch measures that time only.
          strMethodSettings = Utility.PutToXml(m_method);
          sw.Stop();
        }
        // trace how long this is taking
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InitializeProcessIF() took {0:F3} seconds to serialize config and method", sw.Elapsed.TotalSeconds);

        // Create a new RCProcessIF to return
        RCProcessIF proci = new RCProcessIF();
        // Trace an error and throw if the RCProcessIF offers no method interface.
        IRCProcessIFMethod pifMethod = proci;
        // This check only fails if the conversion to IRCProcessIFMethod yields null.
        if (pifMethod == null)
        {
          tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "InitializeProcessIF() unable to create RCProcessIF with IRCProcessIFMethod interface.");
          throw new InvalidOperationException("GCController.InitializeProcessIF() unable to create RCProcessIF with IRCProcessIFMethod interface.");
        }

        sw.Reset(); sw.Start();
        // The same serialized method XML is given as both config settings and method settings.
        pifMethod.SetConfigSettings(strMethodSettings);
        pifMethod.SetMethodSettings(strMethodSettings);
        sw.Stop();
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InitializeProcessIF() took {0:F6} seconds to set the config and method.", sw.Elapsed.TotalSeconds);
        return proci;
        }
    }// end InitializeProcessIF()


    /// <summary>Send the specified RCProcessIF's method down to the GC.</summary>
    /// <param name="proci">the RCProcessIF to use.</param>
    private void DownloadProcessMethod(RCProcessIF proci)
    {
      using (new ScopeTracer(tracer, "DownloadProcessMethod(RCProcessIF)"))
      {
        // Get the IRCProcessIFMethod interface from proci
        IRCProcessIFMethod pifMethod = proci;
        if (pifMethod == null)
        {
          tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DownloadProcessMethod cannot get IRCProcessIFMethod interface from proci");
          throw new InvalidOperationException(@"GCController.DownloadProcessMethod cannot use RCProcessIF passed to it.");
        }

        // Get the string representation of the method to download to the instrument
        string strMethod;
        Stopwatch sw = new Stopwatch();
        sw.Start();
        pifMethod.GetMethodSettings(out strMethod);
        sw.Stop();
        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "DownloadProcessMethod took {0:F6} seconds to provide its method.", sw.Elapsed.TotalSeconds);

        // Only the settings text from the process interface is downloaded to the instrument.
        DownloadSettingsOnly(strMethod);
        }
    }// end DownloadProcessMethod()


    /// <summary>
    /// This method saves "MethodSupplement" information in the instrument's driver settings file.
    /// </summary>
    /// <param name="supToSave">the MethodSupplement to save.</param>
    private void SaveMethodSupplement(MethodSupplement supToSave)
    {
      // The settings file is keyed by the instrument serial number, so each instrument keeps its
      // own supplement.
      using (DriverSettings driverSettings = new DriverSettings(MethodSupplementFileName, m_idInstrument.SN))
      {
        // unless "SourcesInMethod" is set, leave the injector ID out of the stored supplement
        // and restore it afterwards.
        string strSaveOldID = null;
        // When "SourcesInMethod" is false or unset, the injector ID is left out of the stored XML
        // and put back on the object straight after serializing, so the caller's object is
        // unchanged.
        if (Utility.GetConfigSetting<bool>(@"SourcesInMethod", false) == false)
        {        
          strSaveOldID = supToSave.InjectorID;
          supToSave.InjectorID = null;
        }
        string strSuppl = Utility.PutToXml(supToSave);
        // A supplement whose InjectorID was already null needs no restore, as there is nothing to
        // put back.
        if (strSaveOldID != null)
          supToSave.InjectorID = strSaveOldID;

        driverSettings.SetValue(SignalStorageData, strSuppl);
        driverSettings.SaveSettingsToFile();
      }
    }// end SaveMethodSupplement


    /// <summary>
    /// Clear the Barcode readings currently in this object.
    /// </summary>
    /// <remarks>
    /// This will clear both "Next" and "Current" results.
    /// </remarks>
    private void ClearBarcodeReadings()
    {
      // This takes no lock and assumes the dictionary is not null.
      m_dictBarcodeGroups.Clear();
    }


    /// <summary>
    /// Move barcode readings through the queue by transferring the
    /// NextBarcodeResult into the CurrentBarcodeResult, and resetting
    /// the NextBarcodeResult member.
    /// </summary>
    private void AdvanceBarcodeReadings()
    {
      using (new ScopeTracer(tracer, "AdvanceBarcodeReadings()"))
      {

        bool bNullDict = false;
        lock (m_objLock)
        {
          if (m_dictBarcodeGroups == null)
          {
            bNullDict = true;
          }
          else
          {
            // Values are changed through existing keys only, with no keys added or removed, so
            // enumerating Keys stays valid.
            foreach (string strKey in m_dictBarcodeGroups.Keys)
            {
              BarcodeGroup bg = m_dictBarcodeGroups[strKey];
              if (bg != null)
              {
                // A group with no new reading gets a null current result, so a reading never
                // carries over past one advance.
                bg.CurrentBarcodeResult = bg.NextBarcodeResult;
                bg.NextBarcodeResult    = null;
              }
            }
          }
        }
        // A null dictionary is reported and replaced with an empty one outside the lock, so later
        // calls find a dictionary.
        if (bNullDict == true)
        {
          ReportProgrammingError(@"In AdvanceBarcodeReadings, m_dictBarcodeGroups was found to be null!");
          m_dictBarcodeGroups = new Dictionary<string,BarcodeGroup>();
        }
        }
    }

}
}

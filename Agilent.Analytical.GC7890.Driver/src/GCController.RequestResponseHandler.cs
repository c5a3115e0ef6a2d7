/*
 * Turns one XML control request into one XML response for a gas chromatograph controller. The
 * request is parsed into a ControlRequestItem, a switch on its Type runs the matching action, and
 * the filled ControlResponseItem is serialized into the out parameter. Most branches reach the
 * instrument through short-lived GCAccessor wrappers around m_gc methods. Several EMF branches
 * answer with a serialized empty string unless Utility.Is7890B accepts the current m_method, and
 * the EMF write branches also need m_bHasGCOwnership. An empty or unparsable request throws, while
 * any exception inside the switch is swallowed and yields an empty Response.
 */
namespace Agilent.Analytical.GC7890.Driver
{
  using System;
  using System.Collections.Generic;
  using System.Configuration;
  using System.Data;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Threading;
  using System.Windows.Forms;
  using Agilent.Analytical.AutomationEngine.SamplePrep;
  using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
  using Agilent.Analytical.WS7890.Client;
  using Agilent.RapidControl;
  using Agilent.RapidControl.AnalyticalResults;
  using Agilent.RapidControl.AutoConfigControlInterfaces;
  using Agilent.RapidControl.ControlInterfaces;
  using Agilent.RapidControl.DataInterfaces;
  using Agilent.RapidControl.DriverStorageInterfaces;
  using Agilent.RapidControl.ResourceInterfaces;
  using Agilent.RapidControl.SequenceInterfaces;
  using Agilent.RapidControl.Types;

  /// <summary>
  /// Control interface implementation.
  /// </summary>
  public partial class GCController : IRCResourcesProvider, IRCResources, IRCControlRun, IRCControlBasicRunStatesEvents,
    IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem,
    IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier,
    IRCControlPreSequencePhase, IRCControlPostSequencePhase, IRCControlExtendRun, System.IDisposable, IEzspTrackedChangeEventHandler,
    IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF,
    IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates, IRCControlBasicStateInfoEvents,
    IRCControlPretreatUpload, IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase, IRCControlDeviceActivityState, IRCControlIFRecoverableErrors,
    IRCControlIFExtendedLogInformation
  {
    /// <summary>
    /// <see cref="Agilent.RapidControl.DriverInterfacesCommon.IRCDevicePhysicalCommunications.DoRequestResponse(string, out string)">
    /// See IRCControlDeviceControl in RC 1.4 Driver Reference
    /// </see>
    /// </summary>
    public void DoRequestResponse(string xmlRequest, out string xmlResponse)
    {
      // Entry is traced to tsRC before any validation, so calls rejected by the checks below still
      // leave a record there.
      tsRC.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "IRCControlDeviceControl.DoRequestResponse()");
      string reqString;
      // When the tracer would write Verbose entries, the whole request text goes into the scope
      // trace. Both CRLF and LF breaks are stripped so that it fits on one trace line. At other
      // levels the text is passed on unchanged.
      if (tracer.Switch.ShouldTrace(TraceEventType.Verbose))
      {
        reqString = Regex.Replace(xmlRequest, @"\r?\n",string.Empty);
      }
      else
      {
        reqString = xmlRequest;
      }
      // Everything after this point runs inside the ScopeTracer's using block. It is disposed on
      // every exit path, including the two throws below and the early return in the SetEMF_Status
      // branch.
      using (ScopeTracer scope = new ScopeTracer(tracer, "DoRequestResponse({0})", reqString))
      {
        // Set first so the out parameter has a value on every path. It stays empty if one of the
        // throws below happens, or if the SetEMF_Status branch returns before the final
        // serialization.
        xmlResponse = string.Empty;
        // This check and the parse check below sit outside the try block, so their
        // RCFatalException reaches the caller, unlike failures inside the switch.
        if (string.IsNullOrEmpty(xmlRequest))
        {
          tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "DoRequestResponse called with null or empty xmlRequest");
          throw new RCFatalException(i18N.DoRequestResponseEmptyRequest);
        }

        // A null result from the deserializer is treated as a parse failure and reported as fatal.
        ControlRequestItem req = Utility.GetFromXml<ControlRequestItem>(xmlRequest);
        if (req == null)
        {
          tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "DoRequestResponse: Unable to get a ControlRequestItem from xmlRequest.");
          throw new RCFatalException("DoRequestResponse unable to parse the request");
        }

        // The selected branch fills this object, and it is serialized once after the switch.
        // Branches that never set Type or Response leave their default values in that XML.
        ControlResponseItem response = new ControlResponseItem();

        // Any exception from a branch lands in the bare catch at the end. That includes the
        // explicit rethrows in the GetConfig, GetMethod and DownloadMethod branches. The catch
        // blanks Response but keeps whatever Type was already set.
        try
        {
          switch (req.Type)
          {
            // Both config request types share one path, and both are answered with the GetConfig
            // response type.
            case ControlRequestItemType.GetAutoConfigInfo:
            case ControlRequestItemType.GetConfig:

              /* Only worry about connection info if we are not already connected */
              DataHelper.ConnectionInfoHelper infoHelper = null;
              // Here ParamsXml carries connection info. It is used only when no connection
              // settings exist yet; a device connection is then opened for this request alone and
              // closed again after the config is read. When settings are already present, the
              // existing connection is used and ParamsXml is ignored.
              if (!string.IsNullOrEmpty(req.ParamsXml) && m_connectSettings == null)
              {
                infoHelper = Utility.GetFromXml<DataHelper.ConnectionInfoHelper>(req.ParamsXml);
                // The connection info is stored before InitializeDevice runs, so the device is
                // opened with the settings just received.
                SetConnectionInfo(infoHelper);
                // now we have the connect info! Need a GC to get the method though,
                // so we will create a gc connection here, get the method, then tear down the gc connection.
                try 
                {
                  // If opening the device fails, the temporary connection is torn down and the
                  // controller disposed before rethrowing. The outer catch then takes the rethrow,
                  // so the caller gets an empty Response and a Type that was never assigned.
                  InitializeDevice(); 
                }
                catch (System.Exception)
                {
                  TerminateDevice();
                  this.Dispose();
                  throw;
                }
              }

              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling GetConfig request");
              response.Type = ControlResponseItemType.GetConfig;
              response.Response = string.Empty;
              // GetContextualMethod reports success by its return value. On success m_method holds
              // the configuration, which is serialized while holding m_objLock so that the
              // serialization does not interleave with other code locking the same object.
              if (GetContextualMethod())
              {
                tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "Successfully got configuration from GC");
                lock (m_objLock)
                {
                  xmlResponse = Utility.PutToXml(m_method);
                }
                // An empty serialization is only traced; the empty string is still sent as the
                // Response.
                if (String.IsNullOrEmpty(xmlResponse))
                {
                  tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                    "DoRequestResponse: GetEffectiveConfig succeeded, but xmlResponse is empty or null");
                }
                else
                {
                  tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                    "XML representation of config has {0} characters", xmlResponse.Length);
                }
                response.Response = xmlResponse;
              }
              else
              {
                // On failure the Response stays the empty string set above, and no exception is
                // raised.
                tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "DoRequestResponse: GetEffectiveConfig() failed.");
              }

              // infoHelper is non-null only when the temporary connection above was opened. This
              // teardown therefore never closes a connection that existed before the request.
              if (null != infoHelper)
              { // if connect info was sent with this request
                // then we will create a connection for this request only,
                // so we should tear it down after completing this request.
                TerminateDevice();
                this.Dispose();
              }

              break;

            // GetMethod returns whatever GetFullMethodXml produced. An InvalidOperationException
            // is traced and gives a normal response with an empty method string. Any other
            // exception is traced and rethrown, and the outer catch turns it into an empty
            // Response.
            case ControlRequestItemType.GetMethod:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling GetMethod request");
              response.Type = ControlResponseItemType.GetMethod;
              string methodXml = string.Empty;
              try
              {
                methodXml = this.GetFullMethodXml();
              }
              catch (System.InvalidOperationException x)
              {
                tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "DoRequestResponse/GetMethod caught InvalidOperationException; \"{0}\"; returning empty response", x.Message);
              }
              catch (System.Exception x)
              {
                tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "DoRequestResponse/GetMethod caught exception of type {0}; \"{1}\"", x.GetType().ToString(), x.Message);
                throw;
              }
              /* return whatever was able to be obtained... */
              response.Response = methodXml;
              break;

    #region DownloadSettingsOnly
            // ParamsXml holds the method XML to download. Its Length is read for tracing, so a
            // null ParamsXml throws here and ends in the outer catch.
            case ControlRequestItemType.DownloadMethod:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling DownloadMethod request");
              response.Type = ControlResponseItemType.DownloadMethod;
              response.Response = string.Empty;
              string methodXml1 = req.ParamsXml;
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "XML representation of Method to download has {0} characters", methodXml1.Length);
              // A successful download leaves the Response empty. Failures become a serialized
              // RequestResponseError: an RCControlException gives Number 3 with its own message,
              // and an InvalidOperationException gives Number 2 with the localized download-failed
              // text. Any other exception is rethrown.
              try
              {
                this.DownloadSettingsOnly(methodXml1);
              }
              catch (System.Exception x)
              {
                tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "DoRequestResponse/DownloadMethod caught exception of type {0}; \"{1}\"", x.GetType().ToString(), x.Message);
                // Every download failure is written to the event log as a warning, including the
                // kinds that are rethrown below.
                MakeEventLogEntry(tracer, EventLogEntryType.Warning, "DoRequestResponse() download method failed: {0}", x.Message);
                RequestResponseError requestError = new RequestResponseError();
                // NumberSpecified must be true for the Number set below to appear when the error
                // is serialized.
                requestError.NumberSpecified = true;
                if (x is Agilent.RapidControl.Types.RCControlException)
                {
                    requestError.Number = 3;
                    requestError.Text = x.Message;
                }
                else if (x is System.InvalidOperationException)
                {
                    requestError.Number = 2;
                    requestError.Text = i18N.DownloadSettingsFailed;
                }
                else
                {
                    throw;
                }
                // The error object replaces the empty Response. A caller therefore tells a failed
                // download from a successful one by whether the Response is empty.
                response.Response = Utility.PutToXml(requestError);
              }
              break;
    #endregion
    #region Column calibration, NPD adjust and consumables information
            // The column calibration, NPD adjust, column, liner and syringe branches pass
            // ParamsXml to a helper and use the helper's return string directly as the Response.
            case ControlRequestItemType.SetColumnCalibration:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling SetColumnCalibration request");
              response.Type = ControlResponseItemType.SetColumnCalibration;
              response.Response = DoColumnCalibration(req.ParamsXml);
              break;

            case ControlRequestItemType.SetNPDAdjust:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling SetNPDAdjust request");
              response.Type = ControlResponseItemType.SetNPDAdjust;
              // The NPD adjust value arrives as decimal text in ParamsXml. Convert.ToInt32 returns
              // 0 for a null string and throws FormatException for non-numeric text, which the
              // outer catch turns into an empty Response.
              response.Response = DoNpdBeadAdjust(Convert.ToInt32(req.ParamsXml));
              break;

            case ControlRequestItemType.SetColumnInformation:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling LockColumn request");
              response.Type = ControlResponseItemType.SetColumnInformation;
              response.Response = DoSetColumnInfo(req.ParamsXml);
              break;

            case ControlRequestItemType.SetLinerInformation:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling SetLiner request");
              response.Type = ControlResponseItemType.SetLinerInformation;
              response.Response = DoSetLinerInfo(req.ParamsXml);
              break;

            case ControlRequestItemType.SetSyringeInformation:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling SetSyringe request");
              response.Type = ControlResponseItemType.SetSyringeInformation;
              response.Response = DoSetSyringeInfo(req.ParamsXml);
              break;
    #endregion
    #region EMF processing
            case ControlRequestItemType.GetDeviceStatus:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse handling GetStatus request");
              response.Type = ControlResponseItemType.GetDeviceStatus;
              response.Response = string.Empty;

              // GetDeviceStatus fills statusXml, which is returned as it is. Its Length is traced
              // afterwards, so a null status would throw into the outer catch.
              string statusXml;
              GetDeviceStatus(out statusXml);
              response.Response = statusXml;
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "XML representation of status has {0} characters", statusXml.Length);
              break;
    #endregion

    #region SampleTrayLabels
            // Tray labels come straight from RetrieveCPLabels, with no connection check in this
            // branch.
            case ControlRequestItemType.GetCPTrayLabels:
              response.Type = ControlResponseItemType.GetCPTrayLabels;
              response.Response = RetrieveCPLabels();
              break;
    #endregion
             #region GC Hardware property request-response
            // rqGeneric and GetHardwareItemString share one lookup; only the response Type
            // differs, with InventoryColumnComp used for rqGeneric. ParamsXml is the item id, and
            // it is echoed back beside the value in an IdValue pair so the caller can match each
            // answer to its question.
            case ControlRequestItemType.rqGeneric:   // ColumnCompItem's "GC.ColumnComp1/2", answered as InventoryColumnComp
            case ControlRequestItemType.GetHardwareItemString:
              response.Type = req.Type == ControlRequestItemType.rqGeneric ? ControlResponseItemType.InventoryColumnComp : ControlResponseItemType.GetHardwareItemString;
              string valueString;
              GetHardwareItem(req.ParamsXml, out valueString);
              response.Response = Utility.PutToXml(new IdValue<string>(req.ParamsXml, valueString));
              break;                  
            // Integer-valued hardware items follow the same pattern, with the id from ParamsXml
            // paired with the int result.
            case ControlRequestItemType.GetHardwareItemInt:
              response.Type = ControlResponseItemType.GetHardwareItemInt;
              int valueInt;
              GetHardwareItemInt(req.ParamsXml, out valueInt);
              response.Response = Utility.PutToXml(new IdValue<int>(req.ParamsXml, valueInt));
              break;   
            #endregion
    

            #region EMF/NIST support
            #region EMF get and set
            // GetEMF_Status answers with an EMFCommandResponse that wraps a serialized
            // EMFListHolder. When the GC is not connected, InstrumentOnline is false and the list
            // is empty. Otherwise the list comes from a fake EMF file when one is configured, or
            // else from the instrument page by page. The final serialized response is also kept in
            // m_LastGetEMFStatusResponse.
            case ControlRequestItemType.GetEMF_Status:

              EMF[] allEMFs = null;
              EMF[] emfs = null;
              bool getEMFStatusSucceeded = false;
              EMFCommandResponse emfResponse = new EMFCommandResponse(true);
              if (!IsStateValidForAction(ValidityTest.GCConnected))
              {
                emfResponse.InstrumentOnline = false;
                response.Type = ControlResponseItemType.GetEMF_Status;
                EMFListHolder emfHolder = new EMFListHolder(null);
                emfResponse.Response = Utility.PutToXml(emfHolder);
                response.Response = Utility.PutToXml(emfResponse);
              }
              else
              {
                /* First get all the EMFs using GetEMF_Status, checking to see if there are more ... */
                GetEMF_StatusRequestType getEMFStatusRequest = new GetEMF_StatusRequestType();
                // Paging starts at 1 because the EMF StartIndex used here is 1-based.
                getEMFStatusRequest.StartIndex = 1;
                getEMFStatusRequest.WSDLVersion = m_wviWsdl.VersionDate;
                // The GCAccessor binds m_gc.GetEMF_Status together with OnAccessorException. Each
                // AccessGC call is given the request and a call name, and it reports success
                // through its out flag.
                GCAccessor<GetEMF_StatusRequestType, EMF[]> GCEMFStatusAccessor = new GCController.GCAccessor<GetEMF_StatusRequestType, EMF[]>(m_gc.GetEMF_Status, m_gc, OnAccessorException);

                // The FakeEMFFile app setting is read only once per controller, because
                // m_HaveReadFakeConfigSettings is set after the first attempt whether or not a
                // file was found. A missing setting, a bad path, a missing file or a missing
                // directory each leave m_FakeEMFListXML empty, which turns the fake path off.
                if (!m_HaveReadFakeConfigSettings)
                {
                  string fakeFileName = string.Empty;
                  fakeFileName = ConfigurationManager.AppSettings["FakeEMFFile"];
                  if (fakeFileName != null)
                  {
                        TextReader reader = null;

                      try
                      {
                        reader = new StreamReader(fakeFileName);
                      }
                      catch (ArgumentException)
                      {
                      }
                      catch (FileNotFoundException)
                      {
                      }
                      catch (DirectoryNotFoundException)
                      {
                      }

                      if (reader != null)
                      {                        
                          m_FakeEMFListXML = reader.ReadToEnd();
                      }
                      else
                      {
                        m_FakeEMFListXML = string.Empty;
                      }
                  }
                  else
                  {
                    m_FakeEMFListXML = string.Empty;
                  }
                  m_HaveReadFakeConfigSettings = true;
                }

                  // With fake data, each call deserializes the stored list and adds 1 to every
                  // eCounterUInt counter, using whichever of the integer or double value is
                  // specified. It then answers with the list and stores it back, so counters keep
                  // rising across calls. For example, a stored IntValue of 5 is reported as 6, and
                  // as 7 on the next request.
                  if (m_FakeEMFListXML != null && m_FakeEMFListXML != string.Empty)
                  {
                    if (m_FakeEMFListXML != null && m_FakeEMFListXML != string.Empty)
                    {
                        EMFListHolder fakeHolder = Utility.GetFromXml<EMFListHolder>(m_FakeEMFListXML);
                      if((fakeHolder != null) && (null != fakeHolder.List))
                      {
                        foreach (EMF curEMF in fakeHolder.List)
                        {
                          if (curEMF.Id.Type == _EMF_Type.eCounterUInt)
                          {
                            if (curEMF.Value.IntValueSpecified)
                            {
                              int value = curEMF.Value.IntValue;
                              value = value + 1;
                              curEMF.Value.IntValue = value;
                            }
                            else if (curEMF.Value.DoubleValueSpecified)
                            {
                              double value = curEMF.Value.DoubleValue;
                              value = value + 1;
                              curEMF.Value.DoubleValue = value;
                            }
                          }
                        }
                      }

                      allEMFs = fakeHolder.List;
                      m_FakeEMFListXML = Utility.PutToXml(fakeHolder);
                    }
                  }
                  else if (Utility.Is7890B(m_method))
                  {

                    // Pages of up to 32 EMFs are appended to allEMFs, and StartIndex moves past
                    // each page. A full page of 32 asks for another, while a null page ends the
                    // loop at once. With 70 EMFs, StartIndex goes 1, 33, 65, the pages hold 32, 32
                    // and 6, and the loop stops after the third call.
                    do
                    {
                      emfs = GCEMFStatusAccessor.AccessGC(getEMFStatusRequest, "GetEMF_Status", out getEMFStatusSucceeded);
                      if (null == emfs)
                      {
                        break;
                      }
                      else
                      {
                        int length = allEMFs == null ? 0 : allEMFs.Length;
                        // Growing by the page size keeps the earlier pages in place, and
                        // Array.Copy then writes the new page starting at the old length.
                        Array.Resize(ref allEMFs, allEMFs == null ? emfs.Length : allEMFs.Length + emfs.Length);
                        Array.Copy(emfs, 0, allEMFs, length, emfs.Length);
                        getEMFStatusRequest.StartIndex += emfs.Length;
                      }
                    } while (emfs.Length == 32); /* StartIndex 1-based, limit 32 EMFs per message, but can have up to 512 EMFs */
                    // An instrument that returns nothing is reported as offline rather than as
                    // having no EMFs.
                    if (null == allEMFs || allEMFs.Length == 0)
                    {
                      tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "GetEMF_Status query on instrument returned null or zero EMFs.");
                      emfResponse.InstrumentOnline = false;
                    }
                  }
                  // The holder is built even when allEMFs is null, so every path through this
                  // block answers with a holder.
                  EMFListHolder holder = new EMFListHolder(allEMFs);
                  response.Type = ControlResponseItemType.GetEMF_Status;
                  emfResponse.Response = Utility.PutToXml(holder);
                  response.Response = Utility.PutToXml(emfResponse);
                  // The whole ControlResponseItem is kept, not just the list. It has the same
                  // three layers, response, command response and list holder, that the
                  // SetEMF_Status branch unpacks from its persisted last status.
                  m_LastGetEMFStatusResponse = Utility.PutToXml(response);
                }

              break;

            // eReadEMF and GetEMF read a single EMF whose id is deserialized from ParamsXml. Type
            // and Response are set only when the call succeeds and returns an EMF; a null id or a
            // failed call leaves them at their defaults. Non-7890B methods get a serialized empty
            // string.
            case ControlRequestItemType.eReadEMF:   // GetResourceProperty's "EMF.<device>.<counter>" read
            case ControlRequestItemType.GetEMF:

              if (Utility.Is7890B(m_method))
              {
                GetEMFResponse getEMFResponse = null;
                bool getEMFSucceeded = false;
                _EMF_ID_Type emfId = Utility.GetFromXml<_EMF_ID_Type>(req.ParamsXml);
                GCAccessor<_EMF_ID_Type, GetEMFResponse> GCEMFAccessor = new GCController.GCAccessor<_EMF_ID_Type, GetEMFResponse>(m_gc.GetEMF, m_gc, OnAccessorException);

                if (null != emfId)
                {
                  getEMFResponse = GCEMFAccessor.AccessGC(emfId, "GetEMF", out getEMFSucceeded);
                  if (getEMFSucceeded && (null != getEMFResponse) && (null != getEMFResponse.EMF))
                  {
                    response.Type = ControlResponseItemType.GetEMF;
                    response.Response = Utility.PutToXml(getEMFResponse.EMF);
                  }
                }
              }
              else
              {
                response.Type = ControlResponseItemType.GetEMF;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;

            // Metadata is collected with the same 1-based, 32-per-page loop as the EMF status list
            // and returned in a ListHolder. A null first page leaves the list inside the holder
            // null.
            case ControlRequestItemType.GetEMF_METADATA:

              if (Utility.Is7890B(m_method))
              {
                GCAccessor<GetEMF_MetaDataRequestType, _EMF_MetaData[]> GCMetaDataAccessor = new GCController.GCAccessor<GetEMF_MetaDataRequestType, _EMF_MetaData[]>(m_gc.GetEMF_MetaData, m_gc, OnAccessorException);

                bool getMetaDataSucceeded = false;
                _EMF_MetaData[] allMetaData = null;
                _EMF_MetaData[] metaData = null;

                int length = 1; /* 1 is the start index we need. */
                GetEMF_MetaDataRequestType getMetaData = new GetEMF_MetaDataRequestType();
                getMetaData.StartIndex = 1;
                getMetaData.WSDLVersion = m_wviWsdl.VersionDate;

                /* Collect the meta data of all the EMFs from the GC */
                do
                {
                  metaData = GCMetaDataAccessor.AccessGC(getMetaData, "GetEMF_MetaData", out getMetaDataSucceeded);
                  if (null == metaData)
                  {
                    break;
                  }
                  else
                  {
                    length = allMetaData == null ? 0 : allMetaData.Length;
                    Array.Resize(ref allMetaData, allMetaData == null ? metaData.Length : allMetaData.Length + metaData.Length);
                    Array.Copy(metaData, 0, allMetaData, length, metaData.Length);
                    getMetaData.StartIndex += metaData.Length;
                  }
                } while (metaData.Length == 32); /* StartIndex 1-based, limit 32 EMFs per message, but can have up to 512 EMFs */

                ListHolder<_EMF_MetaData> metadataHolder = new ListHolder<_EMF_MetaData>(allMetaData);

                response.Type = ControlResponseItemType.GetEMF_MetaData;
                response.Response = Utility.PutToXml(metadataHolder);
              }
              else
              {
                response.Type = ControlResponseItemType.GetEMF_MetaData;
                response.Response = Utility.PutToXml(string.Empty);
              }

              break;

            // Primary counters come from one call with no request object. A non-empty result is
            // cached as XML in m_PrimaryEMFData and returned. An empty or failed result clears
            // that cache and returns a serialized empty string.
            case ControlRequestItemType.GetEMF_PrimaryCounters:

              if (Utility.Is7890B(m_method))
              {
                GCAccessor<object, _EMF_PrimaryCounter[]> GCPrimaryCounterAccessor = new GCController.GCAccessor<object, _EMF_PrimaryCounter[]>(m_gc.GetEMF_PrimaryCounters, m_gc, OnAccessorException);

                bool getEMF_PrimaryCountersSucceeded = false;
                _EMF_PrimaryCounter[] primaryCounters = null;
                primaryCounters = GCPrimaryCounterAccessor.AccessGC(null, "GetEMF_PrimaryCounters", out getEMF_PrimaryCountersSucceeded);

                if (null != primaryCounters && primaryCounters.Length > 0)
                {
                  List<_EMF_PrimaryCounter> primaryCounterList = new List<_EMF_PrimaryCounter>(primaryCounters);
                  m_PrimaryEMFData = Utility.PutToXml(primaryCounterList);
                  response.Response = Utility.PutToXml(primaryCounterList);
                }
                else
                {
                  m_PrimaryEMFData = string.Empty;
                  response.Response = Utility.PutToXml(string.Empty);
                }

                response.Type = ControlResponseItemType.GetEMF_PrimaryCounters;
              }
              else
              {
                response.Type = ControlResponseItemType.GetEMF_PrimaryCounters;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;

            // SetEMF_Status restores EMF backup data from the driver settings file into the
            // instrument, and only while this controller owns the GC. Without ownership a
            // localized error is logged instead. Both stored values are looked up with the
            // connected serial number as key prefix and an empty string as default, so
            // m_connectSettings must be set.
            case ControlRequestItemType.SetEMF_Status:
              {
                if (m_bHasGCOwnership == true)
                {
                  ControlResponseItem lastItem = null;
                  EMFListHolder holder = null;
                  List<_EMF_PrimaryCounter> counters = null;
                  DriverSettings emfSettings = new DriverSettings(EMFStatusFileName, GetDefaultPersistencePath());
                  string primaryCountersString = emfSettings.GetString(m_connectSettings.SerialNumber + LastKnownPrimaryEMFData, string.Empty);
                  string lastStatus = emfSettings.GetString(m_connectSettings.SerialNumber + LastKnownEMFStatus, string.Empty);

                  if (!string.IsNullOrEmpty(primaryCountersString))
                  {
                    counters = Utility.GetFromXml<List<_EMF_PrimaryCounter>>(primaryCountersString);
                  }

                  // The stored status is unpacked in three layers: a ControlResponseItem, then an
                  // EMFCommandResponse from its Response, then an EMFListHolder from that
                  // Response.
                  if (!string.IsNullOrEmpty(lastStatus))
                  {
                    lastItem = Utility.GetFromXml<ControlResponseItem>(lastStatus);
                    EMFCommandResponse command = Utility.GetFromXml<EMFCommandResponse>(lastItem.Response);
                    holder = Utility.GetFromXml<EMFListHolder>(command.Response);
                  }

                  // With no stored EMF list nothing is sent. This return exits before the final
                  // serialization, so the caller gets the empty xmlResponse set at the start
                  // rather than a serialized response.
                  if (null == holder)
                  {
                    response.Type = ControlResponseItemType.SetEMF_Status;
                    response.Response = string.Empty;
                    return;
                  }

                  EMF_Status status = new EMF_Status();
                  if (counters != null)
                  {
                    // When no stored counters exist, PrimaryCounters stays null and the first
                    // request goes out without counter data.
                    status.PrimaryCounters = counters.ToArray();
                  }

                  // Null entries are dropped so that the batches sent to the instrument hold only
                  // real EMFs.
                  List<EMF> emfList = new List<EMF>();
                  foreach (EMF item in holder.List)
                  {
                    if (null != item)
                    {
                      emfList.Add(item);
                    }
                  }

                  /* We don't know how many EMFs GC will return from GetEMF_Status and we don't know if
                     we will have more than 32 EMFs in the EMFList returned from the AMS. So we spread
                     the EMFs across the SetEMF_Status requests */
                  if (status.PrimaryCounters == null || status.PrimaryCounters.Length < 256) /* should always be true */
                  {
                    /* The first request to SetEMF_Status will have the primary counters data and the first 32 EMFs of the list */
                    EMF_Status restoreStatus = new EMF_Status();
                    // The list is sent in batches of 32. The first request uses Replace and
                    // carries the primary counters, middle requests use Update, and the last uses
                    // Deactivate with whatever is left. 80 EMFs go out as 32 with Replace, 32 with
                    // Update, then 16 with Deactivate. With exactly 64 no Update is sent and the
                    // Deactivate request carries 32. With 20 the Deactivate request carries none.
                    int index = 0;
                    restoreStatus.Action = _EMF_ActionType.Replace;
                    restoreStatus.PrimaryCounters = status.PrimaryCounters;
                    List<EMF> emfsToSend = new List<EMF>();

                    // The copy loop stops early when fewer than 32 EMFs exist, and the removal
                    // loop checks Count first, so short lists are emptied without error.
                    for (index = 0; index < 32; index++)
                    {
                      if (index >= emfList.Count)
                      {
                        break;
                      }
                      emfsToSend.Add(emfList.ElementAt(index));
                    }

                    for (index = 0; index < 32; index++)
                    {
                      if (emfList.Count > 0)
                      {
                        emfList.RemoveAt(0);
                      }
                    }

                    restoreStatus.EMF_StatusList = emfsToSend.ToArray();
                    GCAccessor<EMF_Status, bool> GCSetEMFStatusAccessor = new GCController.GCAccessor<EMF_Status, bool>(m_gc.SetEMF_Status, m_gc, OnAccessorException);
                    GCSetEMFStatusAccessor.AccessGC(restoreStatus, "SetEMF_Status", out getEMFStatusSucceeded);

                    /* now set the rest of the EMFs in groups of 32, if any remain */
                    while (emfList.Count > 32)
                    {
                      // The loop runs only while more than 32 remain, so a last batch of exactly
                      // 32 goes out with Deactivate instead of Update. Inside the loop at least 33
                      // entries exist, so the unchecked ElementAt and RemoveAt calls stay in
                      // range.
                      restoreStatus = new EMF_Status();
                      emfsToSend = new List<EMF>();
                      restoreStatus.Action = _EMF_ActionType.Update; // must use Update on subsequent requests.
                      restoreStatus.PrimaryCounters = null;

                      for (index = 0; index < 32; index++)
                      {
                        emfsToSend.Add(emfList.ElementAt(index));
                      }

                      for(index = 0; index < 32; index++)
                      {
                        emfList.RemoveAt(0);
                      }

                      restoreStatus.EMF_StatusList = emfsToSend.ToArray();
                      GCSetEMFStatusAccessor = new GCController.GCAccessor<EMF_Status, bool>(m_gc.SetEMF_Status, m_gc, OnAccessorException);
                      GCSetEMFStatusAccessor.AccessGC(restoreStatus, "SetEMF_Status", out getEMFStatusSucceeded);
                    }

                    /* last request has no primary counter data, the remaining EMFs (if any) and status de-activated. */
                    restoreStatus = new EMF_Status();
                    // The Deactivate request is always sent. Its list stays null when no EMFs
                    // remain.
                    restoreStatus.EMF_StatusList = null;
                    restoreStatus.PrimaryCounters = null;
                    restoreStatus.Action = _EMF_ActionType.Deactivate; 
                    if (emfList.Count > 0)
                    {
                      List<EMF> remainingEmfs = new List<EMF>();
                      for (index = 0; index < emfList.Count; index++)
                      {
                        remainingEmfs.Add(emfList.ElementAt(index));
                      }
                      restoreStatus.EMF_StatusList = remainingEmfs.ToArray(); /* final SetEMF_Status has the remaining EMFs of the backup list. */
                    }
                    GCSetEMFStatusAccessor = new GCController.GCAccessor<EMF_Status, bool>(m_gc.SetEMF_Status, m_gc, OnAccessorException);
                    GCSetEMFStatusAccessor.AccessGC(restoreStatus, "SetEMF_Status", out getEMFStatusSucceeded);
                  }
                }
                else
                {
                  // Without ownership the attempt is reported both to the user log and to the
                  // trace, and the branch still answers with a serialized empty string.
                  Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                  ExtendedLogEventArg.Action.None,
                  i18N.EMF_WarningCannoSetBackupData_MonitorMode);
                  tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "Cannot send down EMF backup data while connected in monitor mode.");
                }
                response.Type = ControlResponseItemType.SetEMF_Status;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;

            // Imported EMF data arrives as a TimeStampedEMFStatus whose EMFStatusString holds an
            // EMFListHolder. Only each EMF's warning and error thresholds are pushed to the
            // instrument, one EMF per call and the warning first. An EMF without a given threshold
            // skips that call. The Response stays the unserialized empty string set here.
            case ControlRequestItemType.SetEMF_ExternalStatus:
              response.Response = string.Empty;
              response.Type = ControlResponseItemType.SetEMF_ExternalStatus;

              if (Utility.Is7890B(m_method))
              {
                if (m_bHasGCOwnership)
                {
                  TimeStampedEMFStatus timedStatus = Utility.GetFromXml<TimeStampedEMFStatus>(req.ParamsXml);
                  if ((null != timedStatus) && (!string.IsNullOrEmpty(timedStatus.EMFStatusString)))
                  {
                    bool setExternalEMFStatusSucceeded = false;
                    EMFListHolder holder = Utility.GetFromXml<EMFListHolder>(timedStatus.EMFStatusString);
                    if (null != holder && null != holder.List && holder.List.Length != 0)
                    {
                      // Both accessors are built once and reused for every EMF in the list.
                      GCAccessor<EMF_ThresholdParameterArgs[], bool> GCSetEMFStatusAccessor_WarningThreshold = new GCController.GCAccessor<EMF_ThresholdParameterArgs[], bool>(m_gc.SetEMF_WarningThreshold, m_gc, OnAccessorException);
                      GCAccessor<EMF_ThresholdParameterArgs[], bool> GCSetEMFStatusAccessor_ErrorThreshold = new GCController.GCAccessor<EMF_ThresholdParameterArgs[], bool>(m_gc.SetEMF_ErrorThreshold, m_gc, OnAccessorException);

                      foreach (EMF item in holder.List)
                      {
                        EMF_ThresholdParameterArgs warningThreshold = new EMF_ThresholdParameterArgs();
                        warningThreshold.ID = item.Id;
                        if (null != item.WarningThreshold)
                        {
                          warningThreshold.Value = item.WarningThreshold.Value;
                          warningThreshold.Enable = item.WarningThreshold.Enable;
                          List<EMF_ThresholdParameterArgs> eltList = new List<EMF_ThresholdParameterArgs>();
                          eltList.Add(warningThreshold);
                          GCSetEMFStatusAccessor_WarningThreshold.AccessGC(eltList.ToArray(), "SetEMF_WarningThreshold", out setExternalEMFStatusSucceeded);
                        }

                        EMF_ThresholdParameterArgs errorThreshold = new EMF_ThresholdParameterArgs();
                        errorThreshold.ID = item.Id;
                        if (null != item.ErrorThreshold)
                        {
                          errorThreshold.Value = item.ErrorThreshold.Value;
                          errorThreshold.Enable = item.ErrorThreshold.Enable;
                          List<EMF_ThresholdParameterArgs> eltList = new List<EMF_ThresholdParameterArgs>();
                          eltList.Add(errorThreshold);
                          GCSetEMFStatusAccessor_ErrorThreshold.AccessGC(eltList.ToArray(), "SetEMF_ErrorThreshold", out setExternalEMFStatusSucceeded);
                        }
                      }
                    }
                  }
                }
                else
                {
                  Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                  ExtendedLogEventArg.Action.None,
                  i18N.EMF_WarningCannotSetImportedData_MonitorMode);
                  tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "Cannot send down imported EMF data while connected in monitor mode.");
                }
              }
              break;
            // SetDefaultThreshold resets the thresholds of the single EMF whose id is in
            // ParamsXml. The accessor's return value is serialized as the response; it stays false
            // when ownership is missing.
            case ControlRequestItemType.SetDefaultThreshold:
            {
              if (Utility.Is7890B(m_method))
              {
                bool SetDefaultThresholdSucceeded = false;
                if (m_bHasGCOwnership)
                {
                  _EMF_ID_Type[] idArray = new _EMF_ID_Type[1];
                  idArray[0] = Utility.GetFromXml<_EMF_ID_Type>(req.ParamsXml);
                  SetDefaultThresholdRequest setDefThreshRequest = new SetDefaultThresholdRequest();
                  setDefThreshRequest.ID = idArray;
                  setDefThreshRequest.SetAllDefault = false; // must be false to specifity just an id
                  // With SetAllDefaultSpecified false, the SetAllDefault flag is left out of the
                  // serialized request.
                  setDefThreshRequest.SetAllDefaultSpecified = false;
                  bool functionSucceeded = false;
                  GCAccessor<SetDefaultThresholdRequest, bool> GCSetDefaultThresholdAccessor = new GCController.GCAccessor<SetDefaultThresholdRequest, bool>(m_gc.SetDefaultThreshold, m_gc, OnAccessorException);
                  SetDefaultThresholdSucceeded = GCSetDefaultThresholdAccessor.AccessGC(setDefThreshRequest, "SetDefaultThreshold", out functionSucceeded);
                }
                else
                {
                  Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                  ExtendedLogEventArg.Action.None,
                  i18N.EMF_WarningCannotSetDefaultValeus);
                  tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId,
                  "Cannot set default EMF limits while connected in monitor mode.");
                }
                response.Type = ControlResponseItemType.SetDefaultThreshold;
                response.Response = Utility.PutToXml(SetDefaultThresholdSucceeded);
              }
              else
              {
                response.Type = ControlResponseItemType.SetDefaultThreshold;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // ParamsXml holds an EMF_ThresholdParameterArgsListHolder, and its whole list goes to
            // the instrument in one call. The log lines that EMFUtilityClass derives from the same
            // request are raised as warnings only after success, so a failed change leaves no user
            // log entry. The success flag is the response.
            case ControlRequestItemType.SetEMF_WarningThreshold:
            {
              if (Utility.Is7890B(m_method))
              {
                EMF_ThresholdParameterArgsListHolder items = Utility.GetFromXml<EMF_ThresholdParameterArgsListHolder>(req.ParamsXml);
                GCAccessor<EMF_ThresholdParameterArgs[], bool> GCSetEMFStatusAccessor = new GCController.GCAccessor<EMF_ThresholdParameterArgs[], bool>(m_gc.SetEMF_WarningThreshold, m_gc, OnAccessorException);
                bool setEMFStatusSucceeded = false;
                GCSetEMFStatusAccessor.AccessGC(items.List, "SetEMF_WarningThreshold", out setEMFStatusSucceeded);
                if(setEMFStatusSucceeded)
                {
                  string[] logEntries = EMFUtilityClass.getLogEntryFromRequest(req);
                  if(logEntries != null)
                  {
                      foreach(string logEntry in logEntries)
                      {
                          Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
                          ExtendedLogEventArg.Action.None,
                          logEntry);
                      }
                  }
                }
                response.Type = ControlResponseItemType.SetEMF_WarningThreshold;
                response.Response = Utility.PutToXml(setEMFStatusSucceeded);
              }
              else
              {
                response.Type = ControlResponseItemType.SetEMF_WarningThreshold;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // Same flow as the warning branch above, applied to error thresholds through
            // SetEMF_ErrorThreshold.
            case ControlRequestItemType.SetEMF_ErrorThreshold:
            {
              if (Utility.Is7890B(m_method))
              {
                EMF_ThresholdParameterArgsListHolder items = Utility.GetFromXml<EMF_ThresholdParameterArgsListHolder>(req.ParamsXml);
                GCAccessor<EMF_ThresholdParameterArgs[], bool> GCSetEMFStatusAccessor = new GCController.GCAccessor<EMF_ThresholdParameterArgs[], bool>(m_gc.SetEMF_ErrorThreshold, m_gc, OnAccessorException);
                bool setEMFStatusSucceeded = false;
               
                GCSetEMFStatusAccessor.AccessGC(items.List, "SetEMF_ErrorThreshold", out setEMFStatusSucceeded);
                if(setEMFStatusSucceeded)
                {
                  string[] logEntries = EMFUtilityClass.getLogEntryFromRequest(req);
                  if(logEntries != null)
                  {
                      foreach(string logEntry in logEntries)
                      {
                          Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
                          ExtendedLogEventArg.Action.None,
                          logEntry);
                      }
                  }
                }

                response.Type = ControlResponseItemType.SetEMF_ErrorThreshold;
                response.Response = Utility.PutToXml(setEMFStatusSucceeded);
              }
              else
              {
                response.Type = ControlResponseItemType.SetEMF_ErrorThreshold;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // The instrument returns the newly added EMF, which is serialized. When none comes
            // back, the response is a serialized empty string, the same as for non-7890B methods.
            case ControlRequestItemType.AddUserDefinedEMF:
            {
              if (Utility.Is7890B(m_method))
              {
                UserDefinedEMF_ParameterArgs addUserDefined = Utility.GetFromXml<UserDefinedEMF_ParameterArgs>(req.ParamsXml);
                GCAccessor<UserDefinedEMF_ParameterArgs, EMF> GCaddUserDefinedEMF = new GCController.GCAccessor<UserDefinedEMF_ParameterArgs, EMF>(m_gc.AddUserDefinedEMF, m_gc, OnAccessorException);
                bool addUserDefinedEMFSucceeded = false;

                EMF emf = GCaddUserDefinedEMF.AccessGC(addUserDefined, "AddUserDefinedEMF", out addUserDefinedEMFSucceeded);
                response.Type = ControlResponseItemType.AddUserDefinedEMF;
                if (null != emf)
                {
                  response.Response = Utility.PutToXml(emf);
                }
                else
                {
                  response.Response = Utility.PutToXml(""); /* so the extarnal application knows there was a failur */
                }
              }
              else
              {
                response.Type = ControlResponseItemType.AddUserDefinedEMF;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // On a 7890B method a missing clock leaves Response as a plain empty string, while
            // other models get a serialized empty string.
            case ControlRequestItemType.GetLocalClock:
              if (Utility.Is7890B(m_method))
              {
                GCAccessor<object, LocalClockType> GCgetLocalClock = new GCController.GCAccessor<object, LocalClockType>(m_gc.GetLocalClock, m_gc, OnAccessorException);
                LocalClockType localClock = null;
                bool GetLocalClockSucceeeded = false;

                localClock = GCgetLocalClock.AccessGC(null, "GetLocalClock", out GetLocalClockSucceeeded);
                response.Type = ControlResponseItemType.GetLocalClock;
                response.Response = string.Empty;
                if (null != localClock)
                {
                  response.Response = Utility.PutToXml(localClock);
                }
              }
              else
              {
                response.Type = ControlResponseItemType.GetLocalClock;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;

            // The accessor's return value, not its out success flag, is what gets serialized as
            // the response.
            case ControlRequestItemType.RemoveUserDefinedEMF:
            {
              if (Utility.Is7890B(m_method))
              {
                _EMF_ID_Type theId = Utility.GetFromXml<_EMF_ID_Type>(req.ParamsXml);
                GCAccessor<_EMF_ID_Type, bool> GCremoveUserDefinedEMF = new GCController.GCAccessor<_EMF_ID_Type, bool>(m_gc.RemoveUserDefinedEMF, m_gc, OnAccessorException);
                bool unDefinedRemovalSucceeded = false;
                bool success = GCremoveUserDefinedEMF.AccessGC(theId, "RemoveUserDefinedEMF", out unDefinedRemovalSucceeded);
                response.Type = ControlResponseItemType.RemoveUserDefinedEMF;
                response.Response = Utility.PutToXml(success);
              }
              else
              {
                response.Type = ControlResponseItemType.RemoveUserDefinedEMF;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // ResetEMF sends a one-element id array. It answers with the serialized string "true"
            // or "false", chosen by the success flag rather than by the returned value.
            case ControlRequestItemType.ResetEMF:
            {
              if (Utility.Is7890B(m_method))
              {
                _EMF_ID_Type[] idArray = new _EMF_ID_Type[1];
                idArray[0] = Utility.GetFromXml<_EMF_ID_Type>(req.ParamsXml);
                GCAccessor<_EMF_ID_Type[], bool> GCresetEMF = new GCController.GCAccessor<_EMF_ID_Type[], bool>(m_gc.ResetEMF, m_gc, OnAccessorException);
                bool resetEMFSucceeded = false;
                GCresetEMF.AccessGC(idArray, "ResetEMF", out resetEMFSucceeded);
                response.Type = ControlResponseItemType.ResetEMF;
                if (resetEMFSucceeded)
                {
                  response.Response = Utility.PutToXml("true");
                }
                else
                {
                  response.Response = Utility.PutToXml("false");
                }
              }
              else
              {
                response.Type = ControlResponseItemType.ResetEMF;
                response.Response = Utility.PutToXml(string.Empty);
              }
              break;
            }
            // GetLog asks for event-log entries from the time given in ParamsXml, parsed as an
            // unsigned integer. Pages of up to 251 entries are appended together. After a full
            // page the next request starts at the Time of its last entry, while any shorter page
            // ends the loop. For example, a first page of 251 moves Time to that of entry 250 and
            // asks again, and a following page of 40 stops the loop.
            case ControlRequestItemType.GetLog:
              {
                uint dateInMS = 0;
                if (!UInt32.TryParse(req.ParamsXml, out dateInMS))
                {
                  response.Type = ControlResponseItemType.GetLog;
                  response.Response = string.Empty;
                }
                LogRequest logRequest = new LogRequest();
                logRequest.Index = 0;
                logRequest.Time = dateInMS;
                logRequest.Type = LogType.LOG_EVENT;
                bool getLogSucceeded = false;
                int logsReturned = 0;
                LogEntry[] logEntryArray = null;
                do
                {
                  logsReturned = 0;
                  // A new accessor is built on each pass. A failed call or a null Event array
                  // leaves logsReturned at 0, which ends the loop.
                  GCAccessor<LogRequest, GetLogResponse> GCgetLog = new GCController.GCAccessor<LogRequest, GetLogResponse>(m_gc.GetLog, m_gc, OnAccessorException);
                  GetLogResponse response_ = GCgetLog.AccessGC(logRequest, "GetLog", out getLogSucceeded);
                  if ((null != response_) && (null != response_.Event))
                  {
                    int length = logEntryArray == null ? 0 : logEntryArray.Length;
                    Array.Resize(ref logEntryArray, logEntryArray == null ? response_.Event.Length : logEntryArray.Length + response_.Event.Length);
                    Array.Copy(response_.Event, 0, logEntryArray, length, response_.Event.Length);
                    logsReturned = response_.Event.Length;
                    if (response_.Event.Length == 251) // up to 251 entries per get request.
                    {
                      // Index 250 is the last entry of a full 251-entry page.
                      logRequest.Time = response_.Event[250].Time;
                    }
                  }
                } while (logsReturned == 251);
                
                response.Type = ControlResponseItemType.GetLog;
                response.Response = Utility.PutToXml(new ListHolder<LogEntry>(logEntryArray));
                break;
              }
            // Returns the persisted last EMF status and its timestamp as a two-item string list,
            // in that order. Both are looked up with the connected serial number as key prefix and
            // an empty string as default.
            case ControlRequestItemType.GetBackupValues:
              {
                if (Utility.Is7890B(m_method))
                {
                  DriverSettings emfSettings = new DriverSettings(EMFStatusFileName, GetDefaultPersistencePath());
                  string lastStatus = emfSettings.GetString(m_connectSettings.SerialNumber + LastKnownEMFStatus, string.Empty);
                  string lastTimestamp = emfSettings.GetString(m_connectSettings.SerialNumber + LastKnownEMFStatusTimeStamp, string.Empty);
                  ListHolder<string> values = new ListHolder<string>(new string[] { lastStatus, lastTimestamp });
                  response.Type = ControlResponseItemType.GetBackupValues;
                  response.Response = Utility.PutToXml(values);
                }
                else
                {
                  response.Type = ControlResponseItemType.GetBackupValues;
                  response.Response = Utility.PutToXml(string.Empty);
                }
                break;
              }
            #endregion
            #endregion
            // Consumable info is answered under the ConsumableInfoResponse type with whatever
            // LoadConsumableInfo returns.
            case ControlRequestItemType.ConsumableInfoRequest:
              response.Type = ControlResponseItemType.ConsumableInfoResponse;
              response.Response = LoadConsumableInfo();
              break;
            // Liner info is read in every connection state except Standby. In Standby an
            // unserialized empty string is returned.
            case ControlRequestItemType.GetLinerInformation:
              if (m_eConnectionState != EDeviceConnectionStates.Standby)
              {
                response.Type = ControlResponseItemType.GetLinerInformation;
                response.Response = Utility.PutToXml(UploadLinerInfo());
              }
              else
              {
                response.Type = ControlResponseItemType.GetLinerInformation;
                response.Response = string.Empty;
              } 
              break;
            // Reports m_bHasGCOwnership, the flag that the EMF write branches above check before
            // touching the instrument.
            case ControlRequestItemType.GetGCOwnership:
              response.Type = ControlResponseItemType.GetGCOwnership;
              response.Response = Utility.PutToXml(this.m_bHasGCOwnership);
              break;
              #region ALS Support
            // The three ALS branches only start their action and set neither Type nor Response, so
            // the serialized response carries the defaults.
            case ControlRequestItemType.RetryAlsRun:
              RetryAlsRun();
              break;
            case ControlRequestItemType.AbortRunAlsError:
              AbortRunBecauseOfAlsError();
              break;
            case ControlRequestItemType.SkipRunAlsError:
              SkipRunBecauseOfAlsError();
              break;
              #endregion

            #region MSVent-specific request handling
            // An empty ParamsXml passes a null Method to SetMSVentMethod; no Type or Response is
            // set.
            case ControlRequestItemType.MSVentConfigPersist:
              Method method = null;
              if (!string.IsNullOrEmpty(req.ParamsXml))
              {
                method = Utility.GetFromXml<Method>(req.ParamsXml);
              }
              SetMSVentMethod(method);
              break;
            // The request's sensor info is applied to m_method first. The configuration, the
            // calibration, the sensor info read back from m_method and the manufacturing date are
            // then returned together, so the reply reflects the values just set.
            case ControlRequestItemType.HydrogenRequestData:
              H2ReportInfoForRequestResponse h2Data = new H2ReportInfoForRequestResponse();
              HydrogenSensorInfo hsInfoData = Utility.GetFromXml<HydrogenSensorInfo>(req.ParamsXml);

              SetHydrogenSensorInformation(m_method, hsInfoData);

              h2Data.Config = m_method;
              h2Data.CalibrationInfo = GetHydrogenSensorCalibration();
              h2Data.SensorInfo = GetHydrogenSensorInformation(m_method);
              h2Data.ManufacturingDate = GetManufacturingDate();
              response.Type = ControlResponseItemType.HydrogenRequestData;
              response.Response = Utility.PutToXml(h2Data);
              break;
            // Setup applies the sensor info to m_method and returns what
            // GetHydrogenSensorInformation reads back from it.
            case ControlRequestItemType.HydrogenSetup:
              HydrogenSensorInfo setupData = Utility.GetFromXml<HydrogenSensorInfo>(req.ParamsXml);
              SetHydrogenSensorInformation(m_method, setupData);
              HydrogenSensorInfo returnInfo = GetHydrogenSensorInformation(m_method);
              response.Type = ControlResponseItemType.HydrogenSetup;
              response.Response = Utility.PutToXml(returnInfo);
              break;
              #endregion
            // Unknown types are traced and answered with UnknownResponse and no Response text.
            default:
              tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId,
                "DoRequestResponse called with unknown RequestType {0}", req.Type);
              response.Type = ControlResponseItemType.UnknownResponse;
              break;
          }
        }
        catch
        {
          // Every exception from the switch ends here, so callers see an empty Response rather
          // than an error. Type keeps the value the branch set before failing, or its default if
          // the branch failed before setting it.
          response.Response = string.Empty;
        }
        // All branches are serialized here, except the early return in SetEMF_Status, which leaves
        // xmlResponse empty.
        xmlResponse = Utility.PutToXml(response);
      }
    }
  }
}

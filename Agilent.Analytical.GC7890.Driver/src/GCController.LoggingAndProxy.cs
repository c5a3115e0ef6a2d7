using System;
using System.IO;
using System.Net;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Cryptography;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.AutomationEngine.SamplePrep;


namespace Agilent.Analytical.GC7890.Driver
{
   //---------------------------------------------------------------
   // GCController
   // Main class of GC7890Driver DLL, instantiated by RapidControl.
   //---------------------------------------------------------------
   public partial class GCController :
      IRCResourcesProvider,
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
      IRCControlAnalyticalResults,
      IRCControlInjectionInfo,
      IRCControlBasicStates,
      IRCControlBasicStateInfoEvents,
      IRCControlPretreatUpload,
      IRCControlDeviceActivityState,
      IRCControlIFRecoverableErrors,
      IRCControlIFExtendedLogInformation
   {
      #region IRCDriverDataEventsIF

      // requesting driver to store its data
      public event StoreDriverDataEventHandler StoreDriverData
      {
         add
         {
            // Lock-free add: take a snapshot of the field, build a new combined delegate, and swap
            // it in only if the field still holds the snapshot. If another thread changed it in
            // the meantime, the loop retries with the fresh value, so no concurrent subscription
            // is lost.
            StoreDriverDataEventHandler current = this.m_storeDriverData;
            StoreDriverDataEventHandler snapshot;
            do
            {
               snapshot = current;
               StoreDriverDataEventHandler updated = (StoreDriverDataEventHandler)System.Delegate.Combine(snapshot, value);
               current =
                  System.Threading.Interlocked.CompareExchange<StoreDriverDataEventHandler>
                  (ref this.m_storeDriverData, updated, snapshot);
            } while ((object)current != (object)snapshot);
         }
         remove
         {
            // Mirror of the add loop. Delegate.Remove returns a new instance, so the swap can only
            // succeed against the exact snapshot it was built from.
            StoreDriverDataEventHandler current =
               this.m_storeDriverData;
            StoreDriverDataEventHandler snapshot;
            do
            {
               snapshot = current;
               StoreDriverDataEventHandler updated =
                  (StoreDriverDataEventHandler)System.Delegate.Remove
                  (snapshot, value);
               current =
                  System.Threading.Interlocked.CompareExchange<StoreDriverDataEventHandler>
                  (ref this.m_storeDriverData, updated, snapshot);
            } while ((object)current != (object)snapshot);
         }
      }

      public event UnlockDriverDataEventHandler UnlockDriverData
      {
         add
         {
            // Same compare-and-swap pattern as StoreDriverData, applied to the unlock event.
            UnlockDriverDataEventHandler current = this.m_unlockDriverData;
            UnlockDriverDataEventHandler snapshot;
            do
            {
               snapshot = current;
               UnlockDriverDataEventHandler updated = (UnlockDriverDataEventHandler)System.Delegate.Combine(snapshot, value);
               current =
                  System.Threading.Interlocked.CompareExchange<UnlockDriverDataEventHandler>
                  (ref this.m_unlockDriverData, updated, snapshot);
            } while ((object)current != (object)snapshot);
         }
         remove
         {
            // Remove side of the compare-and-swap pattern for the unlock event.
            UnlockDriverDataEventHandler current =
               this.m_unlockDriverData;
            UnlockDriverDataEventHandler snapshot;
            do
            {
               snapshot = current;
               UnlockDriverDataEventHandler updated =
                  (UnlockDriverDataEventHandler)System.Delegate.Remove
                  (snapshot, value);
               current =
                  System.Threading.Interlocked.CompareExchange<UnlockDriverDataEventHandler>
                  (ref this.m_unlockDriverData, updated, snapshot);
            } while ((object)current != (object)snapshot);
         }
      }
      #endregion

      #region WB state

      /// <summary>
      /// Gets or sets the WB pause state.
      /// </summary>
      /// <value>The WB pause state.</value>
      private WBPauseStateEnum WBPauseState
      {
         get { return m_WBPauseState; }
         set { m_WBPauseState = value; }
      }

      /// <summary>
      /// Gets or sets the last WB sampler command that did not succeed
      /// </summary>
      /// <value>The last failed sampler command.</value>
      private ISamplerCommand WBLastFailedCMD
      {
         get { return m_WBLastfailedCMD; }
         set { m_WBLastfailedCMD = value; }
      }

      /// <summary>
      /// Gets or sets the last WB sampler command that was sent.
      /// </summary>
      /// <value>The last sent sampler command.</value>
      private ISamplerCommand WBLastSentCMD
      {
         get { return m_WBLastSentCMD; }
         set { m_WBLastSentCMD = value; }
      }
      #endregion

      #region Eventing support routines

      /// <summary>
      /// Writes entry to traced and EventLog sources
      /// </summary>
      /// <param name="ts">The traced source to write to. May be <c>null</c>, when nothing is logged to a traced event source</param>
      /// <param name="entryType">An EventLogEntryType type specifier</param>
      /// <param name="strEntryText">A string containing the text to be logged</param>
      private void MakeEventLogEntry(
         TraceSource ts,
         EventLogEntryType entryType,
         string strEntryText
      )
      {
         TraceEventType tetType;
         // Only Error, Warning and Information map to a trace type. Any other entry type throws
         // before anything is written to either sink.
         switch (entryType)
         {
            case EventLogEntryType.Error:
               {
                  tetType = TraceEventType.Error;

                  break;
               }

            case EventLogEntryType.Warning:
               {
                  tetType = TraceEventType.Warning;

                  break;
               }

            case EventLogEntryType.Information:
               {
                  tetType = TraceEventType.Information;

                  break;
               }

            default:
               {
                  throw new ArgumentException(
                     string.Format(
                        "entryType may not be {0} in MakeEventLogEntry",
                        entryType
                     )
                  );
               }
         }

         if ( ts != null )
         {
            // The managed thread id is passed as the trace event id, so entries can be grouped by
            // thread.
            ts.TraceEvent(tetType, System.Threading.Thread.CurrentThread.ManagedThreadId, strEntryText);
         }

         try
         {
            s_elLog.WriteEntry(strEntryText, entryType);
            // A successful write clears the "log full" flag. The next failure is then reported
            // once again.
            lock (m_objLock)
            {
               s_bIsEventLogFull = false;
            }
         }
         catch (Win32Exception w32x)
         {
            // Read and set the flag together under the lock so only the first failure in a run of
            // failures is reported. Reporting every failed write would flood the error channel
            // while the event log stays unwritable.
            bool bWasEventLogFull;
            lock (m_objLock)
            {
               bWasEventLogFull = s_bIsEventLogFull;
               s_bIsEventLogFull = true;
            }
            if (bWasEventLogFull == false)
            {
               tracer.TraceEvent(TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId,"Informing of Win32Exception when writing to event log: {0}", w32x.Message);
               Fire_LogError(ExtendedLogEventArg.LogCategory.Warning, ExtendedLogEventArg.Action.None, w32x.Message);
            }
         }
         catch (System.Security.SecurityException )
         {
            // ignore this exception; can't log anywhere
         }
      }

      /// <summary>
      /// Writes entry to system EventLog.
      /// </summary>
      /// <param name="entryType">An EventLogEntryType type specifier</param>
      /// <param name="strEntryText">A string containing the format text to be logged</param>
      /// <param name="args">The object or objects representing the arguments to be formatted</param>
      private void MakeEventLogEntry(
         TraceSource ts,
         EventLogEntryType entryType,
         string strEntryText,
         params object[] args
      )
      {
         // The message is formatted here, so the text passed on is logged literally. Braces inside
         // an argument value are not parsed a second time.
         string strFormattedMsg = string.Format(strEntryText, args);
         MakeEventLogEntry(ts, entryType, strFormattedMsg);
      }

      /// <summary>
      /// Writes a noteworthy event to the trace source and EventLog given in the packet.
      /// </summary>
      private void HandleNoteworthyEvent( object sender, EventLogPacket elpInfo )
      {
         if ( elpInfo == null )
         {
            throw new ArgumentNullException( "elpInfo" );
         }
         MakeEventLogEntry( elpInfo.TraceSource, elpInfo.EventLogEntryType, elpInfo.EventLogText );
      }

      /// <summary>
      /// Logs an error respecting EventLog settings in the config file.
      /// </summary>
      /// <param name="strErrorText">A string containing the text to be logged</param>
      private void ReportProgrammingError(string strErrorText)
      {
         MakeEventLogEntry(tracer, EventLogEntryType.Error, strErrorText);
      }

      /// <summary>
      /// Logs an error respecting EventLog settings in the config file.
      /// </summary>
      /// <param name="strFormat">A string containing the format text to be logged</param>
      /// <param name="args">The object or objects representing the arguments to be formatted</param>
      private void ReportProgrammingError(string strFormat, params object[] args)
      {
         string strMsg = string.Format(strFormat, args);
         ReportProgrammingError(strMsg);
      }
      #endregion

      #region Misc GC-related things

      /// <summary>
      /// Reads the static driver settings from the configuration,
      /// including whether to store all transfers.
      /// </summary>
      static private void ReadConfigSettings()
      {
         // Read once into static fields. The second argument of each call is the value used when
         // the key is absent, e.g. StoreTransfers defaults to false.
         s_bSendEvents = Utility.GetMyConfigSetting<bool>( "SendEvents", true );
         s_bStoreTransfers = Utility.GetMyConfigSetting<bool>( "StoreTransfers", false );
         s_bSendPositionMpvCommand = Utility.GetMyConfigSetting<bool>( "SendPositionMpvCommand", true );
         s_rtpShowsEvents = Utility.GetMyConfigSetting<int>( "RtpShowsEvents", 0 );
         s_eventing = Utility.GetMyConfigSetting<int>( "DoEventing", 1 );
      }


      /// <summary>
      /// Gets the name of the function that is the caller.
      /// </summary>
      /// <returns>The name of the caller function</returns>
      private string CallerName()
      {
         System.Diagnostics.StackTrace strk = new System.Diagnostics.StackTrace();
         // Frame 0 is CallerName itself and frame 1 is the checking method, such as
         // IsStateValidForAction. Frame 2 is the method whose action is being validated, so fewer
         // than three frames means there is no such caller.
         if ( strk.FrameCount < 3 )
         {
            return "UndeterminedCaller";
         }
         System.Diagnostics.StackFrame strfm = strk.GetFrame( 2 );
         if ( strfm == null )
         {
            return "UnknownCaller";
         }
         return strfm.GetMethod().ToString();
      }

      /// <summary>
      /// Determines whether the specified validity tests are valid.
      /// </summary>
      /// <param name="tests">The validity tests.</param>
      /// <returns>
      ///   <c>true</c> if all the specified tests pass; otherwise, <c>false</c>.
      /// </returns>
      private bool IsStateValidForAction(ValidityTest tests)
      {
         if ((tests & ValidityTest.NonNullGC) != 0 && m_gc == null)
         {
            tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "{0} found that m_gc was null", CallerName());
            return false;
         }

         if ((tests & ValidityTest.NonNullConfig) != 0)
         {
            GC_Configuration cfgLive;
            // Take a snapshot of the shared configuration under the lock, then test it outside the
            // lock so the tracing call does not hold it.
            lock (m_objLock)
            {
               cfgLive = m_configLive;
            }
            // A null live configuration still passes this test when GetContextualMethod returns
            // true.
            if ( cfgLive == null && !this.GetContextualMethod() )
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "{0} found that the live configuration is null", CallerName());
               return false;
            }
         }

         if ((tests & ValidityTest.StateIdle) != 0)
         {
            RunState runstInternalState;
            lock (m_objLock)
            {
               runstInternalState = m_stateDriverContained.RunState;
            }
            if (runstInternalState != RunState.InjIdle)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "{0} found that the driver's run state is not InjIdle, but {1}", CallerName(), runstInternalState);
               return false;
            }
         }

         if ((tests & ValidityTest.GCConnected) != 0)
         {
            // additional internal state test for a "connected" state,
            // whether we really have a connection right now or not
            EDeviceConnectionStates edcInternalConnectState;
            lock (m_objLock)
            {
               edcInternalConnectState = m_eConnectionState;
            }
            // Busy counts as connected, since the device is reachable and only occupied.
            if (edcInternalConnectState != EDeviceConnectionStates.Online &&
                edcInternalConnectState != EDeviceConnectionStates.Busy)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "{0} found that the GC is not connected",
                                              this.CallerName());
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Called when an exception is thrown within the state change first subscribe operation.
      /// A TimeoutException only resets the subscribe flag.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="args">The <see cref="GCAccessorExceptionEventArgs">GCAccessorExceptionEventArgs</see> instance containing the event data.</param>
      private void OnFirstSubscribeAccessorException(object sender, GCAccessorExceptionEventArgs args)
      {
         if (args == null)
         {
            throw new ArgumentNullException("args");
         }

         // A timeout during the first subscribe only clears m_subscribeIsOk. It neither
         // re-licenses nor disconnects; any other exception goes through the full handler.
         if (args.AccessorException is TimeoutException)
         {
            // reset flag
            m_subscribeIsOk = false;
         }
         else
         {
            // handle exceptions properly
            OnAccessorException(sender, args);
         }
      }

      /// <summary>
      /// Called when a non-fatal exception is thrown.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="args">The <see cref="GCAccessorExceptionEventArgs">GCAccessorExceptionEventArgs</see> instance containing the event data.</param>
      private void OnNonFatalAccessorException(object sender, GCAccessorExceptionEventArgs args)
      {
         Exception x = args.AccessorException;

         MakeEventLogEntry(tracer, EventLogEntryType.Warning, "A {0} (\"{1}\") was thrown when sending a command; the command will be ignored.", x.GetType().ToString(), x.Message);
      }

      /// <summary>
      /// Called when an exception is thrown from GC STATUS polling.
      /// A WebException uses up one of the remaining tolerated failures; once none remain it causes a disconnect.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="args">The <see cref="GCAccessorExceptionEventArgs">GCAccessorExceptionEventArgs</see> instance containing the event data.</param>
      private void OnAccessorStatusException(object sender, GCAccessorExceptionEventArgs args)
      {
         if (args == null)
         {
            throw new ArgumentNullException("args");
         }
         Exception x = args.AccessorException;

         if (x is System.Net.WebException)
         {
            // This flag is set on every WebException, whether or not it leads to a disconnect.
            this.m_bStatusPollFailed = true;

            // if we haven't yet used up our exceptions allowed,
            // we'll tell the OnAccessorException handler that the
            // exception does not initiate a disconenct (recoverable).
            // However if we've exhausted the fault tolerance, we'll
            // report that the fault will end in a disconnect, and
            // have the fault handler exit gracefully.
            if (this.m_nStatusFailuresRemaining != 0)
            {
               this.m_nStatusFailuresRemaining--;
               this.OnAccessorException(sender, new GCAccessorExceptionEventArgs(args.AccessorException, false));
            }
            else
            {
               this.OnAccessorException(sender, new GCAccessorExceptionEventArgs(args.AccessorException, true));
            }
         }
         else
         {
            this.OnAccessorException(sender, args);
         }
      }

      /// <summary>
      /// Called when a fatal exception is thrown.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="args">The <see cref="GCAccessorExceptionEventArgs">GCAccessorExceptionEventArgs</see> instance containing the event data.</param>
      private void OnAccessorException(object sender, GCAccessorExceptionEventArgs args)
      {
         if (args == null)
         {
            throw new ArgumentNullException("args");
         }
         Exception x = args.AccessorException;
         bool bCausesDisconnect = args.CausesDisconnect;

         if (bCausesDisconnect)
         {
            // notification of being disconnected
            bool bIdleState = false;
            lock (m_objLock)
            {
               // Null-guarded because state may not exist yet. A disconnect while idle is not
               // logged as an error, only queued.
               if (m_stateDriverContained != null && m_stateDriverContained.RunState == RunState.InjIdle)
               {
                  bIdleState = true;
               }
            }

            if (!bIdleState)
            {
               MakeEventLogEntry(tracer, EventLogEntryType.Error, "Disconnecting because a {0} was caught when sending a command; {1}", x.GetType().ToString(), x.Message);
            }

            // The disconnect is queued as a state-change trigger rather than performed here, so it
            // runs in order with other state changes.
            this.EnqueueStateChangeTrigger(StateChangeTrigger.Disconnect, null);
         }
         else
         {
            // recoverable error
            // try to re-acquire license, [re-]acquire GC ownership and retry command
            bool bWasOwner = this.m_bHasGCOwnership;
            bool bLicensed = SetupLicenseKey();
            if (!bLicensed)
            {
               MakeEventLogEntry(tracer, EventLogEntryType.Error, "A {0} (\"{1}\") was thrown when sending a command; failed to acquire new license", x.GetType().ToString(), x.Message);
               return;
            }

            if (bWasOwner)
            {
               // Clear the flag first so RequestGCOwnership does not treat the driver as already
               // owning the GC.
               this.m_bHasGCOwnership = false;
               bool bGotOwnership = this.RequestGCOwnership();
               if (!bGotOwnership)
               {
                  MakeEventLogEntry(tracer, EventLogEntryType.Warning, "A {0} (\"{1}\") was thrown when sending a command; failed to get GC ownership back", x.GetType().ToString(), x.Message);
                  return;
               }
            }

            MakeEventLogEntry(tracer, EventLogEntryType.Warning, "A {0} (\"{1}\") was thrown when sending a command; it will be re-tried.", x.GetType().ToString(), x.Message);
         }
      }

      /// <summary>
      /// Creates a GCControl object.
      /// </summary>
      private void CreateGCProxy(string strHostnameOrIPAddress, int nPortNbr)
      {
         tracer.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "CreateGCProxy() called.");

         try
         {
            IPAddress ipa;
            // A literal IP address skips DNS entirely. Anything else is resolved as a hostname.
            bool bIsIPAddress = IPAddress.TryParse(strHostnameOrIPAddress, out ipa);
            if (!bIsIPAddress)
            {
               tracer.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "Interpreting address \"{0}\" as hostname", strHostnameOrIPAddress);
               IPHostEntry iphe = null;
               try
               {
                  iphe = Dns.GetHostEntry(strHostnameOrIPAddress);
               }
               catch (ArgumentOutOfRangeException aoorx)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "Dns.GetHostEntry() of {0} threw an ArgumentOutOfRangeException; \"{1}\"", strHostnameOrIPAddress, aoorx.Message);
                  throw new ArgumentOutOfRangeException(string.Format("strHostnameOrIPAddress \"{0}\" is longer than 126 characers", strHostnameOrIPAddress), aoorx);
               }
               catch (ArgumentException ax)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "Dns.GetHostEntry() of {0} threw an ArgumentException; \"{1}\"", strHostnameOrIPAddress, ax.Message);
                  throw new ArgumentException(string.Format("Hostname \"{0}\" is an invalid IP Address", strHostnameOrIPAddress), strHostnameOrIPAddress, ax);
               }
               catch (System.Net.Sockets.SocketException sx)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "Dns.GetHostEntry(\"{0}\") threw a SocketException; \"{1}\"", strHostnameOrIPAddress, sx.Message);
                  throw new InvalidOperationException(string.Format("Dns.GetHostEntry(\"{0}\") threw a SocketException", strHostnameOrIPAddress), sx);
               }
               if (iphe == null)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "Dns.GetHostEntry(\"{0}\") returned a null reference", strHostnameOrIPAddress);
                  throw new InvalidOperationException("Dns.GetHostEntry() returned null");
               }
               if (iphe.AddressList == null)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "Dns.GetHostEntry(\"{0}\") returned an IPHostEntry with a null AddressList", strHostnameOrIPAddress);
                  throw new InvalidOperationException(string.Format("Dns.GetHostEntry(\"{0}\") returned an IPHostEntry with a null AddressList", strHostnameOrIPAddress));
               }
               if (iphe.AddressList.Length == 0)
               {
                  tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "There were no IP addresses found for \"{0}\"", strHostnameOrIPAddress);
                  throw new InvalidOperationException(string.Format("Dns.GetHostEntry(\"{0}\") returned an empty AddressList array", strHostnameOrIPAddress));
               }
               IPAddress ipaFound = null;
               // The first IPv4 (InterNetwork) address in the list is chosen; IPv6 entries are
               // skipped.
               foreach (IPAddress ipa2 in iphe.AddressList)
               {
                  if (ipa2.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                  {
                     ipaFound = ipa2;
                     break;
                  }
               }

               // Builds a new IPAddress from the found address bytes.
               ipa = new IPAddress(ipaFound.GetAddressBytes());
            }

            try
            {
               // IPEndPoint throws ArgumentOutOfRangeException for ports outside 0..65535. That is
               // rethrown with the port number in the message.
               m_endptRemoteGC = new IPEndPoint(ipa, nPortNbr);
            }
            catch (ArgumentOutOfRangeException aoorx)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "The port number {0} is out of range of valid port numbers", nPortNbr);
               throw new ArgumentOutOfRangeException(string.Format("The port number {0} is out of range of valid port numbers", nPortNbr), aoorx);
            }

            // The run state is reset to InjIdle before the client exists, so the new connection
            // starts from idle.
            this.m_stateDriverContained.RunState = RunState.InjIdle;

            m_gc = new GCDevice();
            // A WebProxy with no address sends requests directly instead of through the system
            // default proxy.
            m_gc.Proxy = new WebProxy();
            m_gc.Url = "http://" + m_endptRemoteGC.Address.ToString() + ":" + nPortNbr.ToString();
         }
         finally
         {
            tracer.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "CreateGCProxy() exiting");
         }
      }

      /// <summary>
      /// Stores the <strong>.xml</strong> text data into a debug file in the running directory of the executable.
      /// The file name begins with strFilePrefix and is timestamped for a unique name.
      /// </summary>
      /// <param name="strFilePrefix">The prefix string to use for the file name generation</param>
      /// <param name="strDataToStore">The .xml format data to be stored to file</param>
      static private void StoreDebugFile(
         string strFilePrefix,
         string strDataToStore)
      {
         using (new ScopeTracer(tracer, "StoreDebugFile"))
         {
            string strExecutingAssemblyPath = Assembly.GetExecutingAssembly().Location;
            if (string.IsNullOrEmpty(strExecutingAssemblyPath))
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile ERROR: could not get location of executing assembly");
               return;
            }

            string strAssemblyDir = Path.GetDirectoryName(strExecutingAssemblyPath);
            if (string.IsNullOrEmpty(strAssemblyDir))
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile ERROR: could not get directory name from assembly location");
               return;
            }
            // Make sure the directory ends with a separator so the file name can be appended
            // directly.
            if (strAssemblyDir[strAssemblyDir.Length - 1] != Path.DirectorySeparatorChar)
            {
               strAssemblyDir += Path.DirectorySeparatorChar;
            }

            // The timestamp has one-second resolution.
            string strTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string strFqFilename = strAssemblyDir + strFilePrefix + strTimestamp + ".xml";
            tracer.TraceEvent(TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "Writing debug file " + strFqFilename);

            try
            {
               // FileMode.CreateNew throws IOException if the file exists. Two stores with the
               // same prefix in the same second therefore log an error and drop the second file.
               using (FileStream fsFile = new FileStream(strFqFilename, FileMode.CreateNew))
               {
                  // Encoding.UTF8.GetBytes writes no byte-order mark, so the file holds only the
                  // encoded text.
                  byte[] rgbData = Encoding.UTF8.GetBytes(strDataToStore);
                  fsFile.Write(rgbData, 0, rgbData.Length);
               }
            }
            catch (ArgumentNullException anx)
            {
               // Derived exception types are caught before their bases, since a base catch placed
               // first would hide them. All failures are only traced, never thrown to the caller.
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught ArgumentNullException; " + anx.Message);
            }
            catch (ArgumentOutOfRangeException aoore)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught ArgumentOutOfRangeException; " + aoore.Message);
            }
            catch (ArgumentException aex)
            {
               // ArgumentException comes after its two derived types for the same reason.
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught ArgumentException; " + aex.Message);
            }
            catch (System.Security.SecurityException secx)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught SecurityException; " + secx.Message);
            }
            catch (DirectoryNotFoundException dnfx)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught DirectoryNotFoundException; " + dnfx.Message);
            }
            catch (PathTooLongException ptlx)
            {
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught PathTooLongException; " + ptlx.Message);
            }
            catch (IOException iox)
            {
               // IOException is last because DirectoryNotFoundException and PathTooLongException
               // derive from it.
               tracer.TraceEvent(TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "StoreDebugFile caught IOException; " + iox.Message);
            }
         }
      }

      /// <summary>
      /// Retrieves the extra config parameters.
      /// </summary>
      private void RetrieveExtraConfigParameters()
      {
         using (DriverSettings ds = new DriverSettings(ConfigExtrasFileName, this.GetDefaultPersistencePath()))
         {
            // Missing keys fall back to the static defaults, and the extended lock option falls
            // back to Standard.
            m_KeyboardLocked = ds.GetValue<bool>("KeyboardLocked", s_defaultKeyboardLocked);
            m_NoPrepOnManual = ds.GetValue<bool>("NoPrepOnManual", s_defaultNoPrepOnManual);
            m_KeyboardLockedExtended = ds.GetValue<KeyboardLockOptions>("KeyboardLockedExtended", KeyboardLockOptions.DURING_RUNS);
         }
      }

      /// <summary>
      /// Stores the extra config parameters.
      /// </summary>
      private void PersistExtraConfigParameters()
      {
         using (DriverSettings ds = new DriverSettings(ConfigExtrasFileName, this.GetDefaultPersistencePath()))
         {
            // The same key names as RetrieveExtraConfigParameters must be used, or stored values
            // will not be read back.
            ds.SetValue("KeyboardLocked", m_KeyboardLocked);
            ds.SetValue("NoPrepOnManual", m_NoPrepOnManual);
            ds.SetValue("KeyboardLockedExtended", m_KeyboardLockedExtended);
            // Nothing reaches the file until this save, after all three values have been set.
            ds.SaveSettingsToFile();
         }
      }
      #endregion
   }

}

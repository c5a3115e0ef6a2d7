using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using GCE = Agilent.Analytical.GC7890.Editors;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// The 7890 driver "control" class.
	/// </summary>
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
		IRCAutoConfigControlIFBaseEvents, // Includes IRCAutoConfigControlIF
		IRCControlAnalyticalResults,
		IRCControlInjectionInfo,
		IRCControlBasicStates,
		IRCControlBasicStateInfoEvents,
		IRCControlPretreatUpload,
		IRCControlIFBase,
		IRCControlDeviceActivityState,
		IRCControlIFRecoverableErrors,
		IRCControlIFExtendedLogInformation
	{
		#region GC Accessors

		/// <summary>
		/// Helper class used to wrap service accessor to modules.
		/// </summary>
		/// <typeparam name="TRequest"></typeparam>
		/// <typeparam name="TResponse"></typeparam>
		public partial class GCAccessor<TRequest, TResponse>
		{
			/// <summary>
			/// Delegate used to encapsulate accessor function.
			/// </summary>
			/// <param name="request"></param>
			/// <returns></returns>
			public delegate TResponse AccessorDelegate(TRequest request);

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="accessor"></param>
			/// <param name="device"></param>
			/// <param name="handler"></param>
			public GCAccessor(
				AccessorDelegate accessor,
				GCDevice device,
				EventHandler<GCAccessorExceptionEventArgs> handler
				)
			{
				// Wraps the caller's delegate in a new AccessorDelegate; a null accessor throws
				// here, so the null check in AccessGC applies only if the field is later cleared.
				this.m_delAccessor = new AccessorDelegate(accessor.Invoke);
				this.AccessorExceptionOccurred += handler;
				this.m_gcForLock = device;
			}

			/// <summary>
			/// Private method to raise the AccessorExceptionOccurred event.
			/// </summary>
			/// <param name="exc"></param>
			/// <param name="bCausesDisconnect"></param>
			private void OnAccessorExceptionOccurred(Exception exc, Boolean bCausesDisconnect)
			{
				EventHandler<GCAccessorExceptionEventArgs> handler = null;

				// Copies the event to a local before the null test, so a handler removed on
				// another thread between the test and the call cannot cause a null invocation.
				handler = this.m_evtAccessorExceptionOccurred;
				if (handler != null)
				{
					GCAccessorExceptionEventArgs e = new GCAccessorExceptionEventArgs(exc, bCausesDisconnect);

					handler(this, e);
				}
			}

			/// <summary>
			/// Handles a single request / response transaction with the GC web service.  Catches WebException,
			/// SoapHeaderException, SoapException, and InvalidOperationException.  Retries twice on SoapException
			/// if server reports "invalid license key" error.  Retries twice on InvalidOperationException.
			/// Raises event to report any exception occurring.
			/// 
			/// Normal return: a service response object
			/// Failure return: null
			/// </summary>
			/// <param name="request"></param>
			/// <param name="strFunctionName"></param>
			/// <param name="bSuccess"></param>
			/// <returns></returns>
			public TResponse AccessGC(TRequest request, string strFunctionName, out Boolean bSuccess)
			{
				// Returns default(TResponse), with bSuccess false, whenever all attempts fail;
				// callers must check bSuccess rather than the response, since a value type's
				// default may look valid.
				TResponse response;
				int nAttemptsRemaining = 0;
				Exception exc;
				Boolean bContinue;
				string strOut;

				// Both checks throw instead of returning false, because they are caller
				// programming errors, not GC faults.
				if (m_delAccessor == null)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
						"Must set GCAccessor property before trying to access GC");
					throw new InvalidOperationException(
						"GCAccessor.AccessGC() called without providing an access function");
				}

				if (this.m_gcForLock == null)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
						"A reference to the GC must be provided for synchronizing access (property GCForLock is null)");

					throw new InvalidOperationException(
						"A reference to the GC must be provided for synchronizing access (property GCForLock is null)");
				}

				// The out parameter must be assigned before any path can leave, and success is
				// only set after the accessor returns without throwing.
				response = default(TResponse);
				nAttemptsRemaining = 0;
				bSuccess = false;
				bContinue = true;
				exc = null;

				while (bContinue)
				{
					try
					{
						// Syncronize all access to a specific GC Device! This is vital for both the deadlock
						// and the event send/receive  battles. If, and only if, while holding the exclusive
						// lock for a given device, the driver calls to the GC and if the GC responds by sending
						// an event back to the driver, which causes the driver to call back to the GC any time
						// in the work of the exact same thread, then, if, and only if, that same GC instance is
						// also locked by any other thread of any driver - as it could be, in particular when
						// looking at the Preptool driver - then the driver will HANG forever. That cannot be
						// allowed.
						lock (this.m_gcForLock)
						{
							// Only the service call is held under the device lock; events, logging
							// and retries all run outside it, so handlers can use the GC without
							// extending this lock.
							response = m_delAccessor(request);
						}

						bSuccess = true;

						return response;
					}
					catch (System.Net.WebException webException)
					{
						exc = webException;

						tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
							"{0} threw WebException: {1}",
							strFunctionName, webException.Message);

						bContinue = false;

						OnAccessorExceptionOccurred(webException, true);

						response = default(TResponse);
						bSuccess = false;
					}
					catch (System.Web.Services.Protocols.SoapHeaderException soapHeaderException)
					{
						exc = soapHeaderException;

						tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
							"{0} threw SoapHeaderException: {1}",
							strFunctionName, soapHeaderException.Message);

						bContinue = false;

						OnAccessorExceptionOccurred(soapHeaderException, true);

						response = default(TResponse);
						bSuccess = false;
					}
					catch (System.Web.Services.Protocols.SoapException soapException)
					{
						exc = soapException;

						tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
							"{0} threw SoapException: {1}",
							strFunctionName, soapException.Message);

						bContinue = false;

						Match match = s_regSoapErrRegex.Match(soapException.Message);
						if (match.Success == true)
						{
							string sErrNum = match.Groups["ErrNum"].Value;
							int nErr;
							Boolean ret;

							// NumberStyles.None accepts digits only, so a sign, spaces or
							// separators in the captured group make the parse fail, and the fault
							// is treated as non-retryable.
							ret = Int32.TryParse(sErrNum, NumberStyles.None, CultureInfo.InvariantCulture, out nErr);
							if (ret == true)
							{
								switch ((_WS_ERR)nErr)
								{
									// Invalid license key: this has been seen more than once.  It may occur if
									// XKSL does not refresh a license it has previously issued before it expires.
									// it seems that for some clients the web service license check is out of sync
									// (too fresh) with the license validity and expires too late.  When this occurs
									// the resulting exception does not have good user feedback so we retry to appear
									// to succeed to the end user
									case _WS_ERR.WS_ERR_INVALIDLICENSEKEY:
										// Counts attempts made, not attempts left: the first two
										// license-key faults retry, the third stops, so the call
										// runs at most three times in all.
										bContinue = (++nAttemptsRemaining <= 2);
										break;

									// This occurs if we call EGCWS API during init or term of the GCWS.EXE
									// EGCWS_ERR_INVALID_STATE is translated to WS_ERR_INVALID_STATE
									case _WS_ERR.WS_ERR_INVALID_STATE:
										// No retry is set here, so this error ends the loop just
										// like an unrecognised error number.
										break;
								}
							}
						}

						// The disconnect flag is the inverse of retry: a license-key fault that
						// will be retried is reported as not disconnecting, while all other SOAP
						// faults, including WS_ERR_INVALID_STATE, report a disconnect.
						OnAccessorExceptionOccurred(soapException, !bContinue);

						response = default(TResponse);
						bSuccess = false;
					}
					catch (InvalidOperationException ioe)
					{
						exc = ioe;

						// The same counter is shared with the license-key branch, so a license
						// retry followed by invalid-operation faults uses up the retries together;
						// across both branches, the loop never runs more than three times.
						if (nAttemptsRemaining < 2)
						{
							bContinue = true;
							nAttemptsRemaining++;

							tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
								"{0} caught InvalidOperationException \"{1}\"; allowing retry.",
								strFunctionName, ioe.Message);
						}
						else
						{
							bContinue = false;

							tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
								"{0} caught InvalidOperationException \"{1}\"; retries exhausted, disconnecting.",
								strFunctionName, ioe.Message);
						}

						// A retried attempt still raises the event, with disconnect false, so
						// handlers may see up to three events for one call.
						OnAccessorExceptionOccurred(ioe, !bContinue);

						response = default(TResponse);
						bSuccess = false;
					}
					catch (Exception ex)
					{
						exc = ex;

						tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
							"{0} threw unexpected type of exception: {1}",
							strFunctionName, ex.Message);

						bContinue = false;

						OnAccessorExceptionOccurred(ex, true);

						response = default(TResponse);
						bSuccess = false;
					}
				} // while (bContinue)

				// Reached only after the loop stops on failure, because success returns from
				// inside the try; exc is therefore always set here.
				strOut = FormatRequest(strFunctionName, request);

				// Index {0} is the newline, so the message comes before the formatted request on
				// its own line.
				GCController.MakeEventLogEntryS(null, EventLogEntryType.Error, "Failing Accessor Exception: {1}{0}{2}", new object[] { Environment.NewLine, exc.Message, strOut });

				return response;
			}

			/// <summary>
			/// Helper to print name and object to a string for debug purposes.
			/// Object is converted to string using Utility.ShowObject().
			/// Thread-safe.
			/// </summary>
			/// <param name="name"></param>
			/// <param name="request"></param>
			/// <returns></returns>
			private string FormatRequest(string name, object request)
			{
				string formatted;

				// "?" is kept if ShowObject throws, so logging a failure can never itself throw
				// and hide the original exception.
				formatted = "?";

				try
				{
					formatted = Utility.ShowObject(request);
				}
				catch (Exception) { }

				return string.Format(" {0}: {1}", name, formatted);
			}
		} // class GCAccessor<TRequest, TResponse>

		#endregion // GC Accessors

		#region LogMessage

		/// <summary>
		/// Class to hold information about a queued event log message.
		/// </summary>
		private class LogMessage
		{
			/// <summary>
			/// Category of the log message.
			/// </summary>
			public ExtendedLogEventArg.LogCategory Category { get; set; }

			/// <summary>
			/// Caller's suggested reaction for handling the message.
			/// </summary>
			public ExtendedLogEventArg.Action Reaction { get; set; }

			/// <summary>
			/// The string to display in the event log.
			/// </summary>
			public string DisplayMessage { get; set; }

			/// <summary>
			/// The invariant string used for matching and email (not displayed in Event Log).
			/// </summary>
			public string InvariantMessage { get; set; }
		}

		#endregion // LogMessage

		#region RCEventArgs2

		/// <summary>
		/// A private class used to send extended event information on the event log
		/// to the IDriverService... only used by the 7890 driver.
		/// </summary>
		private class RCEventArgs2
		{
			/// <summary>
			/// Suggests what should be done if this message cannot be handled.
			/// </summary>
			public ExtendedLogEventArg.Action Reaction;
			/// <summary>
			/// Severity of the event.
			/// </summary>
			public ExtendedLogEventArg.LogCategory Category;
		}

		#endregion // RCEventArgs2

		#region ChromTraceDataInfo

		// ---------------------------------------------------------------------------
		/// <summary>
		/// ChromTraceDataInfo is an implementation of <see cref="Agilent.RapidControl.DataInterfaces.IRCChromTraceDataInfo"/>
		/// which is used by the driver to retrieve chrom trace data from the 7890 chromatography server.
		/// </summary>
		private class ChromTraceDataInfo : IRCChromTraceDataInfo
		{
			/// <summary>
			/// Indicates if the end of data associated with the request has been reached.
			/// </summary>
			public bool EndOfData { get; set; }
		}

		#endregion

		#region RCDownloadInfo

		// ---------------------------------------------------------------------------
		/// <summary>
		/// RCDownloadInfo is an implementation of <see cref="Agilent.RapidControl.DataInterfaces.IRCDownloadInfo"/>
		/// which is used by modules to retrieve download data from the driver.
		/// </summary>
		public class RCDownloadInfo : IRCDownloadInfo
		{
			/// <summary>
			/// Determine I/O-specific settings
			/// </summary>
			private bool m_downloadOnly;

			/// <summary>
			/// Indicates where the sample was injected.
			/// </summary>
			private string m_injectionLocation;

			/// <summary>
			/// RCDownloadInfo constructor.
			/// </summary>
			public RCDownloadInfo()
			{
				// Defaults are no injection location and download-only mode until the caller sets
				// them.
				this.m_injectionLocation = string.Empty;
				this.m_downloadOnly = true;
			}

			#region IRCDownloadInfo

			/// <summary>
			/// Indicates whether or not to perform an I/O-specific function.
			/// </summary>
			public bool DownloadOnly
			{
				get { return this.m_downloadOnly; }
				set { this.m_downloadOnly = value; }
			}

			/// <summary>
			/// Indicates where the sample was injected.
			/// </summary>
			public string InjectionLocation
			{
				get { return this.m_injectionLocation; }
				set { this.m_injectionLocation = value; }
			}

			#endregion
		} // RCDownloadInfo

		#endregion // RCDownloadInfo

		#region InjectionTypeHelper

		/// <summary>
		/// A helper class used by Get/SetInjectionInfo().
		/// This is needed so that we can use IComparable properly within .NET 2.0 -- we cannot simply use
		/// a list of the original IRCInjectionType elements because they have internally generated members.
		/// Move to IRCInjectionType instance if the types change in the future to be IComparable.
		/// </summary>
		private class InjectionTypeHelper : IRCInjectionType
		{
			/// <summary>
			/// Backing field for InjectionVial property.
			/// </summary>
			private string injectionVialField;

			/// <summary>
			/// Backing field for InjectionVolume property.
			/// </summary>
			private double injectionVolumeField;

			/// <summary>
			/// Backing field for OnSampleIDMismatch property.
			/// </summary>
			private string onSampleIDMismatchField;

			/// <summary>
			/// Backing field for SampleID property.
			/// </summary>
			private string sampleIDField;

			/// <summary>
			/// Backing field for VolumeSpecified property.
			/// </summary>
			private bool volumeSpecifiedField;

			/// <summary>
			/// InjectionTypeHelper constructor.
			/// </summary>
			/// <param name="injectionType"></param>
			public InjectionTypeHelper(IRCInjectionType injectionType)
			{
				// Copies each value so the helper keeps no reference to the source object.
				this.injectionVialField = injectionType.InjectionVial;
				this.injectionVolumeField = injectionType.InjectionVolume;
				this.onSampleIDMismatchField = injectionType.OnSampleIDMismatch;
				this.sampleIDField = injectionType.SampleID;
				this.volumeSpecifiedField = injectionType.VolumeSpecified;
			}

			/// <summary>
			/// Specifies the source vial number for the injection. This is specified in the sample sequence.
			/// </summary>
			public string InjectionVial
			{
				get { return this.injectionVialField; }
				set { this.injectionVialField = value; }
			}

			/// <summary>
			/// Specifies the volume in microliters used to fill the syringe before injecting
			/// the sample into a device. 
			/// </summary>
			public double InjectionVolume
			{
				get { return this.injectionVolumeField; }
				set { this.injectionVolumeField = value; }
			}

			/// <summary>
			/// Specifies the action use by the autoloader when it finds a mismatch 
			/// between the expected sample ID as defined in the sequence for an injection
			/// and the sample ID read from the vial barcode. When set, Barcode
			/// indicates that mismatched barcodes will cause the autoloader to stop the
			/// sequence. This control is initialized to Inform. 
			/// </summary>
			public string OnSampleIDMismatch
			{
				get { return this.onSampleIDMismatchField; }
				set { this.onSampleIDMismatchField = value; }
			}

			/// <summary>
			/// Specifies the sample ID to be associated in ALS with the data results. This element
			/// is specified by the user.
			/// </summary>
			public string SampleID
			{
				get { return this.sampleIDField; }
				set { this.sampleIDField = value; }
			}

			/// <summary>
			/// Specifies whether or not to use InjectionVolume.
			/// </summary>
			public bool VolumeSpecified
			{
				get { return this.volumeSpecifiedField; }
				set { this.volumeSpecifiedField = value; }
			}
		} // class InjectionTypeHelper

		#endregion // InjectionTypeHelper

		#region InjectorTypeHelper

		/// <summary>
		/// A helper class used by Get/SetInjectionInfo().
		/// This is needed so that we can use IComparable properly within .NET 2.0 -- we cannot simply use
		/// a list of the original IRCInjectorType elements because they have internally generated members.
		/// Move to IRCInjectorType instance if the types change in the future to be IComparable.
		/// </summary>
		private class InjectorTypeHelper : IRCInjectorType
		{
			/// <summary>
			/// Backing field for Injection property.
			/// </summary>
			private IRCInjectionType injectionField;

			/// <summary>
			/// Backing field for InjectorTypeID property.
			/// </summary>
			private string injectorTypeIDField;

		    /// <summary>
			/// Backing field for NextInjection property.
			/// </summary>
			private IRCInjectionType nextInjectionField;

            /// <summary>
			/// InjectorTypeHelper constructor.
			/// </summary>
			/// <param name="injectorType"></param>
			public InjectorTypeHelper(IRCInjectorType injectorType)
			{
				// A null injection stays null instead of being wrapped; a helper is created only
				// for an injection that is present.
				if (injectorType.Injection != null)
				{
					this.injectionField = new InjectionTypeHelper(injectorType.Injection);
				}
				else
				{
					this.injectionField = null;
				}

				this.injectorTypeIDField = injectorType.InjectorTypeID;

				if (injectorType.NextInjection != null)
				{
					this.nextInjectionField = new InjectionTypeHelper(injectorType.NextInjection);
				}
				else
				{
					this.nextInjectionField = null;
				}
			}

			/// <summary>
			/// Specifies a single injection in a sample sequence. When an injector, such
			/// as a G7888 sampler, can do more than one injection per run, the number of
			/// elements and attributes in the Injection element may vary 
			/// depending on the number and kind of injections. 
			/// </summary>
			public IRCInjectionType Injection
			{
				get { return this.injectionField; }
				set { this.injectionField = value; }
			}

			/// <summary>
			/// Specifies the type of injector for the SampleInfo.Uploaded event. This
			/// type is an enumerated value that is passed to the sample upload method.
			/// </summary>
			public string InjectorTypeID
			{
				get { return this.injectorTypeIDField; }
				set { this.injectorTypeIDField = value; }
			}

			/// <summary>
			/// Specifies an additional injection for the current SampleID.
			///
			/// The G7888 can be configured within the sample sequence to
			/// perform additional injections of a sample if its result data
			/// fails to meet specific performance criteria.
			/// </summary>
			public IRCInjectionType NextInjection
			{
				get { return this.nextInjectionField; }
				set { this.nextInjectionField = value; }
			}
		} // class InjectorTypeHelper

		#endregion // InjectorTypeHelper

		#region InjectionInfoHelper

		/// <summary>
		/// A helper class used by Get/SetInjectionInfo().
		/// This is needed so that we can use IComparable properly within .NET 2.0 -- we cannot simply use
		/// a list of the original IRCInjectionInfo elements because they have internally generated members.
		/// Move to IRCInjectionInfo instance if the types change in the future to be IComparable.
		/// </summary>
		private class InjectionInfoHelper : IRCInjectionInfo
		{
			/// <summary>
			/// Backing field for the Injectors array property.
			/// </summary>
			private IRCInjectorType[] injectorTypeArrayField;

			/// <summary>
			/// InjectionInfoHelper constructor
			/// </summary>
			/// <param name="injectionInfo"></param>
			public InjectionInfoHelper(IRCInjectionInfo injectionInfo)
			{
				// Throws if Injectors is null; an empty array gives an empty helper array.
				int numberOfInjectors = injectionInfo.Injectors.GetLength(0);

				this.injectorTypeArrayField = new IRCInjectorType[numberOfInjectors];

				for (int i = 0; i < numberOfInjectors; i++)
				{
					// Each injector is deep-copied via InjectorTypeHelper, so later changes to the
					// source do not affect this copy.
					this.injectorTypeArrayField[i] = new InjectorTypeHelper(injectionInfo.Injectors[i]);
				}
			}

			/// <summary>
			/// Specifies the sampling information.
			/// </summary>
			public IRCInjectorType[] Injectors
			{
				get { return this.injectorTypeArrayField; }
				set { this.injectorTypeArrayField = value; }
			}
		} // class InjectionInfoHelper

		#endregion // InjectionInfoHelper

		#region DriverAnalyticalRunDiagnosticResultDataInfo

		// ---------------------------------------------------------------------------
		/// <summary>
		/// DriverAnalyticalRunDiagnosticResultDataInfo is an implementation of <see cref="Agilent.RapidControl.AnalyticalResults.IRCAnalyticalResultDataInfo"/>.
		/// </summary>
		public class DriverAnalyticalRunDiagnosticResultDataInfo : IRCAnalyticalResultDataInfo
		{
			// -------------------------------------------------------------------------
			/// <summary><para>
			/// We use this method to create a DriverAnalyticalRunDiagnosticResultDataInfo which implements IRCAnalyticalResultDataInfo.
			/// </para></summary>
			/// <param name="ArgEndOfData">An indicator that there was no data in response to the data request criteria.</param>
			public DriverAnalyticalRunDiagnosticResultDataInfo(
				bool ArgEndOfData
				)
			{
				// True means the request matched no data, not that a stream finished.
				this.EndOfData = ArgEndOfData;
			}

			/// <summary>
			/// An indicator that there was no data in response to the data request criteria.
			/// </summary>
			public bool EndOfData { get; set; }
		} // DriverAnalyticalRunDiagnosticResultDataInfo
		#endregion // DriverAnalyticalRunDiagnosticResultDataInfo

		#region DriverAnalyticalRunDiagnosticResultData

		// ---------------------------------------------------------------------------
		/// <summary>
		/// This class is a holder for DriverAnalyticalRunDiagnosticResultData, it holds an array list of all the
		/// DriverAnalyticalKeyValueInfo that are to be returned by a Get...ResultData call.
		/// This class implements IRCAnalyticalRunDiagnosticResultData.
		/// </summary>
		public class DriverAnalyticalRunDiagnosticResultData : IRCAnalyticalRunDiagnosticResultData
		{
			#region Member Variables

			private List<IRCKeyValue> list;

			#endregion

			//--------------------------------------------------------------------------
			#region Setup and Teardown

			/// <summary>
			/// Initializes DriverAnalyticalRunDiagnosticResultData.
			/// </summary>
			public DriverAnalyticalRunDiagnosticResultData()
			{
				this.list = new List<IRCKeyValue>();
			}

			#endregion

			//--------------------------------------------------------------------------
			#region IRCAnalyticalResultData

			/// <summary>
			/// Returns an array of IRCKeyValue arguments.
			/// </summary>
			public IRCKeyValue[] Values
			{
				// Returns a new array on each read, so callers cannot change the held list through
				// it.
				get { return this.list.ToArray();}
			}

			#endregion

			//--------------------------------------------------------------------------
			#region Team GC Accessors

			/// <summary>
			/// This method is needed because of the way the linked list of sample run info is constructed,
			/// we need to add them in the order they were requested, as such we really do need to use the
			/// same pattern as IRCABD, passing into Analytical Firmware which just fills in the value correctly, but
			/// handle it this way, using the list to add arguments.
			/// </summary>
			/// <param name="arg">A driver or vendor data argument detailing sample result info.</param>
			public void AddResultDataItem(DriverAnalyticalKeyValueInfo arg)
			{
				// Null items are silently dropped; items keep the order in which they were added.
				if (this.list != null
					&& arg != null)
				{
					this.list.Add(arg);
				}
			}

			#endregion

		} // DriverAnalyticalRunDiagnosticResultData

		#endregion // DriverAnalyticalRunDiagnosticResultData

		#region DriverAnalyticalKeyValueInfo

		/// <summary>
		/// This class is used to create individual run diagnostics.
		/// </summary>
		public class DriverAnalyticalKeyValueInfo : IRCKeyValueString, IRCKeyIdentificationString
		{
			#region Setup and Teardown

			/// <summary>
			/// Creates the key and value pair, the ID identifies the value type and the value stores a result value.
			/// </summary>
			/// <param name="IDArg">The key id for this key value pair.</param>
			/// <param name="NameArg">The key name for this key value pair.</param>
			/// <param name="ValueArg">The key value for this key value pair.</param>
			public DriverAnalyticalKeyValueInfo(
				string IDArg,
				string NameArg,
				string ValueArg
				)
			{
				this.Value = ValueArg;
				this.Name = NameArg;
				this.ID = IDArg;
			}

			#endregion

			//--------------------------------------------------------------------------
			#region IRCKeyValueString

			/// <summary>
			/// Access the data value as a string.
			/// </summary>
			public string Value{ get; set; }

			#endregion

			//--------------------------------------------------------------------------
			#region IRCKeyValue

			/// <summary>
			/// Identifies the data value, works like a vendor string stored in the keys p_vendor field.
			/// </summary>
			public string ID{ get; set; }

			/// <summary>
			/// The name used to identify the key.
			/// </summary>
			public string Name { get; set; }

			#endregion

		} // DriverAnalyticalKeyValueInfo
		#endregion // DriverAnalyticalKeyValueInfo

		#region State Types

		/// <summary>
		/// Delegate used to evaluate a state when a trigger occurs.
		/// </summary>
		/// <param name="trigger">The trigger causing the evaluation.</param>
		/// <param name="objMoreInfo">Additional information about the trigger.</param>
		public delegate void EvaluateState(StateChangeTrigger trigger, object objMoreInfo);

		/// <summary>
		/// States of the run state machine.
		/// </summary>
		public enum RunState
		{
			/// <summary>
			/// The numeric values are explicit, so existing members must keep their numbers when
			/// new states are added.
			/// </summary>
			InjUnknown = 0,
			InjIdleWait = 1,
			InjIdle = 2,
			Preparing = 3,
			Armed = 4,
			PrepWaitBlank = 5,
			PrepWaitValve = 6,
			Moving = 7,
			PrepSamp = 8,
			WaitCont = 9,
			PreInject = 10,
			Running = 11,
			NextInjWaiting = 12,
			OLInjWait = 13,
			OLInitInjPos = 14,
			OLPrepSamp = 15,
			PretreatWait = 16,
			PretreatInit = 17,
			PretreatInitOpCounterWait = 18,
			PretreatInitBusyWait = 19,
			PretreatInitFail = 20,
			PretreatDone = 21,
			PretreatDoneOpCounterWait = 22,
			PretreatDoneBusyWait = 23,
			PretreatDoneFail = 24,
			PretreatOverlapWait = 25,
			PretreatOverlapInjWait = 26,
			PreSequence = 27,
			PreSequenceOpCounterWait = 28,
			PreSequenceBusyWait = 29,
			PreSequenceFail = 30,
			PretreatInitWBPause = 31,
			PretreatDoneWBPause = 32,
			MSSPrepSamp = 33,
			MSSPrepWait = 34,
			OLMSSDesorbWait = 35,
			OLMSSPrepSamp = 36,
			OLMSSWaitCont = 37,
		}

		/// <summary>
		/// Problems that may be found with a run start time.
		/// </summary>
		internal enum StartTimeProblem
		{
			/// <summary>
			/// Zero means no problem; the other values give the first check that failed on the run
			/// start time.
			/// </summary>
			NoProblem = 0,
			StatusNull = 1,
			StartTimeNull = 2,
			StartTimeZero = 3,
			StartTimeNegative = 4,
		}

		/// <summary>
		/// Triggers that cause the run state machine to evaluate its state.
		/// </summary>
		public enum StateChangeTrigger
		{
			EnterState = 0,
			ExitState = 1,
			Connect = 2,
			Disconnect = 3,
			AlsError = 4,
			DLSettings = 5,
			GCStatusChange = 6,
			InjectorPositioned = 7,
			InjectorFinished = 8,
			RunAborted = 9,
			StartRequest = 10,
			WaitComplete = 11,
			PerformPretreat = 12,
			PretreatStateChange = 13,
			WBPaused = 14,
			WBUnPaused = 15,
			WBPendingPaused = 16,
			MssSamplePrepFinished = 17,
			MssDesorbingFinished = 18,
			MssError = 19,
		}

		/// <summary>
		/// Conditions that can be tested before accessing the GC.
		/// </summary>
		[Flags]
		public enum ValidityTest
		{
			/// <summary>
			/// Powers of two so several tests can be combined with bitwise OR.
			/// </summary>
			NonNullGC = 1,
			NonNullConfig = 2,
			StateIdle = 4,
			GCConnected = 8,
		}

		/// <summary>
		/// Status codes for barcode data.
		/// </summary>
		private enum eBarcodeStatusCode
		{
			Normal = 0,
			/// <summary>
			/// Negative codes are failures and positive codes are column lock acknowledgements;
			/// zero is normal data.
			/// </summary>
			BadData = -1,
			LookupFailure = -2,
			ColumnLockAck = 1,
			ColumnUnlockAck = 2,
		}

		/// <summary>
		/// Reasons for rejecting a command to the GC.
		/// </summary>
		private enum eRejectGCCommand
		{
			/// <summary>
			/// Zero means the command is allowed; any other value names the reason it was refused.
			/// </summary>
			NoRejection = 0,
			UnknownConfig = 1,
			FWTooOld = 2,
			DriverNotInitialized = 3,
			NotConnected = 4,
			GCBusy = 5,
			SequenceRunning = 6,
			CantOwnGC = 7,
			DetectorNotReady = 8,
		}

		#endregion // State Types
	}
}

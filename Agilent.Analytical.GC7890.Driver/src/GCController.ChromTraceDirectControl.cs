/*
 * Serves chromatogram trace data and start offsets to the host, builds the sample-prep method for
 * a batch, and dispatches direct-control commands either to the instrument or to the sample-prep
 * resource manager, with static helpers for sending XML requests to the host and waiting on
 * replies. The config, the pretreat flag, the channel array and the status are read under
 * m_objLock, and the work is done on local copies outside it. Both trace methods first remap the
 * incoming trace number through ConvertICFTraceToGCTrace when the ReportAllSignals setting is on.
 * The TRACE symbol keeps the TraceSource.TraceEvent calls below compiled in, since those calls are
 * conditional on it.
 */
#define TRACE

using System;
using System.Collections.Generic;

namespace Agilent.Analytical.GC7890.Driver
{
	public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider, Agilent.RapidControl.ResourceInterfaces.IRCResources, Agilent.RapidControl.ControlInterfaces.IRCControlRun, Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents, Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus, Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig, Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem, Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace, Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload, Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier, Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun, System.IDisposable, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler, Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler, Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources, Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents, Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload, Agilent.RapidControl.ControlInterfaces.IRCControlIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents, Agilent.RapidControl.IRCIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState, Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors, Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
	{
		// Does nothing while a pretreatment is active. Otherwise it snapshots the live ALS
		// hardware config under the lock and builds the sample-prep method from the XML settings
		// and the vial list, passing this controller as the callback.
		public virtual void DownloadBatchPrepSettings(string xmlPretreatSettings, System.Collections.Generic.List<Agilent.Analytical.AutomationEngine.SamplePrep.BatchSampleDescription> batchVials)
		{
			tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCControlAutosampler.DownloadPretreatSettings");
			tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DownloadPretreatSettings() called");

			// The flag is copied under the lock so the early return does not hold the lock.
			bool bPretreatActive = false;
			lock (m_objLock)
			{
				bPretreatActive = this.m_PretreatActive;
			}
			if (bPretreatActive)
				return;

			// Build the AlsSamplePrepConfig object...
			Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig objAlsHwConfig = null;
			// Index 0 is always the front injector tower and index 1 the back one, matching the
			// labels given to each.
			Agilent.Analytical.Als.InjectorProgramming.AlsTowerConfig[] atc = new Agilent.Analytical.Als.InjectorProgramming.AlsTowerConfig[2];
			Agilent.Analytical.Als.InjectorProgramming.AlsTrayConfig atryc = null;
			lock (m_objLock)
			{
				atc[0] = new Agilent.Analytical.Als.InjectorProgramming.AlsTowerConfig(
						m_configLive.Fixed.ALS.FrontInjector.Present,
						m_configLive.Fixed.ALS.FrontInjector.SyringeVolume,
						m_configLive.Fixed.ALS.FrontInjector.Model,
						m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples,
						"GC_Front");
				atc[1] = new Agilent.Analytical.Als.InjectorProgramming.AlsTowerConfig(
						m_configLive.Fixed.ALS.BackInjector.Present,
						m_configLive.Fixed.ALS.BackInjector.SyringeVolume,
						m_configLive.Fixed.ALS.BackInjector.Model,
						m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples,
						"GC_Back");
				atryc = new Agilent.Analytical.Als.InjectorProgramming.AlsTrayConfig(m_configLive.Fixed.ALS.Tray.Present,
						m_configLive.Fixed.ALS.Tray.Model,
						m_configLive.Fixed.ALS.Tray.Positions,
						m_configLive.Fixed.ALS.Tray.BCRPresent);
			}  // End of lock

			// Built outside the lock because it only uses the local tower and tray objects.
			objAlsHwConfig = new Agilent.Analytical.Als.InjectorProgramming.AlsSamplePrepConfig(atc, atryc);

			m_EzspMethod = Agilent.Analytical.AutomationEngine.SamplePrep.EzspUtility.CreateEzspMethod(
					xmlPretreatSettings,
					this,  // controller callback
					m_EzspResourceManager,
					objAlsHwConfig,
					batchVials);

			m_alsSamplerCommands = null;
		}

		// Returns the points buffered since the current data time for a 1-based trace number,
		// never a time vector. It also sets EndOfData once the points sent for the run reach the
		// count expected from the sample rate and run length.
		public void GetChromTraceData(int nTraceNumber, out double[] dTime, out double[] ChromData, out Agilent.RapidControl.DataInterfaces.IRCChromTraceDataInfo TraceDataInfo)
		{
			if (Agilent.Analytical.GC7890.Utility.GetMyConfigSetting<bool>("ReportAllSignals", false))
			{
				// Remaps a position in m_allowedSignals to the position of the matching signal in
				// the method.
				nTraceNumber = ConvertICFTraceToGCTrace(nTraceNumber, m_allowedSignals, m_method);
			}

			TraceDataInfo = new ChromTraceDataInfo();
			// Starts out true only when the GC is neither acquiring nor ready for data; the
			// point-count check below can also set it.
			TraceDataInfo.EndOfData = (m_bInAcquisition == false && m_bDeviceIsReadyForData == false);
			Agilent.Analytical.GC7890.DataHelper.ChromTraceRunInfoHelper dataInfoHelper =
				new Agilent.Analytical.GC7890.DataHelper.ChromTraceRunInfoHelper();
			{
				// The inner block only scopes gc; GetSignalInfo fills dataInfoHelper with the
				// sample frequency and run time used for the end-of-data count.
				Agilent.Analytical.GC7890.GCModel.GasChromatograph gc =
							new Agilent.Analytical.GC7890.GCModel.GasChromatograph(m_method);
				DriverUtilities.GetSignalInfo(
						nTraceNumber,
						gc,
						gc.ContextualMethod,
						null,
						dataInfoHelper);
			}

			Agilent.Analytical.GC7890.ScopeTracer traceScope = new Agilent.Analytical.GC7890.ScopeTracer(tsSig, "GetChromTraceData({0})", nTraceNumber);
			try
			{
				tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCControlChromTraces.GetChromTraceData({0})", nTraceNumber);

				// Never send any time vector for GC
				// When the desktop side sees one of these, it just memcpy()'s the time values into the common buffer. This is a waste for us.
				dTime = null;

				// Trace 99 is handled before the channel array is indexed. It gives an empty array
				// outside a run and 100 generated samples per call during one.
				if (nTraceNumber == 99)  // the "special" signal/trace used to simulate
					// the 3D Test Plot.  This was defined quite awhile ago,
					// believe in late 2006.
				{
					ChromData = new double[0];

					if (m_dummyChromTraceGenerator == null)
					{
						tsSig.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}) creating new test plot signal", nTraceNumber);
						// Created once and kept in the field, so later calls continue the same
						// generated signal.
						m_dummyChromTraceGenerator = Agilent.Analytical.GC7890.TestSignal.TestPlot();
					}

					if (m_bInAcquisition == false)
					{
						tsSig.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}) returning 0 data points (GC not in run)", nTraceNumber);
						return;
					}

					ChromData = m_dummyChromTraceGenerator.SignalData(100 /*samples*/, 20.0 /*Hz*/ / 1000d);
					tsSig.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}) returning {1} data points", nTraceNumber, ChromData.Length);
					return;
				}

				DataChannel channel = null;

				// Trace numbers are 1-based, so trace 1 reads m_arChromChannels[0].
				int i = nTraceNumber - 1;
				bool bValidChannel;
				lock (m_objLock)
				{
					bValidChannel = (m_arChromChannels[i] != null);
					if (bValidChannel)
					{
						channel = m_arChromChannels[i];
						// The reference keeps the channel in use after the lock is left. Each
						// return path after this point releases it.
						channel.AddReference();
					}
				}
				if (!bValidChannel)
				{
					ChromData = new double[0];
					tsSig.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}):  No channel for requested trace", nTraceNumber);
					return;
				}
				// Stays -1 when there is no status or no data time, and that case returns no data.
				long dStartTime = -1;
				lock (m_objLock)
				{
					if (m_status != null)
					{
						if (m_status.DataTime != null)
						{
							dStartTime = m_status.DataTime.TotalMicroseconds;
						}
					}
				}
				if (dStartTime == -1)
				{
					channel.ReleaseReference();
					ChromData = new double[0];

					tsSig.TraceEvent(System.Diagnostics.TraceEventType.Warning, System.Threading.Thread.CurrentThread.ManagedThreadId, "The data time is not available (is it offline?), so no data is returned.");
					return;
				}

				// Fetches the points buffered from dStartTime (microseconds) onward, with their
				// times in dDataTime.
				channel.GetBufferedData(dStartTime, out double[] dDataTime, out ChromData, out bool bIncompleteData);
				#region verbose output
				if (dDataTime.Length == 0)
				{
					tsSig.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}) returning no data", nTraceNumber);
				}
				else
				{
					tsSig.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceData({0}) returning {1} points; first point is at time {2:F6}", nTraceNumber, dDataTime.Length, dDataTime[0]);
				}
				#endregion

				// Example: SampleFreq 20, RunTime 600 and 1 extend minute give 20 × (60 + 600) =
				// 13200 points for the whole run.
				int iPointsInAChannelAtEOD = System.Convert.ToInt32(dataInfoHelper.SampleFreq * (m_totalRunExtendMinutes * 60.0 + dataInfoHelper.RunTime));
				// Continuing the example: if 13150 points were already sent and 80 arrive, 13230 ≥
				// 13200, so EndOfData is set and both arrays are cut to 50 points.
				if ((channel.PointsInRunSentToDataSystem + dDataTime.Length) >= iPointsInAChannelAtEOD)
				{
					TraceDataInfo.EndOfData = true;
					if ((channel.PointsInRunSentToDataSystem + dDataTime.Length) > iPointsInAChannelAtEOD)  // something fairly unusual has to happen before this is true.	Because we have recieved more data points than there are in a run.
					{
						Array.Resize<double>(ref dDataTime, iPointsInAChannelAtEOD - channel.PointsInRunSentToDataSystem);
						Array.Resize<double>(ref ChromData, iPointsInAChannelAtEOD - channel.PointsInRunSentToDataSystem);
					}
				}

				// The running count is advanced by the trimmed length, so it never passes the
				// computed end-of-data count.
				channel.PointsInRunSentToDataSystem += dDataTime.Length;
				channel.ReleaseReference();
			}
			finally
			{
				if (traceScope != null)
					traceScope.Dispose();
			}
		}

		// Maps a 1-based position in the allowed-signals list to the 1-based position of the
		// method signal whose P0, P1 and P2 all match. Example: if signals[2] matches
		// method.supplement.signal[1], trace 3 becomes 2. When nothing matches it falls back to 1.
		private static int ConvertICFTraceToGCTrace(int nTraceNumber, System.Collections.Generic.List<Agilent.Analytical.WS7890.Client.SignalSourceInfo> signals, Agilent.Analytical.WS7890.Client.GCContextualMethod method)
		{
			Agilent.Analytical.WS7890.Client.SignalSourceInfo si = (Agilent.Analytical.WS7890.Client.SignalSourceInfo)signals[nTraceNumber - 1];

			for (int i = 1; i <= method.supplement.signal.Length; i++)
			{
				Agilent.Analytical.WS7890.Client.SignalSourceInfo si2 = (Agilent.Analytical.WS7890.Client.SignalSourceInfo)method.supplement.signal[i - 1];
				if (si.P0 == si2.P0 && si.P1 == si2.P1 && si.P2 == si2.P2)
				{
					return i;
				}
			}

			return 1;
		}

		// Gives false when the version info is missing or not yet initialized. Otherwise it
		// compares the required version with the present version date through the Utility
		// overload.
		internal static bool IsWSDLFeatureSupported(string Feature, string VersionRequired, WsdlVersionInfo VersionPresent)
		{
			if (VersionPresent == null)
				return false;

			if (!VersionPresent.IsVersionInitialized)
				return false;

			return Agilent.Analytical.GC7890.Utility.IsWSDLFeatureSupported(
				Feature,
				VersionRequired,
				VersionPresent.VersionDate);
		}

		// Gives the run start offset in seconds for a 1-based trace number, after the same
		// ReportAllSignals remapping as GetChromTraceData.
		public void GetChromTraceDataStartOffset(int nTraceNumber, out double dOffsetTime)
		{
			Agilent.Analytical.GC7890.ScopeTracer traceScope = new Agilent.Analytical.GC7890.ScopeTracer(tsSig, "GetChromTraceDataOffset({0})", nTraceNumber);
			try
			{
				if (Agilent.Analytical.GC7890.Utility.GetMyConfigSetting<bool>("ReportAllSignals", false))
				{
					nTraceNumber = ConvertICFTraceToGCTrace(nTraceNumber, m_allowedSignals, m_method);
				}

				tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "IRCControlChromTraces.GetChromTraceDataStartOffset({0})", nTraceNumber);
				DataChannel offsetChannel = null;
				lock (m_objLock)
				{
					// RunStartOffset is in microseconds; for example, 2500000 becomes 2.5 seconds
					// below.
					offsetChannel = m_arChromChannels[nTraceNumber - 1];
				}
				// Convert to seconds; a trace with no channel has no offset
				dOffsetTime = (offsetChannel == null) ? 0.0 : (System.Double)(offsetChannel.RunStartOffset) / 1000000;
				tsSig.TraceEvent(System.Diagnostics.TraceEventType.Information, System.Threading.Thread.CurrentThread.ManagedThreadId, "GetChromTraceDataStartOffset({0}) returning {1:F6} seconds.", nTraceNumber, dOffsetTime);
			}
			finally
			{
				if (traceScope != null)
					traceScope.Dispose();
			}
		}

		// Used to retreive the response from a request to the host software
		internal static bool BlockOnRequest<T>(ref T target, int maxWait)
		{
			// The doubling happens before each sleep, so the sleeps are 2, 4, 8, …, 128, 256 ms
			// and then stay at 256 ms. With maxWait 1000 the total slept is
			// 2+4+8+16+32+64+128+256+256+256 = 1022 ms before it gives up.
			int wait = 1;
			// Returns as soon as target becomes non-null. target is passed by ref, so a value
			// stored into the referenced field while this waits is seen on the next check.
			while (null == target && maxWait > 0)
			{
				if (wait < 250)
					wait += wait;  // back off from 1, to 2, 4, 8, ... up to 256
				System.Threading.Thread.Sleep(wait);
				maxWait -= wait;
			}
			// A reply that arrives during the last sleep still counts as success.
			return null != target;
		}

		// Send a request to the host software
		internal static void RequestResponse(ControlRequestItem req, Agilent.RapidControl.Types.RequestResponseEventHandler requestResponse)
		{
			// Serializes the request to XML and hands it to the handler. When the handler is null
			// nothing is sent and no error is raised.
			Agilent.RapidControl.Types.RequestResponseEventHandler requestHandler;
			requestHandler = requestResponse;
			if (requestHandler != null)
				requestHandler(Utility.PutToXml(req));
		}

		// Send a request to the host software and erase the current target
		internal static void RequestResponse<T>(ref T target, ControlRequestItem req,
			Agilent.RapidControl.Types.RequestResponseEventHandler requestResponse)
		{
			// Resets the target before sending, so a later BlockOnRequest on the same field waits
			// for the new reply and not a stale one.
			target = default(T);
			Agilent.RapidControl.Types.RequestResponseEventHandler requestHandler;
			requestHandler = requestResponse;
			if (requestHandler != null)
				requestHandler(Utility.PutToXml(req));
		}
		// Send a request to the host software and erase the current target
		internal static void RequestResponse<T>(
			ref T target,
			ControlRequestItemType reqType,
			Agilent.RapidControl.Types.RequestResponseEventHandler requestResponse)
		{
			// Same as the overload above, except that it builds a request with no parameters from
			// the type alone.
			target = default(T);
			Agilent.RapidControl.Types.RequestResponseEventHandler requestHandler;
			requestHandler = requestResponse;
			if (requestHandler != null)
				requestHandler(Utility.PutToXml(MakeRequestItem(reqType)));
		}

		//
		// Helper: Format a ControlRequestItem
		//
		internal static ControlRequestItem MakeRequestItem(ControlRequestItemType itemType)
		{
			// Sets only Type; ParamsXml is left unset.
			return new ControlRequestItem { Type = itemType };
		}

		//
		// Helper: Format a ControlRequestItem - with xml params payload
		//
		internal static ControlRequestItem MakeRequestItem(ControlRequestItemType itemType, string xmlParams)
		{
			// ParamsXml carries the request's parameters; the SetHardwareItemDouble path reads it
			// as a name and a value.
			return new ControlRequestItem { Type = itemType, ParamsXml = xmlParams };
		}

		//
		// Helper: Convert response from format returned by host into a type we can use
		//
		internal static System.Collections.Generic.Dictionary<int, string> ProcessCPLabels(string xmlLabelsResponse)
		{
			// Gives null rather than an empty dictionary for a null or empty reply, so callers
			// must handle null.
			if (string.IsNullOrEmpty(xmlLabelsResponse))
				return null;

			var labelList = Utility.GetFromXml<System.Collections.Generic.List<Agilent.Analytical.WS7890.Client.GetCPFLabelResponse>>(xmlLabelsResponse);
			var result = new System.Collections.Generic.Dictionary<int, string>();
			foreach (Agilent.Analytical.WS7890.Client.GetCPFLabelResponse label in labelList)
			{
				// A label with Type 0 ends the list, and any entries after it are ignored.
				if (label.Type == 0)
					break;  // All the labels we need have been set
				// Dictionary.Add throws ArgumentException if the same Type appears twice before
				// the terminator.
				result.Add(label.Type, label.Value);
			}

			return result;
		}

		// Input starting with "!" is a request item handled in its own branch, and that branch
		// always returns. Any other input is a sample-prep control item handled through
		// m_EzspResourceManager.
		public void DoDirectControl(string xmlDirectInfo)
		{
			tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, System.Threading.Thread.CurrentThread.ManagedThreadId, "DoDirectControl() called.");

			#region legacy port from 78xx
			if (!string.IsNullOrEmpty(xmlDirectInfo) && xmlDirectInfo.StartsWith("!"))
			{
				try
				{
					// This method handles commands sent here from the 78xx Host Server
					ControlRequestItem cri = Utility.GetFromXml<ControlRequestItem>(xmlDirectInfo.Substring(1));
					// Any exception in this block, including the InvalidOperationExceptions thrown
					// for bad input, is reported through ReportProgrammingError and not rethrown
					// to the caller.
					switch (cri.Type)
					{
						case ControlRequestItemType.ODDContinueCommand:
						case ControlRequestItemType.SetHardwareItemDouble:
							// ParamsXml must be exactly "name value" separated by one space; for
							// example, "X 3.5" calls SetHardwareItemDouble("X", 3.5).
							// double.TryParse uses the current culture, and a null ParamsXml
							// throws here and is caught below.
							string[] itemParam = cri.ParamsXml.Split(' ');
							double flow = 0.0;
							if ((itemParam.Length != 2) || !double.TryParse(itemParam[1], out flow))
								throw new System.InvalidOperationException("Invalid DoDirectControl request");
							SetHardwareItemDouble(itemParam[0], flow);
							break;

						case ControlRequestItemType.SleepCmd:
						case ControlRequestItemType.SleepMSVent:
							Sleep();
							break;

						case ControlRequestItemType.WakeCmd:
						case ControlRequestItemType.WakeMSVent:
							// Both wake request types cancel a deferred sleep as well.
							WakeUp(cancelSleepDeferred: true);
							break;

						case ControlRequestItemType.SyncClocks:
							SyncClocks();
							break;

						case ControlRequestItemType.SetMSVentMethod:
							Agilent.Analytical.WS7890.Client.Method ventMethod = null;
							// With no parameters a null method is passed on to SetMSVentMethod.
							if (!string.IsNullOrEmpty(cri.ParamsXml))
								ventMethod = Utility.GetFromXml<Agilent.Analytical.WS7890.Client.Method>(cri.ParamsXml);
							SetMSVentMethod(ventMethod);
							break;

						case ControlRequestItemType.CalibrateHydrogenSensor:
							CalibrateHydrogenSensor();
							break;

						default:
							throw new System.InvalidOperationException("Unsupported DoDirectControl request type");
					}
				}
				catch (Exception e)
				{
					ReportProgrammingError(xmlDirectInfo + " Bad DoDirectControl Request: " + e.ToString());
				}
				return;
			}
			#endregion

			// Without a resource manager, non-"!" requests are ignored silently, before any null
			// check or parsing.
			if (null == this.m_EzspResourceManager)  // only for those 78xx that have autosamplers.
				return;

			string xmlReqSummary;
			if (tracer.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Verbose))
			{
				// Newlines are stripped only when verbose tracing is on, so the scope trace label
				// stays on one line.
				xmlReqSummary = System.Text.RegularExpressions.Regex.Replace(xmlDirectInfo, @"\r?\n", string.Empty);
			}
			else
			{
				xmlReqSummary = xmlDirectInfo;
			}

			Agilent.Analytical.GC7890.ScopeTracer traceScope = new Agilent.Analytical.GC7890.ScopeTracer(tracer, "DoDirectControl({0})", xmlReqSummary);
			try
			{
				if (string.IsNullOrEmpty(xmlDirectInfo))
				{
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "DoDirectControl called with null or empty xmlRequest");
					// An empty request throws RCFatalException to the caller, unlike the "!"
					// branch, which only reports errors.
					throw new Agilent.RapidControl.Types.RCFatalException("DoDirectControl null or empty request");
				}

				Agilent.Analytical.AutomationEngine.SamplePrep.DirectControlItem directControlItem =
					Agilent.Analytical.GC7890.Utility.GetFromXml<Agilent.Analytical.AutomationEngine.SamplePrep.DirectControlItem>(xmlDirectInfo);
				if (directControlItem == null)
				{
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "DoDirectControl: Unable to get a ControlRequestItem from xmlRequest.");
					throw new Agilent.RapidControl.Types.RCFatalException("DoDirectControl unable to parse the request");
				}

				switch (directControlItem.Type)
				{
					case Agilent.Analytical.AutomationEngine.SamplePrep.DirectControlItemType.Replenish:
						// No parameters means replenish every resource. Otherwise the parameters
						// are read as a list of vial names.
						if (string.IsNullOrEmpty(directControlItem.ParamsXml))
						{
							m_EzspResourceManager.ReplenishAllResources();
						}
						else
						{
							try
							{
								List<string> vialNames = Agilent.Analytical.AutomationEngine.SamplePrep.EzspUtility.GetFromXml<List<string>>(directControlItem.ParamsXml);
								// An empty list replenishes nothing. A parameter string that
								// cannot be read as a list is swallowed by the catch below.
								if (vialNames.Count > 0)
									m_EzspResourceManager.ReplenishResources(vialNames);
							}
							catch
							{
							}
						}
						break;
					case Agilent.Analytical.AutomationEngine.SamplePrep.DirectControlItemType.UpdateLayout:
						m_EzspResourceManager.UpdateResourceLayout();
						break;
					case Agilent.Analytical.AutomationEngine.SamplePrep.DirectControlItemType.ClearReservations:
						m_EzspResourceManager.ResetReservations();
						break;
					default:
						// Unknown item types are logged, not thrown.
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, System.Threading.Thread.CurrentThread.ManagedThreadId, "DoDirectControl called with unknown RequestType {0}", directControlItem.Type);
						break;
				}
				return;
			}
			finally
			{
				if (traceScope != null)
					traceScope.Dispose();
			}
		}

		// Calibrates only when the fixed config marks the hydrogen sensor as both specified and
		// present and the GC's WSDL version supports the feature. Otherwise it returns without
		// doing anything.
		private void CalibrateHydrogenSensor()
		{
			// Use config fixed element as it is ensured to be either null or non-null
			if (m_configLive != null && m_configLive.Fixed != null && m_configLive.Fixed.HydrogenSensorPresentSpecified && m_configLive.Fixed.HydrogenSensorPresent
				&& IsWSDLFeatureSupported("CalibrateHydrogenSensor", "2013-11-06", m_wviWsdl))
			{
				// The accessor makes the call against m_gc and sends any exception to
				// OnAccessorException.
				GCAccessor<object, object> acc = new GCAccessor<object, object>(m_gc.CalibrateHydrogenSensor, m_gc, OnAccessorException);
				bool isException;
				acc.AccessGC(m_wviWsdl.VersionDate, "CalibrateHydrogenSensor", out isException);
			}
		}
	}
}

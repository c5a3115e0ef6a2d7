/*
 * The static constructor registers the event-log source, builds the lookup tables that turn the
 * GC's readiness and run states into the host's ready and run states, and opens the shared event
 * log. The instance helpers read and change the GC: a self-rescheduling timer callback polls the
 * ALS barcode status, and HostReadyHWItem sets host readiness after state and ownership checks.
 * ValidatePretreatment checks a sampler command list against the live ALS configuration, other
 * helpers read and write manufacturing labels or pass generic XML operations through GCAccessor,
 * and getActiveShutDowns picks new shutdown events out of the latest status. Fields shared between
 * threads are read and written under m_objLock.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Timers;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.Win32;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.Als.InjectorProgramming;

using Agilent.RapidControl;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.GC7890.GCLists;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Summary description for Agilent.Analytical.GC7890.Driver.GCController.
	/// </summary>
	public partial class GCController : IRCResourcesProvider, IRCResources, IRCControlRun, IRCControlBasicRunStatesEvents, IRCControlChromTraces, 
		IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem, 
		IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, 
		IRCControlPostSequencePhase, IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback, 
		IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig, 
		IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults, IRCControlInjectionInfo, 
		IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase, 
		IRCControlDeviceActivityState, IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
	{
		/// <summary>
		/// Runs once, before the type is first used. Only SecurityException and
		/// InvalidOperationException from the source check are caught and traced, so the type still
		/// loads without a registered source. Any other exception thrown here escapes as a
		/// TypeInitializationException.
		/// </summary>
		static GCController()
		{
			try
			{
				if (!EventLog.SourceExists(EventSourceName))
				{
					EventLog.CreateEventSource(EventSourceName, "Application");
				}
			}
			catch (System.Security.SecurityException ex)
			{
				tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "SecurityException thrown trying to set up event log source; {0}", ex.Message);
			}
			catch (InvalidOperationException ex)
			{
				tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "InvalidOperationException thrown trying to set up event log source; {0}", ex.Message);
			}

			// Translate driver readiness to RC ready states
			s_dictReadyState = new Dictionary<Readiness, EDeviceReadyStates>(4);
			// ReadyWithWarnings maps to plain Ready, so the host never sees the warning level. The
			// capacity of 4 matches the four entries.
			s_dictReadyState[Readiness.Unknown] = EDeviceReadyStates.Unknown;
			s_dictReadyState[Readiness.NotReady] = EDeviceReadyStates.NotReady;
			s_dictReadyState[Readiness.ReadyWithWarnings] = EDeviceReadyStates.Ready;
			s_dictReadyState[Readiness.Ready] = EDeviceReadyStates.Ready;

			// Translate driver run states to RC run states
			s_dictRunState = new Dictionary<RunStateEnum, EDeviceRunStates>(5);
			// Each of the five listed driver run states has one entry, which matches the capacity
			// given above.
			s_dictRunState[RunStateEnum.Idle] = EDeviceRunStates.Idle;
			s_dictRunState[RunStateEnum.PreRun] = EDeviceRunStates.PreRun;
			s_dictRunState[RunStateEnum.Run] = EDeviceRunStates.Run;
			s_dictRunState[RunStateEnum.PostRun] = EDeviceRunStates.PostRun;
			s_dictRunState[RunStateEnum.Aborting] = EDeviceRunStates.Aborting;

			// Opened on the local machine (".") after the registration attempt, so entries go to
			// the Application log under EventSourceName.
			s_elLog = new EventLog("Application", ".", EventSourceName);
			ReadConfigSettings();
		}

		/// <summary>
		/// Runs a two-phase poll on one-shot timers. First it waits for the barcode status to
		/// become Busy, meaning the read has started. Then it waits for the status to leave Busy
		/// and sets ReadCompleteEvent. Every tick disposes the timer that fired and, unless it
		/// signals, creates one new timer, so each info object has at most one pending tick.
		/// </summary>
		private void ReadSampleIdentifierCallback(object obj)
		{
			using (ScopeTracer t = new ScopeTracer(tracer, "ReadSampleIdentifierCallback()"))
			{
				ReadBCRTimerInfo t2 = obj as ReadBCRTimerInfo;
				// If the state object is not a ReadBCRTimerInfo, polling stops here and no event
				// is set.
				if (t2 == null)
				{
					return;
				}
				t2.TimerUsed.Dispose();
				t2.TimerUsed = null;
				// Off is the default when the status or its ALS section is missing. Off is not
				// Busy, so in phase two it counts as complete and in phase one as not yet started.
				BarcodeStatusEnum barcodeStatus = BarcodeStatusEnum.Off;
				lock (m_objLock)
				{
					if (m_status != null && m_status.ALS != null)
					{
						barcodeStatus = m_status.ALS.BarcodeStatus;
					}
				}
				// Example: ticks that read Off, Busy, Busy, Off go through wait, started, retry
				// and complete, and the event is set on the fourth tick.
				if (t2.ReadingHasStarted)
				{
					if (barcodeStatus != BarcodeStatusEnum.Busy)
					{	// The barcode read has completed.
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Barcode read is complete.");
						t2.ReadCompleteEvent.Set();
					}
					else
					{	// As far as we know, barcode status is still "Busy", so it is apparent that we cannot yet read the barcode.
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Try barcode read again.");
						// The dueTime of 1100 ms with an infinite period makes a single delayed
						// tick, not a periodic timer.
						t2.TimerUsed = new System.Threading.Timer(new TimerCallback(ReadSampleIdentifierCallback), t2, 1100, Timeout.Infinite);
					}
				}
				else
				{	// We determine here if the barcode read has started yet.
					if (barcodeStatus == BarcodeStatusEnum.Busy)
					{	// The barcode has begun reading.
						t2.ReadingHasStarted = true;
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Barcode read has begun.");
					}
					else
					{
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Waiting for barcode read to start.");
					}
					// In either case, restart the timer for another second.
					t2.TimerUsed = new System.Threading.Timer(new TimerCallback(ReadSampleIdentifierCallback), t2, 1100, Timeout.Infinite);
				}
			}
		}

		#region Physical hardware item ready/not-ready
		/// <summary>
		/// Sets the GC's host readiness, after obtaining ownership of the GC.  Reports errors otherwise.
		/// </summary>
		/// <returns>true if the GC's host readiness was set.</returns>
		private bool HostReadyHWItem( bool isHostReady )
		{
			// The guards run in this order: GC object present, contained state known, connected
			// (not InjUnknown), not InjIdleWait, then ownership. Each failed guard logs and
			// returns false before any command goes to the GC.
			using (ScopeTracer t = new ScopeTracer(tracer, "HostReadyHWItem()"))
			{
				if (m_gc == null)
				{
					// No GC log error & exit
					MakeEventLogEntry(tracer, EventLogEntryType.Error, "HostReadyHWItem() called when m_gc is null.");
					return false;
				}
				RunState runState = RunState.InjUnknown;
				bool bStateKnown = false;
				string sLogMessage = string.Empty;
				// The run state is copied under the lock, so the event-log writes that follow
				// happen without holding m_objLock.
				lock (m_objLock)
				{
					if (m_stateDriverContained == null)
						sLogMessage = "HostReadyHWItem() found that m_stateDriverContained was null!";
					else
					{
						bStateKnown = true;
						runState = m_stateDriverContained.RunState;
					}
				}
				if (!bStateKnown)
				{
					// We don't know GC's state, can't proceed.
					MakeEventLogEntry(tracer, EventLogEntryType.Error, sLogMessage);
					return false;
				}
				if (runState == RunState.InjUnknown)
				{
					MakeEventLogEntry(tracer, EventLogEntryType.Error, "HostReadyHWItem() called when GC not connected.");
					return false;
				}
				if (runState == RunState.InjIdleWait)
				{	// We can't Host not-ready right now.
					MakeEventLogEntry(tracer, EventLogEntryType.Error, "HostReadyHWItem() called when GC state is InjIdleWait");
					return false;
				}

				// bOwn is true when RequestGCOwnership returned false, which is the failure case.
				bool bOwn = !RequestGCOwnership();
				if (bOwn)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "HostReadyHWItem(): RequestGCOwnership() returned false.");
					return false;
				}
				// A successful request is not enough on its own; the method goes on only when the
				// m_bHasGCOwnership flag is also set.
				if (m_bHasGCOwnership == false)
				{
					MakeEventLogEntry(tracer, EventLogEntryType.Error, "HostReadyHWItem() cannot proceed; cannot obtain ownership of the GC.");
					return false;
				}

				// Only Ready or NotReady is ever sent; ReadyWithWarnings is never requested.
				Readiness readiness = isHostReady ? Readiness.Ready : Readiness.NotReady;
				// The accessor makes the SetHostReadiness call, sends exceptions to
				// OnAccessorException and returns the outcome in noError.
				GCAccessor<Readiness, object> gcaccessor = new GCAccessor<Readiness, object>(
					new GCAccessor<Readiness, object>.AccessorDelegate(m_gc.SetHostReadiness), m_gc,
					new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
				bool noError;
				gcaccessor.AccessGC(readiness, "SetHostReadiness", out noError);
				if (!noError)
				{
					// A failure is also reported as a programming error, and the same false is
					// returned to the caller.
					ReportProgrammingError("HostReadyHWItem() failed when tried to set GC's host readiness.");
				}
				return noError;
			}
		}
		#endregion
		#region Pretreatment
		/// <summary>
		/// Clears the six channel flags, works out from the commands which channels are used,
		/// traces a summary, then checks the program against the live fixed ALS configuration. It
		/// sets m_PretreatValid and throws NoPretreatSettingsException or
		/// InconsistentPretreatSettingsException on failure. The three Init flags are only cleared
		/// here.
		/// </summary>
		private void ValidatePretreatmentSettings()
		{
			using (ScopeTracer t = new ScopeTracer(tracePretreat, "ValidatePretreatmentSettings()"))
			{
				bool isConsistent = true;
				String str = null;
				String[] defects = null;
                AlsSamplePrepConfig alsSamplePrepConfig = null;
        		AlsTowerConfig[] towers;
		        AlsTrayConfig tray;
                
                lock (m_objLock)
				{
					m_FrontUsed = false;
					m_BackUsed = false;
					m_TrayUsed = false;
					m_FrontInit = false;
					m_BackInit = false;
					m_TrayInit = false;
					// A null or empty list marks the program invalid and throws while inside the
					// lock; the lock statement releases the monitor as the exception unwinds.
					if (m_alsSamplerCommands == null || m_alsSamplerCommands.Count < 1)
					{
						m_PretreatValid = false;
						str = i18N.Pretreat_NoCommands;
						throw new NoPretreatSettingsException(str);
					}
					foreach (ISamplerCommand command in m_alsSamplerCommands)
					{
						switch (command.VerbName)
						{
							// For MOVE, the towers are chosen by substring tests on the command
							// text, and every MOVE marks the tray as used. Example: "MOVE FR1 TO
							// BACK2" contains both "FR" and "BACK", so it sets Front, Back and
							// Tray.
							case "MOVE":
								if (command.Command.Contains("FR"))
								{
									m_FrontUsed = true;
								}
								if (command.Command.Contains("BK") || command.Command.Contains("BACK") || command.Command.Contains("REAR"))
								{
									m_BackUsed = true;
								}
								m_TrayUsed = true;
								break;
							default:
                                // For other verbs the command channel decides the flag. Channels
                                // other than these three set nothing.
                                switch (command.CommandChannel)
								{
                                    case CommandChannel.Channel1:  // Front injector
                                        m_FrontUsed = true;
										break;
                                    case CommandChannel.Channel2:  // Back injector
                                        m_BackUsed = true;
										break;
                                    case CommandChannel.Channel3:  // Tray channel
                                        m_TrayUsed = true;
										break;
								}
								break;
						}
					}
					// Builds an English list with a serial comma. All three channels give
					// "Pretreatment program uses: Channel1, Channel2, and Channel3", front plus
					// tray gives "... Channel1 and Channel3", and no channel leaves only the
					// prefix.
					str = "Pretreatment program uses:";
					if (m_FrontUsed)
					{
						str = str + " " + CommandChannel.Channel1.ToString();
					}
					if (m_BackUsed)
					{
						if (m_FrontUsed && m_TrayUsed)
							str = str + ", ";
						else if (m_FrontUsed)
							str = str + " and ";
						else
							str = str + " ";
						str = str + CommandChannel.Channel2.ToString();
					}
					if (m_TrayUsed)
					{
						if (m_FrontUsed && m_BackUsed)
							str = str + ", and ";
						else if (m_FrontUsed || m_BackUsed)
							str = str + " and ";
						else
							str = str + " ";
						str = str + CommandChannel.Channel3.ToString();
					}
					tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, str);
					// Front tower first, then back, tagged "GC_Front" and "GC_Back" and read from
					// m_configLive while the lock is still held.
					towers = new AlsTowerConfig[]
						{
							new AlsTowerConfig(
								m_configLive.Fixed.ALS.FrontInjector.Present,
								m_configLive.Fixed.ALS.FrontInjector.SyringeVolume,
								m_configLive.Fixed.ALS.FrontInjector.Model, 
								m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples, "GC_Front"), 
							new AlsTowerConfig(m_configLive.Fixed.ALS.BackInjector.Present,
								m_configLive.Fixed.ALS.BackInjector.SyringeVolume,
								m_configLive.Fixed.ALS.BackInjector.Model, 
								m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples, "GC_Back"), 
						};
					tray = new AlsTrayConfig(m_configLive.Fixed.ALS.Tray.Present,
						m_configLive.Fixed.ALS.Tray.Model, m_configLive.Fixed.ALS.Tray.Positions, 
						m_configLive.Fixed.ALS.Tray.BCRPresent);
					alsSamplePrepConfig = new AlsSamplePrepConfig(towers, tray);
					if (alsSamplePrepConfig != null)
					{	// Compare native settings with actual HW settings
						// The check fills defects, which are later passed into the exception so
						// the caller can show what is wrong.
						isConsistent = m_samplePrepDriverUtilities.IsConsistentSamplePrepProgram(m_alsSamplerCommands, alsSamplePrepConfig, out defects);
					}
					else
					{
						isConsistent = false;
					}
				}
				// The result is applied under a second lock, so m_PretreatValid is false whenever
				// this method throws and true only after a consistent check.
				if (!isConsistent)
				{
					str = i18N.Pretreat_InconsistentProgram;
					lock (m_objLock)
					{
						m_PretreatValid = false;
					}
					throw new InconsistentPretreatSettingsException(str, defects);
				}
				else
				{
					lock (m_objLock)
					{
						m_PretreatValid = true;
					}
				}
			}
		}
		#endregion
		#region Manufactury Dialog
		/// <summary>
		/// Sends the index in a request through GCAccessor and returns the label. It returns an
		/// empty string when the call fails or the response is null, and the outcome is always
		/// written to the event log.
		/// </summary>
		private string GetMfgLabel(int Index)
		{
			using (ScopeTracer t = new ScopeTracer(tracer, "GetMfgLabel()"))
			{
				bool noError;
				GetMfgLabelRequest request = new GetMfgLabelRequest();
				request.labelIndex = Index;
				GetMfgLabelResponse response = new GetMfgLabelResponse();
				GCAccessor<GetMfgLabelRequest, GetMfgLabelResponse> gcaccessor = new GCAccessor<GetMfgLabelRequest, GetMfgLabelResponse>(
					new GCAccessor<GetMfgLabelRequest, GetMfgLabelResponse>.AccessorDelegate(m_gc.GetMfgLabel), m_gc,
					new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
				response = gcaccessor.AccessGC(request, "GetMfgLabel", out noError);
				MakeEventLogEntry(tracer, EventLogEntryType.Error, "GetMfgLabel() result is {0}.", noError);
				string returnValue = string.Empty;
				if (noError && response != null)
				{
					returnValue = response.label;
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Sends index and text together in one request and returns the accessor's success flag;
		/// the outcome is always logged.
		/// </summary>
		private bool SetMfgLabel(int Index, string Label)
		{
			using (ScopeTracer t = new ScopeTracer(tracer, "SetMfgLabel()"))
			{
				bool noError;
				SetMfgLabelRequest request = new SetMfgLabelRequest();
				request.labelIndex = Index;
				request.label = Label;
				GCAccessor<SetMfgLabelRequest, object> gcaccessor = new GCAccessor<SetMfgLabelRequest, object>(
					new GCAccessor<SetMfgLabelRequest, object>.AccessorDelegate(m_gc.SetMfgLabel), m_gc,
					new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
				gcaccessor.AccessGC(request, "SetMfgLabel", out noError);
				MakeEventLogEntry(tracer, EventLogEntryType.Error, "SetMfgLabel() result is {0}.", noError);
				return noError;
			}
		}
		#endregion
		#region Generic Operations
		/// <summary>
		/// Passes the XML string unchanged to the GC's GenericOp and logs the request and the reply
		/// both to the event log and through Fire_LogError. The reply is returned even when the
		/// call failed, so callers cannot tell success from the string alone.
		/// </summary>
		private string InvokeGenericOp(string xmlOp)
		{
			using (ScopeTracer t = new ScopeTracer(tracer, "InvokeGenericOp()"))
			{
				bool bNoError;
				string GenericOpReply = string.Empty;
				MakeEventLogEntry(tracer, EventLogEntryType.Error, "InvokeGenericOp() request is {0}.", xmlOp);
				Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None,
					string.Format("InvokeGenericOp() request is {0}.", xmlOp));

				GCAccessor<String, String> gcaccessor = new GCAccessor<String, String>(
					new GCAccessor<String, String>.AccessorDelegate(m_gc.GenericOp), m_gc,
					new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
				GenericOpReply = gcaccessor.AccessGC(xmlOp, "GenericOp", out bNoError);

				Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None,
					string.Format("InvokeGenericOp() result is {0}.", GenericOpReply));

				// Only a failure adds an Error-category log event on top of the Information
				// entries already written.
				if (!bNoError)
				{
					MakeEventLogEntry(tracer, EventLogEntryType.Error, "InvokeGenericOp() result is {0}.", GenericOpReply);
					Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None,
						"Generic Operation failed");
				}
				return GenericOpReply;
			}
		}
		#endregion
		/// <summary>
		/// This routine is responsible for compiling a list of the active shutdown events reported in m_status.Events.
		/// Only events whose time stamp is greater than the time value carried by the event are taken, so that
		/// events carried over from a previous run are not reported again.
		/// </summary>
		/// <returns>List of new active shutdown events, or null if there are no events to check.</returns>
		private List<EventLogMessages> getActiveShutDowns()
		{
			// Works only on a 7890A or 7820A model and returns null for any other model. It also
			// returns null when there is no status or no events, but returns an empty list when
			// events exist and none qualify.
			using (ScopeTracer t = new ScopeTracer(tracer, "getActiveShutDowns()"))
			{
				if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7890A) ||
					Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820A))
				{
					if (m_status != null && m_status.Events != null && m_status.Events.Length > 0)
					{
						List<EventLogMessages> eventsRaised = new List<EventLogMessages>();
						foreach (EventUnion lastEvent in m_status.Events)
						{
							WFSType wfsType = lastEvent.Item as WFSType;
							// An event is kept only when its item is a WFSType, its element is WFS
							// and its time stamp exceeds the numeric Value. Example: TimeStamp
							// 1200 with Value "1000" is kept, while Value "1500" is skipped.
							if (wfsType != null && lastEvent.ItemElementName == ItemChoiceType1.WFS &&
								lastEvent.TimeStamp > Convert.ToUInt32(wfsType.Value))
							{
								// Only the shutdown events are collected (shutdown events only occur in Active states).
								switch ((EventLogMessages)wfsType.Event)
								{
									// Only the shutdown codes listed here are collected, and an
									// event that appears twice is added twice. Any other event
									// code falls through and is ignored.
									case EventLogMessages._42_SHUTDOWN_LEAK_TEST_FAIL:
									case EventLogMessages._43_SHUTDOWN_BACKUP_LEAK_TEST_FAIL:
									case EventLogMessages._44_SHUTDOWN_SPLIT_FLOW_PATH_CANT_BE_ON_SPLIT:
									case EventLogMessages._45_SHUTDOWN_SPLIT_FLOW_PATH_CANT_BE_ON_PURGE:
									case EventLogMessages._46_SHUTDOWN_SPLIT_FLOW_PATH_INCOMPLETE:
									case EventLogMessages._47_SHUTDOWN_REACHED_INITIAL_COLUMN_FLOW_LIMIT:
									case EventLogMessages._48_SHUTDOWN_NO_CARRIER_FREEZE_STATE:
									case EventLogMessages._49_SHUTDOWN_UNKNOWN_FLOW_ERROR:
									case EventLogMessages._50_SHUTDOWN_OVER_FLOW:
									case EventLogMessages._51_SHUTDOWN_INLET_OVER_FLOW_ERROR:
									case EventLogMessages._52_SHUTDOWN_DETECTOR_D_OVER_FLOW_ERROR:
									case EventLogMessages._53_SHUTDOWN_INLET_OVER_PRESSURE:
									case EventLogMessages._54_SHUTDOWN_DENOMINATOR_PRESSURE_ABOVE_MANUFACTURE_LIMIT:
									case EventLogMessages._55_SHUTDOWN_DETECTOR_NND_PRESSURE_ABOVE_MANUFACTURE_LIMIT:
									case EventLogMessages._56_SHUTDOWN_REVERSED_FLOW_DETECTED:
									case EventLogMessages._57_SHUTDOWN_DETECTOR_LOOSE_CABLE:
									case EventLogMessages._58_SHUTDOWN_DETECTOR_NND_LOOSE_CABLE:
									case EventLogMessages._59_SHUTDOWN_CELL_PRESSURE_OUT_OF_RANGE:
									case EventLogMessages._60_SHUTDOWN_DETECTOR_FID_AIR_RANGE_FAULT:
									case EventLogMessages._61_SHUTDOWN_DETECTOR_FID_HYDROGEN_RANGE_FAULT:
									case EventLogMessages._62_SHUTDOWN_SECONDARY_ELECTRONIC_MODULE_ERROR:
									case EventLogMessages._63_SHUTDOWN_PRIMARY_ELECTRONIC_MODULE_ERROR:
									case EventLogMessages._64_SHUTDOWN_SECONDARY_ELECTRONIC_MODULE_TTL_LOOSE_CABLE:
									case EventLogMessages._65_SHUTDOWN_PRIMARY_ELECTRONIC_MODULE_TTL_LOOSE_CABLE:
										eventsRaised.Add((EventLogMessages)wfsType.Event);
										break;
								}
							}
						}
						// The count is traced even when it is zero.
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, eventsRaised.Count + " active shutdowns detected on the GC.");
						return eventsRaised;
					}
				}
				return null;
			}
		}

	}
}

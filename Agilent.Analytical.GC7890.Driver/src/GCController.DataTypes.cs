namespace Agilent.Analytical.GC7890.Driver
{
	using System;
	using System.Threading;
	using System.Net.Sockets;
	using System.Diagnostics;

	using Agilent.Analytical.WS7890.Client;

	public class StatusChangeInfo : EventArgs
	{
		RunStateEnum m_stateGCOld, m_stateGCNew;
		ALSStatusRunState m_stateAlsOld, m_stateAlsNew;
		GCController.RunState m_stateDriver;
		Readiness m_rdyOld, m_rdyNew;
		InstrumentModeType m_modeGCNew, m_modeGCOld;
		// Convenience methods for accessing properties below
		public Readiness OldGCReadiness { get { return m_rdyOld; } }
		public Readiness NewGCReadiness { get { return m_rdyNew; } }
		public RunStateEnum OldGCState { get { return m_stateGCOld; } }
		public RunStateEnum NewGCState { get { return m_stateGCNew; } }
		public GCController.RunState DriverRunState { get { return m_stateDriver; } }
		public ALSStatusRunState NewAlsState { get { return m_stateAlsNew; } }
		public ALSStatusRunState OldAlsState { get { return m_stateAlsOld; } }
		public InstrumentModeType OldGCMode { get { return m_modeGCOld; } }
		public InstrumentModeType NewGCMode { get { return m_modeGCNew; } }

		// disallow calls to this default constructor
		private StatusChangeInfo() { }

		/// <summary>
		/// The mode arguments default to default(InstrumentModeType), so callers that omit them
		/// report no mode change.
		/// </summary>
		public StatusChangeInfo(RunStateEnum stateGCOld, RunStateEnum stateGCNew,
													 ALSStatusRunState stateAlsOld, ALSStatusRunState stateAlsNew,
													 GCController.RunState stateDriver,
													 Readiness rdyOld, Readiness rdyNew, 
													 InstrumentModeType modeOld = default(InstrumentModeType), 
													 InstrumentModeType modeNew = default(InstrumentModeType))
		{
			m_stateGCOld = stateGCOld;
			m_stateGCNew = stateGCNew;
			m_stateAlsOld = stateAlsOld;
			m_stateAlsNew = stateAlsNew;
			m_stateDriver = stateDriver;
			m_rdyOld = rdyOld;
			m_rdyNew = rdyNew;
			m_modeGCNew = modeNew;
			m_modeGCOld = modeOld;
		}
	} // end class StatusChangeInfo

	// The (old,new) pretreatment-status-change info is sent when the driver
	// notices a change in one of the WaitTimeout parameters.  The mere reception
	// of this message means that something changed; the meatadata are not meant
	// to describe what precisely changed.  For the opcounter, only the change
	// in value is tracked, with no matter which way the change occurred; it could
	// have changed from 18 446 744 073 709 551 612 to 3 due to overflow wraparound.
	// This difference actually is not important for the GC7890 Driver, because analysis
	// must be completed before prep-actions can occur, hence tolerance for lost
	// notifications is pretty good.  If a pretreat notification message was lost
	// due to the preceding notice of a state change being overwritten before
	// LoadMethodAndStart() of the GC7890 Driver could read it, it is not at all vital
	// that LoadMethodAndStart() be notified of the pretreatment progress, because
	// nothing can happen until the pretreatment is all done.
	public class PrepStatus : ALSPrepStatus
	{
		public PrepStatus()
		{
			base.PrepState = AlsPrepStateEnum.notprepared;
		}
		/// <summary>
		/// A null source leaves the base defaults in place, not the notprepared state set by the
		/// parameterless constructor.
		/// </summary>
		public PrepStatus(ALSPrepStatus from)
		{
			if (from != null)
			{
				base.PrepState = from.PrepState;
				base.PrepOpCounter = from.PrepOpCounter;
				base.PrepFailCode = from.PrepFailCode;
			}
		}
		public PrepStatus(PrepStatus from)
		{
			if (from != null)
			{
				base.PrepState = from.PrepState;
				base.PrepOpCounter = from.PrepOpCounter;
				base.PrepFailCode = from.PrepFailCode;
			}
		}
		public PrepStatus(AlsPrepStateEnum prepState, ulong prepOpCounter,
											int prepFailCode)
		{
			base.PrepState = prepState;
			base.PrepOpCounter = prepOpCounter;
			base.PrepFailCode = prepFailCode;
		}

		/// <summary>
		/// Matches PrepStatus only; a plain ALSPrepStatus with the same values is not equal.
		/// </summary>
		public override bool Equals(Object obj)
		{
			// If parameter is null or cannot be converted to the right data type, return false.
			PrepStatus pso = obj as PrepStatus;
			if (pso == null)
			{
				return(false);
			}
			else
			{
				if (pso.PrepFailCode != base.PrepFailCode ||
						pso.PrepOpCounter != base.PrepOpCounter ||
						pso.PrepState != base.PrepState)
				{
					return(false);
				}
				else
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Hashes the same three fields that Equals compares, through a value-type struct whose
		/// default hash covers its fields.
		/// </summary>
		public override int GetHashCode()
		{
			PrepStatusVal obj = new PrepStatusVal(base.PrepFailCode,
																							base.PrepOpCounter,
																							base.PrepState);
			return(obj.GetHashCode());
		}

		private struct PrepStatusVal
		{
			private int m_PrepFailCode;
			private ulong m_PrepOpCounter;
			private AlsPrepStateEnum m_PrepState;

			public PrepStatusVal(int fc, ulong oc, AlsPrepStateEnum ps)
			{
				m_PrepFailCode = fc;
				m_PrepOpCounter = oc;
				m_PrepState = ps;
			}
		}
	}

	public class PretreatStatusInfo
	{
		private PrepStatus m_Front;
		private PrepStatus m_Back;
		private PrepStatus m_Tray;
		//
		// Analyte concentrations reset (ALSConcResetRequest=true) |
		// User presses ALS STOP button (isAutoMode=false) |
		// Error occurred in sequence (errors.Count()>0) |
		// Sequence is finished (pretreatSeqInProgress=false)
		// If this is true, the other information in this class should be
		// considered invalid.
		private bool m_UserStop;

		public PrepStatus Front { get { return m_Front; } set { m_Front = value; } }
		public PrepStatus Back { get { return m_Back; } set { m_Back = value; } }
		public PrepStatus Tray { get { return m_Tray; } set { m_Tray = value; } }
		public bool UserStop { get { return m_UserStop; } set { m_UserStop = value; } }

		public PretreatStatusInfo()
		{}
		/// <summary>
		/// Null slots stay null in the copy rather than becoming notprepared defaults.
		/// </summary>
		public PretreatStatusInfo(PretreatStatusInfo from)
		{
			if (from != null)
			{
				if (from.m_Front != null)
				{
					m_Front = new PrepStatus(from.m_Front);
				}
				if (from.m_Back != null)
				{
					m_Back = new PrepStatus(from.m_Back);
				}
				if (from.m_Tray != null)
				{
					m_Tray = new PrepStatus(from.m_Tray);
				}
				m_UserStop = from.m_UserStop;
			}
		}
		/// <summary>
		/// Keeps the given PrepStatus references without copying, unlike the ALSPrepStatus overload
		/// below.
		/// </summary>
		public PretreatStatusInfo(PrepStatus front, PrepStatus back, PrepStatus tray,
															bool userStop)
		{
			m_Front = front;
			m_Back = back;
			m_Tray = tray;
			m_UserStop = userStop;
		}
		public PretreatStatusInfo(ALSPrepStatus front, ALSPrepStatus back,
															ALSPrepStatus tray, bool userStop)
		{
			if (front != null)
			{
				m_Front = new PrepStatus(front);
			}
			if (back != null)
			{
				m_Back = new PrepStatus(back);
			}
			if (tray != null)
			{
				m_Tray = new PrepStatus(tray);
			}
			m_UserStop = userStop;
		}

		/// <summary>
		/// Two null slots count as equal; a null slot against a non-null one never does.
		/// </summary>
		public override bool Equals(Object obj)
		{
			// If parameter is null or cannot be converted to the right data type, return false.
			bool bFrontEquals=false, bBackEquals=false, bTrayEquals=false;

			PretreatStatusInfo psi = obj as PretreatStatusInfo;
			if (psi == null)
			{
				return(false);
			}
			if (m_Front != null)
			{
				bFrontEquals = m_Front.Equals(psi.m_Front);
			}
			else
			{
				bFrontEquals = (psi.m_Front == null ? true : false);
			}
			if (m_Back != null)
			{
				bBackEquals = m_Back.Equals(psi.m_Back);
			}
			else
			{
				bBackEquals = (psi.m_Back == null ? true : false);
			}
			if (m_Tray != null)
			{
				bTrayEquals = m_Tray.Equals(psi.m_Tray);
			}
			else
			{
				bTrayEquals = (psi.m_Tray == null ? true : false);
			}
			return (bFrontEquals && bBackEquals && bTrayEquals &&
							m_UserStop == psi.m_UserStop);
		}

		public override int GetHashCode()
		{
			// With a null side, the UserStop hash stands in for it; with Front present, UserStop
			// does not affect the hash at all, which is allowed because equal objects still hash
			// equally.
			int hashEnvelope = m_UserStop.GetHashCode();
			int hashPrepBack = hashEnvelope;
			int hashPrepTray = hashEnvelope;

			if (m_Front != null)
			{
				hashEnvelope = m_Front.GetHashCode();
			}
			if (m_Back != null)
			{
				hashPrepBack = m_Back.GetHashCode();
			}
			if (m_Tray != null)
			{
				hashPrepTray = m_Tray.GetHashCode();
			}

			// The hashes are combined by byte-swapping the identifying integers
			// and then xoring them together.
			byte[] tempByteArray = new byte[4];

			// Back's hash has its bytes fully reversed and Tray's has each byte pair swapped, so
			// the same PrepStatus in different slots gives different contributions to the XOR,
			// e.g. 0x11223344 becomes 0x44332211 as Back and 0x22114433 as Tray.
			tempByteArray = System.BitConverter.GetBytes(hashPrepBack);
			Array.Reverse(tempByteArray);
			hashPrepBack = System.BitConverter.ToInt32(tempByteArray, 0);

			tempByteArray = System.BitConverter.GetBytes(hashPrepTray);
			byte tempByte1 = tempByteArray[0];
			tempByteArray[0] = tempByteArray[1];
			tempByteArray[1] = tempByte1;
			byte tempByte2 = tempByteArray[2];
			tempByteArray[2] = tempByteArray[3];
			tempByteArray[3] = tempByte2;
			hashPrepTray = System.BitConverter.ToInt32(tempByteArray, 0);

			return (hashEnvelope ^ hashPrepBack ^ hashPrepTray);
		}

	} // end class PretreatStatusInfo

	public class PretreatStatusChangeInfo
	{
		private PretreatStatusInfo m_NewStatus;
		private PretreatStatusInfo m_OldStatus;

		public PretreatStatusInfo NewStatus { get {return m_NewStatus;}
																		set {m_NewStatus = value;} }
		public PretreatStatusInfo OldStatus { get {return m_OldStatus;}
																		set {m_OldStatus = value;} }

		// We will try to categorize the status-change info in a way that allows the
		// driver to process them more readily and more accurately.  The events that
		// we can track are pretty limited:
		//  - opcounter changing (any change is an indication of *something* starting
		//    or finishing, and only is useful when not at the state-value boundaries;
		//    the value in the pretreat sequence should play leapfrog with the value
		//    in the analysis/postrun/deactivate sequence, so that at least for nonzero
		//    settings it is always going up/down, because it can rely on readiness being
		//    "Sleeping" during its own ++ and --)
		//  - fail-code changing (any change is an indication of a failure in either
		//    the start-pretreat or the end-pretreat operations)
		//  - state changing (any change to a numbered, electronically communicable
		//    state is an indication of *either* success or failure to that point)
		//  - user-stop occurring (this, if it ever happens, really is "special")
		public const PretreatStatusChangedItem PretreatOpCounterChanged =
						(PretreatStatusChangedItem.FrontOpCounter |
						 PretreatStatusChangedItem.BackOpCounter |
						 PretreatStatusChangedItem.TrayOpCounter);
		public const PretreatStatusChangedItem PretreatFailCodeChanged =
						(PretreatStatusChangedItem.FrontFailCode |
						 PretreatStatusChangedItem.BackFailCode |
						 PretreatStatusChangedItem.TrayFailCode);
		public const PretreatStatusChangedItem PretreatStateChanged =
						(PretreatStatusChangedItem.FrontState |
						 PretreatStatusChangedItem.BackState |
						 PretreatStatusChangedItem.TrayState);
		public const PretreatStatusChangedItem PretreatUserStopOccurred =
						PretreatStatusChangedItem.UserStop;
		public PretreatStatusChangeInfo(PretreatStatusInfo newStatus,
																		PretreatStatusInfo oldStatus)
		{
			m_NewStatus = newStatus;
			m_OldStatus = oldStatus;
		}
		/// <summary>
		/// Deep copy, so later changes to the source snapshots do not alter this one.
		/// </summary>
		public PretreatStatusChangeInfo(PretreatStatusChangeInfo from)
		{
			if (from != null)
			{
				if (from.m_NewStatus != null)
				{
					m_NewStatus = new PretreatStatusInfo(from.m_NewStatus);
				}
				if (from.m_OldStatus != null)
				{
					m_OldStatus = new PretreatStatusInfo(from.m_OldStatus);
				}
			}
		}
		/// <summary>
		/// Returns a flag only for sides present in both snapshots; a side that appears or
		/// disappears is not reported, and a null snapshot gives None.
		/// </summary>
		public PretreatStatusChangedItem WhatChanged()
		{
			PretreatStatusChangedItem ret = PretreatStatusChangedItem.None;
			if (m_NewStatus != null && m_OldStatus != null)
			{
				if (NewStatus.Front != null && OldStatus.Front != null)
				{
					// Any difference counts, including a ulong wraparound from a large value back
					// to a small one.
					if (NewStatus.Front.PrepOpCounter !=
								OldStatus.Front.PrepOpCounter)
					{
						ret |= PretreatStatusChangedItem.FrontOpCounter;
					}
					if (NewStatus.Front.PrepState != OldStatus.Front.PrepState)
					{
						ret |= PretreatStatusChangedItem.FrontState;
					}
					if (NewStatus.Front.PrepFailCode != OldStatus.Front.PrepFailCode)
					{
						ret |= PretreatStatusChangedItem.FrontFailCode;
					}
				}
				if (NewStatus.Back != null && OldStatus.Back != null)
				{
					if (NewStatus.Back.PrepOpCounter !=
								OldStatus.Back.PrepOpCounter)
					{
						ret |= PretreatStatusChangedItem.BackOpCounter;
					}
					if (NewStatus.Back.PrepState != OldStatus.Back.PrepState)
					{
						ret |= PretreatStatusChangedItem.BackState;
					}
					if (NewStatus.Back.PrepFailCode != OldStatus.Back.PrepFailCode)
					{
						ret |= PretreatStatusChangedItem.BackFailCode;
					}
				}
				if (NewStatus.Tray != null && OldStatus.Tray != null)
				{
					if (NewStatus.Tray.PrepOpCounter !=
								OldStatus.Tray.PrepOpCounter)
					{
						ret |= PretreatStatusChangedItem.TrayOpCounter;
					}
					if (NewStatus.Tray.PrepState != OldStatus.Tray.PrepState)
					{
						ret |= PretreatStatusChangedItem.TrayState;
					}
					if (NewStatus.Tray.PrepFailCode != OldStatus.Tray.PrepFailCode)
					{
						ret |= PretreatStatusChangedItem.TrayFailCode;
					}
				}
				// Only a transition into UserStop is reported; UserStop clearing back to false
				// sets no flag.
				if (NewStatus.UserStop &&
						NewStatus.UserStop != OldStatus.UserStop)
				{
					ret |= PretreatStatusChangedItem.UserStop;
				}
			}
			return ret;
		}
	} // end class PretreatStatusChangeInfo

	[Serializable]
	public class NoPretreatSettingsException : Exception
	{
		protected NoPretreatSettingsException
								(System.Runtime.Serialization.SerializationInfo info,
								 System.Runtime.Serialization.StreamingContext context)
				: base(info, context)
		{ }
		public NoPretreatSettingsException() : base() { }
		public NoPretreatSettingsException(string message) : base(message) { }
		public NoPretreatSettingsException(string message, Exception except)
				: base(message, except)
		{ }
	}
	[Serializable]
	public class InconsistentPretreatSettingsException : Exception
	{
		/// <summary>
		/// Not written by the serialization constructor, so Reasons is null after deserialization.
		/// </summary>
		private String[] fReasons;
		public String[] Reasons { get { return fReasons; } }
		protected InconsistentPretreatSettingsException
								(System.Runtime.Serialization.SerializationInfo info,
								 System.Runtime.Serialization.StreamingContext context)
				: base(info, context)
		{ }
		public InconsistentPretreatSettingsException() : base() { }
		public InconsistentPretreatSettingsException(string message) : base(message) { }
		/// <summary>
		/// The reasons array is kept by reference, not copied.
		/// </summary>
		public InconsistentPretreatSettingsException(string message, string[] reasons)
				: base(message)
		{
			fReasons = reasons;
		}
		public InconsistentPretreatSettingsException(string message, Exception except,
																				 string[] reasons)
				: base(message, except)
		{
			fReasons = reasons;
		}
	}

	public class EventLogPacket : EventArgs
	{
		private string m_strEventLogText;
		private System.Diagnostics.EventLogEntryType m_elet;
		private System.Diagnostics.TraceSource m_ts;
		public EventLogEntryType EventLogEntryType { get { return m_elet; } }
		public string EventLogText { get { return m_strEventLogText; } }
		public TraceSource TraceSource { get { return m_ts; } }
		public EventLogPacket(TraceSource ts, EventLogEntryType elet,
													string strEventLogText)
		{
			m_ts = ts;
			m_elet = elet;
			m_strEventLogText = strEventLogText;
		}

		public EventLogPacket(TraceSource ts, EventLogEntryType elet,
													string strFormatSpec, params object[] args)
		{
			// A null format leaves EventLogText null, and args are ignored.
			if (strFormatSpec != null)
			{
				m_strEventLogText = String.Format(strFormatSpec, args);
			}
			m_ts = ts;
			m_elet = elet;
		}
	}

	public class RunStateTriggerInfo
	{
		public RunStateTriggerInfo()
		{ }
	} // end class RunStateTriggerInfo

	// This class is used to provide the worker thread access to some of the objects created
	// by GCController when it starts up.  C# doesn't have nested functions, only nested
	// classes, so to allow our inner procedure in GCController to access its own data, we
	// send the address of an instance of this class to our own function.
	public class NotificationWorkerProcArgs
	{
		private ManualResetEvent m_evtThreadStarted;
		private ManualResetEvent m_evtStopRequest;
		private DataHandler m_dataHandler;

		public ManualResetEvent ThreadStarted { get { return m_evtThreadStarted; }
																						set { m_evtThreadStarted = value; } }
		public ManualResetEvent StopRequest { get { return m_evtStopRequest; }
																						set { m_evtStopRequest = value; } }
		public DataHandler DataHandler { get { return m_dataHandler; }
																						set { m_dataHandler = value; } }
	} // end class NotificationWorkerProcArgs


	public class NotificationThreadHost : IDisposable
	{
		/// <summary>
		/// Tracing is off unless the level is raised in the application configuration.
		/// </summary>
		public static TraceSource tracer =
				new TraceSource("GC7890NotificationThreadHost", SourceLevels.Off);

		private ManualResetEvent m_evtThreadStarted = new ManualResetEvent(false);
		private ManualResetEvent m_evtStopRequest = new ManualResetEvent(false);
		private DataHandler m_dataHandler;
		private Thread m_thrdData = null;
		private bool m_bDisposed = false;

		public DataHandler DataHandler { get { return m_dataHandler; } set { m_dataHandler = value; } }

		public NotificationThreadHost()
		{
			tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"NotificationThreadHost ctor");
		}

		public void Dispose()
		{
			tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Dispose()");
			Dispose(true);
			GC.SuppressFinalize(this);
			tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Dispose() done");
		}

		protected virtual void Dispose(bool disposing)
		{
			tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Dispose({0})",
				disposing);

			// A second Dispose call returns here, so the stop event and handler are touched only
			// once.
			if (m_bDisposed)
			{
				tracer.TraceEvent(TraceEventType.Verbose,
					Thread.CurrentThread.ManagedThreadId,
					"Dispose({0}) returning; object already disposed",
					disposing);
				return;
			}

			try
			{
				if (disposing)
				{
					// Tell the thread to stop
					if (m_evtStopRequest != null)
					{
						m_evtStopRequest.Set();
						if (m_thrdData != null)
						{
							tracer.TraceEvent(TraceEventType.Verbose,
																Thread.CurrentThread.ManagedThreadId,
																"Waiting for thread to exit.");
							// Waits at most one second; if RunLoop has not returned by then, the
							// handler is still disposed below while the thread may be using it.
							bool bSuccess = m_thrdData.Join(1000);
							if (!bSuccess)
							{
								tracer.TraceEvent(TraceEventType.Warning,
																	Thread.CurrentThread.ManagedThreadId,
																	"The worker thread did not join this one!");
							}
							else
							{
								tracer.TraceEvent(TraceEventType.Verbose,
																	Thread.CurrentThread.ManagedThreadId,
																	"Thread exited successfully.");
							}
							m_thrdData = null;
						}
					}
					// Release the DataThread object
					if (m_dataHandler != null)
					{
						// The handler is disposed after the join attempt so the worker is asked to
						// stop before its socket goes away.
						m_dataHandler.Dispose();
						m_dataHandler = null;
					}

					//  Release the events
					m_evtThreadStarted = null;
					m_evtStopRequest = null;
				}

				m_bDisposed = true;
			} // end try
			finally
			{
				tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Dispose({0}) done",
				disposing);
			}
		} // end Dispose(bool)

		// Start the thread
		public DataHandler Start()
		{
			tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Start()");
			try
			{
				// Only one handler per host; Dispose clears it, but the disposed events are not
				// recreated, so a host is not meant to restart after Dispose.
				if (m_dataHandler != null)
				{
					throw (new InvalidOperationException("Start() called when there is already a DataHandler"));
				}

				// DataHandler constructor doesn't try to start its listening socket, so
				// we should do that here:
				m_dataHandler = new DataHandler();
				m_dataHandler.Start();

				if (m_dataHandler == null)
				{
					return null;
				}
				// A missing listener counts as a failed start: no thread is launched and Start
				// returns null, leaving m_dataHandler clear so Start can be called again.
				if (m_dataHandler.TcpListener == null)
				{
					m_dataHandler = null;
					return null;
				}

				NotificationWorkerProcArgs args = new NotificationWorkerProcArgs();
				args.DataHandler = m_dataHandler;
				args.ThreadStarted = m_evtThreadStarted;
				args.StopRequest = m_evtStopRequest;

				m_thrdData = new Thread(NotificationThreadHost.WorkerProc);
				m_thrdData.Name = "DataNotification";

				Stopwatch stpw = new Stopwatch();
				stpw.Start();
				m_thrdData.Start(args);
				// Waits up to 10 seconds for WorkerProc to signal; on timeout only an error is
				// traced and the handler is still returned, so callers cannot rely on the thread
				// running.
				bool bLaunched = m_evtThreadStarted.WaitOne(10000, false);
				stpw.Stop();
				if (bLaunched)
				{
					tracer.TraceEvent(TraceEventType.Verbose,
															Thread.CurrentThread.ManagedThreadId,
															"Started thread in {0:F3} seconds",
															stpw.Elapsed.TotalSeconds);
				}
				else
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"Listening thread did not start in time");
				}
				return m_dataHandler;
			} // end try
			finally
			{
				tracer.TraceEvent(TraceEventType.Verbose,
				Thread.CurrentThread.ManagedThreadId,
				"Start() exiting");
			}
		}

    /// <summary>
    /// Runs on the DataNotification thread; any exception thrown here ends that thread unhandled.
    /// </summary>
    private static void WorkerProc(Object args)
		{
			tracer.TraceEvent(TraceEventType.Verbose,
																Thread.CurrentThread.ManagedThreadId,
																"WorkerProc()");
			
			try
			{
				// First, parse the arguments we got
				if (args == null)
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"args is null");
					throw (new ArgumentNullException("args"));
				}
				NotificationWorkerProcArgs dpArgs = args as NotificationWorkerProcArgs;
				if (dpArgs == null)
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"args could not be cast to NotificationWorkerProgArgs");
					throw (new InvalidCastException("args could not be cast to NotificationWorkerProcArgs"));
				}
				if (dpArgs.StopRequest == null)
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"No reference to a stop request event passed in to WorkerProc");
					throw (new InvalidOperationException("No reference to a stop request event passed in to WorkerProc"));
				}
				ManualResetEvent evtStop = dpArgs.StopRequest;
				if (dpArgs.ThreadStarted == null)
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"No reference to a thread-started event passed in to WorkerProc()");
					throw (new InvalidOperationException("No reference to a thread-started event passed in to WorkerProc()"));
				}
				ManualResetEvent evtThreadStarted = dpArgs.ThreadStarted;
				if (dpArgs.DataHandler == null)
				{
					tracer.TraceEvent(TraceEventType.Error,
															Thread.CurrentThread.ManagedThreadId,
															"No reference to a DataHandler passed in to WorkerProc()");
					throw (new InvalidOperationException("No reference to a DataHandler passed in to WorkerProc()"));
				}

				// Let the caller know that we're running
				evtThreadStarted.Set();

				// RunLoop blocks until evtStop is set, which Dispose(true) does before joining.
				dpArgs.DataHandler.RunLoop(evtStop);
			} // end try
			finally
			{
				tracer.TraceEvent(TraceEventType.Verbose,
												Thread.CurrentThread.ManagedThreadId,
												"WorkerProc() exiting");
			}
		} // end WorkerProc(Object)
	} // end class NotificationThreadHost
} // end namespace

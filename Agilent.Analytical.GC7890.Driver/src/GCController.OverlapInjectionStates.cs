/*
 * Runs the overlapped-injection part of the controller's run state machine, where the autosampler,
 * or a mini sample station when one is present, gets the next sample ready while the GC finishes
 * the current run. StateThreadProc runs on its own thread. It polls instrument status about once a
 * second and drains the trigger queue, handing each trigger to EvaluateStateChangeTrigger. Each
 * Evaluate method here handles the triggers of one state and moves on with MakeStateTransition:
 * NextInjWaiting leads to OLInjWait, OLInitInjPos or an MSS state; OLInjWait leads to
 * OLInitInjPos; OLInitInjPos leads to OLPrepSamp; OLPrepSamp leads to WaitCont. Snapshots and
 * updates of m_status, m_runInfo, the pending-error list and flags are mostly taken under
 * m_objLock. StopThread ends the loop by setting the stop event and joining the thread.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Install;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using System.Diagnostics;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
	public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider, Agilent.RapidControl.ResourceInterfaces.IRCResources, Agilent.RapidControl.ControlInterfaces.IRCControlRun, Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents, Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus, Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig, Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem, Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace, Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload, Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier, Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase, IRCControlDeviceActivityState, IRCControlIFRecoverableErrors,IRCControlIFExtendedLogInformation
	{
		// This is called by StateThreadProc when there's a trigger of type WaitComplete in the queue.
		// This implements the state machine code on behalf of the WaitCont and NextInjWaiting states.
		private void EvaluateNextInjWaitingState(StateChangeTrigger trigger, object objMoreInfo)
		{
			// The ScopeTracer is disposed in the finally block, so its scope closes even when a
			// GCStatusChange without a StatusChangeInfo throws out of this handler.
			ScopeTracer tsm = new ScopeTracer(tracer, "EvaluateNextInjWaitingState({0})", trigger);
			try
			{
				switch (trigger)
				{
					case StateChangeTrigger.EnterState:
						// I didn't put this in the ENS->IdlePartCodes transition partly because I want to trace it
						// and partly because the naming would be strange since I'd have to call it "...->InjIdle" since
						// the GC always goes to the injector idle state before things are finished.
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering NextInjWaiting state");
						lock (m_objLock)
						{
							// Cleared on every entry into this state, so a value set earlier does
							// not carry into the next injection cycle.
							m_receivedPerformInjectionForCurrentAlsRun = false;
						}
						break;
					case StateChangeTrigger.RunAborted:
						// RunAborted aborts at the GC first and clears the acquisition flag
						// afterwards. MssError below does the same two steps in the opposite
						// order. Both end in InjIdle.
						AbortRunAtGC();
						// for an abort, I don't wait for a Complete, so I clear the in-acquisition flag here.
						lock (m_objLock)
                        {
							m_bInAcquisition = false;
                        }
						MakeStateTransition(RunState.InjIdle);
						break;
					case StateChangeTrigger.MssError:
						// for an abort, I don't wait for a Complete, so I clear the in-acquisition flag here.
						lock (m_objLock)
						{
							m_bInAcquisition = false;
						}
                        AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
						break;
                    case StateChangeTrigger.Disconnect:
                        // Disconnect makes no transition here; HandleGCDisconnect is the only
                        // reaction.
                        HandleGCDisconnect();
                        break;
					case StateChangeTrigger.GCStatusChange:
						// GCStatusChange must carry a StatusChangeInfo. Anything else throws an
						// ArgumentException out of the handler instead of reaching
						// CheckRunlogGeneration.
						StatusChangeInfo sciStatusInfo = objMoreInfo as StatusChangeInfo;
						if (null == sciStatusInfo)
						{
							// shouldn't happen, but let's deal with it.
							throw new System.ArgumentException("EvaluateNextInjWaitingState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
						}
						CheckRunlogGeneration(sciStatusInfo);					    						
						break;
                    case StateChangeTrigger.AlsError:
						{
							// The run state is read under m_objLock, and the lock is released
							// before any transition. Preparing or PrerunCmdExecuting goes to
							// Running; every other run state goes to InjIdle. A missing m_status
							// is reported and treated as Preparing, so it lands in Running.
							RunStateEnum rseRunState;
							lock (m_objLock)
							{
								if (null == m_status)
								{
									ReportProgrammingError("AlsError in EvaluateNextInjWaitingState: m_status is null!");
									rseRunState = RunStateEnum.Preparing;
									// not like I have lots of options here to deal w/ this...
								}
								else
								{
									rseRunState = m_status.RunState;
								}
							}
							if (rseRunState == RunStateEnum.Preparing || rseRunState == RunStateEnum.PrerunCmdExecuting)
							{
								MakeStateTransition(RunState.Running);
							}
							else
							{
								MakeStateTransition(RunState.InjIdle);
							}
							break;
						}
					case StateChangeTrigger.WaitComplete:
						{
							RunStateEnum rseRunState;
							ALSStatusRunState alsrsRunState;
							MSSRunStateEnum mrsMssPos;
							StatusMSS mssStatus;
							RunInformation riCurrentRun;
							// All values the decision needs are copied in one locked section, so
							// the checks below work from the same moment. The lock is not held
							// across GC calls or transitions.
							lock (m_objLock)
							{
								// With no status, the values are chosen so that the ALS path waits
								// (STALLED) and no MSS is present.
								if (m_status == null)
								{
									rseRunState = RunStateEnum.Preparing;
									alsrsRunState = ALSStatusRunState.NotReady;
									mrsMssPos = MSSRunStateEnum.Idle;
									mssStatus = null;
								}
								else
								{
									rseRunState = m_status.RunState;
									// A missing ALS status reads as NotReady, which sends the flow
									// to OLInjWait below rather than advancing the run.
									alsrsRunState = m_status.ALS == null ? ALSStatusRunState.NotReady : m_status.ALS.RunState;
									// A missing MSS status reads as Idle, but mssStatus stays
									// null, so the MSS branch is skipped entirely.
									mrsMssPos = (m_status.MSS == null)? MSSRunStateEnum.Idle : m_status.MSS.WorkingState;
									mssStatus = m_status.MSS;
								}
								riCurrentRun = m_runInfo;
							}
							// Without a next request there is nothing to overlap. Pretreat overlap
							// is switched off, and the state falls back with the same
							// Preparing/PrerunCmdExecuting rule that AlsError uses.
							if (null == riCurrentRun || null == riCurrentRun.NextRequestForGC)
							{
								ReportProgrammingError("WaitComplete in EvaluateNextInjWaitingState: no NextRequestForGC found!");
								// we can't overlap anything, then!
								lock (m_objLock)
								{
									m_PretreatOverlap = false;
								}
								if (rseRunState == RunStateEnum.Preparing || rseRunState == RunStateEnum.PrerunCmdExecuting)
								{
									MakeStateTransition(RunState.Running);
								}
								else
								{
									MakeStateTransition(RunState.InjIdle);
								}
								break;
							}
							// The MSS path takes precedence over the ALS path whenever the station
							// reports itself present; the ALS checks below are then never reached.
							if (mssStatus != null && mssStatus.MiniSampleStationPresent)
							{
								if (mrsMssPos == MSSRunStateEnum.Idle)
								{
									// All four zones must be Ready. If any is not, the handler
									// returns with no command and no transition, so the check only
									// repeats when another WaitComplete arrives in this state.
									if (mssStatus.CarrierGasPneuState != PneumaticState.Ready
										|| mssStatus.TubeThermalState != ThermalZoneState.Ready
										|| mssStatus.ValveBoxThermalState != ThermalZoneState.Ready
										||	mssStatus.XferLineThermalState != ThermalZoneState.Ready)
									{
										// go to WaitComplete:/InjectWaitingForMSS state until things calm down.
										break;									
									}
								
									// send off the Online only command to the MSS
									GCAccessor<object/*throwaway, we know that this returns null*/, object> gaMssprepsamp = new GCAccessor<object, object>(new GCAccessor<object, object>.AccessorDelegate(m_gc.MSSPrepareSamples),
										m_gc,
										new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
									bool bSucceeded;
									// The GCAccessor gets OnAccessorException as its exception
									// handler and reports the outcome through bSucceeded. The WSDL
									// version date and the command name go with the call.
									gaMssprepsamp.AccessGC(m_wviWsdl.VersionDate, "MSSPrepareSamples", out bSucceeded);
									// On failure the sequence is asked to abort, and the state is
									// left at NextInjWaiting.
									if (!bSucceeded)
									{
										ReportProgrammingError("WaitComplete in EvaluateNextInjWaitingState: sending MSSPrepareSamples to GC failed.");
										Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.CTL_SendCommandFailed);
										break;
									}
									tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "WaitComplete in EvaluateNextInjWaitingState: send MSSPrepareSamples to GC.");
									MakeStateTransition(RunState.OLMSSPrepSamp);
									break;
								}
								else
								{
									// Any MSS working state other than Idle skips the prepare
									// command and goes straight to OLMSSDesorbWait.
									tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "WaitComplete in EvaluateNextInjWaitingState: MSS is at {0}, goto OLMSSDesorbWait State.", mrsMssPos.ToString());
									MakeStateTransition(RunState.OLMSSDesorbWait);
									break;
								}
							}
							// Only an Idle autosampler starts positioning for the next run.
							// Example: with ALS RunState Idle and a valid NextRequestForGC,
							// m_runInfo is advanced and, if positioning starts, the state moves to
							// OLInitInjPos. Any other ALS state goes to OLInjWait, which repeats
							// these steps on InjectorFinished.
							if (alsrsRunState == ALSStatusRunState.Idle)
							{
								// advance the run information (which means tell the ProgressManager to do so).
								RunInformation riNewRun = AdvanceRunInformation(riCurrentRun);
								lock (m_objLock)
								{
									// m_runInfo is switched to the next run before positioning
									// starts, so StartAlsPositioning and the later states all see
									// the new run.
									m_runInfo = riNewRun;
								}
								// start positioning the ALS for the next run
								bool bStartedAlsPositioning = StartAlsPositioning(riNewRun);
								if (!bStartedAlsPositioning)
								{
									ReportProgrammingError("WaitComplete in EvaluateNextInjWaitingState: StartAlsPositioning failed");
									lock (m_objLock)
									{
										// If positioning cannot start, m_runInfo is cleared rather
										// than restored to the previous run. The
										// Preparing/PrerunCmdExecuting rule then picks Running or
										// InjIdle.
										m_runInfo = null;
									}
									if (rseRunState == RunStateEnum.Preparing || rseRunState == RunStateEnum.PrerunCmdExecuting)
									{
										MakeStateTransition(RunState.Running);
									}
									else
									{
										MakeStateTransition(RunState.InjIdle);
									}
									break;
								}
								// OLInitInjPos then waits for InjectorPositioned before reading
								// barcodes and preparing samples.
								MakeStateTransition(RunState.OLInitInjPos);
								break;
							}
							else
							{
								// stay in this state until the ALS is ready to position the injector for the next run.
								MakeStateTransition(RunState.OLInjWait);
								break;
							}
						}
					// InjectorFinished and DLSettings are only traced in this state and cause no
					// transition.
					case StateChangeTrigger.InjectorFinished:
					case StateChangeTrigger.DLSettings:
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateNextInjWaitingState() doing nothing with trigger {0}", trigger);
						break;
					// Connect and InjectorPositioned are not expected here; they are reported as
					// programming errors and leave the state unchanged.
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.InjectorPositioned:
						this.ReportProgrammingError("EvaluateNextInjWaitingState() should not get trigger {0}", trigger);								
						break;
					// ExitState and StartRequest need no action in this state.
					case StateChangeTrigger.ExitState:
						break;
					case StateChangeTrigger.StartRequest:
						break;
					default:
						this.ReportProgrammingError("EvaluateNextInjWaitingState() was called with unknown trigger type {0}", trigger);
						break;
				}
			}
			finally
			{
				tsm.Dispose();
			}
		}

		/// <summary>
		/// Handles triggers in OLInjWait, entered when the autosampler was not Idle at
		/// WaitComplete. Only InjectorFinished advances the run and starts positioning for it.
		/// </summary>
		private void EvaluateOLInjWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{

			ScopeTracer tsm = new ScopeTracer(tracer, "EvaluateOLInjWaitState({0})", trigger);
			try
			{
				switch(trigger)
				{
					case StateChangeTrigger.EnterState:
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLInjWait state");
						break;
					case StateChangeTrigger.RunAborted:
						// RunAborted aborts at the GC and falls back to InjIdle. There is no
						// MssError case here, so that trigger reaches the default branch and is
						// reported.
						AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
						break;
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;
					case StateChangeTrigger.GCStatusChange:
						StatusChangeInfo sciStatusInfo = objMoreInfo as StatusChangeInfo;
						if (null == sciStatusInfo)
						{
							// shouldn't happen, but let's deal with it.
							throw new System.ArgumentException("EvaluateOLInjWaitState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
						}
						CheckRunlogGeneration(sciStatusInfo);					    						
						break;
					// InjectorFinished repeats the ALS steps of NextInjWaiting's WaitComplete:
					// advance the run, store it, start positioning, then go to OLInitInjPos.
					case StateChangeTrigger.InjectorFinished:
						{

							RunInformation riCurrentRun;
							RunStateEnum rseThisRun;
							lock (m_objLock)
							{
								riCurrentRun = m_runInfo;
								if (null == m_status)
								{
									// With no status the run state is the enum's default value. It
									// goes to Running below only if that value equals Preparing or
									// PrerunCmdExecuting.
									rseThisRun = default(RunStateEnum);
									// hope for the best...
								}
								else
								{
									rseThisRun = m_status.RunState;
								}
							}
							if (null == riCurrentRun || null == riCurrentRun.NextRequestForGC)
							{
								ReportProgrammingError("InjectorFinished in EvaluateOLInjWaitState: no NextRequestForGC; doing non-overlapped instead");
								if (rseThisRun == RunStateEnum.Preparing || rseThisRun == RunStateEnum.PrerunCmdExecuting)
								{
									MakeStateTransition(RunState.Running);
								}
								else
								{
									MakeStateTransition(RunState.InjIdle);
								}
								break;
							}
							// advance the run information (which means tell the ProgressManager to do so).
							RunInformation riNewRun = AdvanceRunInformation(riCurrentRun);
							lock (m_objLock)
							{
								m_runInfo = riNewRun;
							}
							// start positioning the ALS for the next run
							bool bStartedAlsPositioning = StartAlsPositioning(riNewRun);
							// Unlike the WaitComplete path, a failed positioning start here keeps
							// the advanced m_runInfo in place before falling back.
							if (!bStartedAlsPositioning)
							{
								ReportProgrammingError("InjectorFinished in EvaluateOLInjWaitState: StartAlsPositioning failed.");
								if (rseThisRun == RunStateEnum.Preparing || rseThisRun == RunStateEnum.PrerunCmdExecuting)
								{
									MakeStateTransition(RunState.Running);
								}
								else
								{
									MakeStateTransition(RunState.InjIdle);
								}
								break;
							}
							MakeStateTransition(RunState.OLInitInjPos);
							break;
						}
					case StateChangeTrigger.AlsError:
						{
							RunStateEnum rseCurrent;
							lock (m_objLock)
							{
								if (null == m_status)
								{
									rseCurrent = default(RunStateEnum);
								}
								else
								{
									rseCurrent = m_status.RunState;
								}
							}

							// The same fallback rule as in the other states applies. A missing
							// m_status gives the enum default, which is judged like any other run
							// state.
							if (rseCurrent == RunStateEnum.Preparing 
								|| rseCurrent == RunStateEnum.PrerunCmdExecuting )
							{
								MakeStateTransition(RunState.Running);
							}
							else
							{
								MakeStateTransition(RunState.InjIdle);
							}
							
							break;
						}
					case StateChangeTrigger.DLSettings:
						tracer.TraceEvent(
							TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateOLInjWaitState() doing nothing with trigger {0}",
							trigger);
						break;
					// Connect, InjectorPositioned, StartRequest and WaitComplete are reported as
					// programming errors and leave the state unchanged.
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.InjectorPositioned:
					case StateChangeTrigger.StartRequest:
					case StateChangeTrigger.WaitComplete:
					this.ReportProgrammingError("EvaluateOLInjWaitState() should not get trigger {0}", trigger);								
						break;
					case StateChangeTrigger.ExitState:
							// nothing special to do here
						break;
					default:
						this.ReportProgrammingError("EvaluateOLInjWaitState() was called with unknown trigger type {0}", trigger);
						break;
				}
			}
			finally
			{
				tsm.Dispose();
			}
		}

		/// <summary>
		/// Handles triggers in OLInitInjPos, reached once ALS positioning for the next run has
		/// started. InjectorPositioned reads barcodes, checks queued errors, then either handles a
		/// sandwich injection or sends PrepareSamples and moves to OLPrepSamp.
		/// </summary>
		private void EvaluateOLInitInjPosState(StateChangeTrigger trigger, object objMoreInfo)
		{
			ScopeTracer tsm = new ScopeTracer(tracer, "EvaluateOLInitInjPosState({0})", trigger);
			try
			{
				switch(trigger)
				{
					case StateChangeTrigger.EnterState:
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLInitInjPos state");
						break;
					case StateChangeTrigger.RunAborted:
						AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
						break;
                    case StateChangeTrigger.Disconnect:
                        HandleGCDisconnect();
                        break;
					case StateChangeTrigger.InjectorPositioned:
						{
							// get the barcode. maybe print error msg if fails, I guess..
							bool bBarcodeReadOK = ReadBarcodes(true);

							{
								// Pending errors are only inspected here, not removed; OLPrepSamp
								// fires and clears them later. If any asks to abort or pause the
								// sequence, barcode and PrepareSamples handling are skipped and
								// the state moves to OLPrepSamp, where they get reported.
								int iPendingErrCount = m_lstPendingErrors.Count;
								if (iPendingErrCount != 0)
								{
									bool bAllOK = true;
									for (int i = 0; i < iPendingErrCount; i++)
									{
										LogErrorInfo lei = m_lstPendingErrors[i];
										if (lei.Reaction == ExtendedLogEventArg.Action.AbortSequence || lei.Reaction == ExtendedLogEventArg.Action.PauseSequenceExecution)
										{
											bAllOK = false;
										}
									}
									if (!bAllOK)
									{
										MakeStateTransition(RunState.OLPrepSamp);
										break;
									}
								}
                                // When ReadBarcodes returns false, an abort is logged and the
                                // state stays at OLInitInjPos, with no PrepareSamples sent.
                                if (!bBarcodeReadOK == true)
                                {
                                    ReportProgrammingError("InjectorPositioned in EvaluateOLInitInjPosState: aborting because of problem in ReadBarcodes.");
                                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.BarcodeCannotRead);
                                    break;
                                }
							}
						}
						// When ProcessSandwichInjection returns true, no PrepareSamples is sent
						// and no transition is made here. m_runInfo is dereferenced without a null
						// check, so it must be set on this path.
						if (ProcessSandwichInjection(m_runInfo.Sandwich, /* overlapping */ true))
                        {
							break;
						}

						// send off the Online only Prepare command
						GCAccessor<object/*throwaway, we know that this returns null*/, object> ga = new GCAccessor<object, object>(new GCAccessor<object, object>.AccessorDelegate(m_gc.PrepareSamples),
							m_gc,
							new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));
						bool bSucceeded;
						ga.AccessGC(m_wviWsdl.VersionDate, "PrepareSamples", out bSucceeded);
						if (!bSucceeded)
						{
							ReportProgrammingError("InjectorPositioned in EvaluateOLInitInjPosState: sending PrepareSamples to GC failed.");
							// A send failure is queued as a pending AbortSequence error instead of
							// being fired now, and the move to OLPrepSamp still happens. There the
							// error is fired and stops PrepareGC on the next StartRequest or
							// PerformPretreat.
							LogErrorInfo leiError = new LogErrorInfo();
							leiError.Category = ExtendedLogEventArg.LogCategory.Error;
							leiError.Reaction = ExtendedLogEventArg.Action.AbortSequence;
							leiError.Message = i18N.CTL_SendCommandFailed;
							m_lstPendingErrors.Add(leiError);
							MakeStateTransition(RunState.OLPrepSamp);
							break;
						}
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InjectorPositioned in EvaluateOLInitInjPosState: sent PrepareSamples to GC.");						
						// A successful send also goes to OLPrepSamp; the pending-error queue
						// decides there whether Prepare is sent.
						MakeStateTransition(RunState.OLPrepSamp);
						break;
					case StateChangeTrigger.GCStatusChange:
						StatusChangeInfo sciStatusInfo = objMoreInfo as StatusChangeInfo;
						if (null == sciStatusInfo)
						{
							// shouldn't happen, but let's deal with it.
							throw new System.ArgumentException("EvaluateOLInitInjPosState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
						}
						CheckRunlogGeneration(sciStatusInfo);					    						
						break;
					case StateChangeTrigger.AlsError:
						{
							// Starts as Preparing, so a missing m_status leads to Running, as in
							// NextInjWaiting.
							RunStateEnum rseCurrent = RunStateEnum.Preparing;
							lock (m_objLock)
							{
								if (m_status != null)
								{
									rseCurrent = m_status.RunState;
								}
							}
							switch (rseCurrent)
							{
								case RunStateEnum.Preparing:
								case RunStateEnum.PrerunCmdExecuting:
									MakeStateTransition(RunState.Running);
									break;
								default:
									MakeStateTransition(RunState.InjIdle);
									break;
							}							
							break;
						}
                    case StateChangeTrigger.DLSettings:
						tracer.TraceEvent(
							TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateOLInitInjPosState() doing nothing with trigger {0}",
							trigger);
						break;
					case StateChangeTrigger.InjectorFinished:
						// doesn't matter because we are really waiting on an InjectorPositioned event
						tracer.TraceEvent(
							TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateOLInitInjPosState() doing nothing with trigger {0}",
							trigger);
						// While m_WaitingOnSandwich is set, InjectorFinished is handled exactly
						// like InjectorPositioned. Barcode reading, the error checks and
						// ProcessSandwichInjection run again.
						if (m_WaitingOnSandwich) goto case StateChangeTrigger.InjectorPositioned;
						break;
					case StateChangeTrigger.StartRequest:
						// StartRequest is logged as a warning and dropped here; OLPrepSamp is the
						// state that acts on it.
						tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "EvaluateOLInitInjPosState() doing nothing with StartRequest!");
						break;
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.WaitComplete:
						// Unexpected triggers in this state are only traced as errors, without
						// calling ReportProgrammingError.
						tracer.TraceEvent(
							TraceEventType.Error, 
							Thread.CurrentThread.ManagedThreadId, 
							"EvaluateOLInitInjPosState() should not get trigger {0}",
							trigger);
						break;
					case StateChangeTrigger.ExitState:
						// no action necessary
						break;
					default:
						tracer.TraceEvent(
							TraceEventType.Error, 
							Thread.CurrentThread.ManagedThreadId, 
							"EvaluateOLInitInjPosState() was called with unknown trigger type {0}",
							trigger);
						break;
				}
			}
			finally 
			{
				tsm.Dispose();
			}
		}
		/// <summary>
		/// Handles triggers in OLPrepSamp, where PrepareSamples has been sent or a send error
		/// queued. StartRequest or PerformPretreat reports pending errors and, if none blocks,
		/// sends Prepare and moves to WaitCont.
		/// </summary>
		private void EvaluateOLPrepSampState(StateChangeTrigger trigger, object objMoreInfo)
		{
			ScopeTracer tsm = new ScopeTracer(tracer, "EvaluateOLPrepSampState({0})", trigger);
			try
			{
				switch(trigger)
				{
					case StateChangeTrigger.EnterState:
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLPrepSamp state");
						break;
					case StateChangeTrigger.Disconnect:
						// skip wainting for a second cont (when state == InjIdle, prepare from abort failed)
						HandleGCDisconnect();
						// Disconnect here also forces InjIdle after HandleGCDisconnect, unlike the
						// other overlap states.
						MakeStateTransition(RunState.InjIdle);
						break;
					case StateChangeTrigger.RunAborted:
					case StateChangeTrigger.AlsError:
						// An ALS error in this state is treated exactly like an abort: abort at
						// the GC, then InjIdle.
						AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
						break;
					case StateChangeTrigger.GCStatusChange:
						StatusChangeInfo sciStatusInfo = objMoreInfo as StatusChangeInfo;
						if (null == sciStatusInfo)
						{
							// shouldn't happen, but let's deal with it.
							throw new System.ArgumentException("EvaluateOLPrepSampState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");
						}
						CheckRunlogGeneration(sciStatusInfo);					    						
						break;
					case StateChangeTrigger.PerformPretreat:
					case StateChangeTrigger.StartRequest:
						{
							// time to advance the barcode readings.. but really that should get done someplace higher up.  Oh well.
							AdvanceBarcodeReadings();
							// let's see if the platform is being told to abort
							bool bStrictBarcodeStatusReadingsOK = true;
							// Pending errors are drained one at a time; each is removed under
							// m_objLock and fired outside it, so Fire_LogError never runs with the
							// lock held. Example: a queue holding one error with another reaction,
							// then one with AbortSequence, fires both, sets the flag false on the
							// second, and the run is not prepared.
							int iPendingCount;
							lock (m_objLock)
							{
								iPendingCount = m_lstPendingErrors.Count;
							}
							while (iPendingCount != 0)
							{
								LogErrorInfo lei;
								lock (m_objLock)
								{
									lei = m_lstPendingErrors[0];
									m_lstPendingErrors.RemoveAt(0);
									iPendingCount = m_lstPendingErrors.Count;
								}
                                if (lei.Reaction == ExtendedLogEventArg.Action.AbortSequence || lei.Reaction == ExtendedLogEventArg.Action.PauseSequenceExecution)
								{
									bStrictBarcodeStatusReadingsOK = false;
								}
								Fire_LogError(lei.Category, lei.Reaction, lei.Message);
							}
							// Stopping here leaves the state at OLPrepSamp with the queue already
							// emptied, so a repeated StartRequest would go on to PrepareGC.
							if (bStrictBarcodeStatusReadingsOK == false)
							{
								// abort this run!
								tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateOLPrepSampState: platform being told to abort, so not advancing state.");
								// hold on before we really cancel this pretreat.  the harness is going to call PretreatPlugIn.AbortRunAtEquipment, then QueryRuns_AfterDataCollection,
								// so we want to make sure to get the runlog from there before removing the pretreat.
								break;
							}

							// A failed Prepare asks for a sequence abort and leaves the state at
							// OLPrepSamp; only a successful send moves to WaitCont.
							bool bSentOK = PrepareGC();
							if (!bSentOK)
							{
								ReportProgrammingError("StartRequest in EvaluateOLPrepSampState: sending Prepare failed.");
								Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortSequence, i18N.GCPrepareFailed);
								break;
							}
							MakeStateTransition(RunState.WaitCont);
						}
						break;
					case StateChangeTrigger.InjectorFinished:
						tracer.TraceEvent(
							TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateOLPrepSampState() doing nothing with trigger {0}",
							trigger);
						break;
					case StateChangeTrigger.DLSettings:
					// These triggers are traced and ignored in this state.
					case StateChangeTrigger.InjectorPositioned:
						tracer.TraceEvent(
							TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateOLPrepSampState() doing nothing with trigger {0}",
							trigger);
						break;
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.WaitComplete:
						tracer.TraceEvent(
							TraceEventType.Error, 
							Thread.CurrentThread.ManagedThreadId, 
							"EvaluateOLPrepSampState() should not get trigger {0}",
							trigger);
						break;
					case StateChangeTrigger.ExitState:
					
						break;
					default:
						tracer.TraceEvent(
							TraceEventType.Error, 
							Thread.CurrentThread.ManagedThreadId, 
							"EvaluateOLPrepSampState() was called with unknown trigger type {0}",
							trigger);
						break;
				}
			}
			finally 
			{
				tsm.Dispose();
			}
		}


		// this gets called when the WaitHandle in m_sctqTriggerQueue gets signaled.
		private void CheckStateChangeTriggers()
		{
			StateChangeTriggerInfo sctiTrigger;
			// Drains the queue until GetItem returns null, dispatching each trigger and its extra
			// data through EvaluateStateChangeTrigger in the order GetItem returns them. An
			// exception from a handler stops the draining and propagates to the caller.
			while (null != (sctiTrigger = m_sctqTriggerQueue.GetItem()))
            {
				EvaluateStateChangeTrigger(sctiTrigger.Trigger, sctiTrigger.MoreInfo);
			}
			return;
		}

		/// <summary>
		/// Signals evtRaiseToStop and waits for the thread to end, up to the
		/// ThreadTerminationWaitTimeLimit setting, with 5000 ms as the default passed to
		/// GetMyConfigSetting. A thread that does not end in time is only logged as an error, not
		/// forced to stop.
		/// </summary>
		private void StopThread(Thread threadToStop, ManualResetEvent evtRaiseToStop)
		{
			tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StopThread() called for thread #{0}", threadToStop.ManagedThreadId);
			try
			{
				Stopwatch swatch = new Stopwatch();
				swatch.Start();
				// ManualResetEvent.Set returns false when the signal could not be set. That case
				// is only traced, and the join still goes ahead.
				bool bUnused = evtRaiseToStop.Set();
				if (false == bUnused)
				{
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "StopThread() failed to set the stopping event");
				}
				bool bExited = threadToStop.Join(Utility.GetMyConfigSetting<int>("ThreadTerminationWaitTimeLimit", 5000));
				swatch.Stop();
				if (bExited)
				{
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Stopped the thread in {0} milliseconds", swatch.ElapsedMilliseconds);
				}
				else
				{
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Failed to stop the thread in {0} milliseconds", swatch.ElapsedMilliseconds);
				}
			}
			finally
			{
				tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StopThread() exiting");
			}
		}

		/// <summary>
		/// Body of the state thread. It enters InjUnknown, then loops, waiting on the stop event
		/// and the trigger queue and polling status when a wait times out, until the stop event is
		/// set.
		/// </summary>
		private void StateThreadProc(object objParam)
		{
			tracer.TraceEvent(System.Diagnostics.TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "GCController.StateThreadProc() starting");
			try
			{
				MakeStateTransition(RunState.InjUnknown);
				// this line is necessary to create the WaitHandle; it's lazily instantiated.
				WaitHandle whTempUnused = m_sctqTriggerQueue.WaitHandle;
				// The stop event is index 0, so when both handles are signaled WaitAny returns 0
				// and stopping wins over pending triggers.
				WaitHandle[] awhWaitedOn = new WaitHandle[] { m_evtStopStateThread, m_sctqTriggerQueue.WaitHandle };
				DateTime dtLastTimeout = DateTime.Now; // will always get event on first loop iteration, but can't assume this
				bool bGettingStopEvent = false;
				while (bGettingStopEvent == false)
				{
					TimeSpan tsElapsed = DateTime.Now - dtLastTimeout;
					int iMillisecsSinceLastTimeout = (int)tsElapsed.TotalMilliseconds;
					// the wait period will be cut short if a state change trigger or stop event comes in, but that would be OK..
					// also, this acts as a sort of delta-t - while the wait period is between 0 and 1000 milliseconds, almost always
					// much closer to 1000 than 0 (even if the status polling takes arbitrarily long, unless there's a state change so
					// we don't do that, anyway.  This should lock it in and never get a zero timeout.
					const int SECOND = 1000;
					// Keeps status polls about a second apart however many triggers wake the loop,
					// since dtLastTimeout changes only on a timeout. Example: a trigger arrives
					// 300 ms after the last poll, so the next wait is 700 ms. If 1200 ms have
					// passed, Max clamps the wait to 0 and WaitAny returns at once.
					int iWaitPeriodMs = Math.Max(SECOND - iMillisecsSinceLastTimeout, 0);
					int iWaitRetCode = WaitHandle.WaitAny(awhWaitedOn, iWaitPeriodMs, false);
					switch (iWaitRetCode)
					{
						case 0: // we are to get the hell out
							bGettingStopEvent = true;
							break;
						case 1: // we were signaled that there's a State Change Trigger
							// A trigger wakeup drains the whole queue. Handler exceptions are not
							// caught in this loop, so they leave StateThreadProc through the
							// finally block and the thread ends.
							CheckStateChangeTriggers();
							break;
						case WaitHandle.WaitTimeout: // we polled for status in this loop iteration
							dtLastTimeout = DateTime.Now;
							// dtLastTimeout is taken before the poll, so time spent in
							// GetStatusFromInstrument counts toward the next one-second interval.
							GetStatusFromInstrument(null);
							break;
						default:
							tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "Default case encountered in StateThreadProc() switch statement");
							break;
					}
				}
			}
			finally
			{
				// we've been told to quit.
				tracer.TraceEvent(System.Diagnostics.TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "GCController.StateThreadProc() exiting");
			}
            return;

		}
	}
}

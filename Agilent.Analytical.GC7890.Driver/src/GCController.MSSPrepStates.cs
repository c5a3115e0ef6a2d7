/*
 * Handles the sample-prep part of the GC run state machine: each Evaluate method receives a
 * trigger and an optional payload for one state, talks to the GC through accessors, reports
 * failures with Fire_LogError, and moves on with MakeStateTransition. From the Moving state,
 * injector triggers first run any remaining sandwich tray moves and then PrepSamples, which sends
 * PrepareSamples and enters PrepSamp. In MSS mode, MSSPrepSamp sends Prepare after sample prep and
 * enters MSSPrepWait. Overlapped MSS runs OLMSSDesorbWait, then OLMSSPrepSamp, then OLMSSWaitCont,
 * and reaches MSSPrepWait on a StartRequest. The prep-wait states start the GC run once it reports
 * Ready and then enter PreInject; m_runInfo and m_status are read under m_objLock, and
 * m_WaitingOnSandwich records whether a tray move is outstanding.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;

using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

using Agilent.Analytical.AutomationEngine.SamplePrep;

using Agilent.Analytical.WS7890.Client;


namespace Agilent.Analytical.GC7890.Driver
{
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
		, IEzspTrackedChangeEventHandler
		, IEzspControllerCallback
		, IRCDriverDataEventsIF
        , IRCControlAutosampler
		, IRCControlFullSequenceResources
		, IRCSilentAutoConfig
		, IRCControlAnalyticalResults
		, IRCControlInjectionInfo
		, IRCControlBasicStates
		, IRCControlBasicStateInfoEvents
		, IRCControlPretreatUpload
        , IRCControlDeviceActivityState
        , IRCControlIFRecoverableErrors
        , IRCControlIFExtendedLogInformation
	{
		/// <summary>
		/// Handles the valve prep-wait state, where Prepare has already gone to the GC and the
		/// driver waits for readiness before starting the run. Status changes drive it: the GC
		/// falling back to Idle aborts, Ready starts the valve run, and any other readiness leaves
		/// the state unchanged until the next status change.
		/// </summary>
		private void EvaluatePrepWaitValveState(StateChangeTrigger trigger, object objMoreInfo)
		{
			// The tracer scope is disposed when the switch ends, so each call is traced on entry
			// and exit whichever branch is taken.
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluatePrepWaitValveState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering PrepWaitValve state");
					break;
				// HandleGCDisconnect runs before the transition, so disconnect cleanup is done
				// before the InjUnknown state is entered.
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjUnknown.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					MakeStateTransition(RunState.InjUnknown);
					break;
				case StateChangeTrigger.GCStatusChange:
					try
					{
						// The as-cast yields null both for a missing payload and for a wrong type,
						// so one check covers both; the throw lands in the catch below, which
						// aborts at the GC and returns to InjIdle.
						StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
						if (sci == null)
							throw new ArgumentException("EvaluatePrepWaitValveState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");

						// Only a change from a non-Idle state into Idle counts as the run ending;
						// an Idle-to-Idle report fails this test and goes on to the readiness
						// check. A break inside the try leaves the switch case.
						if (sci.NewGCState == RunStateEnum.Idle && sci.OldGCState != RunStateEnum.Idle)
						{
							GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GCStatusChange in EvaluatePrepWaitValveState: state went from {0} to {1}, so run ended", sci.OldGCState, sci.NewGCState);
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCIdleAfterPrerun);
							MakeStateTransition(RunState.InjIdle);
							break;
						}

						// Not Ready yet: no transition, so the state stays as it is and the next
						// GCStatusChange is checked the same way.
						if (sci.NewGCReadiness != Readiness.Ready)
							break;

						// On success the machine goes to PreInject; on failure an AbortRun error
						// is fired and the state falls back to InjIdle.
						bool fResult = StartValveGCRun();
						if (!fResult)
						{
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCStartFailed);
							MakeStateTransition(RunState.InjIdle);
							break;
						}

						MakeStateTransition(RunState.PreInject);
					}
					catch (ArgumentException exc)
					{
						GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, exc.Message);
						AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
					}
					break;

				// The run is stopped at the GC before the state leaves for InjIdle.
				case StateChangeTrigger.RunAborted:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				// These triggers are not expected while waiting for readiness; they are only
				// traced as errors and the state does not change.
				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.InjectorFinished:
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepWaitValveState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
                // AlsError is ignored here, while the Moving state aborts on it.
                case StateChangeTrigger.AlsError:
                    break;
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepWaitValveState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}


		/// <summary>
		/// Handles the MSS prep-wait state, entered from MSSPrepSamp or OLMSSWaitCont once Prepare
		/// has been sent. It follows the same pattern as the valve version: Idle after non-Idle
		/// aborts, Ready starts the run through StartMSSGCRun and enters PreInject, and MssError is
		/// also treated as an abort.
		/// </summary>
		private void EvaluateMSSPrepWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluatePrepWaitMssState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering PrepWaitMss state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjUnknown.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					MakeStateTransition(RunState.InjUnknown);
					break;
				case StateChangeTrigger.GCStatusChange:
					try
					{
						// A null or wrong-typed payload throws into the catch below, which aborts
						// at the GC and goes to InjIdle.
						StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
						if (sci == null)
							throw new ArgumentException("EvaluatePrepWaitMssState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");

						// Example: a report with an old state of Run and a new state of Idle
						// aborts here; a report with old Idle and new Idle goes on to the
						// readiness test.
						if (sci.NewGCState == RunStateEnum.Idle && sci.OldGCState != RunStateEnum.Idle)
						{
							GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "GCStatusChange in EvaluatePrepWaitMssState: state went from {0} to {1}, so run ended", sci.OldGCState, sci.NewGCState);
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCIdleAfterPrerun);
							MakeStateTransition(RunState.InjIdle);
							break;
						}

						// The state only waits here; a later status report that says Ready starts
						// the run.
						if (sci.NewGCReadiness != Readiness.Ready)
							break;

						// Success moves to PreInject; failure fires an AbortRun error and drops to
						// InjIdle.
						bool fResult = StartMSSGCRun();
						if (!fResult)
						{
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.GCStartFailed);
							MakeStateTransition(RunState.InjIdle);
							break;
						}

						MakeStateTransition(RunState.PreInject);
					}
					catch (ArgumentException exc)
					{
						GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, exc.Message);
						AbortRunAtGC();
						MakeStateTransition(RunState.InjIdle);
					}
					break;

				case StateChangeTrigger.RunAborted:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				// An MSS error is handled the same way as RunAborted.
				case StateChangeTrigger.MssError:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.InjectorFinished:
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepWaitMssState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				// Any trigger not listed above, such as AlsError or MssSamplePrepFinished, lands
				// here and is traced as unknown.
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluatePrepWaitMssState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}

		/// <summary>
		/// Handles the non-overlapped MSS sample-prep state: it waits for MssSamplePrepFinished,
		/// then sends Prepare to the GC and enters MSSPrepWait. Readiness reports are ignored here
		/// and are acted on only in MSSPrepWait, after Prepare has been sent.
		/// </summary>
		private void EvaluateMSSPrepSampState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluateMSSPrepSampState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering MSSPrepSamp state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjIdle.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					// Unlike the two prep-wait states, a disconnect here goes to InjIdle rather
					// than InjUnknown.
					MakeStateTransition(RunState.InjIdle);
					break;


				// Both triggers stop the run at the GC before returning to InjIdle.
				case StateChangeTrigger.RunAborted:
				case StateChangeTrigger.MssError:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.MssSamplePrepFinished:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "MssSamplePrepFinished in EvaluateMSSPrepSampState: Mss sample prep finished");
					{
						// PrepareGC's result decides the branch: true moves to MSSPrepWait; false
						// fires an AbortRun error and makes no transition in this method.
						bool fLastValveSent = PrepareGC();

						if (!fLastValveSent)
						{
							GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "MssSamplePrepFinished in EvaluateMSSPrepSampState: Attempt to send Prepare to GC failed.");
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun,
										  i18N.PrepRunFailed);
						}
						else
						{
							GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "MssSamplePrepFinished in EvaluateMSSPrepSampState: Sent Prepare to GC");
							MakeStateTransition(RunState.MSSPrepWait);
						}
					}
					break;

				case StateChangeTrigger.GCStatusChange:
					// GC status changes during sample prep are only traced; the state does not
					// change.
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateMSSPrepSampState() doing nothing with trigger {0}", trigger);
					break;

				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.InjectorFinished:
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateMSSPrepSampState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateMSSPrepSampState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}


		/// <summary>
		/// Handles the overlapped MSS desorb-wait state. When desorbing finishes, a pending
		/// NextRequestForGC in the run information means the next sample is prepared at once with
		/// MSSPrepareSamples, moving to OLMSSPrepSamp. Without one, the overlap is dropped and the
		/// GC's own run state chooses between Running and InjIdle. Status changes during the wait
		/// are passed to CheckRunlogGeneration.
		/// </summary>
		private void EvaluateOLMSSDesorbWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(tracer, "EvaluateOLMSSDesorbWaitState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLMSSDesorbWait state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjIdle.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					MakeStateTransition(RunState.InjIdle);
					break;


				case StateChangeTrigger.RunAborted:
				case StateChangeTrigger.MssError:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.GCStatusChange:
					{
						// This branch has no catch, so a missing or wrong-typed payload throws out
						// of this method.
						StatusChangeInfo sci = objMoreInfo as StatusChangeInfo;
						if (sci == null)
							throw new ArgumentException("EvaluateOLMSSDesorbWaitState with GCStatusChange: objMoreInfo is null or not a StatusChangeInfo object.");

						CheckRunlogGeneration(sci);
						break;
					}
				case StateChangeTrigger.MssDesorbingFinished:
					{
							RunInformation rntlocal;
							RunStateEnum rseStatusLocal;
							// The run information and the GC run state are read together under
							// m_objLock, so the choice below uses one snapshot while the GC call
							// and the transition run outside the lock.
							lock (m_objLock)
							{
								rntlocal = m_runInfo;
								// A null status is taken as NotReady, which leads to the InjIdle
								// branch below.
								if (this.m_status == null)
									rseStatusLocal = RunStateEnum.NotReady;
								else
									rseStatusLocal = this.m_status.RunState;
							}

							// Example: no run information and a GC status of Run or Paused gives
							// Running; the same case with NotReady or Idle gives InjIdle. The
							// programming error is reported in both cases.
							if (rntlocal == null || rntlocal.NextRequestForGC == null)
							{
								ReportProgrammingError("MssDesorbingFinished in EvaluateOLMSSDesorbWaitState: no NextRequestForGC; doing non-overlapped instead");

								if (rseStatusLocal == RunStateEnum.Run || rseStatusLocal == RunStateEnum.Paused)
								{
									MakeStateTransition(RunState.Running);
								}
								else
								{
									MakeStateTransition(RunState.InjIdle);
								}
							}
							else
							{
								// The accessor wraps m_gc.MSSPrepareSamples, sends accessor
								// exceptions to OnAccessorException, and reports success through
								// fOK; m_wviWsdl.VersionDate is passed as the call's argument.
								GCAccessor<object, object> gcAccBasic = new GCAccessor<object, object>(
									new GCAccessor<object, object>.AccessorDelegate(this.m_gc.MSSPrepareSamples),
									this.m_gc, new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));
								bool fOK;
								gcAccBasic.AccessGC(m_wviWsdl.VersionDate, "MSSPrepareSamples", out fOK);
								// On failure an AbortRun error is fired and no transition is made
								// here; on success the state moves to OLMSSPrepSamp.
								if (!fOK)
								{
									ReportProgrammingError("MssDesorbingFinished in EvaluateOLMSSDesorbWaitState: sending MSSPrepareSamples to GC failed.");
									//failure may be something to do with the GCMachine
									Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun,
												i18N.CTL_SendCommandFailed);
								}
								else
								{
									GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "MssDesorbingFinished in EvaluateOLMSSDesorbWaitState: send MSSPrepareSamples to GC.");
									MakeStateTransition(RunState.OLMSSPrepSamp);
								}
							}

						break;
					}
				// DLSettings is harmless in this state, while the other prep states trace it as
				// unexpected. InjectorFinished is not listed, so it reaches the default case.
				case StateChangeTrigger.DLSettings:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSDesorbWaitState() doing nothing with trigger {0}", trigger);
					break;
				case StateChangeTrigger.Connect:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					// This state reports unexpected triggers with ReportProgrammingError, not with
					// an error trace.
					ReportProgrammingError("EvaluateOLMSSDesorbWaitState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				default:
					ReportProgrammingError("EvaluateOLMSSDesorbWaitState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}

		/// <summary>
		/// Handles the overlapped MSS sample-prep state. When sample prep finishes it moves to
		/// OLMSSWaitCont without contacting the GC; Prepare is sent later, when a StartRequest
		/// arrives.
		/// </summary>
		private void EvaluateOLMSSPrepSampState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluateOLMSSPrepSampState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLMSSPrepSamp state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjIdle.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					// A disconnect during overlapped sample prep drops straight to InjIdle.
					MakeStateTransition(RunState.InjIdle);
					break;


				case StateChangeTrigger.RunAborted:
				case StateChangeTrigger.MssError:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.MssSamplePrepFinished:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "MssSamplePrepFinished in EvaluateOLMSSPrepSampState: Mss sample prep finished");
					// No GC call is made on this trigger; only the state changes.
					MakeStateTransition(RunState.OLMSSWaitCont);
					break;

				case StateChangeTrigger.GCStatusChange:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSPrepSampState() doing nothing with trigger {0}", trigger);
					break;

				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.InjectorFinished:
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSPrepSampState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSPrepSampState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}

		/// <summary>
		/// Handles the overlapped MSS wait-to-continue state: samples are already prepared, and a
		/// StartRequest makes it send Prepare to the GC and enter MSSPrepWait, where readiness then
		/// starts the run.
		/// </summary>
		private void EvaluateOLMSSWaitContState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluateOLMSSWaitContState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering OLMSSWaitCont state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjIdle.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					MakeStateTransition(RunState.InjIdle);
					break;

				case StateChangeTrigger.RunAborted:
				case StateChangeTrigger.MssError:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.StartRequest:
					{
						// True moves to MSSPrepWait; false fires an AbortRun error and stays in
						// this state as far as this method goes.
						bool fLastValveSent = PrepareGC();

						if (!fLastValveSent)
						{
							GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateOLMSSWaitContState: Attempt to send Prepare to GC failed.");
							Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun,
										  i18N.PrepRunFailed);
						}
						else
						{
							GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateOLMSSWaitContState: Sent Prepare to GC");
							MakeStateTransition(RunState.MSSPrepWait);
						}
					}
					break;

				case StateChangeTrigger.GCStatusChange:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSWaitContState() doing nothing with trigger {0}", trigger);
					break;


				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
				case StateChangeTrigger.InjectorPositioned:
				case StateChangeTrigger.InjectorFinished:
				case StateChangeTrigger.WaitComplete:
				// Sample-prep completion was already used by OLMSSPrepSamp, so seeing it again
				// here is traced as an error.
				case StateChangeTrigger.MssSamplePrepFinished:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSWaitContState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateOLMSSWaitContState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}


		/// <summary>
		/// Handles the Moving state while the autosampler positions or injects. InjectorPositioned
		/// and InjectorFinished both first give any remaining sandwich vials a tray move; once none
		/// is sent, PrepSamples reads barcodes and asks the GC to prepare samples. AlsError and
		/// RunAborted abort at the GC.
		/// </summary>
		private void EvaluateMovingState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (ScopeTracer tracerScope = new ScopeTracer(GCController.tracer, "EvaluateMovingState({0})", trigger))
			{
				switch (trigger)
				{
				case StateChangeTrigger.EnterState:
					GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Entering Moving state");
					break;
				case StateChangeTrigger.Disconnect:
					// Assume that we're disconnected due to GCRemote having been
					// shut down at the GC, and transition to InjIdle.  An alternative
					// would be to look at the "reason" for the disconnect and do
					// something different for different reasons.
					HandleGCDisconnect();
					MakeStateTransition(RunState.InjIdle);
					break;
				case StateChangeTrigger.InjectorPositioned:
					//added for ALS sandwich - Mar 2008
					if (ProcessSandwichInjection(m_runInfo.Sandwich, false) == true)
						break;
                    PrepSamples();
					break;
				case StateChangeTrigger.InjectorFinished:
					
					//added for ALS sandwich - Mar 2008
					if (ProcessSandwichInjection(m_runInfo.Sandwich, false) == true)
						break;
                    PrepSamples();

					break;
				// Autosampler errors are treated like an abort: stop at the GC and return to
				// InjIdle.
				case StateChangeTrigger.AlsError:
				case StateChangeTrigger.RunAborted:
					AbortRunAtGC();
					MakeStateTransition(RunState.InjIdle);
					break;

				case StateChangeTrigger.Connect:
				case StateChangeTrigger.DLSettings:
                case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateMovingState() should not get trigger {0}", trigger);
					break;
				case StateChangeTrigger.ExitState:
					break;
				// GC status changes are ignored while the autosampler is moving.
				case StateChangeTrigger.GCStatusChange:
					break;
				default:
					GCController.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "EvaluateMovingState() was called with unknown trigger type {0}", trigger);
					break;
				}
			}
		}

        /// <summary>
        /// Reads barcodes, then fires every queued pending error before deciding whether to go on.
        /// A barcode failure or any queued error whose reaction is AbortSequence or AbortRun stops
        /// the method before PrepareSamples is sent. Example: two queued errors, one with
        /// AbortSequence: both are fired, the list is cleared, bAllowRun becomes false, and no GC
        /// command or transition follows.
        /// </summary>
        private void PrepSamples()
        {
            bool bOK = ReadBarcodes(false);
            // The count is taken once and the list is read by index; it is cleared only after
            // every entry has been fired, so none is fired again on a later call.
            int nPendingErrors = m_lstPendingErrors.Count;
            bool bAllowRun = true;  // if any pending errors, it's false

            if (nPendingErrors != 0)
            {
                for(int i = 0; i < nPendingErrors; i++)
                {
                    LogErrorInfo lei = m_lstPendingErrors[i];
                    if (lei.Reaction == ExtendedLogEventArg.Action.AbortSequence || lei.Reaction == ExtendedLogEventArg.Action.AbortRun)
                        bAllowRun = false;
                    Fire_LogError(lei.Category, lei.Reaction, lei.Message);
                }

                m_lstPendingErrors.Clear();
            }

            // The barcode failure is reported after the pending errors have been fired and before
            // the bAllowRun check.
            if (!bOK)
            {
                ReportProgrammingError("InjectorPositioned in EvaluateMovingState: aborting sequence because of problem in ReadBarcodes");
                Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun, i18N.BarcodeCannotRead);
                return;
            }

            // else, create, start, and trigger the Prepare sample task, and transition to PrepSamp state
            if (!bAllowRun)
                return;

            // The accessor wraps m_gc.PrepareSamples with the WSDL version date as its argument;
            // the out flag is checked below as the success result.
            GCAccessor<object, object> gcAccPrepareSamples = new GCAccessor<object, object>(
                          new GCAccessor<object, object>.AccessorDelegate(this.m_gc.PrepareSamples),
                          this.m_gc, new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));
            bool fDummy;
            gcAccPrepareSamples.AccessGC(m_wviWsdl.VersionDate, "PrepareSamples", out fDummy);
            if (!fDummy)
            {
                ReportProgrammingError("InjectorPositioned in EvaluateMovingState: sending PrepareSamples to GC failed.");
                //failure may be something to do with the GCMachine
                Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.AbortRun,
                              i18N.CTL_SendCommandFailed);
            }
            else
            {
                GCController.tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "InjectorPositioned in EvaluateMovingState: send PrepareSamples to GC.");
                // PrepSamp is entered only after the GC has accepted PrepareSamples.
                MakeStateTransition(RunState.PrepSamp);
            }
        }

		/// <summary>
		/// Clears the sandwich wait flag, asks the sandwich info for the vial to reprocess, and
		/// sends one tray move through AlsPrepTray. The result of the send is stored in
		/// m_WaitingOnSandwich and returned; a null or non-sandwich input returns false without any
		/// GC call.
		/// </summary>
		private bool ReprocessSandwichInjection(SandwichInfo sandwichInfo)
		{

			m_WaitingOnSandwich = false;

            if ((sandwichInfo == null) || (sandwichInfo.IsSandwich == false))
				return false;

            GCAccessor<string, object> gcAccessor = new GCAccessor<string, object>(
                   new GCAccessor<string, object>.AccessorDelegate(this.m_gc.AlsPrepTray),
                   this.m_gc, new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));

			bool fSendFirstOK;

			string vialNumber = sandwichInfo.Reprocess();

			gcAccessor.AccessGC(vialNumber, "Move Tray", out fSendFirstOK);

			// The assignment and the return share one value, so the flag always matches what the
			// caller gets back.
			return m_WaitingOnSandwich = fSendFirstOK;
		}

		/// <summary>
		/// Sends the next sandwich tray moves under m_objLock and returns whether one is
		/// outstanding, storing the same value in m_WaitingOnSandwich. In overlap mode it sends one
		/// vial per call. Otherwise it takes up to two vials, skipping entries equal to "0", and
		/// sends both moves. A sandwich that is already finished returns false with no GC call.
		/// </summary>
		private bool ProcessSandwichInjection(SandwichInfo sandwichInfo, bool overlap)
		{
			lock (m_objLock)
			{
				// The flag is reset first, so every early return that does not set it leaves it
				// false.
				m_WaitingOnSandwich = false;

				if ((sandwichInfo == null) || (sandwichInfo.IsSandwich == false))
					return false;

				//Created 1st and, if necessary, 2nd accessor. Invoke each and throw exception if not OK.
				GCAccessor<string, object> gcAccessor = new GCAccessor<string, object>(
					   new GCAccessor<string, object>.AccessorDelegate(this.m_gc.AlsPrepTray),
                       this.m_gc, new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));

				bool fSendFirstOK;
				bool fSendSecondOK;

				if (sandwichInfo.Finished == false)
				{
					// NextVial advances the sandwich, so Finished is checked again after each call
					// to see whether that vial was the last one.
					string paramFirstVial = sandwichInfo.NextVial();

					// In overlap mode, only one move is sent while vials remain; when the first
					// vial was the last one, the code falls through to the paired logic below.
					if ((overlap == true) && (sandwichInfo.Finished == false))
					{
						gcAccessor.AccessGC(paramFirstVial,"Move Tray", out fSendFirstOK);

						return m_WaitingOnSandwich = fSendFirstOK;
					}

					GCAccessor<string, object> gcAccessor2 = new GCAccessor<string, object>(
						new GCAccessor<string, object>.AccessorDelegate(this.m_gc.AlsPrepTray),
                        this.m_gc, new EventHandler<GCAccessorExceptionEventArgs>(this.OnAccessorException));

					string paramSecondVial = sandwichInfo.NextVial();

					//Make a loop here to determine if we have reached the end.
					//This handles the occurance of #10200 series Editor.
					while ((paramSecondVial == "0") && (sandwichInfo.Finished == false))
						paramSecondVial = sandwichInfo.NextVial();

					//If reached end of vials, skip this move and mark as delay.
					if ((paramSecondVial == "") || (sandwichInfo.Finished == true))
					{
						gcAccessor.AccessGC(paramFirstVial, "Move Tray", out fSendFirstOK);

						return m_WaitingOnSandwich = fSendFirstOK;
					}

					gcAccessor.AccessGC(paramFirstVial, "Move Tray", out fSendFirstOK);
					gcAccessor2.AccessGC(paramSecondVial, "Move Tray", out fSendSecondOK);

					// Either move succeeding counts as waiting. Example: first true and second
					// false gives true.
					return m_WaitingOnSandwich = (fSendFirstOK || fSendSecondOK);
				}

			}

			// Reached only when the sandwich was already finished on entry; the wait flag stays
			// false.
			return false;
		}

	}
}

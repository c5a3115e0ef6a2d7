// This "class" is a segment of the GCController class, defined in GCController.cs
// It is split to mimic the LoadController partial classes.

using System;
using System.Diagnostics;
using System.Threading;

using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;
using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.GC7890.Driver {
	public partial class GCController {
		// This file contains routines for evaluating Runs in GCController

		// EvaluatePretreatDoneBusyWaitState
		// Note: this apparently works for both configurations
		private void EvaluatePretreatDoneBusyWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{
			// we will finalize the FRONT or BACK prepare, depending on which CmdChannel is in play
			using (new ScopeTracer(tracePretreat,
							"EvaluatePretreatDoneBusyWaitState({0})",
					trigger))
			{
				string msg = null;
				string finalizeErrSt = null;
				// The command channel, prep state and fail code are copied in one locked snapshot,
				// so the switch below works on consistent values and does not hold m_objLock
				// across transitions, tracing or log events.
				CommandChannel cmdChannel = 0;
				// These zero defaults are what remain when the command channel is neither FRONT
				// nor BACK. Only the default branch acts in that case, and it never reads them.
				AlsPrepStateEnum frontPrepStatus = 0;
				AlsPrepStateEnum backPrepStatus = 0;
				int FrontPrepFailCode = 0;
				int BackPrepFailCode = 0;

				// get some status from gcserver
				lock (m_objLock) {
					// Only the active channel's prep state and fail code are copied. The other
					// channel's pair stays at zero and is never read.
					cmdChannel = m_CommandChannel;
					switch (cmdChannel) {
					case CommandChannel.FRONT:
						frontPrepStatus = m_status.ALS.FrontPrepStatus.PrepState;
						FrontPrepFailCode = m_status.ALS.FrontPrepStatus.PrepFailCode;
						break;
					case CommandChannel.BACK:
						backPrepStatus = m_status.ALS.BackPrepStatus.PrepState;
						BackPrepFailCode = m_status.ALS.BackPrepStatus.PrepFailCode;
						break;
					}
				}

				// EnterState and PretreatStateChange are handled the same way. Each re-reads the
				// active channel's prep state, so the evaluation repeats on every pretreat status
				// change until the prep state leaves Idle.
				switch (trigger) {
					case StateChangeTrigger.EnterState:
					case StateChangeTrigger.PretreatStateChange:
						switch (cmdChannel) {
						case CommandChannel.FRONT:
							lock (m_objLock) {
								// m_PretreatDoneFailed is set to true before the prep state is
								// examined. Only Busy with fail code zero clears it again, so
								// NoDevice, Error and nonzero fail codes all leave this state with
								// the flag still true.
								m_FrontInit= false;
								m_PretreatDoneFailed = true;
							}
							// Idle is the only listed prep state that makes no transition. Any
							// unlisted value also falls through without action, and the controller
							// stays in this state until the next trigger.
							switch (frontPrepStatus) {
							case AlsPrepStateEnum.NoDevice:
								// A missing device is traced at Error level but logged to the user
								// as a Warning. The run still moves on to PretreatDone.
								finalizeErrSt = String.Format(i18N.Pretreat_FinalizationFailedNoDevice,
									AlsCommandChannels.Display(cmdChannel));
								tracePretreat.TraceEvent(TraceEventType.Error,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);
								Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
									ExtendedLogEventArg.Action.None,
									finalizeErrSt);
								// not calling Enable_StartSampleRun_If_CommonConditionsAreGood
								// because there will be no status changes if the device is missing
								MakeStateTransition(RunState.PretreatDone);
								break;
							case AlsPrepStateEnum.Busy:
								string tmsg = String.Format("{0} state: {1}", cmdChannel.ToString(),
									frontPrepStatus.ToString());
								tracePretreat.TraceEvent(TraceEventType.Verbose,
									Thread.CurrentThread.ManagedThreadId, tmsg);
								// Busy with a nonzero fail code means the finalize was refused.
								// The workbench-paused code diverts to PretreatDoneWBPause. Any
								// other code is logged with its localized text and leads to
								// PretreatDone with the failure flag still set.
								if (FrontPrepFailCode != 0) {
									if (FrontPrepFailCode == (int)AlsError.Err_WorkBench_Device_Paused) {
										// WBLastSentCMD is copied into WBLastFailedCMD before the
										// transition, so it is already set when
										// PretreatDoneWBPause is made.
										WBLastFailedCMD = WBLastSentCMD;
										tracePretreat.TraceInformation(
											"Pretreat instruction received an error (569). Instrument in paused state.");
										MakeStateTransition(RunState.PretreatDoneWBPause);
									}
									else {
										msg = String.Format(
											i18N.Pretreat_FinalizationFailureCode,
											FrontPrepFailCode,
											AlsErrors.LocalizedError(FrontPrepFailCode));
										tracePretreat.TraceEvent(TraceEventType.Warning,
											Thread.CurrentThread.ManagedThreadId,
											msg);
										Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
											ExtendedLogEventArg.Action.None, msg);
										MakeStateTransition(RunState.PretreatDone);
									}
									// This break leaves the Busy case, so a nonzero fail code
									// never reaches the success path below.
									break;
								}
								// This is reached only for Busy with fail code zero, and the
								// finalize counts as completed. Example: PrepState Busy,
								// PrepFailCode 0 gives m_PretreatDoneFailed false, then
								// PretreatDone.
								finalizeErrSt = String.Format("Finalized {0}.",
									cmdChannel.ToString());
								tracePretreat.TraceEvent(TraceEventType.Information,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);
								lock (m_objLock) {
									m_FrontInit= false;
									m_PretreatDoneFailed = false;
								}
								MakeStateTransition(RunState.PretreatDone);
								// not calling Enable_StartSampleRun_If_CommonConditionsAreGood
								// because there will be no status change if the finalize completed
								break;
							// The Error prep state carries no fail code to report, so the message
							// fills in the unknown-state text together with the channel's display
							// name.
							case AlsPrepStateEnum.Error:
								finalizeErrSt = String.Format(
									i18N.Pretreat_FinalizationFailedStateUnknown,
									AlsCommandChannels.Display(cmdChannel),
									u18N._UNKNOWN);
								tracePretreat.TraceEvent(TraceEventType.Warning,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);
								Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
									ExtendedLogEventArg.Action.None,
									finalizeErrSt);
								MakeStateTransition(RunState.PretreatDone);
								break;
							// No transition happens here; a later PretreatStateChange re-runs this
							// evaluation with fresh status.
							case AlsPrepStateEnum.Idle:
								string tmsg1 = String.Format("{0} state: {1}", cmdChannel.ToString(),
									frontPrepStatus.ToString());
								tracePretreat.TraceEvent(TraceEventType.Verbose,
									Thread.CurrentThread.ManagedThreadId, tmsg1);
								// seems okay, but status hasn't reached Prepping state yet
								break;
							}
							break;
						
						// The BACK branch follows the FRONT pattern but arranges the Busy case
						// differently (see below). It also clears m_BackInit instead of
						// m_FrontInit.
						case CommandChannel.BACK:
							lock (m_objLock) {
								m_BackInit = false;
								m_PretreatDoneFailed = true;
							}
							switch (backPrepStatus) {
							case AlsPrepStateEnum.NoDevice:
								finalizeErrSt = String.Format(i18N.Pretreat_FinalizationFailedNoDevice,
									AlsCommandChannels.Display(cmdChannel));
								// Here the missing device is traced at Warning level; the user log
								// entry matches the FRONT branch.
								tracePretreat.TraceEvent(TraceEventType.Warning,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);
								Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
									ExtendedLogEventArg.Action.None,
									finalizeErrSt);
								// not calling Enable_StartSampleRun_If_CommonConditionsAreGood
								// because there will be no status changes if the device is missing
								MakeStateTransition(RunState.PretreatDone);
								break;
							case AlsPrepStateEnum.Busy:
								string tmsg = String.Format("{0} state: {1}",
									cmdChannel.ToString(), backPrepStatus.ToString());
								tracePretreat.TraceEvent(TraceEventType.Verbose,
									Thread.CurrentThread.ManagedThreadId, tmsg);

								// A nonzero fail code other than the paused code is logged but
								// does not end the case. Execution continues to the "Finalized"
								// trace and the PretreatDone transition, with m_PretreatDoneFailed
								// still true. Only a zero fail code clears the flag first.
								// Example: fail code 5 logs a warning, leaves the flag true,
								// traces "Finalized BACK" style text, then moves to PretreatDone.
								if (BackPrepFailCode != 0)
								{
									// add a case for Worklist Paused error (code 569)
									if (BackPrepFailCode == (int)AlsError.Err_WorkBench_Device_Paused)
									{
										WBLastFailedCMD = WBLastSentCMD;
										tracePretreat.TraceInformation(
											"Pretreat instruction received an error (569). Instrument in paused state.");
										MakeStateTransition(RunState.PretreatDoneWBPause);
										// This break exits the Busy case, so the paused path skips
										// the finalize trace and the PretreatDone transition.
										break;
									}
									else
									{

										msg = String.Format(
											i18N.Pretreat_FinalizationFailureCode,
											BackPrepFailCode,
											AlsErrors.LocalizedError(BackPrepFailCode));
										tracePretreat.TraceEvent(TraceEventType.Warning,
											Thread.CurrentThread.ManagedThreadId,
											msg);
										Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
											ExtendedLogEventArg.Action.None, msg);
									}
								}
								else {
									lock (m_objLock) {
										m_PretreatDoneFailed = false;
									}
								}

								// The channel name here comes from AlsCommandChannels.Display,
								// whereas the FRONT branch uses the enum's ToString.
								finalizeErrSt = String.Format("Finalized {0}.",
									AlsCommandChannels.Display(cmdChannel));
								tracePretreat.TraceEvent(TraceEventType.Information,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);

								MakeStateTransition(RunState.PretreatDone);
								// not calling Enable_StartSampleRun_If_CommonConditionsAreGood
								// because there will be no status change if the finalize completed
								break;
							// This works like the FRONT Error case: a generic unknown-state
							// message, a Warning log entry, and PretreatDone with the failure flag
							// set.
							case AlsPrepStateEnum.Error:
								finalizeErrSt =
									String.Format(
										i18N.Pretreat_FinalizationFailedStateUnknown,
										AlsCommandChannels.Display(cmdChannel),
										u18N._UNKNOWN);
								tracePretreat.TraceEvent(TraceEventType.Warning,
									Thread.CurrentThread.ManagedThreadId,
									finalizeErrSt);
								Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
									ExtendedLogEventArg.Action.None,
									finalizeErrSt);
								MakeStateTransition(RunState.PretreatDone);
								break;
							// As on FRONT, Idle leaves the controller in this state for the next
							// PretreatStateChange.
							case AlsPrepStateEnum.Idle:
								string tmsg1 = String.Format("{0} state: {1}", cmdChannel.ToString(),
									backPrepStatus.ToString());
								tracePretreat.TraceEvent(TraceEventType.Verbose,
									Thread.CurrentThread.ManagedThreadId, tmsg1);
								// seems okay, but status hasn't reached Prepping state yet
								break;
							}
							break;
						// A channel other than FRONT or BACK has no prep status to inspect. The
						// state is marked failed and moved straight to PretreatDone.
						default: {
							lock (m_objLock) {
								m_PretreatDoneFailed = true;
							}
							MakeStateTransition(RunState.PretreatDone);
						} break;
					}
					break;

				// A user abort is only traced and logged here; this method makes no transition for
				// it.
				case StateChangeTrigger.RunAborted:
					msg = i18N.Pretreat_UserStopped;
					tracePretreat.TraceEvent(TraceEventType.Warning,
						Thread.CurrentThread.ManagedThreadId,
						msg);
					Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
						ExtendedLogEventArg.Action.None,
						msg);
					break;

				case StateChangeTrigger.Disconnect:
					HandleGCDisconnect();
					break;

				// Unknown triggers are traced on the general tracer rather than tracePretreat, and
				// are otherwise ignored.
				default:
					tracer.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreatDoneBusyWaitState() was called with unknown trigger type {0}",
						trigger);
					break;
				}
			}
		}
			
		// EvaluatePretreatDoneFailState
		private void EvaluatePretreatDoneFailState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (new ScopeTracer(tracePretreat,
				"EvaluatePretreatDoneFailState({0})", trigger))
			{
				// This flag is set for every trigger, including RunAborted, Disconnect and unknown
				// ones, before the switch runs.
				lock (m_objLock) {
					m_PreviousRunEndedWithError = true;
				}

				string err_st = null;
				switch(trigger) {
				// On entry the pretreatment is ended. m_PretreatActive is cleared, an Error entry
				// is raised, and the next state is chosen from the GC's own run state.
				case StateChangeTrigger.EnterState:
					CommandChannel commandChannel = 0;
					lock (m_objLock) {
						commandChannel = m_CommandChannel;
						m_PretreatActive = false;
					}
					err_st = String.Format(
						i18N.Pretreat_FinalizationCommandFailed,
						AlsCommandChannels.Display(commandChannel));
					tracePretreat.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId,
						err_st);
					// This entry carries Action.AbortSequence, unlike the Warning entries with
					// Action.None used elsewhere in this file.
					Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
						ExtendedLogEventArg.Action.AbortSequence,
						err_st);

					// A null m_status is read as Idle, which sends the controller to InjIdle
					// below. m_PretreatOverlap is cleared in the same locked block.
					RunStateEnum gcRunState;
					EDeviceRunStates eRunState;
					lock (m_objLock) {
						if (m_status == null) {
							gcRunState = RunStateEnum.Idle;
						}
						else {
							gcRunState = m_status.RunState;
						}
						eRunState = m_eRunState;
						m_PretreatOverlap = false;
					}
					// sequence control, as stored at submit
					EndPostrunHold(eRunState);
					// EndPostrunHold is called outside the lock, with the device run state copied
					// under it. If the GC still reports Preparing or PrerunCmdExecuting, the state
					// returns to Running. Any other GC run state, including a null status read as
					// Idle, goes to InjIdle.
					if (gcRunState == RunStateEnum.Preparing ||
						gcRunState == RunStateEnum.PrerunCmdExecuting) {
						MakeStateTransition(RunState.Running);
					}
					// else we're already back to InjIdle or GCCLIRunnning
					else {
						MakeStateTransition(RunState.InjIdle);
					}
					break;

				// An abort in this state is only traced and logged, with no transition.
				case StateChangeTrigger.RunAborted:
					err_st = i18N.Pretreat_UserStopped;
					tracePretreat.TraceEvent(TraceEventType.Warning,
						Thread.CurrentThread.ManagedThreadId,
						err_st);
					Fire_LogError(ExtendedLogEventArg.LogCategory.Warning,
						ExtendedLogEventArg.Action.None,
						err_st);
					break;

				case StateChangeTrigger.Disconnect:
					HandleGCDisconnect();
					break;

				default:
					tracer.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreatDoneFailState() was called with unknown trigger type {0}",
						trigger);
					break;
				}
			}
		}
		
		// EvaluatePretreatOverlapWaitState: wait for pretreatment to be done
		private void EvaluatePretreatOverlapWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (new ScopeTracer(tracePretreat,
				"EvaluatePretreatOverlapWaitState({0})", trigger))
			{
				// WaitComplete is the trigger this state waits for. AlsError and RunAborted back
				// out of the overlap. The other known triggers are traced, ignored or reported as
				// programming errors.
				switch (trigger) {
				case StateChangeTrigger.Disconnect:
					HandleGCDisconnect();
					break;
				// The abort stops the run at the GC and clears m_bInAcquisition under the lock. It
				// then returns to InjIdle without starting pretreatment.
				case StateChangeTrigger.RunAborted:
					this.AbortRunAtGC();
					lock (m_objLock) {
						m_bInAcquisition= false;
					}
					MakeStateTransition(RunState.InjIdle);
					break;

				// A null status is reported as a programming error but is still handled by
				// treating the GC as Idle, which leads to InjIdle.
				case StateChangeTrigger.AlsError: {
					// figure out if we really are in prerunCmdExec or Prepping
					bool abnormal= false;
					RunStateEnum gcRunState;
					lock (m_objLock) {
						if (m_status == null) {
							gcRunState = RunStateEnum.Idle;
							abnormal = true;
						}
						else {
							gcRunState = m_status.RunState;
						}
					}
					if (abnormal) {
						this.ReportProgrammingError(
							"AlsError in EvaluatePretreatOverlapWaitState: m_status is null!");
					}

					// Running is chosen while the GC is still in run preparation; every other GC
					// run state gives InjIdle.
					if (gcRunState == RunStateEnum.Preparing ||
						gcRunState == RunStateEnum.PrerunCmdExecuting) {
						MakeStateTransition(RunState.Running);
					}
					else {
						MakeStateTransition(RunState.InjIdle);
					}
				}
    				break;

				case StateChangeTrigger.GCStatusChange: {
					// we think this is the status change we've waited for
					StatusChangeInfo gcStatusChangeInfo = objMoreInfo as StatusChangeInfo;
					// The 'as' cast yields null both for a missing argument and for a wrong type,
					// so this one check covers both. The exception propagates to the caller that
					// dispatched the trigger.
					if( gcStatusChangeInfo == null ) {
						throw new ArgumentException(
							"EvaluatePretreatOverlapWaitState with GCStatusChange: objMoreInfo is " +
							"null or not a StatusChangeInfo object.");
					}

					CheckRunlogGeneration(gcStatusChangeInfo);
				}
					break;

				case StateChangeTrigger.WaitComplete: {
					// we think this is the status change we've waited for
					RunStateEnum gcRunState;
					ALSStatusRunState alsState;
					RunInformation nowRunInfo;
					// GC run state, ALS run state and run info are snapshotted together. A null
					// status or a null ALS part leaves alsState at 0 instead of reading it.
					lock (m_objLock) {
						if (m_status == null) {
							gcRunState = RunStateEnum.Idle;
							alsState = 0;
						}
						else {
							gcRunState = m_status.RunState;
							if (m_status.ALS == null) {
								alsState = 0;
							}
							else {
								alsState = m_status.ALS.RunState;
							}
						}
						nowRunInfo = m_runInfo;
					}


					// This tracing indexes SampleSource[0] in both the current and the next
					// request, so each needs at least one entry. Item is written as an int.
					if (nowRunInfo != null && nowRunInfo.NextRequestForGC != null) {
						tracePretreat.TraceEvent(TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							String.Format("PretreatOverlapWait state: This Runinfo: {0}: {1}",
							    nowRunInfo.RequestForGC.SampleSource[0].ItemElementName.ToString(),
							    (int)nowRunInfo.RequestForGC.SampleSource[0].Item));
						tracePretreat.TraceEvent(TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							String.Format("PretreatOverlapWait state: Next RunInfo {0}: {1}",
							    nowRunInfo.NextRequestForGC.SampleSource[0].ItemElementName.ToString(),
							    (int)nowRunInfo.NextRequestForGC.SampleSource[0].Item));
					}

					// Without a next request there is nothing to pretreat in overlap. After
					// reporting the error, the controller falls back as for AlsError: Running if
					// the GC is preparing, otherwise InjIdle.
					if (nowRunInfo == null || nowRunInfo.NextRequestForGC == null) {
						this.ReportProgrammingError(
							"WaitComplete in EvaluatePretreatOverlapWaitState: no NextRequestForGC found!");
						
						if (gcRunState == RunStateEnum.Preparing ||
							gcRunState == RunStateEnum.PrerunCmdExecuting) {

							MakeStateTransition(RunState.Running);
						}
						else {
							MakeStateTransition(RunState.InjIdle);
						}
					}
					else {
						// Pretreatment starts here only when the ALS run state is Idle. Any other
						// ALS state, including the 0 from a null status, moves to
						// PretreatOverlapInjWait instead.
						if (alsState == ALSStatusRunState.Idle) {
							// adjust runinfo for pretreatment
							RunInformation pretreatRunInfo = AdvanceRunInformation(nowRunInfo);
							lock (m_objLock) {
								m_PretreatRunInfo = pretreatRunInfo;
								m_PretreatSavedStartRequest = pretreatRunInfo.RequestForGC;
							}
							String msg = "Initializing pretreatment.";
							tracePretreat.TraceEvent(TraceEventType.Information,
								Thread.CurrentThread.ManagedThreadId,
								msg);
							Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
								ExtendedLogEventArg.Action.None, msg);
							tracePretreat.TraceEvent(TraceEventType.Verbose,
								Thread.CurrentThread.ManagedThreadId,
								String.Format(
								    "PretreatOverlapWait state: m_PretreatRunInfo holds {0}: {1}",
								    pretreatRunInfo.RequestForGC.SampleSource[0].ItemElementName.ToString(),
									(int)pretreatRunInfo.RequestForGC.SampleSource[0].Item));
							MakeStateTransition(RunState.PretreatInit);
						}
						else {
							// not sure this can occur, but if it does, restart this state out
							MakeStateTransition(RunState.PretreatOverlapInjWait);
						}
					}
				}
    				break;

				// nothing happens until WaitComplete for pretreat overlapped
				case StateChangeTrigger.DLSettings:
				// These triggers are traced at Verbose level and otherwise ignored in this state.
				case StateChangeTrigger.InjectorFinished:
					// we can ignore these and wait for WaitComplete
					tracePretreat.TraceEvent(TraceEventType.Verbose,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreatOverlapWaitState() doing nothing with trigger {0}",
						trigger);
					break;

				// Oops!
				case StateChangeTrigger.Connect:
				// Connect and InjectorPositioned are reported as programming errors but cause no
				// transition.
				case StateChangeTrigger.InjectorPositioned:
					this.ReportProgrammingError(
						"EvaluatePretreateOverlapWaitState() should not get trigger {0}",
						trigger);
					break;

				// EnterState does nothing here, so this state acts only on later triggers.
				case StateChangeTrigger.EnterState:
				case StateChangeTrigger.ExitState:
				case StateChangeTrigger.StartRequest:
					// these status events are allowed, but will be ignored
					break;

				// Unknown triggers are both traced as errors and reported as programming errors;
				// the state is kept.
				default:
					tracer.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreatOverlapWaitState() was called with unknown trigger type {0}",
						trigger);
					this.ReportProgrammingError(
						"EvaluatePretreatOverlapWaitState() was called with unknown trigger type {0}",
						trigger);
					break;
				}
			}
		}


		// EvaluatePretreatOverlapInjWaitState: wait for current run to inject
		private void EvaluatePretreatOverlapInjWaitState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (new ScopeTracer(tracePretreat, "EvaluatePretreateOverlapInjWaitState({0})", trigger)) {
				// This state starts pretreatment on InjectorFinished, once the current sample has
				// been injected. WaitComplete is treated as unexpected here.
				switch (trigger) {
				case StateChangeTrigger.Disconnect:
					HandleGCDisconnect();
					break;

				case StateChangeTrigger.GCStatusChange: {
					// this might be the status change we've waited for
					StatusChangeInfo gcStatusChangeInfo = objMoreInfo as StatusChangeInfo;
					if( gcStatusChangeInfo == null ) {
						throw new ArgumentException(
							"EvaluatePretreateOverlapInjWaitState with GCStatusChange: objMoreInfo is " +
							"null or not a StatusChangeInfo object.");
					}

					// Status changes here only run the run-log check; any transition comes from
					// the other cases.
					CheckRunlogGeneration(gcStatusChangeInfo);
				}
				    break;
					
				case StateChangeTrigger.InjectorFinished: {
					// sample just injected
					RunInformation nowRunInfo;
					RunStateEnum gcRunState;
					lock (m_objLock) {
						// Run info and GC run state are read in one locked snapshot, and a null
						// status counts as Idle.
						nowRunInfo = m_runInfo;
						if (m_status == null) {
							gcRunState = RunStateEnum.Idle;
						}
						else {
							gcRunState = m_status.RunState;
						}
					}
					// A missing next request falls back to non-overlapped behaviour: Running while
					// the GC is still Preparing or PrerunCmdExecuting, otherwise InjIdle.
					if (nowRunInfo == null || nowRunInfo.NextRequestForGC == null) {
						this.ReportProgrammingError(
							"InjectorFinished in EvaluatePretreateOverlapInjWaitState: no NextRequestForGC; doing non-overlapped instead");
						
                        // back out to dumb pretreat behavior
						if( gcRunState == RunStateEnum.Preparing ||
							gcRunState == RunStateEnum.PrerunCmdExecuting) {

							MakeStateTransition( RunState.Running );
						}
						else {
							MakeStateTransition( RunState.InjIdle );
						}
					}
					else {
						// adjust runinfo for pretreatment
						RunInformation pretreatRunInfo = AdvanceRunInformation(nowRunInfo);
						// Both pretreat fields are set together under the lock before PretreatInit
						// is entered. Unlike the overlap-wait state, no ALS Idle check comes
						// first.
						lock (m_objLock) {
							m_PretreatRunInfo = pretreatRunInfo;
							m_PretreatSavedStartRequest = pretreatRunInfo.RequestForGC;
						}
						tracePretreat.TraceEvent(TraceEventType.Verbose,
							Thread.CurrentThread.ManagedThreadId,
							String.Format("PretreatOverlapInjWait state: This run {0}: {1}",
							pretreatRunInfo.RequestForGC.SampleSource[0].ItemElementName.ToString(),
							(int)pretreatRunInfo.RequestForGC.SampleSource[0].Item));
						String msg = "Initializing pretreatment.";
						tracePretreat.TraceEvent(TraceEventType.Information,
							Thread.CurrentThread.ManagedThreadId,
							msg);
						Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
							ExtendedLogEventArg.Action.None,
							msg);

						// PretreatInit follows immediately after the log entry, so the stored
						// pretreat run info is already in place.
						MakeStateTransition(RunState.PretreatInit);
					}
				}
					break;

				// An abort here only stops the run at the GC. Unlike the overlap-wait state, it
				// neither clears m_bInAcquisition nor makes a transition.
				case StateChangeTrigger.RunAborted:
					AbortRunAtGC();
					break;
						
				// An ALS error abandons the overlapped pretreatment, with the same Running or
				// InjIdle choice based on the GC's run state.
				case StateChangeTrigger.AlsError: {
					RunStateEnum gcRunState;
					lock (m_objLock) {
						if (m_status == null) {
							gcRunState = RunStateEnum.Idle;
						}
						else {
							gcRunState = m_status.RunState;
						}
					}
					if (gcRunState == RunStateEnum.Preparing ||
						gcRunState == RunStateEnum.PrerunCmdExecuting) {
						
						MakeStateTransition(RunState.Running);
					}
					else {
						MakeStateTransition(RunState.InjIdle);
					}
				}
    				break;

				// DLSettings is traced at Verbose level on the general tracer and is otherwise
				// ignored.
				case StateChangeTrigger.DLSettings:
					// we can ignore these and wait for WaitComplete
					tracer.TraceEvent(TraceEventType.Verbose,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreateOverlapInjWaitState() doing nothing with trigger {0}",
						trigger);
					break;

				// Oops!
				case StateChangeTrigger.Connect:
				case StateChangeTrigger.InjectorPositioned:
				// StartRequest and WaitComplete, which the overlap-wait state accepts, are
				// reported as programming errors here. No transition follows.
				case StateChangeTrigger.StartRequest:
				case StateChangeTrigger.WaitComplete:
					this.ReportProgrammingError(
						"EvaluatePretreateOverlapInjWaitState() should not get trigger {0}",
						trigger);
					break;

				case StateChangeTrigger.EnterState:
				case StateChangeTrigger.ExitState:
					// these status events are allowed, but will be ignored
					break;
							
				// Unknown triggers are reported as programming errors and traced as errors, and
				// the state is kept.
				default:
					this.ReportProgrammingError(
						"EvaluatePretreateOverlapInjWaitState() was called with unknown trigger type {0}",
						trigger);
					tracer.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId,
						"EvaluatePretreatOverlapInjWaitState() was called with unknown trigger type {0}",
						trigger);
					break;
				}
			}
		}


	}
}

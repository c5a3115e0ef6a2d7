using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Agilent.RapidControl;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;


using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.AutomationEngine.SamplePrep;

using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.GC7890.Driver
{
	public partial class GCController : IRCResourcesProvider, IRCResources, IRCControlRun, IRCControlBasicRunStatesEvents, IRCControlChromTraces,
		IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem,
		IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier, IRCControlPreSequencePhase,
		IRCControlPostSequencePhase, IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler,
		IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler, IRCControlFullSequenceResources,
		IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults,
		IRCControlInjectionInfo, IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload,
		IRCControlIFBase, IRCControlIFBaseEvents, IRCIFBase, IRCControlDeviceActivityState,
		IRCControlIFRecoverableErrors, IRCControlIFExtendedLogInformation
	{
		#region Member Variables

		/// <summary>
		/// ALS: retrieve the next front/back sampler command.
		/// </summary>
		/// <returns>a sampler command (back or front) or null if there are no more commands.</returns>
		private ISamplerCommand GetNextSamplerCommand()
		{
			ISamplerCommand alsSamplerCommand = null;

			// Without an EasySamplePrep method, commands come from the prebuilt list, read under
			// the lock so the index and list stay consistent with other threads; once the index
			// reaches the list count this returns null.
			if (m_EzspMethod == null)
			{
				lock (m_objLock) // added for new ALS and old ALS
				{
					if (m_alsSamplerCommands != null &&
						m_NextPretreatCommand < m_alsSamplerCommands.Count)
					{
						alsSamplerCommand = m_alsSamplerCommands[m_NextPretreatCommand];
						m_NextPretreatCommand++;
					}
				}
			}
			else if (m_EzspMethod != null)
			{
				alsSamplerCommand = m_EzspMethod.GetNextCommand();

				if (alsSamplerCommand != null)
				{
					// A timer block is bracketed by "**BEGIN TIMER" and "**END TIMER" marker
					// commands that are never sent to the hardware; the stopwatch measures the
					// commands between them so a WAIT right after the end marker can be reduced.
					if (alsSamplerCommand.Command.Contains("**BEGIN TIMER"))
					{
						//// if this is a timer block...
						// move on to the next command since it is not something that we need to use
						alsSamplerCommand = m_EzspMethod.GetNextCommand();

						if (m_sw == null)
						{
							m_sw = new Stopwatch();
						}

						m_sw.Reset();
						m_sw.Start();
					}

					// This check runs on the command that followed a BEGIN marker too, so an END
					// marker directly after BEGIN is also handled; m_sw must already exist here,
					// which only a prior BEGIN marker ensures.
					if (alsSamplerCommand != null && alsSamplerCommand.Command.Contains("**END TIMER"))
					{
						m_sw.Stop();
						TimeSpan elapsedSwTime = m_sw.Elapsed;

						// The command after the END marker is returned even when it is not a WAIT,
						// so the END marker itself is always consumed.
						alsSamplerCommand = m_EzspMethod.GetNextCommand();

						if (alsSamplerCommand != null && alsSamplerCommand.Command.Contains("WAIT"))
						{
							// Assumes the command is "WAIT" followed by one separator and a whole
							// number of seconds, e.g. "WAIT 30"; any other text after the fifth
							// character makes Int32.Parse throw.
							int waitCmdSecVal = Int32.Parse(alsSamplerCommand.Command.Substring(5));
							TimeSpan waitSpan = new TimeSpan(0, 0, waitCmdSecVal);

							// When the timed block already took longer than the wait, the WAIT is
							// skipped entirely and the command after it is returned instead.
							if (elapsedSwTime > waitSpan)
							{
								// We don't need to wait so move on to the next command
								alsSamplerCommand = m_EzspMethod.GetNextCommand();
							}
							else
							{
								// Shortens the wait by the time already spent between the timer
								// markers, e.g. a 30 s wait after 12.4 s elapsed becomes 17.6 s,
								// truncated to "WAIT 17"; the fraction is dropped, so the
								// remaining wait never rounds up.
								waitSpan = waitSpan - elapsedSwTime;
								int waitCmdSecValNew = (int)waitSpan.TotalSeconds;

								alsSamplerCommand.Command = String.Format("WAIT {0}",
														waitCmdSecValNew.ToString());
							}
						}
					}
				}
			}

			return alsSamplerCommand;
		}

        /// <summary>
        /// Sends an ALS sampler command to either the front or back device, then follows it up
        /// by "position syringe" if needed (per the caller's request).
        /// 
        /// Pre-condition: The tower panel is open.
        /// Pre-condition: The sampler command has back and front sample vials defined.
        /// Post-condition: the command count has increased for either the front or back.
        /// </summary>
        /// <param name="cmd">the new command</param>
        private void SendPretreatCommand(ISamplerCommand cmd)
		{
			// Works on a clone so vial substitution and channel updates never change the caller's
			// command; WBLastSentCMD keeps a separate unmodified clone of what was requested.
			ISamplerCommand localCmd = cmd.Clone();
			bool bContinue = false;
			bool bTowerNotRunning = false;
			WBLastSentCMD = cmd.Clone();

			using (new ScopeTracer(tracePretreat, "SendPretreatCommand()"))
			{
				// A command with no channel cannot be routed to a tower or the tray, so it is
				// rejected before anything is sent.
				if (localCmd.CommandChannel == CommandChannel.None)
				{
					string errorMsg = String.Format(i18N.Pretreat_InvalidSamplePrepCommandChannel, 
                                                    localCmd.Command);
					tracePretreat.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId, errorMsg);
					throw new ArgumentException(errorMsg);
				}
				else
				{
					lock (m_objLock)
					{
						m_CommandChannel = localCmd.CommandChannel;
					}
				}

                string infoMsg = "\tSending pretreat command " + localCmd.Command + " to " + localCmd.CommandChannel;

				tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, infoMsg);

				// substitute ParamString if needed
				int? vFront = null;
				int? vBack = null;

				try
				{
					// For() is being used in case the CollectionModified() exception could be hit during this loop.
					for (int i = 0; i < m_PretreatRunInfo.InjectorUseForecasts.Count; i++)
					{
						InjectorUseForecast forecast = m_PretreatRunInfo.InjectorUseForecasts[i];
						switch (forecast.InjectorID)
						{
							case "GC_Front":
								int vialNumFront;
								if (Int32.TryParse(forecast.ThisSample.Vial, out vialNumFront))
								{
									vFront = vialNumFront;
								}
								break;
							case "GC_Back":
								int vialNumBack;
								if (Int32.TryParse(forecast.ThisSample.Vial, out vialNumBack))
								{
									vBack = vialNumBack;
								}
								break;
							default:
								// Usually there's a NavBarST so we just ignore it
								break;
						}
					}
				}
				catch (NullReferenceException nullRefExc)
				{
					// We might get that the Vial member of the Sample is null if the
					// user has canceled the run, in which case we are on the way
					// to exiting the application.  In that case the null-reference
					// exception can be ignored.  Otherwise it's a problem and we
					// should trace and rethrow.
					bool bPretreatActive = false;
                    // A null vial is tolerated only when pretreatment is no longer active; during
                    // active pretreatment the exception is traced and rethrown.
                    lock (m_objLock)
                    {
                        bPretreatActive = m_PretreatActive;
                    }
					if (bPretreatActive)
					{
						tracePretreat.TraceEvent(
							TraceEventType.Error,
							Thread.CurrentThread.ManagedThreadId,
							"{0} in {1} during Pretreat.", nullRefExc.Message, nullRefExc.TargetSite.Name);
						throw;
					}
				}

				//
				// Set command's substitution vials.  Note that we're only allowing one vial to be specified
				// even when the master method requests multiple forecasts.  This is what we do in
				// pretreatment until we can confirm with the hardware group that "SET FVIAL,x" followed
				// by "SET FVIAL,y" results in a composite of forecasts x and y on the tower.  Otherwise, we 
				// need to send all the forecasts.
				//
				localCmd.ReplaceSampleVials(vFront, vBack);

				GCAccessor<string, object> accessor = null;

				// Default volume used for the tracked change event when the tray channel is used
				// or the tower status is unavailable; the front and back branches replace it with
				// that injector's configured syringe volume.
				double syringeVolumeForCommand = 10.0;

				try
				{
					switch (localCmd.CommandChannel)
					{
						case CommandChannel.SamplerFront:

							lock (m_objLock)
							{
								// Missing status for the tower is treated as the tower not
								// running, and the command is refused with an error instead of
								// sent.
								if (m_status == null || m_status.ALS == null || m_status.ALS.FrontPrepStatus == null)
								{
									bTowerNotRunning = true;
								}
								else
								{
									// The operation counter is captured before sending so a later
									// status update can tell when the tower has processed this
									// command.
									m_PreviousFrontOpCounter = m_status.ALS.FrontPrepStatus.PrepOpCounter;
									syringeVolumeForCommand = m_configLive.Fixed.ALS.FrontInjector.SyringeVolume;
								}
							}

							if (!bTowerNotRunning)
							{
	                            accessor = new GCAccessor<string, object>(
	                                       new GCAccessor<string, object>.AccessorDelegate(m_gc.AlsPrepFront),
	                                       m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));

	                            accessor.AccessGC(localCmd.Command, "AlsPrepFront", out bContinue);
								// AccessGC reports delivery through bContinue; a false result is
								// turned into an exception so it takes the same error path as
								// other send failures.
								if (!bContinue)
								{
									infoMsg = String.Format(i18N.Pretreat_FailedToSendFrontTower, localCmd.Command);
									throw new ArgumentException(infoMsg);
								}
								else
								{
									infoMsg = "\tSendPretreatCommand() sent " + localCmd.Command + " to " + localCmd.CommandChannel.ToString();
								}
							}
							else
							{
								infoMsg = String.Format(i18N.Pretreat_NoFrontTower, localCmd.Command);
								throw new ArgumentException(infoMsg);
							}
							break;
						case CommandChannel.SamplerBack:

							lock (m_objLock)
							{
								if (m_status == null || m_status.ALS == null || m_status.ALS.BackPrepStatus == null)
								{
									bTowerNotRunning = true;
								}
								else
								{
									m_PreviousBackOpCounter = m_status.ALS.BackPrepStatus.PrepOpCounter;
									syringeVolumeForCommand = m_configLive.Fixed.ALS.BackInjector.SyringeVolume;
								}
							}

							if (!bTowerNotRunning)
							{
	                            accessor = new GCAccessor<string, object>(
	                                       new GCAccessor<string, object>.AccessorDelegate(m_gc.AlsPrepBack),
	                                       m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));

	                            accessor.AccessGC(localCmd.Command, "AlsPrepBack", out bContinue);
								if (!bContinue)
								{
									infoMsg = String.Format(i18N.Pretreat_FailedToSendBackTower, localCmd.Command);
									throw new ArgumentException(infoMsg);
								}
								else
								{
									infoMsg = "\tSendPretreatCommand() sent " + localCmd.Command + " to " + localCmd.CommandChannel.ToString();
								}
							}
							else
							{
								infoMsg = String.Format(i18N.Pretreat_NoBackTower, localCmd.Command);
								throw new ArgumentException(infoMsg);
							}
							break;
						case CommandChannel.Tray:

							lock (m_objLock)
							{
								if (m_status == null || m_status.ALS == null || m_status.ALS.TrayPrepStatus == null)
								{
									bTowerNotRunning = true;
								}
								else
								{
									m_PreviousTrayOpCounter = m_status.ALS.TrayPrepStatus.PrepOpCounter;
								}
							}

							if (!bTowerNotRunning)
							{
								accessor = new GCAccessor<string, object>(
								   new GCAccessor<string, object>.AccessorDelegate(m_gc.AlsPrepTray),
								   m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));

								accessor.AccessGC(localCmd.Command, "AlsPrepTray", out bContinue);
								if (!bContinue)
								{
									infoMsg = String.Format(i18N.Pretreat_FailedToSendTray, localCmd.Command);
									throw new ArgumentException(infoMsg);
								}
								else
								{
									infoMsg = "\tSendPretreatCommand() sent " + localCmd.Command + " to " + localCmd.CommandChannel.ToString();
								}
							}
							else
							{
								infoMsg = String.Format(i18N.Pretreat_NoTray, localCmd.Command);
								throw new ArgumentException(infoMsg);
							}
							break;
					}
				}
				catch (Exception exc)
				{
					tracePretreat.TraceEvent(TraceEventType.Error,
						Thread.CurrentThread.ManagedThreadId, String.Format("SendPretreatCommand() exception: {0}", exc.Message));

					// Exceptions are rethrown only when EasySamplePrep is installed, licensed and
					// a method is loaded, after the method is reset to its start; otherwise they
					// are swallowed, bContinue stays false and the failure is only logged.
					if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled &&
						EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(ReadEasySamplePrepLicenseKey()) &&
						m_EzspMethod != null)
					{
						m_EzspMethod.Initialize();
						throw;
					}
				}

				tracePretreat.TraceEvent(TraceEventType.Information,
					Thread.CurrentThread.ManagedThreadId, infoMsg + " -- " + (bContinue ? "Successfully" : "Unsuccessfully"));

				// The follow-up work below runs only after a confirmed send.
				if (bContinue)
				{
					// If we're in the cold portion of a Workbench run and a failure occured then do not
					// raise the AbstractInfoEventArgs tracked object change.
					if (WBLastFailedCMD == null)
					{
                        // We had raised the TrackedChange from within CommitChange() but it caused infinite loop
                        // when running sample prep. So we'll do it here
                        try
                        {
                            // Raised here rather than from CommitChange(), where raising it caused
                            // an endless loop during sample prep.
                            DoTrackedObjectChangeEvent_2_3(localCmd, syringeVolumeForCommand);
                        }
                        catch (System.TypeLoadException typeLoadExc)
                        {
                            // We have found out at this point that the AssemblyFileVersion of dependent Assembly has servious
                            // bug which is the reason for crash. So we'll handle this specific exception here.
                            // This shouldn't ideally occur as we have make assembly file version dependency on SamplePrepIF
                            //
                            string sEMessage = "Old version of SamplePrepIf.2.3 loaded, can't continue. Please install latest Assembly File Version.";

                            Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
                                          ExtendedLogEventArg.Action.None,
                                          i18NEzsp.ErrorWrongVersion,
                                          sEMessage);

                            throw new ArgumentException(sEMessage, typeLoadExc);
                        }
					}

					// save the heater setpoint
					if (localCmd.VerbName.Equals("HEAT", StringComparison.InvariantCultureIgnoreCase))
					{
						// Takes the text between the first space and the first comma, e.g. "HEAT
						// 45,1" gives "45"; a HEAT command with no comma after the space makes
						// Remove throw.
						string HeaterSetpoint = localCmd.Command.Substring(localCmd.Command.IndexOf(' ') + 1);
						HeaterSetpoint = HeaterSetpoint.Remove(HeaterSetpoint.IndexOf(','));
						HeaterSetpoint = HeaterSetpoint.Trim();
						m_EzspLastHeaterSetpoint = HeaterSetpoint;
					}
				}
			}
		}

        private void DoTrackedObjectChangeEvent_2_3(ISamplerCommand command, double syringeVolumeForCommand)
        {
            EzspTrackedObjectChangeEventArgs_2_3 changeArgs =
                    EzspCommandCracker.GenerateTrackedObjectChangeEventArgs_2_3(command, syringeVolumeForCommand);

            // Commands that produce no tracked change are not reported to listeners.
            if (changeArgs.ChangeType !=  Agilent.Analytical.AutomationEngine.SamplePrep.EzspChangeType_2_3.None)
            {
                OnTrackedObjectChangeEvent(this, changeArgs);
            }
        }

		private bool StopAls()
		{
			GCAccessor<string, object> accessor = null;
			bool bSuccess = false;
			string sMessage = null;

			try
			{
				// Set before the call but always overwritten by AccessGC's out parameter.
				bSuccess = true;
				accessor = new GCAccessor<string, object>(
						   new GCAccessor<string, object>.AccessorDelegate(m_gc.AlsStop),
						   m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));

				accessor.AccessGC(null, "AlsStop", out bSuccess);
				if (!bSuccess)
				{
					sMessage = "StopAls() failed.";
				}
				else
				{
					sMessage = "StopAls() succeeded.";
				}
			}
			catch (Exception exc)
			{
				// A failed stop is logged and reported as false rather than rethrown, so callers
				// can carry on.
				StringWriter strWriter = new StringWriter();
				strWriter.Write("StopAls() exception: {0}", exc.Message);
				tracePretreat.TraceEvent(TraceEventType.Error,
					Thread.CurrentThread.ManagedThreadId, strWriter.ToString());

				// Since we are dealing with machines, we can likely salvage the situation.
				// So we log it, but don't rethrow.
				return false;
			}

			tracePretreat.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, sMessage);
			return bSuccess;
		}


		private void AbortPretreatment()
		{
			lock (m_objLock)
			{
				// Both flags are set under the lock before the transition so the PretreatDone
				// state sees the abort and the error result.
				m_PretreatAbortRun = true;
				m_PreviousRunEndedWithError = true;
			}
			// In the next state we will stop any pending ALS operation
			MakeStateTransition(RunState.PretreatDone);
		}

		#endregion

		#region State Handling Helpers

		/// <summary>
		/// Helper to tell any data handlers that a run is coming
		/// </summary>
		/// <param name="trigger">The message/event that called this function</param>
		/// <param name="objMoreInfo">Context for the trigger variable</param>
		private void EvaluateArmedState(StateChangeTrigger trigger, object objMoreInfo)
		{
			using (new ScopeTracer(tracer, "EvaluateArmedState({0})", trigger))
			{
				switch (trigger)
				{
					case StateChangeTrigger.EnterState:
						{
							tracer.TraceEvent(TraceEventType.Verbose,
								Thread.CurrentThread.ManagedThreadId, "Entering Armed state");
							break;
						}
					case StateChangeTrigger.Disconnect:
						{
							this.HandleGCDisconnect();
							break;
						}
					case StateChangeTrigger.RunAborted:
						{
							AbortRunAtGC();
							MakeStateTransition(RunState.InjIdle);
							break;
						}
					case StateChangeTrigger.GCStatusChange:
						{
							try
							{
								// Note: This assumes that the GC only gets prepared for a run in 
								// the ARMED state.

								// Should only be called when we're armed, and objMoreInfo should
								// be a StatusChangeInfo pair.  This can happen when we're
								// in the process of armed when the user hits the 'Abort Run'
								// button.  We can ignore it.
								StatusChangeInfo statusChangeInfo = objMoreInfo as StatusChangeInfo;
								// A status change that arrives without StatusChangeInfo is treated
								// as an error, which aborts the run and returns to the injector
								// idle state.
								if (null == statusChangeInfo)
								{
									throw new ArgumentException("EvaluateArmedState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");
								}
                                // Only the transition to MethodRunning matters here; all other
                                // status changes leave the state unchanged.
                                if (statusChangeInfo.NewGCState != RunStateEnum.Run) 
								{
									break;
								}

								// Registering with the GC for status updates during the run has to
								// happen sometime after the RUN START has been sent but before the
								// run is actually completed.  We'll register when we detect that the
								// run has started.
								try
								{
									// A subscription failure is logged but does not stop the move
									// to Running.
									this.StartRunSubscriptions();
								}
								catch (GCControllerException X)
								{
									// Something went awry while trying to send subscribe messages.
									tracer.TraceEvent(TraceEventType.Error,
										Thread.CurrentThread.ManagedThreadId, X.EnglishMessage);
									Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
										ExtendedLogEventArg.Action.AbortSequence,
										X.Message);
								}

								// Now that this is being run and there's new data, get the run
								// information out so it's available for any data handlers to query.
								this.SetRogueStartRunInfo();

								MakeStateTransition(RunState.Running);
							}
							catch (ArgumentException aex)
							{
								// Something went wrong so abort any pending ALS operations.
								// ATM, returning the GC to the idle state consistently aborts rev-control
								// when in this sub-state so we're going to the injector idle state instead.
								// This avoids the GCP Methodset-not-finalized exception.
								tracer.TraceEvent(TraceEventType.Error,
									Thread.CurrentThread.ManagedThreadId, aex.Message);
								// Going to the injector idle state rather than the GC idle state,
								// because the GC idle state aborts rev-control in this sub-state.
								this.AbortRunAtGC();
								MakeStateTransition(RunState.InjIdle);
							}
							break;
						}
					case StateChangeTrigger.StartRequest:
						{
							try
							{
								// Should only be called when we're armed, and objMoreInfo should
								// be a StartRequest object.
								StartRequest startRequest = objMoreInfo as StartRequest;
								if (startRequest == null)
								{
									throw new ArgumentException("EvaluateArmedState with StartRequest: objMoreInfo was either null or not a StartRequest object.");
								}

								// Force this entire routine even if an exception occurred while extracting the category above
								// because something always needs to be done.

								RunCategory eCategory = RunCategory.Unknown;
								// The category is read under the lock; a missing run information
								// object is an InvalidOperationException, which the
								// ArgumentException handler below does not catch.
								lock (m_objLock)
								{
									if (m_runInfo == null)
									{
										throw new InvalidOperationException("EvaluateArmedState() with StartRequest: m_runInfo is null");
									}
									eCategory = m_runInfo.Category;
								}
	
								switch (eCategory)
								{
									case RunCategory.Blank:
										{
											tracer.TraceEvent(TraceEventType.Verbose,
												Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Blank run requested");
											bool bPreparedGC = PrepareGC();
											if (bPreparedGC == false)
											{
												ReportProgrammingError("Attempt to Prepare GC for Blank run failed.");
												Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
													ExtendedLogEventArg.Action.AbortRun,
													i18N.PrepRunFailed);
											}
											else
											{
												MakeStateTransition(RunState.PrepWaitBlank);
											}
											break;
										}
									case RunCategory.Als:
										{
											tracer.TraceEvent(TraceEventType.Verbose,
												Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: ALS run requested");

											RunInformation runInfo = null;
											lock (m_objLock)
											{
												runInfo = m_runInfo;

												// With no following request for the GC, the overlap
												// of pretreatment with this run is cleared.
												if (runInfo.NextRequestForGC == null)
												{
													m_PretreatOverlap = false;
												}
											}

											if (this.StartAlsPositioning(runInfo))
											{
												MakeStateTransition(RunState.Moving);
											}
											else
											{
												Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
													ExtendedLogEventArg.Action.AbortRun,
													i18N.AlsStartFailed);
											}
											break;
										}
									case RunCategory.Valve:
										{
											tracer.TraceEvent(TraceEventType.Verbose,
												Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Valve run requested");
											bool bPreparedGC = PrepareGC();
											if (bPreparedGC == false)
											{
												tracer.TraceEvent(TraceEventType.Error,
												Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Attempt to send Prepare to GC failed.");
												Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
													ExtendedLogEventArg.Action.AbortRun,
													i18N.PrepRunFailed);
											}
											else
											{
												tracer.TraceEvent(TraceEventType.Verbose,
													Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Sent Prepare to GC");

												// The MPV start is sent only when that option is
												// set; without it the state moves to PrepWaitValve
												// right after Prepare.
												if (s_bSendPositionMpvCommand == false)
												{
													MakeStateTransition(RunState.PrepWaitValve);
												}
												else
												{
													bPreparedGC = StartMpvPositioning();
													if (bPreparedGC == false)
													{
														tracer.TraceEvent(TraceEventType.Error,
														Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Failed when trying to send Start to position MPV");
														Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
															ExtendedLogEventArg.Action.AbortRun,
															i18N.GCStartFailed);
													}
													else
													{
														MakeStateTransition(RunState.PrepWaitValve);
													}
												}
											}
											break;
										}
									case RunCategory.MiniSampleStation:
										{
											tracer.TraceEvent(TraceEventType.Verbose,
												Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: Mss run requested");

											// Asks the GC to prepare the mini sample station
											// samples; the next state handles both an already
											// finished and a pending preparation.
											GCAccessor<object, object> accessor = new GCAccessor<object, object>(
                                                               new GCAccessor<object, object>.AccessorDelegate(m_gc.MSSPrepareSamples),
                                                               m_gc, new EventHandler<GCAccessorExceptionEventArgs>(OnAccessorException));

											bool bSent;
											accessor.AccessGC(m_wviWsdl.VersionDate, "MSSPrepareSamples", out bSent);
											if (!bSent)
											{
												ReportProgrammingError("StartRequest in EvaluateArmedState: sending MSSPrepareSamples to GC failed.");
												Fire_LogError(ExtendedLogEventArg.LogCategory.Error,
													ExtendedLogEventArg.Action.AbortRun,
													i18N.CTL_SendCommandFailed);
											}
											else
											{
												tracer.TraceEvent(TraceEventType.Verbose,
													Thread.CurrentThread.ManagedThreadId, "StartRequest in EvaluateArmedState: send MSSPrepareSamples to GC.");

												// Either the MSS is already done or we need to wait for it.
												MakeStateTransition(RunState.MSSPrepSamp);
											}
											break;
										}
									case RunCategory.Unknown:
										{
											ReportProgrammingError("The run category should not be Unknown when in the Armed state");
											break;
										}
									case RunCategory.External:
										{
											// nothing really needs to be done since we're manual injecting
											// just make sure the run finish any re-init activities
											if (GetReadyForManual())
											{
												MakeStateTransition(RunState.PreInject);
											}
											
											break;
										}
									default:
										{
											ReportProgrammingError("The run category {0} is unrecognized in the Armed state", eCategory);
											break;
										}
								}
							}
							catch (ArgumentException aex)
							{
								// Something went wrong so abort any pending ALS operations.
								// ATM, returning the GC to the idle state consistently aborts rev-control
								// when in this sub-state so we're going to the injector idle state instead.
								// This avoids the GCP Methodset-not-finalized exception.
								tracer.TraceEvent(TraceEventType.Error,
									Thread.CurrentThread.ManagedThreadId, aex.Message);
								this.AbortRunAtGC();
								MakeStateTransition(RunState.InjIdle);
							}
							break;
						}
					case StateChangeTrigger.PerformPretreat:
						{
							try
							{
								// Should only be called when we're armed, and objMoreInfo should
								// be a StartRequest object.
								StartRequest startRequest = objMoreInfo as StartRequest;
								if (startRequest == null)
								{
									throw new ArgumentException("EvaluateArmedState with StartRequest: objMoreInfo was either null or not a StartRequest object.");
								}

								lock (m_objLock)
								{
									// The start request is saved so the pretreatment states can
									// start the run later; the transition is made last because the
									// following trigger must be evaluated in the new state.
									m_PretreatSavedStartRequest = startRequest;
									m_PretreatOverlap = false;
								}

								// Go to next state.  We have to do it after return from this routine,
								// because while we're in the middle of this trigger handler we are currently
								// in the wrong state for the TransitionTable to get correct output action
								// for out subordinate trigger PretreatStarted.

								string sInfo = i18N.Pretreat_InitializingPretreatment;
								tracePretreat.TraceEvent(TraceEventType.Information,
									Thread.CurrentThread.ManagedThreadId, sInfo);
								Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
									ExtendedLogEventArg.Action.None,
									sInfo);
								MakeStateTransition(RunState.PretreatInit);
							}
							catch (ArgumentException aex)
							{
								// Something went wrong so abort any pending ALS operations.
								// ATM, returning the GC to the idle state consistently aborts rev-control
								// when in this sub-state so we're going to the injector idle state instead.
								// This avoids the GCP Methodset-not-finalized exception.
								tracer.TraceEvent(TraceEventType.Error,
									Thread.CurrentThread.ManagedThreadId, aex.Message);
								this.AbortRunAtGC();
								MakeStateTransition(RunState.InjIdle);
							}
							break;
						}
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.AlsError:
					case StateChangeTrigger.DLSettings:
					case StateChangeTrigger.InjectorPositioned:
					case StateChangeTrigger.InjectorFinished:
					case StateChangeTrigger.WaitComplete:
						tracer.TraceEvent(TraceEventType.Error,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateArmedState() should not get trigger {0}", trigger);
						break;
					case StateChangeTrigger.ExitState:
						{
							// There should be an ENTER between, if there isn't we need an assertion.
							// Do nothing
							break;
						}
					default:
						tracer.TraceEvent(TraceEventType.Error,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluateArmedState() was called with unknown trigger type {0}", trigger);
						break;
				}
			}
		}

		/// <summary>
		/// Helper for handling the PrepWaitBlank state in the state table for Gc7890Controller
		/// </summary>
		/// <param name="trigger">The message/event that called this function</param>
		/// <param name="objMoreInfo">Context for the trigger variable</param>
		private void EvaluatePrepWaitBlankState(
			GCController.StateChangeTrigger trigger, object objMoreInfo)
		{
			using (new ScopeTracer(tracer, "EvaluatePrepWaitBlankState({0})", trigger))
			{
				switch (trigger)
				{
					case StateChangeTrigger.EnterState:
						{
							tracer.TraceEvent(TraceEventType.Verbose,
								Thread.CurrentThread.ManagedThreadId, "Entering PrepWaitBlank state");
							break;
						}
					case StateChangeTrigger.Disconnect:
						this.HandleGCDisconnect();
						// Unlike the Armed state, a disconnect here also moves the injector to the
						// unknown state.
						MakeStateTransition(RunState.InjUnknown);
						break;
					case StateChangeTrigger.GCStatusChange:
						{
							try
							{
								// Note: This assumes that the GC only gets prepared for a run in 
								// the ARMED state.

								StatusChangeInfo statusChangeInfo = objMoreInfo as StatusChangeInfo;
								if (null == statusChangeInfo)
								{
									throw new ArgumentException("EvaluatePrepWaitBlankState() with GCStatusChange trigger: objMoreInfo either null or not a StatusChangeInfo object");
								}
                                // Waits in this state until the GC reports Ready; if the blank run
                                // fails to start, the state is kept so a later status change can
                                // retry.
                                if (statusChangeInfo.NewGCReadiness != Readiness.Ready)
                                {
									break;
								}
								if (!this.StartBlankGCRun())
								{
									break;
								}
								MakeStateTransition(RunState.PreInject);
							}
							catch (ArgumentException aex)
							{
								// Something went wrong so abort any pending ALS operations.
								// ATM, returning the GC to the idle state consistently aborts rev-control
								// when in this sub-state so we're going to the injector idle state instead.
								// This avoids the GCP Methodset-not-finalized exception.
								tracer.TraceEvent(TraceEventType.Error,
									Thread.CurrentThread.ManagedThreadId, aex.Message);
								this.AbortRunAtGC();
								MakeStateTransition(RunState.InjIdle);
							}
							break;
						}
					case StateChangeTrigger.RunAborted:
						{
							AbortRunAtGC();
							MakeStateTransition(RunState.InjIdle);
							break;
						}
					case StateChangeTrigger.Connect:
					case StateChangeTrigger.AlsError:
					case StateChangeTrigger.DLSettings:
					case StateChangeTrigger.InjectorPositioned:
					case StateChangeTrigger.InjectorFinished:
					case StateChangeTrigger.StartRequest:
					case StateChangeTrigger.WaitComplete:
						tracer.TraceEvent(TraceEventType.Error,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluatePrepWaitBlankState() should not get trigger {0}", trigger);
						break;
					case StateChangeTrigger.ExitState:
						// There should be an ENTER between, if there isn't we need an assertion.
						// Do nothing
						break;
					default:
						tracer.TraceEvent(TraceEventType.Error,
							Thread.CurrentThread.ManagedThreadId,
							"EvaluatePrepWaitBlankState() was called with unknown trigger type {0}", trigger);
						break;
				}
			}
		}
		#endregion
	}
}

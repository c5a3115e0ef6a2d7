/*
 * Part of the controller that talks to the gas chromatograph through GCAccessor wrappers around
 * m_gc, and reports what it learns to the driver manager. It reads and writes the instrument
 * schedule and its extra methods, the MS vent method, the instrument clock, the instrument ID and
 * the license header. It sends log messages to whichever log event has subscribers, and queues
 * them while there are none. The ready, error, connection and run state setters change fields
 * under m_objLock, release it, and only then queue a notification on m_notifier. Run-state
 * reporting can hold back or replace transitions while pretreatment overlaps post-run, until
 * EndPostrunHold releases the hold.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.Types;

using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.Security;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// This class implements the primary GC driver interface
    /// 
    /// It maintains back-end communication with the internal WS7890.Client.GCDevice web service wrapper, as well as exposing 
    /// the RapidControl ControlInterface (IRCControlIFBase), which connectes over named pipes with the remote RapidControl PipeControlServer 
    /// </summary>
    public partial class GCController: IRCResourcesProvider, IRCControlRun, IRCControlBasicRunStatesEvents, IRCControlChromTraces, IRCControlDeviceControl,
        IRCControlDeviceStatus, IRCControlGetConfig, IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload,
		IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, IRCControlPostSequencePhase, IRCControlExtendRun,
        IEzspTrackedChangeEventHandler, IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler,
		IRCControlFullSequenceResources, IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, IRCControlAnalyticalResults, 
            IRCControlInjectionInfo, IRCControlBasicStates, IRCControlBasicStateInfoEvents, IRCControlPretreatUpload, IRCControlIFBaseEvents, IRCControlIFRecoverableErrors,
        IRCControlIFExtendedLogInformation
    {
        /// <summary>
        /// Reads the schedule and the sleep, wake and conditioning methods into
        /// method.configuration. Returns false without reading anything when the model check fails.
        /// Each value that cannot be read falls back to an empty schedule or a null method, so
        /// callers never see a stale value.
        /// </summary>
        private bool GetInstrumentSchedule(GCContextualMethod method)
        {
            // The changed flags are cleared before the model check, so they start false even when
            // nothing is read. SetInstrumentSchedule then pushes a method only if it was edited
            // after this read.
            method.configuration.ConditioningMethodChanged = false;
            method.configuration.SleepMethodChanged = false;
            method.configuration.WakeMethodChanged = false;
            method.configuration.MSShutdownMethodChanged = false;
            method.configuration.MSVentMethodChanged = false;

            if (!Utility.Is7890B(method))
                return false;

            // OnNonFatalAccessorException is used here, so a failed read only leaves bOut false
            // instead of being treated like a fatal accessor error.
            GCAccessor<object, InstrumentScheduleEntryType[]> scheduleAccessor =
                new GCAccessor<object, InstrumentScheduleEntryType[]>(m_gc.GetInstrumentSchedule, m_gc, OnNonFatalAccessorException);
            bool bOut;
            method.configuration.InstrumentSchedule = scheduleAccessor.AccessGC(m_wviWsdl.VersionDate, "GetInstrumentSchedule", out bOut);
            if (!bOut)
                method.configuration.InstrumentSchedule = new InstrumentScheduleEntryType[0];

            // One parameter object is reused for all three reads. Only Which changes between
            // calls, and the Which values match the ones SetInstrumentSchedule writes back.
            GetMethodPlusParameters gmpp = new GetMethodPlusParameters();
            gmpp.Version = m_wviWsdl.VersionDate;
            GCAccessor<GetMethodPlusParameters, MethodPlusType> methodAccessor =
                new GCAccessor<GetMethodPlusParameters, MethodPlusType>(m_gc.GetMethodPlus, m_gc, OnNonFatalAccessorException);

            gmpp.Which = "10";
            method.configuration.SleepMethod = methodAccessor.AccessGC(gmpp, "GetMethodPlus Sleep", out bOut);
            if (!bOut)
                method.configuration.SleepMethod = null;

            gmpp.Which = "11";
            method.configuration.WakeMethod = methodAccessor.AccessGC(gmpp, "GetMethodPlus Wake", out bOut);
            if (!bOut)
                method.configuration.WakeMethod = null;

            gmpp.Which = "12";
            method.configuration.ConditioningMethod = methodAccessor.AccessGC(gmpp, "GetMethodPlus Conditioning", out bOut);
            if (!bOut)
                method.configuration.ConditioningMethod = null;

            return true;
        }

        /// <summary>
        /// Public entry point that writes the controller's current method m_method.
        /// </summary>
        public bool SetInstrumentSchedule()
        {
            return SetInstrumentSchedule(m_method);
        }

        /// <summary>
        /// Sends the schedule, then each extra method that is non-null and flagged as changed. The
        /// accessor results are not checked, so this returns true whenever the model check passes,
        /// even if a write failed.
        /// </summary>
        private bool SetInstrumentSchedule(GCContextualMethod method)
        {
            if (!Utility.Is7890B(method))
                return false;

            // A null schedule is replaced by an empty array and stored back, so the instrument
            // receives an empty schedule and a null is never sent.
            if (method.configuration.InstrumentSchedule == null)
                method.configuration.InstrumentSchedule = new InstrumentScheduleEntryType[0];

            bool bOut;
            GCAccessor<InstrumentScheduleEntryType[], object> scheduleAccessor =
                new GCAccessor<InstrumentScheduleEntryType[], object>(m_gc.SetInstrumentSchedule, m_gc, OnNonFatalAccessorException);
            scheduleAccessor.AccessGC(method.configuration.InstrumentSchedule, "SetInstrumentSchedule", out bOut);

            // As in GetInstrumentSchedule, one parameter object is reused and Which and Method are
            // overwritten before each write.
            SetMethodPlusParameters smpp = new SetMethodPlusParameters();
            GCAccessor<SetMethodPlusParameters, object> methodAccessor =
                new GCAccessor<SetMethodPlusParameters, object>(m_gc.SetMethodPlus, m_gc, OnNonFatalAccessorException);

            if (method.configuration.SleepMethod != null && method.configuration.SleepMethodChanged)
            {
                smpp.Which = "10";
                smpp.Method = method.configuration.SleepMethod;
                methodAccessor.AccessGC(smpp, "SetMethodPlus Sleep", out bOut);
            }
            if (method.configuration.WakeMethod != null && method.configuration.WakeMethodChanged)
            {
                smpp.Which = "11";
                smpp.Method = method.configuration.WakeMethod;
                methodAccessor.AccessGC(smpp, "SetMethodPlus Wake", out bOut);
            }
            if (method.configuration.ConditioningMethod != null && method.configuration.ConditioningMethodChanged)
            {
                smpp.Which = "12";
                smpp.Method = method.configuration.ConditioningMethod;
                methodAccessor.AccessGC(smpp, "SetMethodPlus Conditioning", out bOut);
            }
            return true;
        }

        /// <summary>
        /// Fetches the instrument ID with the ordinary accessor error handler. It stores the ID, or
        /// null on failure, under m_objLock so other threads never see a half-updated value, and
        /// returns whether the read succeeded.
        /// </summary>
        private bool GetInstrumentIdentification()
        {
            bool bOut;
            using (new ScopeTracer(tracer, "GetInstrumentInformation()"))
            {
                GCAccessor<object, InstrumentID> ad = new GCAccessor<object, InstrumentID>(m_gc.GetID, m_gc, OnAccessorException);
                InstrumentID id = ad.AccessGC(m_wviWsdl.VersionDate, "GetID", out bOut);
                lock (m_objLock)
                {
                    m_idInstrument = bOut ? id : null;
                }
            }
            return bOut;
        }

        #region IRCControlIFBaseEvents Members

        /// <summary>
        /// strMessages holds one message per column: row 1 is the localized text and row 0 is the
        /// English text. For example, a [2,3] array fires three log events, each with no
        /// recoverable-error information.
        /// </summary>
        protected void Fire_LogErrors(ExtendedLogEventArg.LogCategory category, ExtendedLogEventArg.Action reaction, string [,] strMessages )
        {
            for ( int i=0; i<strMessages.GetLength(1);i++)
                Fire_LogError(category,reaction,strMessages[1,i],strMessages[0,i],null);
                
        }
        //For backward compatibility support only.
        internal void Fire_LogError(ExtendedLogEventArg.LogCategory category, ExtendedLogEventArg.Action reaction, string localizedMessage)
        {
            // The same text is used as both the localized and the English message, so the main
            // overload sends it once, trimmed, as both.
            Fire_LogError(category, reaction, localizedMessage, localizedMessage);
        }

        /// <summary>
        /// There are three routes. With an extended subscriber, it raises m_evtLogError2. With only
        /// the legacy subscriber, it converts category and reaction to an ELogErrorCodes value.
        /// With neither, it queues the message in m_logMessages. After a subscriber receives the
        /// current message, the queue is drained oldest first in the same loop.
        /// </summary>
        protected void Fire_LogError(ExtendedLogEventArg.LogCategory Category, ExtendedLogEventArg.Action Reaction, string localizedMessage, string englishMessage,
            RecoverableErrorInformation recoverableErrorInfo = null, int sequenceLine=0, bool sequenceLineSpecified = false)
        {
            using (ScopeTracer t = new ScopeTracer(tracer, "Fire_LogError({0}, {1}, \"{1}\")", Category, Reaction, englishMessage))
            {
                // The catch swallows any exception raised inside this try, including one from a
                // subscriber or from TrimEnd on a null message. A log call therefore never throws
                // to the caller, but the message can be lost.
                try
                {
                    if (m_evtLogError2 != null)
                    {
                        string display;
                        string english;

                        var category = Category;
                        var action = Reaction;
                        string displayMessage = localizedMessage;
                        string englishText = englishMessage;

                        while (true)
                        {
                            display = displayMessage.TrimEnd(' ');
                            // Trailing spaces are removed. When both texts were identical before
                            // trimming, the English field reuses the trimmed display text instead
                            // of trimming a second time.
                            english = String.Equals(displayMessage, englishText) ? display : englishText.TrimEnd(' ');

                            var args = new ExtendedLogEventArg
                            {
                                Category = category,
                                Message = display,
                                MessageEN = english,
                                Reaction = action,
                                RecoverableErrorInformation = recoverableErrorInfo,
                                SequenceLine = sequenceLine,
                                SequenceLineSpecified = sequenceLineSpecified
                            };
                            m_evtLogError2(this, args);

                            // Each queued message gets a "+" prefix and keeps its own category and
                            // reaction. The recoverable-error information and sequence line of the
                            // current call are reused for it. The loop ends when the queue is
                            // empty.
                            if (m_logMessages != null && m_logMessages.Count > 0)
                            {
                                displayMessage = "+" + m_logMessages[0].DisplayMessage;
                                englishText = "+" + m_logMessages[0].InvariantMessage;
                                category = m_logMessages[0].Category;
                                action = m_logMessages[0].Reaction;
                                m_logMessages.RemoveAt(0);
                            }
                            else
                                break;
                        }
                    }
                    else if (m_evtLogError != null)
                    {
                        string display;
                        string english;

                        // The legacy event carries only a code, so category and reaction are
                        // folded into one ELogErrorCodes value by
                        // ConvertLogError2ToLogErrorAction.
                        ELogErrorCodes action = ConvertLogError2ToLogErrorAction(Category, Reaction);
                        string displayMessage = localizedMessage;
                        string englishText = englishMessage;

                        while (true)
                        {
                            display = displayMessage.TrimEnd(' ');
                            english = String.Equals(displayMessage, englishText) ? display : englishText.TrimEnd(' ');
   
                            m_evtLogError(action, display, english);
                            if (m_logMessages != null && m_logMessages.Count > 0)
                            {
                                displayMessage = "+" + m_logMessages[0].DisplayMessage;
                                englishText = "+" + m_logMessages[0].InvariantMessage;
                                action = ConvertLogError2ToLogErrorAction(m_logMessages[0].Category, m_logMessages[0].Reaction);
                                m_logMessages.RemoveAt(0);
                            }
                            else
                                break;
                        }
                    }
                    else
                    {
                        // The queue is created on first use. Messages past the hundredth are
                        // dropped while nobody subscribes, but the trace line is still written.
                        if (m_logMessages == null)
                            m_logMessages = new List<LogMessage>();

                        //Limit the message to 100.
                        if (m_logMessages.Count < 100)
                            m_logMessages.Add(new LogMessage() {Category = Category, DisplayMessage = localizedMessage, InvariantMessage = englishMessage, Reaction = Reaction});

                        tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, "LogError event has no subscribers.");
                    }
                }
                catch {}
            }
        }

        /// <summary>
        /// Maps a legacy code to a category and reaction. Codes whose case only breaks, and codes
        /// not listed, return e exactly as it was constructed.
        /// </summary>
        private RCEventArgs2 ConvertLogErrorToLogError2CategoryAndAction(ELogErrorCodes action)
        {
            RCEventArgs2 e = new RCEventArgs2();
            switch (action)
            {
                case ELogErrorCodes.LogEC_Cant_Add_Comment_To_Method_on_this_device:
                    {
                        e.Category = ExtendedLogEventArg.LogCategory.Error;
                        e.Reaction = ExtendedLogEventArg.Action.AbortRun;
                        break;
                    }
                case ELogErrorCodes.LogEC_GC_SYS_Error_Ready_Timeout:
					{
						e.Category = ExtendedLogEventArg.LogCategory.Error;
						e.Reaction = ExtendedLogEventArg.Action.AbortSequence;
						break;
					}
				case ELogErrorCodes.LogEC_GC_PRIVATE_WEB_METHODS_BLOCKED:
					{
						e.Category = ExtendedLogEventArg.LogCategory.Error;
						e.Reaction = ExtendedLogEventArg.Action.AbortSequence;
						break;
					}
                case ELogErrorCodes.LogEC_GC_MS_is_not_ready:
                    {
                        e.Category = ExtendedLogEventArg.LogCategory.Warning;
                        e.Reaction = ExtendedLogEventArg.Action.None;
                        break;
                    }
                case ELogErrorCodes.LogEC_GC_SYS_Log_GC_Readying:
                    break;
                case ELogErrorCodes.LogEC_2:
                    {
                        e.Category = ExtendedLogEventArg.LogCategory.Information;
                        e.Reaction = ExtendedLogEventArg.Action.None;
                        break;
                    }
                case ELogErrorCodes.LogEC_3:
                    break;

            }
            return e;
        }

        /// <summary>
        /// Inverse of ConvertLogErrorToLogError2CategoryAndAction for the pairs it produces. For
        /// example, Information with any reaction gives LogEC_2, which maps back to Information
        /// with None. An Error with any reaction other than AbortSequence or AbortRun, or any other
        /// category, falls through to the final fallback.
        /// </summary>
        private ELogErrorCodes ConvertLogError2ToLogErrorAction(ExtendedLogEventArg.LogCategory category, ExtendedLogEventArg.Action reaction)
        {
            switch (category)
            {
                case ExtendedLogEventArg.LogCategory.Information:
                    return ELogErrorCodes.LogEC_2;
                case ExtendedLogEventArg.LogCategory.Warning:
                    return ELogErrorCodes.LogEC_GC_MS_is_not_ready;
                case ExtendedLogEventArg.LogCategory.Error:
                    switch (reaction)
                    {
                        case ExtendedLogEventArg.Action.AbortSequence:
                            return ELogErrorCodes.LogEC_GC_PRIVATE_WEB_METHODS_BLOCKED;
                        case ExtendedLogEventArg.Action.AbortRun:
                            return ELogErrorCodes.LogEC_Cant_Add_Comment_To_Method_on_this_device;
                    }
                    break;
            }

            return ELogErrorCodes.LogEC_Cant_Add_Comment_To_Method_on_this_device;//fall back for not supported action
        }
        /// <summary>
        /// trims RapidControl's and GC's trailing duplication of comments at the end of 10 char line breaks because RC throws the 
        ///	last char as it compares the pending message to the 11 text chars in recentMessageText.
        /// </summary>
        internal string TrimDuplicates(string s)
        {
            // Empty and null strings are returned unchanged, so s[s.Length - 1] is only read when
            // there is at least one character.
            if (string.IsNullOrEmpty(s))
                return s;
            char cLast = s[s.Length - 1];
            // A run of identical trailing characters collapses to one. For example, "abc..."
            // becomes "abc." and "zzz" becomes "z".
            return s.TrimEnd(cLast) + cLast;
        }

        #endregion


        /// <summary>
        /// Repeating the current ready state changes nothing and queues no notification.
        /// </summary>
        private void SetReadyState(EDeviceReadyStates eNewReadyState)
        {
            using (ScopeTracer t = new ScopeTracer(tracer, "SetReadyState({0})", eNewReadyState))
            {
                Boolean bChanged = false;
                lock (m_objLock)
                {
                    if (m_eReadyState != eNewReadyState)
                    {
                        bChanged = true;
                        m_eReadyState = eNewReadyState;
                    }
                } // release the lock here before we call back into the driver manager...

                // tell driver manager (so it knows) only if it changed
                if (bChanged)
                {
                    // The notification is queued outside the lock, so the driver manager can read
                    // state without deadlocking against this thread.
                    m_notifier.AddItem(this, eNewReadyState);
                }
            }
        }

        /// <summary>
        /// Works like SetReadyState for the error state: a change is recorded under the lock and
        /// announced after the lock is released.
        /// </summary>
        private void SetErrorState(EDeviceErrorStates eNewErrorState)
        {
            using (ScopeTracer t = new ScopeTracer(tracer, "SetErrorState({0})", eNewErrorState))
            {

                Boolean bChanged = false;
                lock (m_objLock)
                {
                    if (m_eErrorState != eNewErrorState)
                    {
                        bChanged = true;
                        m_eErrorState = eNewErrorState;
                    }
                } // release the lock here before we call back into the driver manager...

                // tell driver manager (so it knows) only if it changed
                if (bChanged)
                {
                    m_notifier.AddItem(this, eNewErrorState);
                }
            }
        }

        /// <summary>
        /// Works like SetReadyState for the connection state. A repeated state is never
        /// re-announced.
        /// </summary>
        private void SetConnectionState(EDeviceConnectionStates eNewConnectionState)
        {
            using (ScopeTracer t = new ScopeTracer(tracer, "SetConnectionState({0})", eNewConnectionState))
            {
                Boolean bChanged = false;
                lock (m_objLock)
                {
                    if (m_eConnectionState != eNewConnectionState)
                    {
                        bChanged = true;
                        m_eConnectionState = eNewConnectionState;
                    }
                } // release the lock here before we call back into the driver manager...

                // tell driver manager (so it knows) only if it changed
                if (bChanged)
                {
                    m_notifier.AddItem(this, eNewConnectionState);
                }

            }
        }

        /// <summary>
        /// Treats UTCTime as UTC and shifts it by Offset minutes. For example, UTCTime 12:00 with
        /// Offset 60 gives 13:00 +01:00, which is the same instant.
        /// </summary>
        internal static DateTimeOffset LocalClockToDateTimeOffset(LocalClockType local)
        {
            return new DateTimeOffset(DateTime.SpecifyKind(local.UTCTime, DateTimeKind.Utc)).ToOffset(new TimeSpan(0, local.Offset, 0));
        }

        internal static LocalClockType DateTimeOffsetToLocalClock(DateTimeOffset offset)
        {
            // Inverse of LocalClockToDateTimeOffset. A DateTimeOffset offset is a whole number of
            // minutes, so converting TotalMinutes to an int loses nothing.
            return new LocalClockType() {UTCTime = offset.UtcDateTime, Offset = Convert.ToInt32(offset.Offset.TotalMinutes)};
        }

        /// <summary>
        /// Only the three transfer-line solenoid positions return true; every other position
        /// returns false.
        /// </summary>
        internal static bool IsAuxHeaterMSDTransferLine(PositionID positionID)
        {
            switch (positionID)
            {
                case PositionID.GCAuxSolenoidAMSDTransferLine:
                case PositionID.GCAuxSolenoidBMSDTransferLine:
                case PositionID.GCAuxSolenoidCMSDTransferLine:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Prepares a method for venting. With defaultOven, it turns the oven temperature on at an
        /// initial value of 35.0 when that setpoint exists. In every case it turns off the
        /// temperature of each configured aux zone whose heater type is a transfer line. Nothing
        /// happens to the zones when the method has no aux zones or the configuration has no aux
        /// heaters.
        /// </summary>
        internal static  void SetupVentMethod(GCContextualMethod context, bool defaultOven = false)
        {
			if (defaultOven)
			{
				if (context.method.GC != null && context.method.GC.Oven != null && context.method.GC.Oven.Setpoints != null && context.method.GC.Oven.Setpoints.Temperature != null)
				{
					context.method.GC.Oven.Setpoints.Temperature.State = OnOffState.On;
					context.method.GC.Oven.Setpoints.Temperature.InitialValue = 35.0;
				}
			}
			if (context.method.GC != null && context.method.GC.AuxThermalZone != null && context.configuration.GCConfiguration != null && context.configuration.GCConfiguration.Variable != null 
				&& context.configuration.GCConfiguration.Variable.AuxHeater != null)
            {
                // The variable info, fixed info and method zone arrays are indexed in step, so
                // entry i of each must describe the same heater.
                for (int i = 0; i < context.configuration.GCConfiguration.Variable.AuxHeater.Length; i++)
                {
                    HeaterVariableInfo hv1 = context.configuration.GCConfiguration.Variable.AuxHeater[i];
                    HeaterFixedInfo hf1 = context.configuration.GCConfiguration.Fixed.AuxHeater[i];
                    AuxThermalZoneMethod at1 = context.method.GC.AuxThermalZone[i];
                    if (hv1 != null && hf1 != null && at1 != null)
                    {
                        if (hf1.ConfiguredForGC) // don't modify blank entries which are -- 1
                        {
							if (IsAuxHeaterMSDTransferLine(hv1.Type))
							{
								at1.Temperature.State = OnOffState.Off;
							}
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Does nothing when the current method fails the model check. On success, it queues a
		/// configuration-changed notification so listeners reload the configuration.
		/// </summary>
		private void SetMSVentMethod(Method m)
		{
            if (Utility.Is7890B(m_method))
            {
                // SetMethodPlus does not allow entry of empty method, must get current method and modify it
                if (m == null)
                {
                    // A null argument is replaced by the full current method, prepared with
                    // SetupVentMethod and the default oven, so a complete method is always sent.
                    GCContextualMethod context = GetFullMethod(false);
                    SetupVentMethod(context, true);
                    m = context.method;
                }
                GCAccessor<SetMethodPlusParameters, object> ad = new GCAccessor<SetMethodPlusParameters, object>(m_gc.SetMethodPlus, m_gc, OnNonFatalAccessorException);
                Agilent.Analytical.WS7890.Client.MethodPlusType mpt = new MethodPlusType();
                mpt.Method = m;
                SetMethodPlusParameters smpp = new SetMethodPlusParameters();
                smpp.Which = "13";
                smpp.Method = mpt;
                bool bOut;
                ad.AccessGC(smpp, "SetMethodPlus MSVent", out bOut);
                if (bOut)
                    m_notifier.AddItem(this, EDeviceNotification.DeviceNotificationConfigurationChanged);
            }
		}

		private void SyncClocks()
		{
			// The current time is captured once, so the time sent to the instrument and the time
			// shown in the log message are the same instant.
			DateTimeOffset dtoNow = DateTimeOffset.Now;
			DateTime dateTimeLocal = dtoNow.LocalDateTime;
			LocalClockType local = DateTimeOffsetToLocalClock(dtoNow);

			GCAccessor<LocalClockType, object> ad = new GCAccessor<LocalClockType, object>(m_gc.SetLocalClock,
																							m_gc, OnAccessorException);
			bool bResult;
			ad.AccessGC(local, "SetLocalClock", out bResult);
			// The information message is logged only after the instrument accepted the clock, and
			// shows the PC's local date and time.
			if (bResult)
			{
				Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, string.Format(i18N.SetTimeFormat, dateTimeLocal.ToShortDateString() + " " + dateTimeLocal.ToLongTimeString()));
			}
		}

        /// <summary>
        /// Records the new run state and decides what to announce. The pretreat flags are copied
        /// under the lock, so all three decisions below use one consistent snapshot.
        /// </summary>
        private void SetRunState(EDeviceRunStates eNewRunState)
        {
            using (ScopeTracer t = new ScopeTracer(tracer, "SetRunState({0})", eNewRunState))
            {
                bool bChanged = false;
                EDeviceRunStates eOldRunState;

                bool pretreatActive;
                bool pretreatOverlap;
                bool pretreatPostRunHold;

                lock (m_objLock)
                {
                    eOldRunState = m_eRunState;
                    pretreatActive = m_PretreatActive;
                    pretreatOverlap = m_PretreatOverlap;
                    pretreatPostRunHold = m_PretreatPostRunHold;

                    if (m_eRunState != eNewRunState)
                    {
                        bChanged = true;
                        // m_eRunState always takes the requested state, even when a different
                        // state, or no state, is announced below.
                        m_eRunState = eNewRunState;
                    }
                } // release the lock here before we call back into the driver manager...

                if (bChanged)
                {
                    // With overlap on and pretreatment active, leaving PostRun announces
                    // Pretreating instead of the requested state and starts the hold.
                    if (pretreatOverlap && (EDeviceRunStates.PostRun == eOldRunState) && pretreatActive)
                    {
                        // send eRPretreating instead of eRPostrun
                        m_notifier.AddItem(this, EDeviceRunStates.Pretreating);

                        lock (m_objLock)
                        {
                            m_PretreatPostRunHold = true;
                        }
                        traceExternalRunState.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                         string.Format(
                                                             "Forcing transition from {0} to eRPostrun instead of {1} (m_PretreatOverlap: {2}, m_PretreatActive: {3})",
                                                             eOldRunState.ToString(), eNewRunState.ToString(),
                                                             pretreatOverlap, pretreatActive));
                    }
                    else if (pretreatOverlap && (EDeviceRunStates.Pretreating == eOldRunState) && pretreatActive)
                    {
                        // don't send anything, stay in pretreat mode.
                        lock (m_objLock)
                        {
                            m_PretreatPostRunHold = true;
                        }
                        traceExternalRunState.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                         string.Format(
                                                             "Remaining in eRPostrun instead of transitioning to {0} (m_PretreatOverlap: {1}, m_PretreatActive: {2})",
                                                             eNewRunState.ToString(), pretreatOverlap, pretreatActive));
                    }
                    else if (!pretreatPostRunHold)
                    {
                        m_notifier.AddItem(this, eNewRunState);
                        traceExternalRunState.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                                         string.Format(
                                                             "Normal transition from {0} to {1} (m_PretreatOverlap: {2}, m_PretreatActive: {3})",
                                                             eOldRunState.ToString(), eNewRunState.ToString(),
                                                             pretreatOverlap, pretreatActive));
                    }
                }
            }
        }

		/// <summary>
		/// Ends a hold started by SetRunState. If a hold was active, the state is set directly to
		/// the given state and announced, unless that state is Pretreating. The hold flag is always
		/// cleared, and without a hold nothing is announced.
		/// </summary>
		private void EndPostrunHold(EDeviceRunStates eNewRunState)
		{
			bool bChanged = false;
            bool pretreatActive;
            bool pretreatOverlap;

            lock (m_objLock)
			{
                pretreatActive = m_PretreatActive;
                pretreatOverlap = m_PretreatOverlap;
                if (m_PretreatPostRunHold)
                {
                    if (EDeviceRunStates.Pretreating != eNewRunState)
                        bChanged = true;
                    m_eRunState = eNewRunState;
                }
                m_PretreatPostRunHold = false;
			} // release the lock here before we call back into the driver manager...

			if (bChanged)
			{
				m_notifier.AddItem(this, eNewRunState);
				traceExternalRunState.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, string.Format("Ending hold in eRPostrun, transitioning to (or already in) {0} (m_PretreatOverlap: {1}, m_PretreatActive: {1})", eNewRunState.ToString(), pretreatOverlap, pretreatActive));
			}
			else
			{
				traceExternalRunState.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, string.Format("Resetting m_PretreatPostRunHold flag if needed, in state {0} (m_PretreatOverlap: {1}, m_PretreatActive: {1})", eNewRunState.ToString(), pretreatOverlap, pretreatActive));
			}
		}

        /// <summary>
        /// Returns true only after a license key string is in m_gc's request header, so later web
        /// calls carry it. Returns false if there is no GC connection, the context cannot be read,
        /// or the key cannot be built.
        /// </summary>
        private bool SetupLicenseKey()
        {
            bool result = false;

            using (new ScopeTracer(tracer, "SetupLicenseKey()"))
            {
                // need connection going to configure license
                if (!IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetupLicenseKey() aborted because IsStateValidForAction() failed");
                    return false;
                }

                // Send license to instrument
                bool bOut;
                GCAccessor<GetConnectionContextRequest, string> gcad =
                    new GCAccessor<GetConnectionContextRequest, string>(m_gc.GetConnectionContext, m_gc, OnAccessorException);
                // The key is derived from the connection context the instrument returns, so this
                // must run on an open connection.
                string context = gcad.AccessGC(null, "GetConnectionContext", out bOut);
                if (!bOut)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetupLicenseKey() unable to get connection context");
                    return false;
                }

                // The request header is replaced before the key is built, so a failure below
                // leaves a fresh header without a license key.
                m_gc.RequestHeaderValue = new RequestHeader();
                AgLicenseKey key;
                // Without the licensing library no key can be made: that refuses the connection (false),
                // as an unreadable context does, instead of ending the state thread with the exception.
                try { key = new AgLicenseKey(context); }
                catch (InvalidLicenseKeyException) { tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetupLicenseKey() could not make a licence key"); return false; }
                catch (NullReferenceException) { tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetupLicenseKey() could not make a licence key"); return false; }
                key.Level = 64;
                m_gc.RequestHeaderValue.LicenseKey = key.ToString();
                result = true;
            }

            return result;
        }

		/// <summary>
		/// Removes both the monitor and the chromatogram subscriptions. The counts that are
		/// returned are added up but not used here.
		/// </summary>
		private void RemoveAllChannels()
		{
            using (new ScopeTracer(tracer, "RemoveAllChannels()"))
            {
                int iMaxToSubscribe = RemoveAllChannelsFromArray(m_arMonitorChannels);
                iMaxToSubscribe += RemoveAllChannelsFromArray(m_arChromChannels);
            }
		}


        /// <summary>
        /// Removes the chromatogram subscriptions. When s_rtpShowsEvents is 2 and the method has
        /// time-event or zero signals, it then subscribes monitor channels again for each signal
        /// that has events.
        /// </summary>
        private void StopChromTraceData()
        {
            RemoveAllChannelsFromArray(m_arChromChannels);
            if (s_rtpShowsEvents == 2 && m_method != null && m_method.supplement != null && !(Utility.IsNullOrEmpty(m_method.supplement.signalTimeEvents) && Utility.IsNullOrEmpty(m_method.supplement.signalZero)))
            {// we are subscribing to Time Events and Zero and have some so subscribe
                // The signal count comes from signalTimeEvents when it exists, otherwise from
                // signalZero. The condition above guarantees that at least one of the two is
                // non-empty.
                int signalCount = m_method.supplement.signalTimeEvents != null ? m_method.supplement.signalTimeEvents.Length : m_method.supplement.signalZero.Length;
                for (int indexMSCsignal = 0; indexMSCsignal < signalCount; indexMSCsignal++)
                {
                    if (SignalHasEvents(m_method, indexMSCsignal))
                        CreateDataSubscriptionChannel(indexMSCsignal, CopyMonitorSignalInfo(m_method.supplement, indexMSCsignal), m_method, null, null, m_arMonitorChannels);
                }
            }
        }
    }
}

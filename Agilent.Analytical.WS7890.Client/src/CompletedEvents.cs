namespace Agilent.Analytical.WS7890.Client {
    using System.ComponentModel;

    /// <summary>
    /// Raised when the asynchronous GetStatusA call ends, whether it succeeded, failed or was
    /// cancelled.
    /// </summary>
    public delegate void GetStatusACompletedEventHandler(object sender, GetStatusACompletedEventArgs e);
    /// <summary>
    /// Pattern for every args class here: the reply values come in an array, and index 0 holds the
    /// call's return value.
    /// </summary>
    public class GetStatusACompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reference it was given; nothing is copied.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only the client proxy creates these; Error and Cancelled are set from the
        /// exception and cancelled arguments.
        /// </summary>
        internal GetStatusACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Reading Result throws TargetInvocationException wrapping Error when the call failed, and
        /// InvalidOperationException when it was cancelled, so check those first. Same Status type
        /// as GetStatus.
        /// </summary>
        public Status Result { get { this.RaiseExceptionIfNecessary(); return ((Status)(this.results[0])); } }
    }
    public delegate void GetSyringeInfoCompletedEventHandler(object sender, GetSyringeInfoCompletedEventArgs e);
    /// <summary>
    /// GetSyringeInfo result is SyringeBarcodeData. It may be null; reading it throws if Error is
    /// set or the call was cancelled.
    /// </summary>
    public class GetSyringeInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetSyringeInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public SyringeBarcodeData Result { get { this.RaiseExceptionIfNecessary(); return ((SyringeBarcodeData)(this.results[0])); } }
    }
    public delegate void GetUserConfigurationCompletedEventHandler(object sender, GetUserConfigurationCompletedEventArgs e);
    /// <summary>
    /// GetUserConfiguration result is a VariableConfiguration. It throws rather than returning null
    /// after an error or cancel.
    /// </summary>
    public class GetUserConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public VariableConfiguration Result { get { this.RaiseExceptionIfNecessary(); return ((VariableConfiguration)(this.results[0])); } }
    }
    public delegate void GetWSDLVersionCompletedEventHandler(object sender, GetWSDLVersionCompletedEventArgs e);
    /// <summary>
    /// GetWSDLVersion result is a string and may be null. Reading it throws after an error or
    /// cancel.
    /// </summary>
    public class GetWSDLVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetWSDLVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void MSDShutdownCompletedEventHandler(object sender, MSDShutdownCompletedEventArgs e);
    /// <summary>
    /// MSDShutdown result is typed object, so callers cast it. Check Error and Cancelled first,
    /// because Result throws on either.
    /// </summary>
    public class MSDShutdownCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal MSDShutdownCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void MSDVentCompletedEventHandler(object sender, MSDVentCompletedEventArgs e);
    /// <summary>
    /// MSDVent result is typed object; reading it after a failure or cancel throws instead of
    /// returning null.
    /// </summary>
    public class MSDVentCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal MSDVentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PrepareCompletedEventHandler(object sender, PrepareCompletedEventArgs e);
    /// <summary>
    /// Prepare result is typed object and throws when Error is set or the call was cancelled.
    /// </summary>
    public class PrepareCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PrepareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PrepareSamplesCompletedEventHandler(object sender, PrepareSamplesCompletedEventArgs e);
    /// <summary>
    /// PrepareSamples result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class PrepareSamplesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PrepareSamplesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void ReadDisplayCompletedEventHandler(object sender, ReadDisplayCompletedEventArgs e);
    /// <summary>
    /// ReadDisplay result is a ReadDisplayResponse. It throws after an error or cancel.
    /// </summary>
    public class ReadDisplayCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ReadDisplayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ReadDisplayResponse Result { get { this.RaiseExceptionIfNecessary(); return ((ReadDisplayResponse)(this.results[0])); } }
    }
    public delegate void RebootCompletedEventHandler(object sender, RebootCompletedEventArgs e);
    /// <summary>
    /// Reboot result is typed object; Result throws when the call failed or was cancelled.
    /// </summary>
    public class RebootCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RebootCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void ReleaseLicenseCompletedEventHandler(object sender, ReleaseLicenseCompletedEventArgs e);
    /// <summary>
    /// ReleaseLicense result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class ReleaseLicenseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ReleaseLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void RemoveUserDefinedEMFCompletedEventHandler(object sender, RemoveUserDefinedEMFCompletedEventArgs e);
    /// <summary>
    /// RemoveUserDefinedEMF result is a bool. Unboxing a null slot throws NullReferenceException,
    /// and a failed call throws rather than giving false.
    /// </summary>
    public class RemoveUserDefinedEMFCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RemoveUserDefinedEMFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void RequestLicenseCompletedEventHandler(object sender, RequestLicenseCompletedEventArgs e);
    /// <summary>
    /// RequestLicense result is a RequestLicenseResponse, the same type ChallengeLicense returns.
    /// It throws after an error or cancel.
    /// </summary>
    public class RequestLicenseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RequestLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RequestLicenseResponse Result { get { this.RaiseExceptionIfNecessary(); return ((RequestLicenseResponse)(this.results[0])); } }
    }
    public delegate void ResetEMFCompletedEventHandler(object sender, ResetEMFCompletedEventArgs e);
    /// <summary>
    /// ResetEMF result is a bool. After a failure, reading it throws instead of returning false.
    /// </summary>
    public class ResetEMFCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ResetEMFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SendKeystrokesCompletedEventHandler(object sender, SendKeystrokesCompletedEventArgs e);
    /// <summary>
    /// SendKeystrokes result is typed object and throws when Error is set or the call was
    /// cancelled.
    /// </summary>
    public class SendKeystrokesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SendKeystrokesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetClockCompletedEventHandler(object sender, SetClockCompletedEventArgs e);
    /// <summary>
    /// SetClock result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetClockCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetColumnCalibrationCompletedEventHandler(object sender, SetColumnCalibrationCompletedEventArgs e);
    /// <summary>
    /// SetColumnCalibration result is typed object; reading it after a failure or cancel throws.
    /// </summary>
    public class SetColumnCalibrationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetColumnCalibrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetColumnInfoCompletedEventHandler(object sender, SetColumnInfoCompletedEventArgs e);
    /// <summary>
    /// SetColumnInfo result is typed object and throws on error or cancel.
    /// </summary>
    public class SetColumnInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetColumnInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetCPFLabelCompletedEventHandler(object sender, SetCPFLabelCompletedEventArgs e);
    /// <summary>
    /// SetCPFLabel result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetCPFLabelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetCPFLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetDefaultThresholdCompletedEventHandler(object sender, SetDefaultThresholdCompletedEventArgs e);
    /// <summary>
    /// SetDefaultThreshold result is a bool. It throws on error or cancel, and
    /// NullReferenceException if the slot holds null.
    /// </summary>
    public class SetDefaultThresholdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetDefaultThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetEMFCompletedEventHandler(object sender, SetEMFCompletedEventArgs e);
    /// <summary>
    /// SetEMF result is a bool. A failed call throws here rather than reading as false.
    /// </summary>
    public class SetEMFCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetEMFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetEMF_ErrorThresholdCompletedEventHandler(object sender, SetEMF_ErrorThresholdCompletedEventArgs e);
    /// <summary>
    /// SetEMF_ErrorThreshold result is a bool. It throws on error or cancel, and unboxing a null
    /// slot also throws.
    /// </summary>
    public class SetEMF_ErrorThresholdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetEMF_ErrorThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetEMF_StatusCompletedEventHandler(object sender, SetEMF_StatusCompletedEventArgs e);
    /// <summary>
    /// SetEMF_Status result is a bool. A failed call throws rather than reading as false.
    /// </summary>
    public class SetEMF_StatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetEMF_StatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetEMF_WarningThresholdCompletedEventHandler(object sender, SetEMF_WarningThresholdCompletedEventArgs e);
    /// <summary>
    /// SetEMF_WarningThreshold result is a bool. It throws on error or cancel, and unboxing a null
    /// slot also throws.
    /// </summary>
    public class SetEMF_WarningThresholdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetEMF_WarningThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetHeadspaceCompletedEventHandler(object sender, SetHeadspaceCompletedEventArgs e);
    /// <summary>
    /// SetHeadspace result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetHeadspaceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetHeadspaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetHostReadinessCompletedEventHandler(object sender, SetHostReadinessCompletedEventArgs e);
    /// <summary>
    /// SetHostReadiness result is typed object and throws on error or cancel.
    /// </summary>
    public class SetHostReadinessCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetHostReadinessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetHydrogenSensorInfoCompletedEventHandler(object sender, SetHydrogenSensorInfoCompletedEventArgs e);
    /// <summary>
    /// SetHydrogenSensorInfo result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetHydrogenSensorInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetHydrogenSensorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetInjectionSourceCompletedEventHandler(object sender, SetInjectionSourceCompletedEventArgs e);
    /// <summary>
    /// SetInjectionSource result is a bool. It throws on error or cancel, and unboxing a null slot
    /// also throws.
    /// </summary>
    public class SetInjectionSourceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetInjectionSourceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public delegate void SetInstrumentScheduleCompletedEventHandler(object sender, SetInstrumentScheduleCompletedEventArgs e);
    /// <summary>
    /// SetInstrumentSchedule result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetInstrumentScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetInstrumentScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetKeyboardLockCompletedEventHandler(object sender, SetKeyboardLockCompletedEventArgs e);
    /// <summary>
    /// SetKeyboardLock result is typed object and throws on error or cancel.
    /// </summary>
    public class SetKeyboardLockCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetKeyboardLockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetLinerInfoCompletedEventHandler(object sender, SetLinerInfoCompletedEventArgs e);
    /// <summary>
    /// SetLinerInfo result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetLinerInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetLinerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetLocalClockCompletedEventHandler(object sender, SetLocalClockCompletedEventArgs e);
    /// <summary>
    /// SetLocalClock result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetLocalClockCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetLocalClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetMethodCompletedEventHandler(object sender, SetMethodCompletedEventArgs e);
    /// <summary>
    /// SetMethod result is typed object and throws on error or cancel.
    /// </summary>
    public class SetMethodCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetMethodPlusCompletedEventHandler(object sender, SetMethodPlusCompletedEventArgs e);
    /// <summary>
    /// SetMethodPlus result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetMethodPlusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetMethodPlusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetMSDCompletedEventHandler(object sender, SetMSDCompletedEventArgs e);
    /// <summary>
    /// SetMSD result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetMSDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetMSDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetNetworkHostNameCompletedEventHandler(object sender, SetNetworkHostNameCompletedEventArgs e);
    /// <summary>
    /// SetNetworkHostName result is typed object and throws on error or cancel.
    /// </summary>
    public class SetNetworkHostNameCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetNetworkHostNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetSleepHoldCompletedEventHandler(object sender, SetSleepHoldCompletedEventArgs e);
    /// <summary>
    /// SetSleepHold result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetSleepHoldCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetSleepHoldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetSyringeInfoCompletedEventHandler(object sender, SetSyringeInfoCompletedEventArgs e);
    /// <summary>
    /// SetSyringeInfo result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetSyringeInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetSyringeInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetUserConfigurationCompletedEventHandler(object sender, SetUserConfigurationCompletedEventArgs e);
    /// <summary>
    /// SetUserConfiguration result is typed object and throws on error or cancel.
    /// </summary>
    public class SetUserConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetValveStatusCompletedEventHandler(object sender, SetValveStatusCompletedEventArgs e);
    /// <summary>
    /// SetValveStatus result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetValveStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetValveStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SleepCompletedEventHandler(object sender, SleepCompletedEventArgs e);
    /// <summary>
    /// Sleep result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SleepCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SleepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void StartCompletedEventHandler(object sender, StartCompletedEventArgs e);
    /// <summary>
    /// Start result is typed object and throws on error or cancel.
    /// </summary>
    public class StartCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal StartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void StopCompletedEventHandler(object sender, StopCompletedEventArgs e);
    /// <summary>
    /// Stop result is typed object; reading it after a failure throws.
    /// </summary>
    public class StopCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal StopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SubscribeToDataCompletedEventHandler(object sender, SubscribeToDataCompletedEventArgs e);
    /// <summary>
    /// SubscribeToData result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SubscribeToDataCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SubscribeToDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SubscribeToEventsCompletedEventHandler(object sender, SubscribeToEventsCompletedEventArgs e);
    /// <summary>
    /// SubscribeToEvents result is an int. A null slot throws NullReferenceException when unboxed,
    /// and a failed call throws rather than giving 0.
    /// </summary>
    public class SubscribeToEventsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SubscribeToEventsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public delegate void WakeupCompletedEventHandler(object sender, WakeupCompletedEventArgs e);
    /// <summary>
    /// Wakeup result is typed object and throws on error or cancel.
    /// </summary>
    public class WakeupCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal WakeupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void WriteDisplayCompletedEventHandler(object sender, WriteDisplayCompletedEventArgs e);
    /// <summary>
    /// WriteDisplay result is typed object; reading it after a failure throws.
    /// </summary>
    public class WriteDisplayCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal WriteDisplayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AdjustNPDBeadCompletedEventHandler(object sender, AdjustNPDBeadCompletedEventArgs e);
    /// <summary>
    /// AdjustNPDBead result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class AdjustNPDBeadCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AdjustNPDBeadCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void BarcodeVialCompletedEventHandler(object sender, BarcodeVialCompletedEventArgs e);
    /// <summary>
    /// BarcodeVial result is typed object and throws on error or cancel.
    /// </summary>
    public class BarcodeVialCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal BarcodeVialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void ChallengeLicenseCompletedEventHandler(object sender, ChallengeLicenseCompletedEventArgs e);
    /// <summary>
    /// ChallengeLicense result is a RequestLicenseResponse, the same type as RequestLicense. It
    /// throws after an error or cancel.
    /// </summary>
    public class ChallengeLicenseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ChallengeLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public RequestLicenseResponse Result { get { this.RaiseExceptionIfNecessary(); return ((RequestLicenseResponse)(this.results[0])); } }
    }
    public delegate void ConfirmLicenseCompletedEventHandler(object sender, ConfirmLicenseCompletedEventArgs e);
    /// <summary>
    /// ConfirmLicense result is an Owner and may be null. It throws when the call failed or was
    /// cancelled.
    /// </summary>
    public class ConfirmLicenseCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ConfirmLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Owner Result { get { this.RaiseExceptionIfNecessary(); return ((Owner)(this.results[0])); } }
    }
    public delegate void PoPConnectDeviceCompletedEventHandler(object sender, PoPConnectDeviceCompletedEventArgs e);
    /// <summary>
    /// PoPConnectDevice result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class PoPConnectDeviceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPConnectDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPConfigureInstrumentCompletedEventHandler(object sender, PoPConfigureInstrumentCompletedEventArgs e);
    /// <summary>
    /// PoPConfigureInstrument result is a PoPDiscoveredDevices. It throws on error or cancel.
    /// </summary>
    public class PoPConfigureInstrumentCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPConfigureInstrumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PoPDiscoveredDevices Result { get { this.RaiseExceptionIfNecessary(); return ((PoPDiscoveredDevices)(this.results[0])); } }
    }
    public delegate void PoPGetDeviceEEPROMCompletedEventHandler(object sender, PoPGetDeviceEEPROMCompletedEventArgs e);
    /// <summary>
    /// PoPGetDeviceEEPROM result is a DeviceEEPROMType; reading it after a failure throws.
    /// </summary>
    public class PoPGetDeviceEEPROMCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPGetDeviceEEPROMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DeviceEEPROMType Result { get { this.RaiseExceptionIfNecessary(); return ((DeviceEEPROMType)(this.results[0])); } }
    }
    public delegate void GetPoPConfigurationCompletedEventHandler(object sender, GetPoPConfigurationCompletedEventArgs e);
    /// <summary>
    /// GetPoPConfiguration result is a PoP_Configuration. It throws on error or cancel.
    /// </summary>
    public class GetPoPConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetPoPConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PoP_Configuration Result { get { this.RaiseExceptionIfNecessary(); return ((PoP_Configuration)(this.results[0])); } }
    }
    public delegate void GetPoPControlCompletedEventHandler(object sender, GetPoPControlCompletedEventArgs e);
    /// <summary>
    /// GetPoPControl result is a PoPControl; check Error and Cancelled before reading it.
    /// </summary>
    public class GetPoPControlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetPoPControlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PoPControl Result { get { this.RaiseExceptionIfNecessary(); return ((PoPControl)(this.results[0])); } }
    }
    public delegate void GetPoPStatusCompletedEventHandler(object sender, GetPoPStatusCompletedEventArgs e);
    /// <summary>
    /// GetPoPStatus result is a PoPStatus and throws after a failure or cancel.
    /// </summary>
    public class GetPoPStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetPoPStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public PoPStatus Result { get { this.RaiseExceptionIfNecessary(); return ((PoPStatus)(this.results[0])); } }
    }
    public delegate void PoPMountDeviceCompletedEventHandler(object sender, PoPMountDeviceCompletedEventArgs e);
    /// <summary>
    /// PoPMountDevice result is typed object and throws on error or cancel.
    /// </summary>
    public class PoPMountDeviceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPMountDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPReleaseDeviceChannelCompletedEventHandler(object sender, PoPReleaseDeviceChannelCompletedEventArgs e);
    /// <summary>
    /// PoPReleaseDeviceChannel result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class PoPReleaseDeviceChannelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPReleaseDeviceChannelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPSetDeviceEEPROMCompletedEventHandler(object sender, PoPSetDeviceEEPROMCompletedEventArgs e);
    /// <summary>
    /// PoPSetDeviceEEPROM result is typed object; reading it after a failure throws.
    /// </summary>
    public class PoPSetDeviceEEPROMCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPSetDeviceEEPROMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPSetLEDCompletedEventHandler(object sender, PoPSetLEDCompletedEventArgs e);
    /// <summary>
    /// PoPSetLED result is typed object and throws on error or cancel.
    /// </summary>
    public class PoPSetLEDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPSetLEDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetPoPConfigurationCompletedEventHandler(object sender, SetPoPConfigurationCompletedEventArgs e);
    /// <summary>
    /// SetPoPConfiguration result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetPoPConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetPoPConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SetPoPControlCompletedEventHandler(object sender, SetPoPControlCompletedEventArgs e);
    /// <summary>
    /// SetPoPControl result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetPoPControlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetPoPControlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPUnmountDeviceCompletedEventHandler(object sender, PoPUnmountDeviceCompletedEventArgs e);
    /// <summary>
    /// PoPUnmountDevice result is typed object and throws on error or cancel.
    /// </summary>
    public class PoPUnmountDeviceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPUnmountDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPUpdateFirmwareCompletedEventHandler(object sender, PoPUpdateFirmwareCompletedEventArgs e);
    /// <summary>
    /// PoPUpdateFirmware result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class PoPUpdateFirmwareCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPUpdateFirmwareCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPSetIDCompletedEventHandler(object sender, PoPSetIDCompletedEventArgs e);
    /// <summary>
    /// PoPSetID result is typed object; reading it after a failure throws.
    /// </summary>
    public class PoPSetIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPSetIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void PoPZeroInletPressureCompletedEventHandler(object sender, PoPZeroInletPressureCompletedEventArgs e);
    /// <summary>
    /// PoPZeroInletPressure result is typed object and throws on error or cancel.
    /// </summary>
    public class PoPZeroInletPressureCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal PoPZeroInletPressureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void GetMfgLabelCompletedEventHandler(object sender, GetMfgLabelCompletedEventArgs e);
    public delegate void SetMfgLabelCompletedEventHandler(object sender, SetMfgLabelCompletedEventArgs e);
    /// <summary>
    /// SetMfgLabel result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetMfgLabelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetMfgLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void GetLabelsCompletedEventHandler(object sender, GetLabelsCompletedEventArgs e);
    public delegate void GetManufacturingDateCompletedEventHandler(object sender, GetManufacturingDateCompletedEventArgs e);
    public delegate void SetManufacturingDateCompletedEventHandler(object sender, SetManufacturingDateCompletedEventArgs e);
    /// <summary>
    /// SetManufacturingDate result is typed object; reading it after a failure throws.
    /// </summary>
    public class SetManufacturingDateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetManufacturingDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void GetGasIDVoltageCompletedEventHandler(object sender, GetGasIDVoltageCompletedEventArgs e);
    public delegate void GenericOpCompletedEventHandler(object sender, GenericOpCompletedEventArgs e);
    /// <summary>
    /// GenericOp result is a string and may be null. It throws after an error or cancel.
    /// </summary>
    public class GenericOpCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GenericOpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void GetAlsLogCompletedEventHandler(object sender, GetAlsLogCompletedEventArgs e);
    public delegate void ReadBarcodeCompletedEventHandler(object sender, ReadBarcodeCompletedEventArgs e);
    /// <summary>
    /// ReadBarcode result is a string and may be null. Reading it after a failure throws rather
    /// than returning empty.
    /// </summary>
    public class ReadBarcodeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ReadBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void GetColCompInfoCompletedEventHandler(object sender, GetColCompInfoCompletedEventArgs e);
    public delegate void GetCounterConfigurationCompletedEventHandler(object sender, GetCounterConfigurationCompletedEventArgs e);
    public delegate void SetCounterConfigurationCompletedEventHandler(object sender, SetCounterConfigurationCompletedEventArgs e);
    /// <summary>
    /// SetCounterConfiguration result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SetCounterConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetCounterConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void GetCounterStatusCompletedEventHandler(object sender, GetCounterStatusCompletedEventArgs e);
    public delegate void SetCounterStatusCompletedEventHandler(object sender, SetCounterStatusCompletedEventArgs e);
    /// <summary>
    /// SetCounterStatus result is typed object and throws on error or cancel.
    /// </summary>
    public class SetCounterStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetCounterStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void ResetCounterCompletedEventHandler(object sender, ResetCounterCompletedEventArgs e);
    /// <summary>
    /// ResetCounter result is typed object; reading it after a failure throws.
    /// </summary>
    public class ResetCounterCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ResetCounterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void GetServiceStateCompletedEventHandler(object sender, GetServiceStateCompletedEventArgs e);
    public delegate void GetStatusEventsCompletedEventHandler(object sender, GetStatusEventsCompletedEventArgs e);
    public delegate void SubscribeToDisplayCompletedEventHandler(object sender, SubscribeToDisplayCompletedEventArgs e);
    /// <summary>
    /// SubscribeToDisplay result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class SubscribeToDisplayCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SubscribeToDisplayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void SubscribeToStatusCompletedEventHandler(object sender, SubscribeToStatusCompletedEventArgs e);
    public delegate void StoreLocalMethodCompletedEventHandler(object sender, StoreLocalMethodCompletedEventArgs e);
    /// <summary>
    /// StoreLocalMethod result is typed object and throws on error or cancel.
    /// </summary>
    public class StoreLocalMethodCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal StoreLocalMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void LoadLocalMethodCompletedEventHandler(object sender, LoadLocalMethodCompletedEventArgs e);
    /// <summary>
    /// LoadLocalMethod result is typed object; reading it after a failure throws.
    /// </summary>
    public class LoadLocalMethodCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal LoadLocalMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void MSSPrepareSamplesCompletedEventHandler(object sender, MSSPrepareSamplesCompletedEventArgs e);
    /// <summary>
    /// MSSPrepareSamples result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class MSSPrepareSamplesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal MSSPrepareSamplesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AddUserDefinedEMFCompletedEventHandler(object sender, AddUserDefinedEMFCompletedEventArgs e);
    /// <summary>
    /// AddUserDefinedEMF result is an EMF and may be null. It throws after an error or cancel.
    /// </summary>
    public class AddUserDefinedEMFCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AddUserDefinedEMFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public EMF Result { get { this.RaiseExceptionIfNecessary(); return ((EMF)(this.results[0])); } }
    }
    public delegate void AlsAbortCompletedEventHandler(object sender, AlsAbortCompletedEventArgs e);
    /// <summary>
    /// AlsAbort result is typed object and throws on error or cancel.
    /// </summary>
    public class AlsAbortCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AlsAbortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AlsPrepBackCompletedEventHandler(object sender, AlsPrepBackCompletedEventArgs e);
    /// <summary>
    /// AlsPrepBack result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class AlsPrepBackCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AlsPrepBackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AlsPrepFrontCompletedEventHandler(object sender, AlsPrepFrontCompletedEventArgs e);
    /// <summary>
    /// AlsPrepFront result is typed object; reading it after a failure throws.
    /// </summary>
    public class AlsPrepFrontCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AlsPrepFrontCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AlsPrepTrayCompletedEventHandler(object sender, AlsPrepTrayCompletedEventArgs e);
    /// <summary>
    /// AlsPrepTray result is typed object and throws on error or cancel.
    /// </summary>
    public class AlsPrepTrayCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AlsPrepTrayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void AlsStopCompletedEventHandler(object sender, AlsStopCompletedEventArgs e);
    /// <summary>
    /// AlsStop result is typed object; check Error and Cancelled before reading it.
    /// </summary>
    public class AlsStopCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal AlsStopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void CalibrateHydrogenSensorCompletedEventHandler(object sender, CalibrateHydrogenSensorCompletedEventArgs e);
    /// <summary>
    /// CalibrateHydrogenSensor result is typed object; reading it after a failure throws.
    /// </summary>
    public class CalibrateHydrogenSensorCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CalibrateHydrogenSensorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void ContinueInjectionCompletedEventHandler(object sender, ContinueInjectionCompletedEventArgs e);
    /// <summary>
    /// ContinueInjection result is typed object and throws on error or cancel.
    /// </summary>
    public class ContinueInjectionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal ContinueInjectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public delegate void EchoCompletedEventHandler(object sender, EchoCompletedEventArgs e);
    /// <summary>
    /// Echo result is a string and may be null. It throws after an error or cancel.
    /// </summary>
    public class EchoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal EchoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void GetClockCompletedEventHandler(object sender, GetClockCompletedEventArgs e);
    /// <summary>
    /// GetClock result is a GetClockResponse; check Error and Cancelled before reading it.
    /// </summary>
    public class GetClockCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public GetClockResponse Result { get { this.RaiseExceptionIfNecessary(); return ((GetClockResponse)(this.results[0])); } }
    }
    public delegate void GetConnectionContextCompletedEventHandler(object sender, GetConnectionContextCompletedEventArgs e);
    /// <summary>
    /// GetConnectionContext result is a string and may be null. It throws after a failure or
    /// cancel.
    /// </summary>
    public class GetConnectionContextCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetConnectionContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public delegate void GetCPFLabelCompletedEventHandler(object sender, GetCPFLabelCompletedEventArgs e);
    /// <summary>
    /// GetCPFLabel result is a GetCPFLabelResponse and throws on error or cancel.
    /// </summary>
    public class GetCPFLabelCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetCPFLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public GetCPFLabelResponse Result { get { this.RaiseExceptionIfNecessary(); return ((GetCPFLabelResponse)(this.results[0])); } }
    }
    public delegate void GetEffectiveConfigurationCompletedEventHandler(object sender, GetEffectiveConfigurationCompletedEventArgs e);
    /// <summary>
    /// GetEffectiveConfiguration result is a GC_Configuration; reading it after a failure throws.
    /// </summary>
    public class GetEffectiveConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEffectiveConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public GC_Configuration Result { get { this.RaiseExceptionIfNecessary(); return ((GC_Configuration)(this.results[0])); } }
    }
    public delegate void GetEMFCompletedEventHandler(object sender, GetEMFCompletedEventArgs e);
    /// <summary>
    /// GetEMF result is a GetEMFResponse; check Error and Cancelled before reading it.
    /// </summary>
    public class GetEMFCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public GetEMFResponse Result { get { this.RaiseExceptionIfNecessary(); return ((GetEMFResponse)(this.results[0])); } }
    }
    public delegate void GetEMF_ErrorThresholdCompletedEventHandler(object sender, GetEMF_ErrorThresholdCompletedEventArgs e);
    /// <summary>
    /// GetEMF_ErrorThreshold result is an array that may be null. The cast does not copy it, so
    /// every reader shares the same array.
    /// </summary>
    public class GetEMF_ErrorThresholdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMF_ErrorThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public EMF_ThresholdParameterArgs[] Result { get { this.RaiseExceptionIfNecessary(); return ((EMF_ThresholdParameterArgs[])(this.results[0])); } }
    }
    public delegate void GetEMF_MetaDataCompletedEventHandler(object sender, GetEMF_MetaDataCompletedEventArgs e);
    /// <summary>
    /// GetEMF_MetaData result is an array that may be null and is shared, not copied. It throws on
    /// error or cancel.
    /// </summary>
    public class GetEMF_MetaDataCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMF_MetaDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public _EMF_MetaData[] Result { get { this.RaiseExceptionIfNecessary(); return ((_EMF_MetaData[])(this.results[0])); } }
    }
    public delegate void GetEMF_PrimaryCountersCompletedEventHandler(object sender, GetEMF_PrimaryCountersCompletedEventArgs e);
    /// <summary>
    /// GetEMF_PrimaryCounters result is an array that may be null. Changes made by one reader are
    /// seen by the others.
    /// </summary>
    public class GetEMF_PrimaryCountersCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMF_PrimaryCountersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public _EMF_PrimaryCounter[] Result { get { this.RaiseExceptionIfNecessary(); return ((_EMF_PrimaryCounter[])(this.results[0])); } }
    }
    public delegate void GetEMF_StatusCompletedEventHandler(object sender, GetEMF_StatusCompletedEventArgs e);
    /// <summary>
    /// GetEMF_Status result is an EMF array that may be null and is shared, not copied. It throws
    /// on error or cancel.
    /// </summary>
    public class GetEMF_StatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMF_StatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public EMF[] Result { get { this.RaiseExceptionIfNecessary(); return ((EMF[])(this.results[0])); } }
    }
    public delegate void GetEMF_WarningThresholdCompletedEventHandler(object sender, GetEMF_WarningThresholdCompletedEventArgs e);
    /// <summary>
    /// GetEMF_WarningThreshold result is the same array type as the error threshold result. It may
    /// be null and is not copied.
    /// </summary>
    public class GetEMF_WarningThresholdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetEMF_WarningThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public EMF_ThresholdParameterArgs[] Result { get { this.RaiseExceptionIfNecessary(); return ((EMF_ThresholdParameterArgs[])(this.results[0])); } }
    }
    public delegate void GetHeadspaceCompletedEventHandler(object sender, GetHeadspaceCompletedEventArgs e);
    /// <summary>
    /// GetHeadspace result is a HeadspaceConfiguration; check Error and Cancelled before reading
    /// it.
    /// </summary>
    public class GetHeadspaceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetHeadspaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public HeadspaceConfiguration Result { get { this.RaiseExceptionIfNecessary(); return ((HeadspaceConfiguration)(this.results[0])); } }
    }
    public delegate void GetHydrogenSensorInfoCompletedEventHandler(object sender, GetHydrogenSensorInfoCompletedEventArgs e);
    /// <summary>
    /// GetHydrogenSensorInfo result is a HydrogenSensorInfo and throws on error or cancel.
    /// </summary>
    public class GetHydrogenSensorInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetHydrogenSensorInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public HydrogenSensorInfo Result { get { this.RaiseExceptionIfNecessary(); return ((HydrogenSensorInfo)(this.results[0])); } }
    }
    public delegate void GetHydrogenSensorCalibrationInfoCompletedEventHandler(object sender, GetHydrogenSensorCalibrationInfoCompletedEventArgs e);
    /// <summary>
    /// GetHydrogenSensorCalibrationInfo result is a HydrogenSensorCalibrationInfo; reading it after
    /// a failure throws.
    /// </summary>
    public class GetHydrogenSensorCalibrationInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetHydrogenSensorCalibrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public HydrogenSensorCalibrationInfo Result { get { this.RaiseExceptionIfNecessary(); return ((HydrogenSensorCalibrationInfo)(this.results[0])); } }
    }
    public delegate void GetIDCompletedEventHandler(object sender, GetIDCompletedEventArgs e);
    /// <summary>
    /// GetID result is an InstrumentID; check Error and Cancelled before reading it.
    /// </summary>
    public class GetIDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public InstrumentID Result { get { this.RaiseExceptionIfNecessary(); return ((InstrumentID)(this.results[0])); } }
    }
    public delegate void GetInstrumentScheduleCompletedEventHandler(object sender, GetInstrumentScheduleCompletedEventArgs e);
    /// <summary>
    /// GetInstrumentSchedule result is an entry array that may be null and is shared, not copied.
    /// It throws on error or cancel.
    /// </summary>
    public class GetInstrumentScheduleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetInstrumentScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public InstrumentScheduleEntryType[] Result { get { this.RaiseExceptionIfNecessary(); return ((InstrumentScheduleEntryType[])(this.results[0])); } }
    }
    public delegate void GetLinerInfoCompletedEventHandler(object sender, GetLinerInfoCompletedEventArgs e);
    /// <summary>
    /// GetLinerInfo result is a LinerBarcodeData; reading it after a failure throws.
    /// </summary>
    public class GetLinerInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetLinerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public LinerBarcodeData Result { get { this.RaiseExceptionIfNecessary(); return ((LinerBarcodeData)(this.results[0])); } }
    }
    public delegate void GetLocalClockCompletedEventHandler(object sender, GetLocalClockCompletedEventArgs e);
    /// <summary>
    /// GetLocalClock result is a LocalClockType; check Error and Cancelled before reading it.
    /// </summary>
    public class GetLocalClockCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetLocalClockCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public LocalClockType Result { get { this.RaiseExceptionIfNecessary(); return ((LocalClockType)(this.results[0])); } }
    }
    public delegate void GetLogCompletedEventHandler(object sender, GetLogCompletedEventArgs e);
    /// <summary>
    /// GetLog result is a GetLogResponse and throws on error or cancel.
    /// </summary>
    public class GetLogCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public GetLogResponse Result { get { this.RaiseExceptionIfNecessary(); return ((GetLogResponse)(this.results[0])); } }
    }
    public delegate void GetMetadataCompletedEventHandler(object sender, GetMetadataCompletedEventArgs e);
    /// <summary>
    /// GetMetadata result is a Metadata; reading it after a failure throws.
    /// </summary>
    public class GetMetadataCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetMetadataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Metadata Result { get { this.RaiseExceptionIfNecessary(); return ((Metadata)(this.results[0])); } }
    }
    public delegate void GetMethodCompletedEventHandler(object sender, GetMethodCompletedEventArgs e);
    /// <summary>
    /// GetMethod result is a Method; check Error and Cancelled before reading it.
    /// </summary>
    public class GetMethodCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Method Result { get { this.RaiseExceptionIfNecessary(); return ((Method)(this.results[0])); } }
    }
    public delegate void GetMethodPlusCompletedEventHandler(object sender, GetMethodPlusCompletedEventArgs e);
    /// <summary>
    /// GetMethodPlus result is a MethodPlusType and throws on error or cancel.
    /// </summary>
    public class GetMethodPlusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetMethodPlusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MethodPlusType Result { get { this.RaiseExceptionIfNecessary(); return ((MethodPlusType)(this.results[0])); } }
    }
    public delegate void GetMSDCompletedEventHandler(object sender, GetMSDCompletedEventArgs e);
    /// <summary>
    /// GetMSD result is an MSDConfiguration; reading it after a failure throws.
    /// </summary>
    public class GetMSDCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetMSDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public MSDConfiguration Result { get { this.RaiseExceptionIfNecessary(); return ((MSDConfiguration)(this.results[0])); } }
    }
    public delegate void GetStatusCompletedEventHandler(object sender, GetStatusCompletedEventArgs e);
    /// <summary>
    /// GetStatus result is the same Status type as GetStatusA. It throws when the call failed or
    /// was cancelled.
    /// </summary>
    public class GetStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Status Result { get { this.RaiseExceptionIfNecessary(); return ((Status)(this.results[0])); } }
    }
}
